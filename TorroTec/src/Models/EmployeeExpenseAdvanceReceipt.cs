/*
 * Records one receipt against an employee expense advance, with its approval state, remarks and
 * receipt file name.
 */
using System;

namespace TorroTec.Models
{
    public class EmployeeExpenseAdvanceReceipt
    {
        /// <summary>
        /// Amount is an int, so fractional amounts cannot be stored here.
        /// </summary>
        public int Amount { get; set; }
        public DateTime AppliedOn { get; set; }
        /// <summary>
        /// ApprovedOrDeclineOn stays DateTime.MinValue until it is set.
        /// </summary>
        public DateTime ApprovedOrDeclineOn { get; set; }
        public string ApproveOrDeclinedBy { get; set; }
        /// <summary>
        /// DeleteStatus is an int, while IsApproved is a bool and ReceiptClaimStatus is free text;
        /// nothing keeps these three consistent.
        /// </summary>
        public int DeleteStatus { get; set; }
        public int EmployeeExpenseAdvanceId { get; set; }
        public int EmployeeExpenseAdvanceReceiptId { get; set; }
        public int EmployeeId { get; set; }
        public string EmployeeRemarks { get; set; }
        public DateTime InvoiceDate { get; set; }
        public bool IsApproved { get; set; }
        public string LastModifiedBy_EmployeeId { get; set; }
        public string ManagerRemarks { get; set; }
        public string ReceiptClaimStatus { get; set; }
        public string ReceiptFileName { get; set; }
    }
}
