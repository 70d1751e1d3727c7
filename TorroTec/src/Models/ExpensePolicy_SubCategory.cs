/*
 * One sub-category line of a policy: an include flag and long per-instance and per-month limits,
 * keyed by sub-category id.
 */
namespace TorroTec.Models
{
    public class ExpensePolicy_SubCategory
    {
        public int ExpensePolicy_SubCategoryId { get; set; }
        public string ExpenseSubCategory { get; set; }
        public int ExpenseSubCategoryId { get; set; }
        public bool IsIncluded { get; set; }
        public long PerInstanceLimit { get; set; }
        public long PerMonthLimit { get; set; }
    }
}
