/*
 * Holds one earning's amount, name, department and JV code and name.
 */
namespace TorroTec.Models
{
    public class Earning
    {
        public string DepartmentSName { get; set; }
        public decimal EarningAmount { get; set; }
        public int EarningId { get; set; }
        public string EarningName { get; set; }
        /// <summary>
        /// Three independent bools control payslip and expense placement; nothing stops all of them
        /// being true or all false.
        /// </summary>
        public bool IsPayInReimbrusmentPayslip { get; set; }
        public bool IsPayInSalaryPayslip { get; set; }
        public bool IsShowInOtherExpense { get; set; }
        public string JVCode { get; set; }
        public string JVName { get; set; }
    }
}
