/*
 * Records one employee loan from a financial institution, with the amount, interest, installments,
 * lump sum and recovery start.
 */
using System;

namespace TorroTec.Models
{
    public class EmployeeLoan
    {
        public int EmployeeId { get; set; }
        public string EmployeeIds { get; set; }
        public int EmployeeLoanId { get; set; }
        public int FinancialInstitutionId { get; set; }
        /// <summary>
        /// InterestAmount is stored beside InterestRate and is not worked out from it or from
        /// LoanAmount.
        /// </summary>
        public decimal InterestAmount { get; set; }
        public decimal InterestRate { get; set; }
        /// <summary>
        /// IsRecoverable is a plain bool, and RecoverFrom stays DateTime.MinValue when it is unset.
        /// </summary>
        public bool IsRecoverable { get; set; }
        public string LoanAccountNo { get; set; }
        public decimal LoanAmount { get; set; }
        public int LoanId { get; set; }
        public DateTime LoanIssueDate { get; set; }
        public decimal LumpSumAmount { get; set; }
        public int NoOfInstallement { get; set; }
        public DateTime RecoverFrom { get; set; }
        public string Remarks { get; set; }
    }
}
