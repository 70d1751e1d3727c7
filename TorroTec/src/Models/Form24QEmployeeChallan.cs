/*
 * Links one employee to a challan through Form24QChallanDetailsId, with that payroll month's gross
 * salary and tax deducted.
 */
using System;

namespace TorroTec.Models
{
    public class Form24QEmployeeChallan
    {
        public int EmployeeId { get; set; }
        public int Form24QChallanDetailsId { get; set; }
        public decimal GrossSalaryChallan { get; set; }
        public DateTime PayrollMonth { get; set; }
        public decimal TotalTaxDeductedChallan { get; set; }
    }
}
