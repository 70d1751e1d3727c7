/*
 * Holds an employee's earnings and deductions as text alongside their decimal totals and net
 * income. NetIncome is its own property and is not computed from the totals here.
 */
namespace TorroTec.Models
{
    public class ViewEmployeeEarnedSalary
    {
        public string EmployeeCode { get; set; }
        public string EmployeeName { get; set; }
        public string EarningsNameWithValue { get; set; }
        public decimal GrossTotal { get; set; }
        public string DeductionsNameWithValue { get; set; }
        public decimal DecutionTotal { get; set; }
        public decimal NetIncome { get; set; }
        public string Note { get; set; }

    }
}
