/*
 * Master record for an expense sub-category under a category id: name, type, remarks, a JVID link
 * and flags for active, paid-in-salary and show-in-payslip.
 */
namespace TorroTec.Models
{
    public class ExpenseSubCategoryMaster
    {
        public int ExpenseCategoryId { get; set; }
        public string ExpenseSubCategory { get; set; }
        public int ExpenseSubCategoryId { get; set; }
        public string ExpenseType { get; set; }
        public bool IsActive { get; set; }
        public bool IsPaidInSalary { get; set; }
        public bool IsShowInPayslip { get; set; }
        public int JVID { get; set; }
        public string Remarks { get; set; }
    }
}
