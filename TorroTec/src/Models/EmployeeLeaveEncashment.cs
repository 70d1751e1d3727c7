/*
 * Records one leave encashment for an employee: the leave type and year, the number of days
 * encashed, the amounts, the payment details and the reference and pay months.
 */
using System;

namespace TorroTec.Models
{
    public class EmployeeLeaveEncashment
    {
        public DateTime ChequeDDDate { get; set; }
        public string ChequeDDDateStr { get; set; }
        public string ChequeDDNo { get; set; }
        public DateTime DateOfPayment { get; set; }
        public string DateOfPaymentStr { get; set; }
        public DateTime DOJ { get; set; }
        public DateTime DOR { get; set; }
        public int EmployeeId { get; set; }
        public int EmployeeLeaveEncashmentId { get; set; }
        /// <summary>
        /// EncashmentAmount, ExemptedAmount, TaxableAmount and MaxAmount are independent stored
        /// values.
        /// </summary>
        public decimal EncashmentAmount { get; set; }
        public decimal ExemptedAmount { get; set; }
        public int FormulaId { get; set; }
        public int LeaveTypeId { get; set; }
        public int LeaveYear { get; set; }
        public decimal MaxAmount { get; set; }
        /// <summary>
        /// MaxLeaveToEncash is an int while NoOfEncashLeave is decimal, and nothing caps one by the
        /// other, so 12.5 days against a maximum of 10 is accepted.
        /// </summary>
        public int MaxLeaveToEncash { get; set; }
        public decimal NoOfEncashLeave { get; set; }
        public string PaymentMode { get; set; }
        public DateTime PayMonth { get; set; }
        /// <summary>
        /// PayMonthStr, ReferMonthStr, ChequeDDDateStr and DateOfPaymentStr do not follow their
        /// DateTime twins.
        /// </summary>
        public string PayMonthStr { get; set; }
        public DateTime ReferMonth { get; set; }
        public string ReferMonthStr { get; set; }
        public decimal TaxableAmount { get; set; }
    }
}
