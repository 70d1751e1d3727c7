/*
 * Holds one record for a payroll month: for each of the PF, ESI and IT deposits, the amount,
 * challan number, cheque number and deposit date, under an integer id. It has no behaviour of its
 * own.
 */
using System;

namespace TorroTec.Models
{
    public class MonthlyPF_PT_ESI_ITChallanDetails
    {
        public decimal ESIAmountDeposited { get; set; }
        public string ESIChallanNo { get; set; }
        public string ESIDepositedChequeNumber { get; set; }
        /// <summary>
        /// The dates are non-nullable DateTime values, so a date that is never set reads as
        /// DateTime.MinValue, not null.
        /// </summary>
        public DateTime ESIDepositedDate { get; set; }
        public decimal ITAmountDeposited { get; set; }
        public string ITChallanNo { get; set; }
        public string ITDepositedChequeNumber { get; set; }
        public DateTime ITDepositedDate { get; set; }
        public int MonthlyPF_PT_ESI_ITChallanId { get; set; }
        public DateTime PayrollMonth { get; set; }
        public decimal PFAmountDeposited { get; set; }
        public string PFChallanNo { get; set; }
        public string PFDepositedChequeNumber { get; set; }
        public DateTime PFDepositedDate { get; set; }
    }
}
