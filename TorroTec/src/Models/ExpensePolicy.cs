/*
 * A named expense policy with its id and a list of sub-category rows, plus a separate string of
 * sub-category items not derived from the list.
 */
using System.Collections.Generic;

namespace TorroTec.Models
{
    public class ExpensePolicy
    {
        public string ExpensePolicy_SubCateGoryItems { get; set; }
        public List<ExpensePolicy_SubCategory> ExpensePolicy_SubCategoryList { get; set; }
        public int ExpensePolicyId { get; set; }
        public string ExpensePolicyName { get; set; }
    }
}
