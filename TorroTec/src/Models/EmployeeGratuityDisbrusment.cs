/*
 * Records one gratuity payout for an employee: the salary considered, the years, gratuity,
 * exempted, taxable and maximum amounts, and the payment details.
 */
using System;

namespace TorroTec.Models
{
    public class EmployeeGratuityDisbrusment
    {
        /// <summary>
        /// Each Str property is separate from its DateTime twin.
        /// </summary>
        public DateTime ChequeDDDate { get; set; }
        public string ChequeDDDateStr { get; set; }
        public string ChequeDDNo { get; set; }
        public DateTime DateOfPayment { get; set; }
        public string DateOfPaymentStr { get; set; }
        /// <summary>
        /// DOJ and DOR are strings here, unlike the DateTime DOJ and DOR in
        /// EmployeeLeaveEncashment.
        /// </summary>
        public string DOJ { get; set; }
        public string DOR { get; set; }
        public int EmployeeGratuityDisbrusmentId { get; set; }
        public int EmployeeId { get; set; }
        /// <summary>
        /// Exempted, taxable and maximum amounts are stored as given, so 100000 gratuity with 80000
        /// exempted does not set TaxableAmount to 20000.
        /// </summary>
        public decimal ExemptedAmount { get; set; }
        public int FormulaId { get; set; }
        public decimal GratuityAmount { get; set; }
        public decimal MaxAmount { get; set; }
        public int NoOfYears { get; set; }
        public string PaymentMode { get; set; }
        public DateTime PayMonth { get; set; }
        public string PayMonthStr { get; set; }
        public decimal Salary { get; set; }
        public string SalaryConsidered { get; set; }
        public decimal TaxableAmount { get; set; }
    }
}
