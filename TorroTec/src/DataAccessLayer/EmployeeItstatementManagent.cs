/*
 * Data-access classes that build SQL text, run it against the payroll database and map the results
 * into DataTables, DataSets or model objects. Each class inherits DatabaseGlobal, and each method
 * follows one pattern: call OpenConnection, run the SmartOfficePayroll_* helper that fits the
 * statement, then call CloseConnection in a finally block so the connection is released even when
 * the query throws. Free-text values go through a private EscapeSql helper in each class before
 * they are embedded in the SQL. Numeric ids and dates are written directly into the statement. The
 * income-tax statement method gathers eight separate result sets for one employee and one
 * financial year into a single DataSet, in a fixed order. The other classes give add, update,
 * single-row, list and delete access to dependants, company forms, company policies with their
 * read receipts, and late/early deduction rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web;

using TorroTec.Models;
namespace TorroTec.DataAccessLayer
{
    /// <summary>
    /// Builds the data for an employee's income-tax statement by running several independent
    /// queries and putting their tables into one DataSet.
    /// </summary>
    public class EmployeeITStatementManagent : DatabaseGlobal
    {

        /// <summary>
        /// Collects everything for one employee and financial year into a DataSet. Tables that take
        /// rows straight from queries get their columns from the query result. The two summary
        /// tables (dt5, dt10) are filled by hand, so their columns are declared up front.
        /// </summary>
        public DataSet GetITStatementDataSet(int EmployeeId,int FinancialYear)
        {
            DataSet ds = new DataSet();
            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();
            DataTable dt3 = new DataTable();
            DataTable dt4 = new DataTable();
            DataTable dt5 = new DataTable();
            // These columns are declared without a type, so they default to string. A decimal
            // added later is stored as its text; for example, 0.0M becomes "0.0".
            dt5.Columns.Add("MainCategory");
            dt5.Columns.Add("DeclaredAmount");
            dt5.Columns.Add("ExemptionName");
            DataTable dt6 = new DataTable();
            DataTable dt7 = new DataTable();
            DataTable dt8 = new DataTable();
            DataTable dt9 = new DataTable();
            DataTable dt10 = new DataTable();
            // Same three-column layout as dt5, so both summary tables can be read the same way.
            // This one collects one row per summed exemption category.
            dt10.Columns.Add("MainCategory");
            dt10.Columns.Add("DeclaredAmount");
            dt10.Columns.Add("ExemptionName");
          
            try
            {
                OpenConnection();
                MasterCompanyManagement objMasterCompanyManagement = new MasterCompanyManagement();
                // The company settings are loaded only to choose how the HRA figure below is
                // calculated.
                Models.MasterCompany objMasterCompany = objMasterCompanyManagement.GetMasterCompanyDetails();
                // The year's begin and end dates are only used to bound the monthly rent query in
                // the HRA branch. They are produced as strings by CommonFunction helpers and
                // embedded in the SQL text.
                string dtBegin = CommonFunction.GetFinancialYearBeginDateByYear(FinancialYear);
                string dtEnd = CommonFunction.GetFinancialYearEndDateByYear(FinancialYear);
                string sqlCommandText = string.Empty;
       
                // Gives the employee's own row, which becomes the first table of the returned set.
                sqlCommandText = "SELECT *from Employees where   EmployeeId=" + EmployeeId.ToString();
                SmartOfficePayroll_FillDataTable(sqlCommandText, "", dt4);
                // Gets the declared exemptions whose category is exactly the Chapter VI A
                // deduction category. The next query takes every other category. Together the two
                // split the declarations, but a row whose category is NULL matches neither = nor
                // != and appears in neither table.
                sqlCommandText = "SELECT PRoll_EmployeeTDSExemption.DeclaredAmount, PRoll_TDSExemption.ExemptionCategory, PRoll_TDSExemption.ExemptionName FROM PRoll_EmployeeTDSExemption INNER JOIN PRoll_TDSExemption ON PRoll_EmployeeTDSExemption.TDSExemptionId = PRoll_TDSExemption.TDSExemptionId where ExemptionCategory = 'C. Deduction Under Chapter VI A'  and  EmployeeId=" + EmployeeId.ToString()+" and FinancialYear="+FinancialYear.ToString();
                SmartOfficePayroll_FillDataTable(sqlCommandText, "", dt1);
                sqlCommandText = "SELECT PRoll_EmployeeTDSExemption.DeclaredAmount, PRoll_TDSExemption.ExemptionCategory, PRoll_TDSExemption.ExemptionName FROM PRoll_EmployeeTDSExemption INNER JOIN PRoll_TDSExemption ON PRoll_EmployeeTDSExemption.TDSExemptionId = PRoll_TDSExemption.TDSExemptionId where ExemptionCategory != 'C. Deduction Under Chapter VI A'  and  EmployeeId=" + EmployeeId.ToString() + " and FinancialYear=" + FinancialYear.ToString(); 
                SmartOfficePayroll_FillDataTable(sqlCommandText, "", dt2);
                // Picks one of two HRA sources, and either way dt5 gets exactly one row with the
                // same category and label. Only the amount's origin differs.
                if (objMasterCompany.IsCalculateHRAMonthly == false)
                {
                    // When HRA is not calculated monthly, the amount is the single declared value
                    // for exemption id 1. With TOP 1, if several such declarations exist for the
                    // year, the database returns just one of them.
                    string dciHRA_INR = "select top 1 DeclaredAmount from PRoll_EmployeeTDSExemption where TDSExemptionId=1  and EmployeeId=" + EmployeeId.ToString() +" and FinancialYear="+FinancialYear.ToString();
                    decimal oBJHRA_INR =  SmartOfficePayroll_ExecuteScalarDecimal(dciHRA_INR, "");
                    dt5.Rows.Add("Exemptions under section 10 & 17", oBJHRA_INR, "1. HRA Exemption (sec 10 (13A))");
                }
                else
                {
                    // When HRA is calculated monthly, the amount is the sum of monthly rent
                    // entries whose RentPaidMonth lies between the year's begin and end dates,
                    // inclusive. The dates are placed between # marks in the query text.
                    string OP_HRA_GROSS = "select  sum(DeclaredAmount) from Proll_EmployeeMonthlyRentPaid where  EmployeeId=" + EmployeeId.ToString() + " and RentPaidMonth between #"+ dtBegin + "# and #" + dtEnd + "#";
                    decimal OPHRA_GROSS = SmartOfficePayroll_ExecuteScalarDecimal(OP_HRA_GROSS, "");
                    dt5.Rows.Add("Exemptions under section 10 & 17", OPHRA_GROSS, "1. HRA Exemption (sec 10 (13A))");
                }

                string sqlCommandTextpPostTaxDeducted;
                // Gets each flexible-benefit declaration for the employee and year, joined through
                // its salary head to the TDS reference label. A declaration whose salary head or
                // reference has no matching row is dropped by the inner joins.
                sqlCommandTextpPostTaxDeducted = "SELECT        PRoll_EmployeeFBPDeclaration.EmployeeId, PRoll_SalaryStructureHeads.TDSExemptionReferenceId, PRoll_TDSRef.TDSRef, PRoll_EmployeeFBPDeclaration.AnnualDeclared, PRoll_EmployeeFBPDeclaration.FinalcialYear " +
                " FROM            PRoll_EmployeeFBPDeclaration INNER JOIN" +
                " PRoll_SalaryStructureHeads ON PRoll_EmployeeFBPDeclaration.SalaryHeadId = PRoll_SalaryStructureHeads.SalaryHeadId INNER JOIN" +
                " PRoll_TDSRef ON PRoll_SalaryStructureHeads.TDSExemptionReferenceId = PRoll_TDSRef.TDSRefId where EmployeeId=" + EmployeeId.ToString() +" and FinalcialYear="+FinancialYear.ToString();
                SmartOfficePayroll_FillDataTable(sqlCommandTextpPostTaxDeducted, "", dt3);

                string sqlCommandTextIncomeHouseProperty;
                // Only one self-occupied house property row is taken per employee and year, even
                // if the table holds more.
                sqlCommandTextIncomeHouseProperty = "select  top 1  * from  PRoll_EmployeeSelfOccupiedHouseProperty where EmployeeId=" + EmployeeId.ToString() +" and FinancialYear="+FinancialYear.ToString();
                SmartOfficePayroll_FillDataTable(sqlCommandTextIncomeHouseProperty, "", dt7);

                string sqlCommandIncomeOtherSource;
                // Gets all other-income rows for the employee and year, unaggregated, so the table
                // can hold zero, one or many rows.
                sqlCommandIncomeOtherSource = "select * from PRoll_EmployeeOtherIncome where EmployeeId=" + EmployeeId.ToString() + " and FinancialYear=" + FinancialYear.ToString();
                SmartOfficePayroll_FillDataTable(sqlCommandIncomeOtherSource, "", dt6); 

                string sqlCommandText80TTA;
                // SUM without GROUP BY always yields exactly one row. When the employee has no
                // matching declarations, DeclaredAmount in that row is NULL.
                sqlCommandText80TTA = "SELECT  Sum(PRoll_EmployeeTDSExemption.DeclaredAmount) as DeclaredAmount  FROM PRoll_EmployeeTDSExemption INNER JOIN PRoll_TDSExemption ON PRoll_EmployeeTDSExemption.TDSExemptionId = PRoll_TDSExemption.TDSExemptionId where ExemptionCategory = 'M. 80TTA' and  EmployeeId=" + EmployeeId.ToString() + " and FinancialYear=" + FinancialYear.ToString() +"";
                SmartOfficePayroll_FillDataTable(sqlCommandText80TTA, "", dt8);
                foreach (DataRow dr in dt8.Rows)
                {
                    // The NULL from an empty sum is turned into 0.0M, so dt10 always gets one row
                    // for this category. For example, no declarations give a row whose amount is
                    // 0.0; declarations of 5000 and 2500 give 7500.
                    dt10.Rows.Add("M. 80TTA", dr["DeclaredAmount"] == DBNull.Value ? 0.0M : Convert.ToDecimal(dr["DeclaredAmount"]), "M. 80TTA");
                }
                string sqlTextOccupiedHouP;
                // Same single-row sum as the previous query, but for the equity saving scheme
                // category. Its NULL is handled the same way below.
                sqlTextOccupiedHouP = "SELECT  Sum(PRoll_EmployeeTDSExemption.DeclaredAmount) as DeclaredAmount FROM PRoll_EmployeeTDSExemption INNER JOIN PRoll_TDSExemption ON PRoll_EmployeeTDSExemption.TDSExemptionId = PRoll_TDSExemption.TDSExemptionId where ExemptionCategory = 'D. Rajiv Ghandhi Equity Saving Scheme' and  EmployeeId=" + EmployeeId.ToString() + " and FinancialYear=" + FinancialYear.ToString() + "";
                SmartOfficePayroll_FillDataTable(sqlTextOccupiedHouP, "", dt9);
                foreach (DataRow dr in dt9.Rows)
                {
                    // Adds the second category's total to dt10 with the same NULL-to-zero rule.
                    // dt10 therefore ends with two rows: the first category, then this one.
                    dt10.Rows.Add("D. Rajiv Ghandhi Equity Saving Scheme", dr["DeclaredAmount"] == DBNull.Value ? 0.0M : Convert.ToDecimal(dr["DeclaredAmount"]), "D. Rajiv Ghandhi Equity Saving Scheme");
                }
                dt8.Merge(dt9);

                // The order in which tables are added sets their index in the set: 0 employee, 1
                // Chapter VI A, 2 other exemptions, 3 benefit declarations, 4 HRA, 5 other income,
                // 6 house property, 7 category totals. Reordering these lines shifts every index
                // after the change.
                ds.Tables.Add(dt4);
                ds.Tables.Add(dt1);
                ds.Tables.Add(dt2);
                ds.Tables.Add(dt3);
                ds.Tables.Add(dt5);
                ds.Tables.Add(dt6);
                ds.Tables.Add(dt7);
                ds.Tables.Add(dt10);
            }
            finally
            {
                
                ds.Dispose();
                CloseConnection();
            }

            return ds;
            
        }

    }
    #region DependenciesManagement
    /// <summary>
    /// Create, read, update and delete operations on the dependants table.
    /// </summary>
    public class DependenciesManagement : DatabaseGlobal
    {
        /// <summary>
        /// Doubles each single quote so the value stays inside a SQL string literal, and turns null
        /// into an empty string. For example, O'Neil becomes O''Neil.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Inserts one dependant row using INSERT ... SELECT with literal values. The DOB is
        /// written as yyyy-MM-dd, and AnnualSalary is written unquoted as a number.
        /// </summary>
        public void AddDependencies(Models.Dependencies objDependencies)
        {
            try
            {
                OpenConnection();
                string strQuery = "INSERT INTO Proll_dependencies (Name, DOB, AnnualSalary,RelationName) " +
                      "SELECT '" + EscapeSql(objDependencies.Name) + "', " +
                      "'" + objDependencies.DOB.ToString("yyyy-MM-dd") + "', " +
                      "" + objDependencies.AnnualSalary.ToString() + " , " +
                      "'" + EscapeSql(objDependencies.RelationName) + "' ";
                SmartOfficePayroll_ExecuteNonQuery(strQuery, "");
            }
            finally { CloseConnection(); }
        }

        /// <summary>
        /// Overwrites all four editable columns of the row whose dependenciesId matches the model's
        /// id. If no row matches, the statement changes nothing.
        /// </summary>
        public void UpdateDependencies(Models.Dependencies objDependencies)
        {
            try
            {
                OpenConnection();
                string strQuery = "UPDATE Proll_dependencies SET " +
                    "Name ='" + EscapeSql(objDependencies.Name) + "', " +
                    "DOB ='" + objDependencies.DOB.ToString("yyyy-MM-dd") + "', " +
                    "AnnualSalary = " + objDependencies.AnnualSalary.ToString() + " , " +
                    "RelationName = '" + EscapeSql(objDependencies.RelationName) + "' " +
                  "WHERE " +
                  " dependenciesId = " + objDependencies.dependenciesId.ToString() + " " +
                  "";
                SmartOfficePayroll_ExecuteNonQuery(strQuery, "");
            }
            finally { CloseConnection(); }
        }

        /// <summary>
        /// Returns a model for the given id. If no row is found, it returns a blank model whose
        /// dependenciesId is 0, which callers can test to detect absence.
        /// </summary>
        public Models.Dependencies GetDependenciesDetails(int dependenciesId)
        {
            DataTable dtbl = new DataTable();
            Models.Dependencies oDependencies = new Models.Dependencies();
            oDependencies.dependenciesId = 0;
            try
            {
                OpenConnection();
                string strQuery = "SELECT dependenciesId, DOB, Name, AnnualSalary , RelationName " +
                  "FROM   Proll_dependencies " +
                  "WHERE " +
                  " (dependenciesId = " + dependenciesId.ToString() + ") " +
                  "";
                SmartOfficePayroll_FillDataTable(strQuery, "", dtbl);
                if (dtbl.Rows.Count > 0)
                {
                    // The id is read with Convert.ToInt16, so a stored id must fit in the 16-bit
                    // range for the conversion to succeed.
                    oDependencies.dependenciesId = Convert.ToInt16(dtbl.Rows[0]["dependenciesId"]);
                    // A NULL DOB becomes 1 January 1900 rather than DateTime's default value, and
                    // a NULL AnnualSalary becomes 0 below. A missing Name or RelationName becomes
                    // an empty string through Convert.ToString.
                    oDependencies.DOB = dtbl.Rows[0]["DOB"] == DBNull.Value ? Convert.ToDateTime("1900-01-01") : Convert.ToDateTime (dtbl.Rows[0]["DOB"]);
                      oDependencies.Name = Convert.ToString(dtbl.Rows[0]["Name"]);
                      oDependencies.AnnualSalary =   dtbl.Rows[0]["AnnualSalary"] != DBNull.Value ?  Convert.ToInt32(dtbl.Rows[0]["AnnualSalary"]) : 0;
                    oDependencies.RelationName = Convert.ToString(dtbl.Rows[0]["RelationName"]);
                 }
            }
            finally
            {
                dtbl.Dispose();
                CloseConnection();
            }

            return oDependencies;
        }

        /// <summary>
        /// Loads every dependant and turns the rows into models through
        /// CommonFunction.ConvertDataTable. On an empty table, the result is whatever that helper
        /// returns for no rows.
        /// </summary>
        public List<Models.Dependencies> GetDependencies()
        {
            DataTable dtbl = new DataTable();
            List<Models.Dependencies> Dependencies = new List<Models.Dependencies>();

            try
            {
                OpenConnection();
                string strQuery = "SELECT dependenciesId, DOB, Name, AnnualSalary , RelationName " +
                  "FROM  Proll_dependencies";
                SmartOfficePayroll_FillDataTable(strQuery, "", dtbl);
                Dependencies = CommonFunction.ConvertDataTable<Models.Dependencies>(dtbl);

            }
            finally
            {
                CloseConnection();
            }

            return Dependencies;
        }
     
        /// <summary>
        /// Returns the raw table with every column, for callers that bind to a DataTable rather
        /// than models.
        /// </summary>
        public DataTable GetDependenciesDataTable()
        {
            DataTable dtbl = new DataTable();

            try
            {
                OpenConnection();
                string strQuery = "SELECT * FROM  Proll_dependencies";
                SmartOfficePayroll_FillDataTable(strQuery, "", dtbl);

            }
            finally
            {
                CloseConnection();
            }

            return dtbl;
        }

        /// <summary>
        /// Deletes by id. An id with no row deletes nothing.
        /// </summary>
        public void DeleteDependencies(int dependenciesId)
        {
            try
            {
                OpenConnection();
                string strQuery = "DELETE FROM  Proll_dependencies " +
                  "WHERE " +
                  "dependenciesId = " + dependenciesId.ToString() + " " +
                  "";
                SmartOfficePayroll_ExecuteNonQuery(strQuery, "");
            }
            finally
            {
                CloseConnection();
            }
        }
    }
    #endregion
    #region CompanyFormsManagement
    /// <summary>
    /// Create, read, update and delete operations on company form records, each of which stores a
    /// type, name, description and attached file path.
    /// </summary>
    public class CompanyFormsManagement : DatabaseGlobal
    {
        /// <summary>
        /// Same quote-doubling as the other classes. The four text fields of a form all pass
        /// through it before being embedded.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Inserts one form row from the four text values. The database assigns CopmayFormId, so
        /// the model's id is not used here.
        /// </summary>
        public void AddCompanyForms(Models.CompanyForms objCompanyForms)
        {
            try
            {
                OpenConnection();
                string strQuery = "INSERT INTO PRoll_CompanyForms (CompanyFormType , CompanyFormName, CompanyFormDescription, AttachedfilePath) " +
                      "SELECT '" + EscapeSql(objCompanyForms.CompanyFormType) + "', " +
                        "'" + EscapeSql(objCompanyForms.CompanyFormName) + "'," +
                      "'" + EscapeSql(objCompanyForms.CompanyFormDescription) + "', " +
                      "'" + EscapeSql(objCompanyForms.AttachedfilePath) + "' " +
                      "";
                SmartOfficePayroll_ExecuteNonQuery(strQuery, "");
            }
            finally { CloseConnection(); }
        }

        /// <summary>
        /// Rewrites all four text columns for the row whose CopmayFormId matches the model's id.
        /// </summary>
        public void UpdateCompanyForms(Models.CompanyForms objCompanyForms)
        {
            try
            {
                OpenConnection();
                string strQuery = "UPDATE PRoll_CompanyForms SET " +
                    "CompanyFormType ='" + EscapeSql(objCompanyForms.CompanyFormType) + "', " +
                    "CompanyFormName ='" + EscapeSql(objCompanyForms.CompanyFormName) + "', " +
                    "CompanyFormDescription = '" + EscapeSql(objCompanyForms.CompanyFormDescription) + "' , " +
                    "AttachedfilePath = '" + EscapeSql(objCompanyForms.AttachedfilePath) + "' " +
                  "WHERE " +
                  " CopmayFormId = " + objCompanyForms.CopmayFormId.ToString() + " " +
                  "";
                SmartOfficePayroll_ExecuteNonQuery(strQuery, "");
            }
            finally { CloseConnection(); }
        }

        /// <summary>
        /// Looks up one form. If nothing is found, the returned model keeps CopmayFormId 0, which
        /// marks the absence.
        /// </summary>
        public Models.CompanyForms GetCompanyFormsDetails(int CompanyFormsId)
        {
            DataTable dtbl = new DataTable();
            Models.CompanyForms oCompanyForms = new Models.CompanyForms();
            oCompanyForms.CopmayFormId = 0;
            try
            {
                OpenConnection();
                string strQuery = "SELECT CopmayFormId, CompanyFormType, CompanyFormName, CompanyFormDescription ,AttachedfilePath " +
                  "FROM   PRoll_CompanyForms " +
                  "WHERE " +
                  " (CopmayFormId = " + CompanyFormsId.ToString() + ") " +
                  "";
                SmartOfficePayroll_FillDataTable(strQuery, "", dtbl);
                if (dtbl.Rows.Count > 0)
                {
                    // The id is read as Int16, like the other detail lookups in this document.
                    // Text columns that are NULL come back as empty strings.
                    oCompanyForms.CopmayFormId = Convert.ToInt16(dtbl.Rows[0]["CopmayFormId"]);
                    oCompanyForms.CompanyFormType = Convert.ToString(dtbl.Rows[0]["CompanyFormType"]);
                    oCompanyForms.CompanyFormName = Convert.ToString(dtbl.Rows[0]["CompanyFormName"]);
                    oCompanyForms.CompanyFormDescription = Convert.ToString(dtbl.Rows[0]["CompanyFormDescription"]);
                    oCompanyForms.AttachedfilePath = Convert.ToString(dtbl.Rows[0]["AttachedfilePath"]);
                }
            }
            finally
            {
                dtbl.Dispose();
                CloseConnection();
            }

            return oCompanyForms;
        }

        /// <summary>
        /// Loads every form and maps the rows into models through CommonFunction.ConvertDataTable.
        /// </summary>
        public List<Models.CompanyForms> GetCompanyForms()
        {
            DataTable dtbl = new DataTable();
            List<Models.CompanyForms> CompanyForms = new List<Models.CompanyForms>();

            try
            {
                OpenConnection();
                string strQuery = "SELECT CopmayFormId,CompanyFormType, CompanyFormName, CompanyFormDescription, AttachedfilePath " +
                  "FROM   PRoll_CompanyForms  ";
                SmartOfficePayroll_FillDataTable(strQuery, "", dtbl);
                CompanyForms = CommonFunction.ConvertDataTable<Models.CompanyForms>(dtbl);

            }
            finally
            {
                CloseConnection();
            }

            return CompanyForms;
        }

        /// <summary>
        /// Returns all columns of every form as a raw DataTable.
        /// </summary>
        public DataTable GetCompanyFormsDataTable()
        {
            DataTable dtbl = new DataTable();

            try
            {
                OpenConnection();
                string strQuery = "SELECT * FROM  PRoll_CompanyForms";
                SmartOfficePayroll_FillDataTable(strQuery, "", dtbl);

            }
            finally
            {
                CloseConnection();
            }

            return dtbl;
        }

        /// <summary>
        /// Removes the form with the given id. Unknown ids remove nothing.
        /// </summary>
        public void DeleteCompanyForms(int CopmayFormId)
        {
            try
            {
                OpenConnection();
                string strQuery = "DELETE FROM  PRoll_CompanyForms " +
                  "WHERE " +
                  "CopmayFormId = " + CopmayFormId.ToString() + " " +
                  "";
                SmartOfficePayroll_ExecuteNonQuery(strQuery, "");
            }
            finally
            {
                CloseConnection();
            }
        }
    }
    #endregion
    #region CompanyPolicyManagement
    /// <summary>
    /// Manages company policies, plus a read-receipt table that records when each employee read
    /// each policy.
    /// </summary>
    public class CompanyPolicyManagement : DatabaseGlobal
    {
        private static string EscapeSql(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Inserts a policy from its name, description and file path. The id is left for the
        /// database to assign.
        /// </summary>
        public void AddCompanyPolicy(Models.CompanyPolicy objCompanyPolicy)
        {
            try
            {
                OpenConnection();
                string strQuery = "INSERT INTO PRoll_CompanyPolicy (CompanyPolicyName, Description, AttachedfilePath) " +
                      "SELECT '" + EscapeSql(objCompanyPolicy.CompanyPolicyName) + "', " +
                      "'" + EscapeSql(objCompanyPolicy.Description) + "', " +
                      "'" + EscapeSql(objCompanyPolicy.AttachedfilePath) + "' " +
                      "";
                SmartOfficePayroll_ExecuteNonQuery(strQuery, "");
            }
            finally { CloseConnection(); }
        }

        /// <summary>
        /// Records that an employee has read a policy, at most once per policy and employee. It
        /// counts existing receipts first. When the count is 0, it inserts the receipt and returns
        /// an empty string. Otherwise it inserts nothing and returns "Already Read".
        /// </summary>
        public string AddCompanyPolicyRead(Models.CompanyPolicyRead objCompanyPolicyRead)
        {
            if (SmartOfficePayroll_ExecuteScalarInt("Select Count(*) from PRoll_CompanyPolicyRead where CompanyPolicyId= " + objCompanyPolicyRead.CompanyPolicyId.ToString() + " and EmployeeId = " + objCompanyPolicyRead.EmployeeId.ToString(), "") == 0)
            {
                try
                {
                    OpenConnection();
                    // The ids are written as quoted literals, and ReadOn is formatted to the
                    // second as yyyy-MM-dd HH:mm:ss.
                    string strQuery = "INSERT INTO PRoll_CompanyPolicyRead (CompanyPolicyId, EmployeeId, ReadOn) " +
                          "SELECT '" + objCompanyPolicyRead.CompanyPolicyId.ToString() + "', " +
                          "'" + objCompanyPolicyRead.EmployeeId.ToString() + "', " +
                          "'" + objCompanyPolicyRead.ReadOn.ToString("yyyy-MM-dd HH:mm:ss") + "' " +
                          "";
                    SmartOfficePayroll_ExecuteNonQuery(strQuery, "");
                    return "";
                }
                finally { CloseConnection(); }
            }
            else
                return "Already Read";
        }

        /// <summary>
        /// Rewrites name, description and file path for the policy whose CompanyPolicyId matches
        /// the model's id.
        /// </summary>
        public void UpdateCompanyPolicy(Models.CompanyPolicy objCompanyPolicy)
        {
            try
            {
                OpenConnection();
                string strQuery = "UPDATE PRoll_CompanyPolicy SET " +
                    "CompanyPolicyName ='" + EscapeSql(objCompanyPolicy.CompanyPolicyName) + "', " +
                    "Description ='" + EscapeSql(objCompanyPolicy.Description) + "', " +
                    "AttachedfilePath = '" + EscapeSql(objCompanyPolicy.AttachedfilePath) + "' " +
                  "WHERE " +
                  " CompanyPolicyId = " + objCompanyPolicy.CompanyPolicyId.ToString() + " " +
                  "";
                SmartOfficePayroll_ExecuteNonQuery(strQuery, "");
            }
            finally { CloseConnection(); }
        }

        /// <summary>
        /// Looks up one policy. If no row matches, the returned model has CompanyPolicyId 0.
        /// </summary>
        public Models.CompanyPolicy GetCompanyPolicyDetails(int CompanyPolicyId)
        {
            DataTable dtbl = new DataTable();
            Models.CompanyPolicy oCompanyPolicy = new Models.CompanyPolicy();
            oCompanyPolicy.CompanyPolicyId = 0;
            try
            {
                OpenConnection();
                string strQuery = "SELECT CompanyPolicyId, CompanyPolicyName, Description, AttachedfilePath " +
                  "FROM   PRoll_CompanyPolicy " +
                  "WHERE " +
                  " (CompanyPolicyId = " + CompanyPolicyId.ToString() + ") " +
                  "";
                SmartOfficePayroll_FillDataTable(strQuery, "", dtbl);
                if (dtbl.Rows.Count > 0)
                {
                    oCompanyPolicy.CompanyPolicyId = Convert.ToInt16(dtbl.Rows[0]["CompanyPolicyId"]);
                    oCompanyPolicy.CompanyPolicyName = Convert.ToString(dtbl.Rows[0]["CompanyPolicyName"]);
                    oCompanyPolicy.Description = Convert.ToString(dtbl.Rows[0]["Description"]);
                    oCompanyPolicy.AttachedfilePath = Convert.ToString(dtbl.Rows[0]["AttachedfilePath"]);
                }
            }
            finally
            {
                dtbl.Dispose();
                CloseConnection();
            }

            return oCompanyPolicy;
        }

        /// <summary>
        /// Lists all policies. When EmployeeId is above 0, it also fills each policy's ReadOn from
        /// that employee's read receipt. With the default of 0, ReadOn stays as the mapping left
        /// it.
        /// </summary>
        public List<Models.CompanyPolicy> GetCompanyPolicy(int EmployeeId = 0)
        {
            DataTable dtbl = new DataTable();
            List<Models.CompanyPolicy> CompanyPolicy = new List<Models.CompanyPolicy>();

            try
            {
                OpenConnection();
                string strQuery = "SELECT CompanyPolicyId, CompanyPolicyName, Description, AttachedfilePath " +
                  "FROM   PRoll_CompanyPolicy  ";
                SmartOfficePayroll_FillDataTable(strQuery, "", dtbl);
                CompanyPolicy = CommonFunction.ConvertDataTable<Models.CompanyPolicy>(dtbl);
                if (EmployeeId > 0)
                {
                    // This runs one extra scalar query per policy, so ten policies mean ten
                    // lookups after the list query.
                    foreach (Models.CompanyPolicy oCompanyPolicy in CompanyPolicy)
                    {
                        DateTime dtReadDateTime = GetCompanyPolicyReadOnByEmployeeId(oCompanyPolicy.CompanyPolicyId, EmployeeId);
                        // A returned time in year 1900 counts as "no receipt", and ReadOn is left
                        // untouched. Any other time is shown as day, short month name and year,
                        // followed by time to the second.
                        if (dtReadDateTime.Year != 1900)
                            oCompanyPolicy.ReadOn = dtReadDateTime.ToString("dd-MMM-yyyy HH:mm:ss");
                    }
                }
            }
            finally
            {
                CloseConnection();
            }

            return CompanyPolicy;
        }
        /// <summary>
        /// Returns the ReadOn value for one employee and policy. What comes back when no receipt
        /// exists depends on SmartOfficePayroll_ExecuteScalarDateTime; GetCompanyPolicy treats a
        /// year of 1900 as that case.
        /// </summary>
        public DateTime GetCompanyPolicyReadOnByEmployeeId(int CompanyPolicyId,int EmployeeId)
        {
            string strQuery = string.Format("Select ReadOn from PRoll_CompanyPolicyRead where EmployeeId={0} and CompanyPolicyId={1}",EmployeeId,CompanyPolicyId);
            return SmartOfficePayroll_ExecuteScalarDateTime(strQuery, "");
        }

        /// <summary>
        /// Lists the read receipts for one policy, with the employee's code, name, department,
        /// designation and company. Because every join is an inner join, a receipt is left out when
        /// any of those related rows is missing.
        /// </summary>
        public List<Models.CompanyPolicyRead> GetCompanyPolicyRead(int CompanyPolicyId)
        {
            DataTable dtbl = new DataTable();
            List<Models.CompanyPolicyRead> CompanyPolicyRead = new List<Models.CompanyPolicyRead>();

            try
            {
                OpenConnection();
                string strQuery = "SELECT Departments.DepartmentFName, PRoll_CompanyPolicy.CompanyPolicyName, Employees.EmployeeCode, Employees.EmployeeName, Designations.DesignationsName, Companies.CompanyFName, PRoll_CompanyPolicyRead.* " +
                    "FROM Employees INNER JOIN PRoll_CompanyPolicyRead ON Employees.EmployeeId = PRoll_CompanyPolicyRead.EmployeeId INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId INNER JOIN PRoll_CompanyPolicy ON PRoll_CompanyPolicyRead.CompanyPolicyId = PRoll_CompanyPolicy.CompanyPolicyId INNER JOIN Designations ON Employees.Designation = Designations.DesignationId INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId" +
                    " where PRoll_CompanyPolicy.CompanyPolicyId=" + CompanyPolicyId.ToString();
                SmartOfficePayroll_FillDataTable(strQuery, "", dtbl);
                CompanyPolicyRead = CommonFunction.ConvertDataTable<Models.CompanyPolicyRead>(dtbl);
            }
            finally
            {
                CloseConnection();
            }

            return CompanyPolicyRead;
        }

        /// <summary>
        /// Returns all policy columns as a raw DataTable.
        /// </summary>
        public DataTable GetCompanyPolicyDataTable()
        {
            DataTable dtbl = new DataTable();

            try
            {
                OpenConnection();
                string strQuery = "SELECT * FROM  PRoll_CompanyPolicy";
                SmartOfficePayroll_FillDataTable(strQuery, "", dtbl);

            }
            finally
            {
                CloseConnection();
            }

            return dtbl;
        }

        /// <summary>
        /// Returns every read receipt, for all policies and employees, as a raw DataTable without
        /// the joined names.
        /// </summary>
        public DataTable GetCompanyPolicyReadDataTable()
        {
            DataTable dtbl = new DataTable();

            try
            {
                OpenConnection();
                string strQuery = "SELECT * FROM  PRoll_CompanyPolicyRead";
                SmartOfficePayroll_FillDataTable(strQuery, "", dtbl);

            }
            finally
            {
                CloseConnection();
            }

            return dtbl;
        }


        /// <summary>
        /// Deletes the policy with the given id. Receipts that refer to it are not touched by this
        /// statement.
        /// </summary>
        public void DeleteCompanyPolicy(int CompanyPolicyId)
        {
            try
            {
                OpenConnection();
                string strQuery = "DELETE FROM  PRoll_CompanyPolicy " +
                  "WHERE " +
                  "CompanyPolicyId = " + CompanyPolicyId.ToString() + " " +
                  "";
                SmartOfficePayroll_ExecuteNonQuery(strQuery, "");
            }
            finally
            {
                CloseConnection();
            }
        }
    }
    #endregion
    #region Late And Early
    /// <summary>
    /// Read-only access to late/early deduction and earning entries.
    /// </summary>
    public class EmployeeLateEarlyManagement : DatabaseGlobal
    {
        /// <summary>
        /// Joins each late/early entry to its employee and salary head, so every row carries the
        /// employee code, employee name and salary head name. Entries without a matching employee
        /// or head are dropped by the inner joins. The rows are then mapped into models through
        /// CommonFunction.ConvertDataTable.
        /// </summary>
        public List<Models.EmployeeLateEarlys> GetEmployeeLateEarly()
        {
            DataTable dtbl = new DataTable();
            List<Models.EmployeeLateEarlys> Tax = new List<Models.EmployeeLateEarlys>();

            try
            {
                OpenConnection();
                string strQuery = "SELECT Employees.EmployeeCode, Employees.EmployeeName, Proll_LateEarlyDeductionEarning.*, PRoll_SalaryHeads.SalaryHeadName " +
                  "FROM (Employees INNER JOIN Proll_LateEarlyDeductionEarning ON Employees.EmployeeId = Proll_LateEarlyDeductionEarning.EmployeeId) INNER JOIN PRoll_SalaryHeads ON Proll_LateEarlyDeductionEarning.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId";
                SmartOfficePayroll_FillDataTable(strQuery, "", dtbl);
                Tax = CommonFunction.ConvertDataTable<Models.EmployeeLateEarlys>(dtbl);

            }
            finally
            {
                CloseConnection();
            }

            return Tax;
        }
    }
    #endregion

}
