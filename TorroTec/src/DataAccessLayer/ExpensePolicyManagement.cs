/*
 * Maintains expense policies in Proll_ExpensePolicy and their per-subcategory limits in
 * ExpensePolicy_SubCategory. A save checks that the name is unique, inserts or updates the policy,
 * reads its id back by name, and then replaces all of its subcategory rows with the included
 * items. A load returns the stored rows marked as included. GetExpensePolicyWithExpenseSubCategory
 * can then pad that list with every other subcategory, unincluded and with zero limits. A listing
 * joins subcategory names into one string per policy, and a delete is refused while active
 * employees still reference the policy.
 */
using TorroTec.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;


namespace TorroTec.DataAccessLayer
{
    public class ExpensePolicyManagement : DatabaseGlobal
    {
        /// <summary>
        /// Throws when another policy already has the name. Otherwise it saves the policy and its
        /// subcategory rows, and writes the stored id back into objExpensePolicy.
        /// </summary>
        public string AddUpdateExpensePolicy(ExpensePolicy objExpensePolicy)
        {
            try
            {
                OpenConnection();
                // Excluding the policy's own id lets a save keep the current name. Example: saving
                // id 5 as Travel while id 9 is already named Travel counts 1 and throws. Saving id
                // 5 under its unchanged name counts 0.
                string SqlQuery = "Select count(*) from Proll_ExpensePolicy where ExpensePolicyName='" + ToSqlText(objExpensePolicy.ExpensePolicyName) + "' and ExpensePolicyId<>" + objExpensePolicy.ExpensePolicyId;
                if (SmartOfficePayroll_ExecuteScalarInt(SqlQuery, "") > 0)
                {
                    throw new Exception("ExpensePolicy is already exists.");
                }
                // An id of 0 marks a new policy to insert; any other id updates that row.
                if (objExpensePolicy.ExpensePolicyId == 0)
                {
                    SqlQuery = "INSERT INTO Proll_ExpensePolicy " +
                        "(ExpensePolicyName) " +
                        " Values " +
                        "( '" + ToSqlText(objExpensePolicy.ExpensePolicyName) + "')";
                }
                else
                {
                    SqlQuery = "Update Proll_ExpensePolicy set ExpensePolicyName='" + ToSqlText(objExpensePolicy.ExpensePolicyName) + "' where ExpensePolicyId=" + objExpensePolicy.ExpensePolicyId;
                }               

                SmartOfficePayroll_ExecuteNonQuery(SqlQuery, "");

                // The insert returns no id, so the id is looked up by name. This relies on the
                // uniqueness check above, and it also refreshes the id after an update.
                SqlQuery = "select ExpensePolicyId from Proll_ExpensePolicy where ExpensePolicyName='" + ToSqlText(objExpensePolicy.ExpensePolicyName) + "'";
                objExpensePolicy.ExpensePolicyId = SmartOfficePayroll_ExecuteScalarInt(SqlQuery, "");

                // Delete-then-insert replaces the whole subcategory set, so entries left out or
                // unticked in the list are removed from storage.
                SqlQuery="Delete from ExpensePolicy_SubCategory where ExpensePolicyId=" + objExpensePolicy.ExpensePolicyId;
                SmartOfficePayroll_ExecuteNonQuery(SqlQuery, "");

                // Only items whose IsIncluded flag is true are inserted.
                foreach (var item in objExpensePolicy.ExpensePolicy_SubCategoryList)
                {
                    if (!item.IsIncluded)
                        continue;
                    // Both limits are written as quoted literals built from their numeric values.
                    SqlQuery = "INSERT INTO ExpensePolicy_SubCategory " +
                       "(ExpensePolicyId,ExpenseSubCategoryId,PerInstanceLimit,PerMonthLimit) " +
                       " Values " +
                       "( '" + objExpensePolicy.ExpensePolicyId + "','" + item.ExpenseSubCategoryId + "','" + item.PerInstanceLimit + "','"+ item.PerMonthLimit + "')";

                    SmartOfficePayroll_ExecuteNonQuery(SqlQuery, "");
                }

                // The same message is returned for an update as for an insert.
                return "Expense Policy Added Successfully.";
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// When no policy matches, the returned object keeps its constructor defaults:
        /// ExpensePolicyId is not set from the argument, and the subcategory list is not created
        /// here.
        /// </summary>
        public ExpensePolicy GetExpensePolicy(int ExpensePolicyId)
        {
            DataSet DS = new DataSet();
            ExpensePolicy objExpensePolicy = new ExpensePolicy();

            try
            {
                OpenConnection();
                string SqlQuery = " Select ExpensePolicyName from Proll_ExpensePolicy " +
                    " WHERE  " +
                    " ExpensePolicyId = " + ExpensePolicyId;

                SmartOfficePayroll_FillDataset(SqlQuery, "", DS, "");
                if (DS.Tables[0].Rows.Count > 0)
                {

                    objExpensePolicy.ExpensePolicyId = ExpensePolicyId;
                    objExpensePolicy.ExpensePolicyName = Convert.ToString(DS.Tables[0].Rows[0]["ExpensePolicyName"]);
                   

                    objExpensePolicy.ExpensePolicy_SubCategoryList = new List<ExpensePolicy_SubCategory>();

                    // The join supplies each subcategory's display name. Rows whose
                    // ExpenseSubCategoryId has no PRoll_ExpenseSubCategory entry are left out.
                    SqlQuery = " Select ExpensePolicy_SubCategory.*,ExpenseSubCategory from ExpensePolicy_SubCategory inner join PRoll_ExpenseSubCategory on ExpensePolicy_SubCategory.ExpenseSubCategoryId=PRoll_ExpenseSubCategory.ExpenseSubCategoryId where ExpensePolicyId=" +
                              objExpensePolicy.ExpensePolicyId;
                    DataTable dt=SmartOfficePayroll_ReturnDataTable(SqlQuery, "");
                    foreach (DataRow row in dt.Rows)
                    {
                        ExpensePolicy_SubCategory objShowExpensePolicy_SubCategory = new ExpensePolicy_SubCategory();

                        // Ids pass through Convert.ToInt16, so values above 32767 throw; the
                        // limits are read as 64-bit values.
                        objShowExpensePolicy_SubCategory.ExpensePolicy_SubCategoryId = Convert.ToInt16(row["ExpensePolicy_SubCategoryId"]);
                        objShowExpensePolicy_SubCategory.ExpenseSubCategoryId = Convert.ToInt16(row["ExpenseSubCategoryId"]);
                        objShowExpensePolicy_SubCategory.ExpenseSubCategory=Convert.ToString(row["ExpenseSubCategory"]);
                        objShowExpensePolicy_SubCategory.PerInstanceLimit=Convert.ToInt64(row["PerInstanceLimit"]);
                        objShowExpensePolicy_SubCategory.PerMonthLimit = Convert.ToInt64(row["PerMonthLimit"]);
                        // Every stored row is marked as included, which mirrors the save rule that
                        // only included items are written.
                        objShowExpensePolicy_SubCategory.IsIncluded = true;
                        objExpensePolicy.ExpensePolicy_SubCategoryList.Add(objShowExpensePolicy_SubCategory);

                    }                   
                }
            }
            finally
            {
                DS.Dispose();
                CloseConnection();
            }

            return objExpensePolicy;
        }

        /// <summary>
        /// Requires ExpensePolicy_SubCategoryList to be non-null, because Any throws
        /// ArgumentNullException on a null list. GetExpensePolicy creates that list only when the
        /// policy is found.
        /// </summary>
        public ExpensePolicy GetExpensePolicyWithExpenseSubCategory(ExpensePolicy objExpensePolicy)
        {
            try
            {
                OpenConnection();
                string SqlQuery = "Select * from Proll_ExpenseSubCategory";
                DataTable dt = SmartOfficePayroll_ReturnDataTable(SqlQuery, "");

                foreach (DataRow dr in dt.Rows)
                {
                    int ExpenseSubCategoryId = Convert.ToInt16(dr["ExpenseSubCategoryId"]);
                    string ExpenseSubCategory = Convert.ToString(dr["ExpenseSubCategory"]);

                    // Example: with subcategories 2 and 5 already in the list and the table
                    // holding 1, 2 and 5, only subcategory 1 is appended, with zero limits and
                    // IsIncluded false. Saved entries stay first, and the appended ones follow in
                    // query order.
                    if (!objExpensePolicy.ExpensePolicy_SubCategoryList.Any(obj => obj.ExpenseSubCategoryId == ExpenseSubCategoryId))
                    {
                        ExpensePolicy_SubCategory ExpensePolicy_SubCategory = new ExpensePolicy_SubCategory();
                        ExpensePolicy_SubCategory.ExpenseSubCategoryId = ExpenseSubCategoryId;
                        ExpensePolicy_SubCategory.ExpenseSubCategory = ExpenseSubCategory;
                        ExpensePolicy_SubCategory.PerInstanceLimit = 0;
                        ExpensePolicy_SubCategory.PerMonthLimit = 0;
                        ExpensePolicy_SubCategory.IsIncluded = false;
                        objExpensePolicy.ExpensePolicy_SubCategoryList.Add(ExpensePolicy_SubCategory);
                    }

                }
            }
            finally
            {
                CloseConnection();
            }

            return objExpensePolicy;
        }

        /// <summary>
        /// Builds one entry per policy, running a separate subcategory query for each policy to
        /// fill ExpensePolicy_SubCateGoryItems.
        /// </summary>
        public List<ExpensePolicy> GetEmployeeExpensePolicy()
        {
            List<ExpensePolicy> lstEmployeeExpensePolicy = new List<ExpensePolicy>();
            try
            {
                OpenConnection();
                string SqlQuery = " Select * from Proll_ExpensePolicy";

                DataTable dt = SmartOfficePayroll_ReturnDataTable(SqlQuery, "");
               

                foreach (DataRow dr in dt.Rows)
                {
                    ExpensePolicy objExpensePolicy = new ExpensePolicy();
                    objExpensePolicy.ExpensePolicyId = Convert.ToInt16(dr["ExpensePolicyId"]);
                    objExpensePolicy.ExpensePolicyName = Convert.ToString(dr["ExpensePolicyName"]);

                    objExpensePolicy.ExpensePolicy_SubCategoryList = new List<ExpensePolicy_SubCategory>();

                    DataTable dtESC = SmartOfficePayroll_ReturnDataTable("" +  " Select ExpensePolicy_SubCategory.*,ExpenseSubCategory from ExpensePolicy_SubCategory inner join PRoll_ExpenseSubCategory on ExpensePolicy_SubCategory.ExpenseSubCategoryId=PRoll_ExpenseSubCategory.ExpenseSubCategoryId where ExpensePolicyId=" +
                        objExpensePolicy.ExpensePolicyId,"");

                    string strESC = "";
                    foreach(DataRow drESC in dtESC.Rows)
                    {
                        // Each name is followed by a comma, so two names give Travel,Meals, with a
                        // trailing comma, and a policy with no rows gets an empty string.
                        strESC = strESC + drESC["ExpenseSubCategory"]?.ToString() + ",";
                    }
                    objExpensePolicy.ExpensePolicy_SubCateGoryItems = strESC;

                    lstEmployeeExpensePolicy.Add(objExpensePolicy);
                }
            }
            finally
            {
                CloseConnection();
            }

            return lstEmployeeExpensePolicy;
        }



        /// <summary>
        /// Returns a message instead of throwing when the policy is in use; only employees with
        /// RecordStatus 1 are counted. Example: three such employees give "assigned to 3
        /// Employees".
        /// </summary>
        public string DeleteExpensePolicy(int ExpensePolicyId)
        {
            try
            {
                OpenConnection();
                string SqlQuery = "select count(*) FROM  Employees WHERE RecordStatus=1 and ExpensePolicyId = " + ExpensePolicyId;
                int EmployeeCount = SmartOfficePayroll_ExecuteScalarInt(SqlQuery, "");
                if (EmployeeCount > 0)
                {
                    return "ExpensePolicy cannot be deleted, Since it is already assigned to " + EmployeeCount + " Employees.";
                }

                // The policy row is removed first and its subcategory rows second, each by a
                // separate statement.
                SqlQuery = "DELETE FROM  Proll_ExpensePolicy WHERE ExpensePolicyId = " + ExpensePolicyId;

                SmartOfficePayroll_ExecuteNonQuery(SqlQuery, "");

                SqlQuery = "DELETE FROM  ExpensePolicy_SubCategory WHERE ExpensePolicyId = " + ExpensePolicyId;

                SmartOfficePayroll_ExecuteNonQuery(SqlQuery, "");
            }
            finally
            {
                CloseConnection();
            }
            return "Expense Policy Deleted Successfully.";
        }

        /// <summary>
        /// Same escaping as in the report-header code: null becomes empty, and each single quote is
        /// doubled.
        /// </summary>
        private static string ToSqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
    }

}
