/*
 * Maintains advance types in PRoll_Advance and reads related employee-advance figures, using
 * concatenated SQL run by the DatabaseGlobal helpers. Add and update first pass AdvanceCode to
 * IsValidateName, which checks names in other payroll tables and returns any clash as a message
 * string. They then check AdvanceName and AdvanceCode for duplicates within PRoll_Advance, and a
 * duplicate there throws instead. An empty string from add or update means the write ran. Methods
 * that open the connection close it in finally, and delete is refused while employees hold the
 * advance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TorroTec.Models;
using System.Windows;
using System.Data.OleDb;
using System.Linq;
namespace TorroTec.DataAccessLayer
{
    public class AdvanceManagement : DatabaseGlobal
    {
        /// <summary>
        /// Doubles single quotes so the value stays inside a '...' literal. Null stays null and
        /// becomes empty text in the query.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// A caller sees one of two kinds of rejection. A cross-table clash comes back as the
        /// returned message, while a duplicate name or code inside PRoll_Advance raises an
        /// exception.
        /// </summary>
        public string AddAdvance(Advance objAdvance)
        {
            try
            {
                OpenConnection();
                // Only the code goes through IsValidateName; the advance name is checked only
                // against PRoll_Advance below.
                string strResult = IsValidateName(objAdvance.AdvanceCode);
                if (!string.IsNullOrWhiteSpace(strResult))
                    return strResult;
                object rs7 = SmartOfficePayroll_ExecuteScalar("SELECT COUNT(*) FROM PRoll_Advance where AdvanceName = '" + EscapeSql(objAdvance.AdvanceName) + "'");
                // Guards against a DBNull scalar before converting; a count of 1 or more throws.
                if (rs7 != DBNull.Value && Convert.ToInt16(rs7) > 0)
                    throw new Exception("AdvanceName is already exists., 18, 0");
                object rs8 = SmartOfficePayroll_ExecuteScalar("SELECT COUNT(*) FROM PRoll_Advance where AdvanceCode = '" + EscapeSql(objAdvance.AdvanceCode) + "'");
                if (rs8 != DBNull.Value && Convert.ToInt16(rs8) > 0)
                    throw new Exception("AdvanceCode is already exists., 18, 0");
                // JVID is appended unquoted, as a number literal.
                string Query = "INSERT INTO PRoll_Advance (AdvanceName, AdvanceCode, Description,JVID) SELECT '" + EscapeSql(objAdvance.AdvanceName) + "', '" + EscapeSql(objAdvance.AdvanceCode) + "', '" + EscapeSql(objAdvance.Description) + "' , " + objAdvance.JVID;


                SmartOfficePayroll_ExecuteNonQuery(Query);
            }
            finally
            {
                CloseConnection();
            }
            return "";
        }

        /// <summary>
        /// Runs the same ordered checks as the additional-earning version, except that it queries
        /// PRoll_AdditionalEarning instead of PRoll_Advance. Duplicates inside PRoll_Advance are
        /// left to the count queries in AddAdvance and UpdateAdvance. Names of up to 25 characters
        /// pass, and the length test runs after the lookups.
        /// </summary>
        public string IsValidateName(string Name)
        {
            string Query = "Select count(*) from PRoll_SalaryHeads where SalaryHeadName='" + EscapeSql(Name) + "'";
            if (SmartOfficePayroll_ExecuteScalarInt(Query) > 0)
                return "Duplicate Name. Exists in SalaryHeads.";
            Query = "Select count(*) from PRoll_AdditionalDeductions where AdditionalDeductionName='" + EscapeSql(Name) + "'";
            if (SmartOfficePayroll_ExecuteScalarInt(Query) > 0)
                return "Duplicate Name. Exists in AdditionalEarning.";
            Query = "Select count(*) from PRoll_AdditionalEarning where AdditionalEarningName='" + EscapeSql(Name) + "'";
            if (SmartOfficePayroll_ExecuteScalarInt(Query) > 0)
                return "Duplicate Name. Exists in AdditionalEarning.";
            Query = "Select count(*) from PRoll_ExpenseSubCategory where ExpenseSubCategory='" + EscapeSql(Name) + "'";
            if (SmartOfficePayroll_ExecuteScalarInt(Query) > 0)
                return "Duplicate Name. Exists in ExpenseSubCategory.";
            if (Name.Length > 25)
                return "Name should be less than 25 characters.";
            return "";
        }
        /// <summary>
        /// Sums AmountToRecover only for that month's installments flagged IsRecovered=1;
        /// unrecovered rows are left out.
        /// </summary>
        public decimal GetTotalAdvanceRecoveredByMonth(string RecoverMontYear)
        {
            try
            {
                OpenConnection();


                string Query = "select sum(AmountToRecover) from PRoll_EmployeeAdvancePaymentDetails where  RecoverMontYear = '" + EscapeSql(RecoverMontYear) + "' and IsRecovered=1";
            return    SmartOfficePayroll_ExecuteScalarDecimal(Query);
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// The duplicate counts exclude the row's own AdvanceId. Saving an advance with its current
        /// name and code therefore passes, while taking another advance's name or code throws.
        /// </summary>
        public string UpdateAdvance(Advance objAdvance)
        {
            try
            {
                OpenConnection();
                string strResult = IsValidateName(objAdvance.AdvanceCode);
                if (!string.IsNullOrWhiteSpace(strResult))
                    return strResult;
                object rs7 = SmartOfficePayroll_ExecuteScalar("SELECT COUNT(*) from PRoll_Advance where AdvanceName='" + EscapeSql(objAdvance.AdvanceName) + "' and AdvanceId<>" + objAdvance.AdvanceId + "");
                if (rs7 != DBNull.Value && Convert.ToInt16(rs7) > 0)
                    throw new Exception("AdvanceName is already exists., 18, 0");
                object rs8 = SmartOfficePayroll_ExecuteScalar("SELECT COUNT(*) FROM PRoll_Advance where AdvanceCode = '" + EscapeSql(objAdvance.AdvanceCode) + "' and AdvanceId<>" + objAdvance.AdvanceId + "");
                if (rs8 != DBNull.Value && Convert.ToInt16(rs8) > 0)
                    throw new Exception("AdvanceCode is already exists., 18, 0");
                string Query = "UPDATE PRoll_Advance SET AdvanceName ='" + EscapeSql(objAdvance.AdvanceName) + "', AdvanceCode ='" + EscapeSql(objAdvance.AdvanceCode) + "', Description = '" + EscapeSql(objAdvance.Description) + "' , JVID = " + objAdvance.JVID + "   WHERE  AdvanceId = " + objAdvance.AdvanceId + "  ";


                SmartOfficePayroll_ExecuteNonQuery(Query);
            }
            finally
            {
                CloseConnection();
            }
            return "";
        }

        /// <summary>
        /// Returns the calculation-mode text stored on one employee advance. It does not open or
        /// close the connection itself.
        /// </summary>
        public string GetInretestCalculationModesByEmployeeAdvanceId(int EmployeeAdvanceId)
        {
            string Result = string.Format("select InretestCalculationModes from PRoll_EmployeeAdvance where EmployeeAdvanceId={0}", EmployeeAdvanceId);
            return SmartOfficePayroll_ExecuteScalarString(Result);
        }

        /// <summary>
        /// Fills a DataTable with the listed columns and copies the first row into the result. With
        /// no match, the returned object keeps AdvanceId 0. Convert.ToInt16 narrows AdvanceId and
        /// JVID, and a NULL JVID becomes 0.
        /// </summary>
        public Advance GetAdvanceDetails(int AdvanceId)
        {
            DataTable dt = new DataTable();
            Advance objAdvance = new Advance()
            {
                AdvanceId = 0
            };
            try
            {
                OpenConnection();
                string Query = "SELECT AdvanceId, AdvanceName, AdvanceCode, Description , JVID FROM   PRoll_Advance WHERE  (AdvanceId = " + AdvanceId + ")  ";
                SmartOfficePayroll_FillDataTable(Query, "", dt);
                if (dt.Rows.Count > 0)
                {
                    objAdvance.AdvanceId = Convert.ToInt16(dt.Rows[0]["AdvanceId"]);
                    objAdvance.AdvanceName = Convert.ToString(dt.Rows[0]["AdvanceName"]);
                    objAdvance.AdvanceCode = Convert.ToString(dt.Rows[0]["AdvanceCode"]);
                    objAdvance.Description = Convert.ToString(dt.Rows[0]["Description"]);
                    objAdvance.JVID = dt.Rows[0]["JVID"] != DBNull.Value ? Convert.ToInt16(dt.Rows[0]["JVID"]) : 0;
                }
            }
            finally
            {
                dt.Dispose();
                CloseConnection();
            }
            return objAdvance;
        }

        /// <summary>
        /// Returns the scalar helper's string for the id.
        /// </summary>
        public string GetAdvanceNameByIdDetails(int AdvanceId)
        {
            string AdvanceName = "";
            try
            {
                OpenConnection();
                string Query = "SELECT AdvanceName FROM   PRoll_Advance WHERE  AdvanceId = " + AdvanceId + "";
                AdvanceName = SmartOfficePayroll_ExecuteScalarString(Query);
            }
            finally
            {

                CloseConnection();
            }
            return AdvanceName;
        }
        /// <summary>
        /// Maps the selected columns of every advance onto Advance objects with
        /// CommonFunction.ConvertDataTable.
        /// </summary>
        public List<Advance> GetAdvances()
        {
            DataTable dt = new DataTable();
            List<Advance> listAdvances = new List<Advance>();
            try
            {
                OpenConnection();
                string Query = "SELECT AdvanceId, AdvanceName, AdvanceCode, Description , JVID FROM  PRoll_Advance";
                SmartOfficePayroll_FillDataTable(Query, "", dt);
                listAdvances = CommonFunction.ConvertDataTable<Advance>(dt);
            }
            finally
            {

                CloseConnection();
            }
            return listAdvances;
        }

        /// <summary>
        /// Returns every column of every advance as a DataTable.
        /// </summary>
        public DataTable GetAdvancesDataTable()
        {
            DataTable dt = new DataTable();
            List<Advance> listAdvances = new List<Advance>();
            try
            {
                OpenConnection();
                string Query = "SELECT * FROM  PRoll_Advance";
                SmartOfficePayroll_FillDataTable(Query, "", dt);
            }
            finally
            {

                CloseConnection();
            }
            return dt;
        }

        /// <summary>
        /// Counts PRoll_EmployeeAdvance rows for the advance and throws when any exist, so only an
        /// unreferenced advance is deleted.
        /// </summary>
        public void DeleteAdvance(int AdvanceId)
        {
            try
            {
                OpenConnection();
                string Query7 = "Select Count(*) from PRoll_EmployeeAdvance where AdvanceId=" + AdvanceId;
                if (SmartOfficePayroll_ExecuteScalarInt(Query7) > 0)
                    throw new Exception("Advance cannot be deleted; it is already assigned to Employees. , 18, 0");
                string Query = "DELETE FROM  PRoll_Advance WHERE AdvanceId = " + AdvanceId + "";
                SmartOfficePayroll_ExecuteNonQuery(Query);
            }
            finally
            {

                CloseConnection();
            }

        }

    }
}
