/*
 * Records AckNo, ReceiptNo and SubmittedDate for one FinancialYear and int Quarter, keyed by
 * Form24QReturnId.
 */
using System;

namespace TorroTec.Models
{
    public class Form24QReturn
    {
        public string AckNo { get; set; }
        public int FinancialYear { get; set; }
        public int Form24QReturnId { get; set; }
        public int Quarter { get; set; }
        public string ReceiptNo { get; set; }
        public DateTime SubmittedDate { get; set; }
    }
}
