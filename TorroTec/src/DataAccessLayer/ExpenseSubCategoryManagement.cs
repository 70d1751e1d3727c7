/*
 * Inserts, updates, reads, lists and deletes rows of PRoll_ExpenseSubCategory using SQL text built
 * by string concatenation and run through helpers inherited from DatabaseGlobal. Each public
 * method opens the shared connection first and closes it in a finally block, so an early return or
 * a failed query still releases it. Add and Update call IsValidateName while that connection is
 * open. They return its message when the name is already used in another payroll table, and an
 * empty string on success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Data;
using TorroTec.Models;


namespace TorroTec.DataAccessLayer
{
    public class ExpenseSubCategoryManagement : DatabaseGlobal
    {
        /// <summary>
        /// A name clash returns the validation message unchanged and inserts nothing. The statement
        /// lists no ExpenseSubCategoryId column.
        /// </summary>
        public string AddExpenseSubCategory(TorroTec.Models.ExpenseSubCategoryMaster objExpenseSubCategory)
        {
            try
            {
                OpenConnection();

                string IsField = IsValidateName(objExpenseSubCategory.ExpenseSubCategory);

                if (!string.IsNullOrWhiteSpace(IsField))
                {
                    return IsField;
                }

                // ExpenseCategoryId goes in unquoted as a number. IsActive and IsPaidInSalary are
                // bools, so their ToString gives True or False inside quotes. IsShowInPayslip goes
                // through Convert.ToInt16, so true becomes '1'. A null Remarks comes back null
                // from EscapeSqlLiteral and concatenates as nothing, which stores ''.
                string sqlStr1 = "INSERT INTO PRoll_ExpenseSubCategory (ExpenseCategoryId, IsActive, ExpenseSubCategory,Remarks,ExpenseType,IsShowInPayslip,IsPaidInSalary,JVID) " +
                                    "Values (" + objExpenseSubCategory.ExpenseCategoryId.ToString() + ", '" + objExpenseSubCategory.IsActive.ToString() + "', " +
                                    "'" + EscapeSqlLiteral(objExpenseSubCategory.ExpenseSubCategory) + "','" + EscapeSqlLiteral(objExpenseSubCategory.Remarks) + "','" + EscapeSqlLiteral(objExpenseSubCategory.ExpenseType) + "','"
                                    + Convert.ToInt16(objExpenseSubCategory.IsShowInPayslip).ToString()
                                    + "','" + objExpenseSubCategory.IsPaidInSalary.ToString() + "','" + objExpenseSubCategory.JVID.ToString() + "')";

                this.SmartOfficePayroll_ExecuteNonQuery(sqlStr1, "");

            }

            finally
            {
                this.CloseConnection();
            }

            return "";



        }

        /// <summary>
        /// Checks the name against four other payroll tables in order: SalaryHeads names,
        /// AdditionalDeductions names, AdditionalEarning names and Advance codes. It returns the
        /// message for the first table with any matching row, and an empty string means no clash.
        /// It opens no connection of its own. The sub-category table itself is not searched.
        /// </summary>
        public string IsValidateName(string Name)
        {
            string str = "Select count(*) from PRoll_SalaryHeads where SalaryHeadName='" + EscapeSqlLiteral(Name) + "'";

            int val = SmartOfficePayroll_ExecuteScalarInt(str, "");
            if (val > 0)
            {
                return "Duplicate Name. Exists in SalaryHeads.";
            }

            str = "Select count(*) from PRoll_AdditionalDeductions where AdditionalDeductionName='" + EscapeSqlLiteral(Name) + "'";

            val = SmartOfficePayroll_ExecuteScalarInt(str, "");
            if (val > 0)
            {
                return "Duplicate Name. Exists in AdditionalDeductions.";
            }

            str = "Select count(*) from PRoll_AdditionalEarning where AdditionalEarningName='" + EscapeSqlLiteral(Name) + "'";

            val = SmartOfficePayroll_ExecuteScalarInt(str, "");
            if (val > 0)
            {
                return "Duplicate Name. Exists in AdditionalEarning.";
            }

            str = "Select count(*) from PRoll_Advance where AdvanceCode='" + EscapeSqlLiteral(Name) + "'";

            val = SmartOfficePayroll_ExecuteScalarInt(str, "");
            if (val > 0)
            {
                return "Duplicate Name. Exists in Advance.";
            }

            return "";


        }

        /// <summary>
        /// Runs the same name check as Add before building the statement, and leaves the row
        /// untouched on a clash. The WHERE clause matches on ExpenseSubCategoryId, so an id with no
        /// row updates nothing.
        /// </summary>
        public string UpdateExpenseSubCategory(TorroTec.Models.ExpenseSubCategoryMaster objExpenseSubCategory)
        {
            try
            {
                OpenConnection();

                string IsField = IsValidateName(objExpenseSubCategory.ExpenseSubCategory);

                if (!string.IsNullOrWhiteSpace(IsField))
                {
                    return IsField;
                }

                // Here IsShowInPayslip, JVID and IsPaidInSalary all pass through Convert.ToInt16
                // before quoting. For the bool fields, true is written as '1' and false as '0'.
                string sqlStr2 = " UPDATE PRoll_ExpenseSubCategory  SET " +
                        " ExpenseCategoryId = " + objExpenseSubCategory.ExpenseCategoryId.ToString() +
                        ", IsActive = '" + objExpenseSubCategory.IsActive.ToString() + "', ExpenseSubCategory = '" + EscapeSqlLiteral(objExpenseSubCategory.ExpenseSubCategory) + "',Remarks='" + EscapeSqlLiteral(objExpenseSubCategory.Remarks) + "', ExpenseType = '" + EscapeSqlLiteral(objExpenseSubCategory.ExpenseType) + "'" +
                        ",IsShowInPayslip='" + Convert.ToInt16(objExpenseSubCategory.IsShowInPayslip).ToString() + "',JVID='" + Convert.ToInt16(objExpenseSubCategory.JVID).ToString() + "',IsPaidInSalary='" + Convert.ToInt16(objExpenseSubCategory.IsPaidInSalary).ToString() + "' " +
                        "  WHERE  ExpenseSubCategoryId = " + objExpenseSubCategory.ExpenseSubCategoryId.ToString() + "";
                SmartOfficePayroll_ExecuteNonQuery(sqlStr2, "");

            }

            finally
            {
                this.CloseConnection();
            }

            return "";

        }

        /// <summary>
        /// When no row matches, the returned model keeps ExpenseSubCategoryId 0, which marks the
        /// not-found case.
        /// </summary>
        public TorroTec.Models.ExpenseSubCategoryMaster GetExpenseSubCategoryDetails(int ExpenseSubCategoryId)
        {

            DataSet ds = new DataSet();
            TorroTec.Models.ExpenseSubCategoryMaster objExpenseSubCategory = new TorroTec.Models.ExpenseSubCategoryMaster() { ExpenseSubCategoryId = 0 };

            try
            {
                OpenConnection();

                string sqlStr3 = "SELECT * FROM   PRoll_ExpenseSubCategory  WHERE  ExpenseSubCategoryId =" + ExpenseSubCategoryId.ToString();
                SmartOfficePayroll_FillDataset(sqlStr3, "", ds, "");
                // The connection is released as soon as the data set is filled, because the rest
                // only reads the in-memory table. The finally block calls CloseConnection again.
                this.CloseConnection();

                if (ds.Tables[0].Rows.Count > 0)
                {
                    // The two ids and IsActive have no DBNull check, so a null there makes Convert
                    // throw. ExpenseSubCategory and Remarks read a null as an empty string,
                    // because Convert.ToString maps DBNull to empty.
                    objExpenseSubCategory.ExpenseSubCategoryId = Convert.ToInt16(ds.Tables[0].Rows[0]["ExpenseSubCategoryId"]);
                    objExpenseSubCategory.ExpenseCategoryId = Convert.ToInt16(ds.Tables[0].Rows[0]["ExpenseCategoryId"]);
                    objExpenseSubCategory.IsActive = Convert.ToBoolean(ds.Tables[0].Rows[0]["IsActive"]);
                    objExpenseSubCategory.ExpenseSubCategory = Convert.ToString(ds.Tables[0].Rows[0]["ExpenseSubCategory"]);
                    objExpenseSubCategory.Remarks = Convert.ToString(ds.Tables[0].Rows[0]["Remarks"]);

                    // Nullable columns get defaults: IsShowInPayslip and IsPaidInSalary become
                    // false, ExpenseType becomes Personal Expense, and JVID becomes 0.
                    objExpenseSubCategory.IsShowInPayslip = (ds.Tables[0].Rows[0]["IsShowInPayslip"] == DBNull.Value) ? false : Convert.ToBoolean(ds.Tables[0].Rows[0]["IsShowInPayslip"]);

                    objExpenseSubCategory.ExpenseType = (ds.Tables[0].Rows[0]["ExpenseType"] == DBNull.Value) ? "Personal Expense" : Convert.ToString(ds.Tables[0].Rows[0]["ExpenseType"]);
                   
                    objExpenseSubCategory.IsPaidInSalary = (ds.Tables[0].Rows[0]["IsPaidInSalary"] == DBNull.Value) ? false : Convert.ToBoolean(ds.Tables[0].Rows[0]["IsPaidInSalary"]);
                    objExpenseSubCategory.JVID = (ds.Tables[0].Rows[0]["JVID"] != DBNull.Value) ? Convert.ToInt16(ds.Tables[0].Rows[0]["JVID"]) : 0;
                }

            }
            finally
            {
                ds.Dispose();
                this.CloseConnection();
            }

            return objExpenseSubCategory;


        }

        /// <summary>
        /// Lists sub-categories together with their parent's ExpenseName. The inner join drops any
        /// sub-category whose ExpenseCategoryId has no row in PRoll_ExpenseCategory.
        /// CommonFunction.ConvertDataTable maps the rows to models.
        /// </summary>
        public List<TorroTec.Models.ExpenseSubCategoryMaster> GetExpenseSubCategorys()
        {

            DataSet ds = new DataSet();
            List<TorroTec.Models.ExpenseSubCategoryMaster> ExpenseSubCategory = new List<TorroTec.Models.ExpenseSubCategoryMaster>();

            try
            {
                this.OpenConnection();

                string sqlStr4 = "SELECT  PRoll_ExpenseSubCategory.*, PRoll_ExpenseCategory.ExpenseName " +
                                    " FROM         PRoll_ExpenseSubCategory INNER JOIN " +
                                           " PRoll_ExpenseCategory ON PRoll_ExpenseSubCategory.ExpenseCategoryId = PRoll_ExpenseCategory.ExpenseCategoryId "; ;
                SmartOfficePayroll_FillDataset(sqlStr4, "", ds, "");



                ExpenseSubCategory = CommonFunction.ConvertDataTable<TorroTec.Models.ExpenseSubCategoryMaster>(ds.Tables[0]);

            }
            finally
            {

                ds.Dispose();
                this.CloseConnection();


            }

            return ExpenseSubCategory;


        }

        /// <summary>
        /// Returns the same joined rows as a DataTable with a fixed column list that leaves out
        /// JVID and IsPaidInSalary.
        /// </summary>
        public DataTable GetExpenseSubCategorysDataTable()
        {

            DataSet ds = new DataSet();
            List<TorroTec.Models.ExpenseSubCategoryMaster> ExpenseSubCategory = new List<TorroTec.Models.ExpenseSubCategoryMaster>();

            try
            {
                this.OpenConnection();
                string sqlStr4 = "SELECT     PRoll_ExpenseSubCategory.ExpenseSubCategoryId, PRoll_ExpenseSubCategory.ExpenseCategoryId, " +
                                        "PRoll_ExpenseSubCategory.ExpenseType, PRoll_ExpenseSubCategory.IsShowInPayslip, " +
                                        "PRoll_ExpenseSubCategory.IsActive,PRoll_ExpenseSubCategory.ExpenseSubCategory, PRoll_ExpenseSubCategory.Remarks,PRoll_ExpenseCategory.ExpenseName " +
                                    " FROM         PRoll_ExpenseSubCategory INNER JOIN " +
                                           " PRoll_ExpenseCategory ON PRoll_ExpenseSubCategory.ExpenseCategoryId = PRoll_ExpenseCategory.ExpenseCategoryId "; ;
                SmartOfficePayroll_FillDataset(sqlStr4, "", ds, "");
            }
            finally
            {
                // The table returned below is still readable after Dispose, since disposing a
                // DataSet does not clear its tables.
                ds.Dispose();
                this.CloseConnection();
            }

            return ds.Tables[0];


        }

        /// <summary>
        /// Deletes by id only. An id with no row matches nothing.
        /// </summary>
        public void DeleteExpenseSubCategory(int ExpenseSubCategoryId)
        {
            try
            {
                OpenConnection();

                string sqlStr5 = "DELETE   FROM   PRoll_ExpenseSubCategory WHERE  ExpenseSubCategoryId = " + ExpenseSubCategoryId.ToString() + "";

                SmartOfficePayroll_ExecuteNonQuery(sqlStr5, "");

            }

            finally
            {
                this.CloseConnection();
            }


        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted literal; for example,
        /// it's becomes it''s. A null is returned as null.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
