/*
 * One employee's line inside a Form 24Q challan: id, code, name, PAN number and status, gross
 * salary for the challan, and current-month raw tax, surcharge, cess and total deducted as
 * decimals.
 */
namespace TorroTec.Models
{
    public class Form24QChallanIncludedEmployeeDetails
    {
        public decimal CurentMonthEducationCess { get; set; }
        public decimal CurentMonthRawTax { get; set; }
        public decimal CurrentMonthSurcharge { get; set; }
        public string EmployeeCode { get; set; }
        public int EmployeeId { get; set; }
        public string EmployeeName { get; set; }
        public decimal GrossSalaryChallan { get; set; }
        public string PanNo { get; set; }
        public string PanStatus { get; set; }
        public decimal TotalTaxDeducted { get; set; }
    }
}
