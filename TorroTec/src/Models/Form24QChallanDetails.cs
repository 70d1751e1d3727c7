/*
 * Plain data holder for one Form 24Q challan: the payroll month as both a DateTime and a separate
 * string, deduction, payment and voucher dates, bank, BSR, branch and cheque fields, and decimal
 * tax parts with totals. It also carries a list of the employees included, null until assigned.
 * TotalTaxDeducted and AmountDeposited are stored fields; nothing here computes them from TDS,
 * Surcharge, EducationCess, Interest or the other parts.
 */
using System;
using System.Collections.Generic;

namespace TorroTec.Models
{
    public class Form24QChallanDetails
    {
        public string ACKNo { get; set; }
        public decimal AmountDeposited { get; set; }
        public decimal AmtwithInterestPenaltityOther { get; set; }
        public string BankDetails { get; set; }
        public string BranchCode { get; set; }
        public string BSRCode { get; set; }
        public string ChequeOrDDNo { get; set; }
        public DateTime DeductionDate { get; set; }
        public decimal EducationCess { get; set; }
        public int Form24QChallanDetailsId { get; set; }
        public decimal Interest { get; set; }
        public decimal LatePayFee { get; set; }
        public string MinorHeadCode { get; set; }
        public List<Form24QChallanIncludedEmployeeDetails> objForm24QChallanIncludedEmployeeDetailsList { get; set; }
        public decimal Others { get; set; }
        public DateTime PaymentDate { get; set; }
        public DateTime PayrollMonth { get; set; }
        public string PayrollMonthStr { get; set; }
        public decimal Surcharge { get; set; }
        public decimal TDS { get; set; }
        public decimal TotalTaxDeducted { get; set; }
        public DateTime VoucherDate { get; set; }
        public string VoucherNo { get; set; }
    }
}
