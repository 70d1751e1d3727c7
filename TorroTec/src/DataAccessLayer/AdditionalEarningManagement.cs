/*
 * Stores and reads additional-earning definitions in PRoll_AdditionalEarning. It builds SQL text
 * by concatenation and runs it through the SmartOfficePayroll_* helpers inherited from
 * DatabaseGlobal. Add and update first call IsValidateName, which counts matching names in four
 * other payroll tables and then checks length. If that returns a message, the method returns it
 * instead of writing, and an empty string means the write ran. Every method here that calls
 * OpenConnection pairs it with CloseConnection in a finally block, so the connection is closed on
 * early returns and exceptions alike. Delete is refused while employees still reference the
 * earning, and the month queries read PRoll_ActualEmployeeAdditionalEarning.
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
    public class AdditionalEarningManagement: DatabaseGlobal
    {
        AuditLogManagement objAuditLogManagement = new AuditLogManagement();

        /// <summary>
        /// Doubles each single quote so text stays inside a '...' SQL literal, e.g. it's becomes
        /// it''s. Null stays null and concatenates into the query as empty text.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns the validation message when the name clashes or is too long; otherwise inserts
        /// one row and returns an empty string. Database errors propagate to the caller after the
        /// connection is closed.
        /// </summary>
        public string AddAdditionalEarning(AdditionalEarning objAdditionalEarning)
        {
            try
            {
                OpenConnection();
                // Validation runs inside the try, so the early return still passes through finally
                // and closes the connection.
                string strResult = IsValidateName(objAdditionalEarning.AdditionalEarningName);
                if (!string.IsNullOrWhiteSpace(strResult))
                    return strResult;
                // An INSERT ... SELECT with only literals inserts exactly one row. Flags are
                // written as the text of bool.ToString ("True"/"False"), and percentages use
                // ToString in the current culture. JVID is appended without quotes, so it lands as
                // a number literal. Only the three text fields pass through EscapeSql.
                string Query = "INSERT INTO PRoll_AdditionalEarning (AdditionalEarningName, IsVolPFDependOn, IsPFDependOn, PFPercentage, IsESICDependOn, ESICPercentage, IsPTDependOn,IsOneTimeTaxable,IsTaxable, Description,IsPaidInSalary,ModeOfPayment , JVID,IsBonus,IsExgratia)  SELECT '" + EscapeSql(objAdditionalEarning.AdditionalEarningName) + "', '" + objAdditionalEarning.IsVolPFDependOn.ToString() + "','" + objAdditionalEarning.IsPFDependOn.ToString() + "','" + objAdditionalEarning.PFPercentage.ToString() + "','" + objAdditionalEarning.IsESICDependOn.ToString() + "','" + objAdditionalEarning.ESICPercentage.ToString() + "','" + objAdditionalEarning.IsPTDependOn.ToString() + "','" + objAdditionalEarning.IsOneTimeTaxable.ToString() + "','" + objAdditionalEarning.IsTaxable.ToString() + "','" + EscapeSql(objAdditionalEarning.Description) + "','" + objAdditionalEarning.IsPaidInSalary.ToString() + "','" + EscapeSql(objAdditionalEarning.ModeOfPayment) + "'," + objAdditionalEarning.JVID + ",'" + objAdditionalEarning.IsBonus.ToString() + "','" + objAdditionalEarning.IsExgratia.ToString() + "'";


                SmartOfficePayroll_ExecuteNonQuery(Query);
            }
            finally
            {
                CloseConnection();
            }
            return "";
        }

        /// <summary>
        /// Checks run in order and the first hit wins: salary heads, additional deductions, advance
        /// codes, expense subcategories, then length. PRoll_AdditionalEarning itself is not
        /// queried, so an update that keeps its own name passes. Because length is tested last, a
        /// 30-character name that also exists as a salary head gets the duplicate message. A null
        /// Name compares against empty text in the queries and then throws at Name.Length.
        /// </summary>
        public string IsValidateName(string Name)
        {
            string Query = "Select count(*) from PRoll_SalaryHeads where SalaryHeadName='" + EscapeSql(Name) + "'";
            if (SmartOfficePayroll_ExecuteScalarInt(Query) > 0)
                return "Duplicate Name. Exists in SalaryHeads.";
            Query = "Select count(*) from PRoll_AdditionalDeductions where AdditionalDeductionName='" + EscapeSql(Name) + "'";
            if (SmartOfficePayroll_ExecuteScalarInt(Query) > 0)
                return "Duplicate Name. Exists in AdditionalEarning.";
            Query = "Select count(*) from PRoll_Advance where AdvanceCode='" + EscapeSql(Name) + "'";
            if (SmartOfficePayroll_ExecuteScalarInt(Query) > 0)
                return "Duplicate Name. Exists in Advance.";
            Query = "Select count(*) from PRoll_ExpenseSubCategory where ExpenseSubCategory='" + EscapeSql(Name) + "'";
            if (SmartOfficePayroll_ExecuteScalarInt(Query) > 0)
                return "Duplicate Name. Exists in ExpenseSubCategory.";
            // Names of up to 25 characters pass; 26 or more are rejected.
            if (Name.Length > 25)
                return "Name should be less than 25 characters.";
            return "";
        }

        /// <summary>
        /// Uses the same validation and return convention as AddAdditionalEarning, then overwrites
        /// every column of the row matched by AdditionalEarningId. An id with no row updates
        /// nothing and still returns an empty string.
        /// </summary>
        public string UpdateAdditionalEarning(AdditionalEarning objAdditionalEarning)
        {
            try
            {
                OpenConnection();
                string strResult = IsValidateName(objAdditionalEarning.AdditionalEarningName);
                if (!string.IsNullOrWhiteSpace(strResult))
                    return strResult;
                string Query = "UPDATE PRoll_AdditionalEarning SET  AdditionalEarningName = '" + EscapeSql(objAdditionalEarning.AdditionalEarningName) + "', IsVolPFDependOn = '" + objAdditionalEarning.IsVolPFDependOn.ToString() + "', IsPFDependOn = '" + objAdditionalEarning.IsPFDependOn.ToString() + "',PFPercentage = '" + objAdditionalEarning.PFPercentage.ToString() + "', IsESICDependOn = '" + objAdditionalEarning.IsESICDependOn.ToString() + "', ESICPercentage = '" + objAdditionalEarning.ESICPercentage.ToString() + "',  IsPTDependOn = '" + objAdditionalEarning.IsPTDependOn.ToString() + "', Description = '" + EscapeSql(objAdditionalEarning.Description) + "',IsOneTimeTaxable='" + objAdditionalEarning.IsOneTimeTaxable.ToString() + "',IsTaxable='" + objAdditionalEarning.IsTaxable.ToString() + "',ModeOfPayment='" + EscapeSql(objAdditionalEarning.ModeOfPayment) + "',IsPaidInSalary='" + objAdditionalEarning.IsPaidInSalary.ToString() + "' , JVID = " + objAdditionalEarning.JVID + ",IsBonus='" + objAdditionalEarning.IsBonus.ToString() + "',IsExgratia='" + objAdditionalEarning.IsExgratia.ToString() + "' WHERE  AdditionalEarningId = " + objAdditionalEarning.AdditionalEarningId + "  ";


                SmartOfficePayroll_ExecuteNonQuery(Query);
            }
            finally
            {
                CloseConnection();
            }
            return "";
        }
        /// <summary>
        /// Returns an object filled from the first matching row. When no row is found it returns
        /// the defaults: id 0, paid in salary, BankTransfer.
        /// </summary>
        public AdditionalEarning GetAdditionalEarningDetails(int AdditionalEarningId)
        {
            DataSet ds = new DataSet();
            AdditionalEarning objAdditionalEarning = new AdditionalEarning()
            {
                AdditionalEarningId = 0,
                IsPaidInSalary=true,
                ModeOfPayment="BankTransfer"
            };
            try
            {
                OpenConnection();
                // AdditionalEarningId is an int, so the IS NULL branch compares a numeric literal,
                // and rows are selected by the equality test alone.
                string Query = "SELECT * FROM   PRoll_AdditionalEarning WHERE  (AdditionalEarningId = " + AdditionalEarningId + " OR " + AdditionalEarningId + " IS NULL)  ";
                SmartOfficePayroll_FillDataset(Query, "", ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Convert.ToInt16 narrows the id, and values above 32767 throw
                    // OverflowException.
                    objAdditionalEarning.AdditionalEarningId = Convert.ToInt16(ds.Tables[0].Rows[0]["AdditionalEarningId"]);
                    objAdditionalEarning.AdditionalEarningName = Convert.ToString(ds.Tables[0].Rows[0]["AdditionalEarningName"]);
                    // These four flags have no DBNull guard, so a NULL in any of them throws
                    // InvalidCastException.
                    objAdditionalEarning.IsVolPFDependOn = Convert.ToBoolean(ds.Tables[0].Rows[0]["IsVolPFDependOn"]);
                    objAdditionalEarning.IsPFDependOn = Convert.ToBoolean(ds.Tables[0].Rows[0]["IsPFDependOn"]);
                    objAdditionalEarning.IsESICDependOn = Convert.ToBoolean(ds.Tables[0].Rows[0]["IsESICDependOn"]);
                    objAdditionalEarning.IsPTDependOn = Convert.ToBoolean(ds.Tables[0].Rows[0]["IsPTDependOn"]);
                    // NULL tax flags read as false.
                    objAdditionalEarning.IsOneTimeTaxable = ds.Tables[0].Rows[0]["IsOneTimeTaxable"] != DBNull.Value ? Convert.ToBoolean(ds.Tables[0].Rows[0]["IsOneTimeTaxable"]) : false;
                    objAdditionalEarning.IsTaxable = ds.Tables[0].Rows[0]["IsTaxable"] != DBNull.Value ? Convert.ToBoolean(ds.Tables[0].Rows[0]["IsTaxable"]) : false;
                    objAdditionalEarning.PFPercentage = Convert.ToSingle(ds.Tables[0].Rows[0]["PFPercentage"]);
                    objAdditionalEarning.ESICPercentage = Convert.ToSingle(ds.Tables[0].Rows[0]["ESICPercentage"]);
                    objAdditionalEarning.Description = Convert.ToString(ds.Tables[0].Rows[0]["Description"]);
                    // A NULL JVID becomes 0; other values are narrowed with Convert.ToInt16.
                    objAdditionalEarning.JVID = ds.Tables[0].Rows[0]["JVID"] != DBNull.Value ? Convert.ToInt16(ds.Tables[0].Rows[0]["JVID"]) : 0;
                    // A row with a NULL ModeOfPayment gives empty text, not the BankTransfer
                    // default that applies only when no row exists.
                    objAdditionalEarning.ModeOfPayment = ds.Tables[0].Rows[0]["ModeOfPayment"] == DBNull.Value ? "" : Convert.ToString(ds.Tables[0].Rows[0]["ModeOfPayment"]);
                    // NULL IsPaidInSalary, IsBonus and IsExgratia all read as true.
                    objAdditionalEarning.IsPaidInSalary = ds.Tables[0].Rows[0]["IsPaidInSalary"] == DBNull.Value ? (bool)true : Convert.ToBoolean(ds.Tables[0].Rows[0]["IsPaidInSalary"]);
                    objAdditionalEarning.IsBonus = ds.Tables[0].Rows[0]["IsBonus"] == DBNull.Value ? true : Convert.ToBoolean(ds.Tables[0].Rows[0]["IsBonus"]);
                    objAdditionalEarning.IsExgratia = ds.Tables[0].Rows[0]["IsExgratia"] == DBNull.Value ? true : Convert.ToBoolean(ds.Tables[0].Rows[0]["IsExgratia"]);
                }
            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }
            return objAdditionalEarning;
        }

        /// <summary>
        /// Returns the id of a row whose AdditionalEarningName matches, or 0 when no row matches
        /// and the scalar comes back null. Unlike most methods here, it does not call
        /// OpenConnection or CloseConnection itself.
        /// </summary>
        public int GetAdditionalEarningIdBySalaryHeadName(string AdditionalEarningName)
        {
            int salaryHeadId = 0;

           
                string Query = "select AdditionalEarningId from PRoll_AdditionalEarning where AdditionalEarningName='" + EscapeSql(AdditionalEarningName) + "'";
                object obj = SmartOfficePayroll_ExecuteScalar(Query);
                if (obj != null)
                {
                    salaryHeadId = Convert.ToInt16(obj);
                }
          

            return salaryHeadId;
        }

        /// <summary>
        /// Looks up the name for an id through the string scalar helper. Like the method above, it
        /// leaves connection handling to the helper or the caller.
        /// </summary>
        public string GetAdditionalEarningNameById(int AdditionalEarningId)
        {


            string Query = "select AdditionalEarningName from PRoll_AdditionalEarning where AdditionalEarningId=" + AdditionalEarningId + "";
            return SmartOfficePayroll_ExecuteScalarString(Query);

        }


        /// <summary>
        /// Loads every row and maps its columns onto AdditionalEarning objects with
        /// CommonFunction.ConvertDataTable.
        /// </summary>
        public List<AdditionalEarning> GetAdditionalEarnings()
        {
            DataSet ds = new DataSet();
            List<AdditionalEarning> listAdditionalEarning = new List<AdditionalEarning>();
            try
            {
                OpenConnection();
                string Query = "SELECT * FROM   PRoll_AdditionalEarning ";
                SmartOfficePayroll_FillDataset(Query, "", ds);
                listAdditionalEarning = CommonFunction.ConvertDataTable<AdditionalEarning>(ds.Tables[0]);
            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }
            return listAdditionalEarning;
        }

        /// <summary>
        /// Returns the first table of the filled data set, which holds every earning row with all
        /// its columns.
        /// </summary>
        public DataTable GetAdditionalEarningsDataTable()
        {
            DataSet ds = new DataSet();
            List<AdditionalEarning> listAdditionalEarning = new List<AdditionalEarning>();
            try
            {
                OpenConnection();
                string Query = "SELECT * FROM PRoll_AdditionalEarning";
                SmartOfficePayroll_FillDataset(Query, "", ds);
            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }
            return ds.Tables[0];
        }

        /// <summary>
        /// Returns only earnings that have at least one actual employee earning row for the given
        /// month. An IN subquery over PRoll_ActualEmployeeAdditionalEarning does the filtering.
        /// </summary>
        public DataTable GetAdditionalEarningsDataTable(string SalaryMonthYear)
        {
            DataSet ds = new DataSet();
            List<AdditionalEarning> listAdditionalEarning = new List<AdditionalEarning>();
            try
            {
                OpenConnection();
                // The month is placed between # delimiters as a date literal, so a # inside it
                // would end the literal early. The check runs after OpenConnection, and finally
                // still closes the connection. A null month passes the check and yields ##.
                if (SalaryMonthYear != null && SalaryMonthYear.IndexOf('#') >= 0)
                    throw new ArgumentException("Invalid salary month.", "SalaryMonthYear");
                string Query = "SELECT * FROM PRoll_AdditionalEarning where AdditionalEarningId in (select distinct AdditionalEarningId from PRoll_ActualEmployeeAdditionalEarning where SalaryMonthYear=#" + SalaryMonthYear + "#)";
                SmartOfficePayroll_FillDataset(Query, "", ds);
            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }
            return ds.Tables[0];
        }
        /// <summary>
        /// Counts the earning's uses in PRoll_EmployeeAdditionalEarnings and throws instead of
        /// deleting when any exist. Otherwise it deletes the row; an unknown id deletes nothing.
        /// </summary>
        public void DeleteAdditionalEarning(int AdditionalEarningId)
        {
            try
            {
                OpenConnection();
              
     string Query7 = "SELECT COUNT(*) FROM PRoll_EmployeeAdditionalEarnings where AdditionalEarningId = " + AdditionalEarningId;
     if (SmartOfficePayroll_ExecuteScalarInt(Query7) > 0)
         throw new Exception("Additional Earning cannot be deleted; it is already assigned to Employees. , 18, 0");
                string Query = "DELETE  FROM PRoll_AdditionalEarning WHERE  AdditionalEarningId = " + AdditionalEarningId + "  ";


                SmartOfficePayroll_ExecuteNonQuery(Query);
            }
            finally
            {
                CloseConnection();
            }

        }

        /// <summary>
        /// Sums Amount for the month. Here the month is compared as a quoted text literal, not as
        /// the # date literal used in GetAdditionalEarningsDataTable(string).
        /// </summary>
        public decimal GetTotalAdditionalEarningByMonth(string SalaryMonthYear)
        {
            try
            {
                OpenConnection();
                string Query = "select sum(Amount) from PRoll_ActualEmployeeAdditionalEarning where  SalaryMonthYear = '" + EscapeSql(SalaryMonthYear) + "'";
                
                return  SmartOfficePayroll_ExecuteScalarDecimal(Query);
            }
            finally
            {
                CloseConnection();
            }
        }
    }
}
