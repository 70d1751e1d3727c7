using System.Collections.Generic;

namespace TorroTec.Models
{
    /// <summary>
    /// Summarises one advance for display, holding most amounts, dates and counts as strings.
    /// </summary>
    public class EmployeeAdvanceSummary
    {
        /// <summary>
        /// Amounts stored as strings must be parsed before any arithmetic; only
        /// RemainingInstallment is an int.
        /// </summary>
        public string ClosingBalance { get; set; }
        public string IssueDate { get; set; }
        public string NoOfInstallement { get; set; }
        /// <summary>
        /// This list is null until it is assigned.
        /// </summary>
        public List<EmployeeAdvancePaymentDetails> objEmployeeAdvancePaymentDetails { get; set; }
        public string PrincipalAmount { get; set; }
        public string RecoverFrom { get; set; }
        public int RemainingInstallment { get; set; }
        public string Remarks { get; set; }
        public string TotalAmountPaid { get; set; }
        public string TotalInstallmentPaid { get; set; }
    }
}
