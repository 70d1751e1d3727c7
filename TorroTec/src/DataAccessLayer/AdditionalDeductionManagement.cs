/*
 * Manages the additional deduction master records in PRoll_AdditionalDeductions: adding, renaming,
 * reading, listing and deleting them through SQL text built by string concatenation and run by the
 * DatabaseGlobal helpers. Each public method that opens the connection closes it in a finally
 * block, so an early return or a thrown exception still closes it. Add and update first run
 * IsValidateName and return its message instead of writing when the name clashes with another
 * table or is too long; an empty string means success. Add, update and delete are followed by an
 * audit log entry, and update reads the stored row first so the log receives both the old and the
 * new values.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System. Text;
 
using TorroTec.Models;


namespace TorroTec.DataAccessLayer
{
    public class AdditionalDeductionManagement : DatabaseGlobal
    {
        /// <summary>
        /// One audit logger per manager instance; add, update and delete each write an entry
        /// through it, and only after their SQL call has returned.
        /// </summary>
        private AuditLogManagement objAuditLogManagement = new AuditLogManagement();

        /// <summary>
        /// Doubles each single quote so text can sit inside a '...' SQL literal: it's becomes
        /// it''s. Null stays null, and string concatenation then adds nothing, so the literal
        /// becomes ''. The #-delimited month filter further down strips # on its own instead of
        /// using this.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Add case of AdditionalDeduction
        /// </summary>
        /// <param name="objAdditionalDeduction">AdditionalDeduction to add</param>
        public string AddAdditionalDeduction(AdditionalDeduction objAdditionalDeduction)
        {
            
            try
            {
                // IsValidateName opens no connection of its own, so the connection is opened here
                // before validation; the finally block closes it on the early return as well.
                OpenConnection();
                string szSQLStr;
                string szResult = IsValidateName(objAdditionalDeduction);
                // A non-empty validation message is handed back to the caller unchanged and
                // nothing is inserted; only a blank result lets the insert go ahead.
                if (!string.IsNullOrWhiteSpace(szResult))
                {
                    return szResult;
                }

                // JVID goes in as a bare number, while IsFine is written as the quoted text of
                // bool.ToString(), 'True' or 'False', leaving the database to convert it. The new
                // row's id is not read back here.
                szSQLStr = " INSERT INTO PRoll_AdditionalDeductions (AdditionalDeductionName, Description,JVID,IsFine,AdditionalDeductionCode) Values ('" + SqlText(objAdditionalDeduction.AdditionalDeductionName) + "' , '" + SqlText(objAdditionalDeduction.Description) + "'," + objAdditionalDeduction.JVID.ToString()+",'"+objAdditionalDeduction.IsFine.ToString()+"','" + SqlText(objAdditionalDeduction.AdditionalDeductionCode) + "')";
                SmartOfficePayroll_ExecuteNonQuery(szSQLStr, "");
                // A new row has no earlier state to log, so null is passed where update passes the
                // old object.
                objAuditLogManagement.AddAuditLogEntry(objAdditionalDeduction, null,"", "", "", 0);
            }
            finally
            {
                CloseConnection();
            }
            // An empty string signals success, the same value IsValidateName returns when a name
            // passes.
            return "";
        }
        /// <summary>
        /// Validate the name of AdditionalDeduction
        /// </summary>
        /// <param name="objAdditionalDeduction">AdditionalDeduction to validate</param>
        public string IsValidateName(AdditionalDeduction objAdditionalDeduction)
        {
            // Checks the name against four other tables in turn and returns only the first clash
            // found, so a name present in both SalaryHeads and Advance reports SalaryHeads.
            // PRoll_AdditionalDeductions itself is not searched.
            string szSQLStr = "Select count(*) from PRoll_SalaryHeads where SalaryHeadName='" + SqlText(objAdditionalDeduction.AdditionalDeductionName) +"'";
            if (SmartOfficePayroll_ExecuteScalarInt(szSQLStr,"") > 0)
            {
                return "Duplicate Name. Exists in SalaryHeads.";
            }
            szSQLStr = "Select count(*) from PRoll_AdditionalEarning where AdditionalEarningName='" + SqlText(objAdditionalDeduction.AdditionalDeductionName) + "'";
            if (SmartOfficePayroll_ExecuteScalarInt(szSQLStr, "") > 0)
            {
                return "Duplicate Name. Exists in AdditionalEarning.";
            }
            // In PRoll_Advance the deduction name is compared with the AdvanceCode column, not
            // with a name column.
            szSQLStr = "Select count(*) from PRoll_Advance where AdvanceCode='" + SqlText(objAdditionalDeduction.AdditionalDeductionName) + "'";
            if (SmartOfficePayroll_ExecuteScalarInt(szSQLStr, "") > 0)
            {
                return "Duplicate Name. Exists in Advance.";
            }
            szSQLStr = "Select count(*) from PRoll_ExpenseSubCategory where ExpenseSubCategory='" + SqlText(objAdditionalDeduction.AdditionalDeductionName) + "'";
            if (SmartOfficePayroll_ExecuteScalarInt(szSQLStr, "") > 0)
            {
                return "Duplicate Name. Exists in ExpenseSubCategory.";
            }
            // The length limit is checked last, after the four lookups: a 25-character name passes
            // and a 26-character one is rejected. The name must be non-null here, since its Length
            // is read.
            if (objAdditionalDeduction.AdditionalDeductionName.Length> 25)
            {
                return "Name should be less than 25 characters.";
            }
            return "";
        }
        /// <summary>
        /// Get AdditionalDeduction Id by SalaryHeadName
        /// </summary>
        /// <param name="AdditionalDeductionName">AdditionalDeductionName of the case</param>
        /// <returns>AdditionalDeduction Id</returns>
        public int GetAdditionalDeductionIdBySalaryHeadName(string AdditionalDeductionName)
        {
            // Stays 0 when the query yields null, so 0 is the not-found result.
            int AdditionalDeductionId = 0;
            string szSQLStr = "select AdditionalDeductionId from PRoll_AdditionalDeductions where AdditionalDeductionName='" + SqlText(AdditionalDeductionName) + "'";
            object objAdditionalDeduction = SmartOfficePayroll_ExecuteScalar(szSQLStr, "");
            if (objAdditionalDeduction != null)
            {
                // Convert.ToInt16 limits the id to the short range; a stored id above 32767 throws
                // OverflowException.
                AdditionalDeductionId = Convert.ToInt16(objAdditionalDeduction);
            }
            return AdditionalDeductionId;
        }

        /// <summary>
        /// Get AdditionalDeduction Name by Id
        /// </summary>
        /// <param name="AdditionalDeductionId">AdditionalDeductionId of the case</param>
        /// <returns>AdditionalDeduction Name</returns>
        public string GetAdditionalDeductionNameById(int AdditionalDeductionId)
        {
            // The id is an int, so it is appended unquoted and needs no escaping.
            string szSQLStr = "select AdditionalDeductionName from PRoll_AdditionalDeductions where AdditionalDeductionId=" + AdditionalDeductionId.ToString();
            return SmartOfficePayroll_ExecuteScalarString(szSQLStr,"");            
        }
        /// <summary>
        /// Update case of AdditionalDeduction
        /// </summary>
        /// <param name="objAdditionalDeduction">Details of AdditionalDeduction</param>
        public string UpdateAdditionalDeduction(AdditionalDeduction objAdditionalDeduction)
        {
            try
            {
                OpenConnection();
                // The same name checks as on insert run before anything is read or written; a
                // clash returns its message and leaves the row unchanged.
                string szResult = IsValidateName(objAdditionalDeduction);
                if (!string.IsNullOrWhiteSpace(szResult))
                {
                    return szResult;
                }

                string txtStr;
                AdditionalDeduction objAdditionalDeductionOld;
                // The stored row is read before the UPDATE so the audit entry holds the values as
                // they were; reading it afterwards would log the new values twice. If the id
                // matches no row, the old object comes back with id 0.
                objAdditionalDeductionOld = GetAdditionalDeductionDetails(objAdditionalDeduction.AdditionalDeductionId);
                // Every editable column is overwritten from the passed object, so a field it
                // leaves unset is written as its default: an empty string for text and 0 for JVID.
                txtStr = "UPDATE PRoll_AdditionalDeductions SET  AdditionalDeductionName = '" + SqlText(objAdditionalDeduction.AdditionalDeductionName) + "',AdditionalDeductionCode='" + SqlText(objAdditionalDeduction.AdditionalDeductionCode) + "', Description = '" + SqlText(objAdditionalDeduction.Description) + "',JVID=" + objAdditionalDeduction.JVID.ToString() + ",IsFine='" + objAdditionalDeduction.IsFine.ToString() + "'  WHERE  AdditionalDeductionId = " + objAdditionalDeduction.AdditionalDeductionId.ToString() + " ";
                SmartOfficePayroll_ExecuteNonQuery(txtStr,"");
                objAuditLogManagement.AddAuditLogEntry(objAdditionalDeduction, objAdditionalDeductionOld, "", "", "", 0);
            }
            finally
            {
                CloseConnection();
            }
            return "";
        }

        /// <summary>
        /// Get total AdditionalDeduction of a salary month
        /// </summary>
        /// <param name="SalaryMonthYear">Salary month of the case</param>
        public decimal GetTotalAdditionalDeductionByMonth(string SalaryMonthYear)
        {
            try
            {
                OpenConnection();
                string txtStr;
                // Sums Amount over all employees' actual deduction rows whose SalaryMonthYear
                // equals the argument exactly, so the caller must pass the month in the form it is
                // stored in.
                txtStr = "select sum(Amount) from PRoll_ActualEmployeeAdditionalDeduction where  SalaryMonthYear = '" + SqlText(SalaryMonthYear) + "'";
                // Returning inside try still runs the finally block, which closes the connection
                // after the scalar has been read.
                return SmartOfficePayroll_ExecuteScalarDecimal(txtStr,"");
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// To view the case of AdditionalDeduction details
        /// </summary>
        /// <param name="AdditionalDeductionId">AdditionalDeductionId of the case</param>
        /// <returns>Corresponding AdditionalDeduction details</returns>
        public AdditionalDeduction GetAdditionalDeductionDetails(int AdditionalDeductionId)
        {
            DataSet ds = new DataSet();
            // Id 0 marks the not-found result: when no row matches, this default object is
            // returned with its other fields unset.
            AdditionalDeduction objAdditionalDeduction = new AdditionalDeduction(){AdditionalDeductionId= 0};
            try
            {
                OpenConnection();
                string szSQLStr = "SELECT * FROM   PRoll_AdditionalDeductions WHERE  (AdditionalDeductionId = " + AdditionalDeductionId.ToString() + ") ";
                SmartOfficePayroll_FillDataset(szSQLStr, "", ds, "");
                // The connection is closed as soon as the data set is filled, since the rest of
                // the method reads only the in-memory rows.
                CloseConnection();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    objAdditionalDeduction.AdditionalDeductionId = Convert.ToInt16(ds.Tables[0].Rows[0]["AdditionalDeductionId"]);
                    // Convert.ToString turns a DBNull column into an empty string, so name, code
                    // and description never come back null from a stored row.
                    objAdditionalDeduction.AdditionalDeductionName = Convert.ToString(ds.Tables[0].Rows[0]["AdditionalDeductionName"]);
                    objAdditionalDeduction.AdditionalDeductionCode = Convert.ToString(ds.Tables[0].Rows[0]["AdditionalDeductionCode"]);
                    objAdditionalDeduction.Description = Convert.ToString(ds.Tables[0].Rows[0]["Description"]);
                    // JVID and IsFine are tested for DBNull explicitly because Convert.ToInt16 and
                    // Convert.ToBoolean throw on it; a null JVID becomes 0 and a null IsFine
                    // becomes false.
                    objAdditionalDeduction.JVID = (ds.Tables[0].Rows[0]["JVID"] == System.DBNull.Value) ? 0: Convert.ToInt16(ds.Tables[0].Rows[0]["JVID"]);
                    objAdditionalDeduction.IsFine = (ds.Tables[0].Rows[0]["IsFine"] == System.DBNull.Value) ? false : Convert.ToBoolean(ds.Tables[0].Rows[0]["IsFine"]);
                   
                }
            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }
            return objAdditionalDeduction;
        }
        /// <summary>
        /// To view the case of AdditionalDeduction
        /// </summary>
        /// <returns>Details of AdditionalDeduction</returns>
        public List<AdditionalDeduction> GetAdditionalDeductions()
        {
            DataSet ds = new DataSet();
            List<AdditionalDeduction> objAdditionalDeductions = new List<AdditionalDeduction>();
            try
            {
                OpenConnection();
                // Only ids above 5 are listed; ids 1 to 5 are left out of this list and out of
                // both DataTable methods below.
                string szSQLStr = "SELECT * FROM   PRoll_AdditionalDeductions where AdditionalDeductionId >5    ";
                SmartOfficePayroll_FillDataset(szSQLStr, "", ds, "");
                // CommonFunction.ConvertDataTable builds the typed list from the table's rows.
                objAdditionalDeductions = CommonFunction.ConvertDataTable<AdditionalDeduction>(ds.Tables[0]);
            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }
            return objAdditionalDeductions;
        }
        /// <summary>
        /// To view the case of AdditionalDeduction
        /// </summary>
        /// <returns>Details of AdditionalDeduction</returns>
        public DataTable GetAdditionalDeductionsDataTable()
        {
            DataSet ds = new DataSet();
            try
            {
                OpenConnection();
                string szSQLStr = "SELECT * FROM   PRoll_AdditionalDeductions where AdditionalDeductionId>5 ";
                SmartOfficePayroll_FillDataset(szSQLStr, "", ds, "");

            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }
            return ds.Tables[0];
        }
        /// <summary>
        /// To view the case of AdditionalDeduction
        /// </summary>
        /// <returns>Details of AdditionalDeduction</returns>
        public DataTable GetAdditionalDeductionsDataTable(string PayrollMonth)
        {
            DataSet ds = new DataSet();
            try
            {
                OpenConnection();
                // Narrows the same id range to deductions that have at least one actual employee
                // deduction row in the given month. The month is placed between # marks as a date
                // literal; any # in the argument is removed first so it cannot end the literal
                // early, and null becomes an empty string.
                string szSQLStr = "SELECT * FROM   PRoll_AdditionalDeductions where AdditionalDeductionId>5 and AdditionalDeductionId in (select distinct AdditionalDeductionId from PRoll_ActualEmployeeAdditionalDeduction where SalaryMonthYear=#" + (PayrollMonth ?? "").Replace("#", "") + "#)";
                SmartOfficePayroll_FillDataset(szSQLStr, "", ds, "");

            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }
            return ds.Tables[0];
        }
        /// <summary>
        /// To delete the case of AdditionalDeduction 
        /// </summary>
        /// <param name="AdditionalDeductionId">AdditionalDeductionId of the case</param>
        public void DeleteAdditionalDeduction(int AdditionalDeductionId)
        {
            
            try
            {
                OpenConnection();
                // Deletion is refused while any assignment row in
                // PRoll_EmployeeAdditionalDeductions points at this id; the exception is thrown
                // before the DELETE runs, and the finally block still closes the connection.
                string szSQLStr = "SELECT COUNT(*) FROM PRoll_EmployeeAdditionalDeductions where AdditionalDeductionId= " + AdditionalDeductionId.ToString();
                if (SmartOfficePayroll_ExecuteScalarInt(szSQLStr,"") > 0)
                {
                    throw new System.Exception("Additional Deduction cannot be deleted; it is already assigned to Employees., 18, 0");
                }

                szSQLStr = "DELETE FROM   PRoll_AdditionalDeductions  WHERE  AdditionalDeductionId = " + AdditionalDeductionId.ToString() + " ";
                SmartOfficePayroll_ExecuteNonQuery(szSQLStr,"");
                // A delete has no object to log, so the entry records the entity name and a key
                // built from the id: id 7 gives AdditionalDeductionId-7.
                objAuditLogManagement.DeleteLogAuditLogEntry("AdditionalDeduction", "AdditionalDeductionId-" + AdditionalDeductionId.ToString(), "", "", "", 0);
            }
            finally
            {
                CloseConnection();
            }
            
        }
    }
}
