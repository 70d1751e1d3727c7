/*
 * Reads and writes rows of the EmployeeVisa table. SQL strings are built from the arguments and
 * run through the inherited DatabaseGlobal helpers. Text values are escaped with SqlEscape, ids
 * are concatenated directly, and dates are written with their default ToString() text, which
 * follows the current culture. GetEmployeeVisaDetailsById maps one row to an EmployeeVisa model.
 * The add, update, delete and get-by-id methods open the connection and close it in a finally
 * block.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using pelteLin_Library.ClassObj;
using System.Linq;
using pelteLin_Library.Data_Access_Layler;
using pelteLin_Library;
using TorroTec.Models;
using System.Web.Security;

/// <summary>
/// Summary description for EmployeeVisaManagement
/// </summary>
namespace TorroTec.DataAccessLayer
{
    public class EmployeeVisaManagement : DatabaseGlobal
    {
        /// <summary>
        /// Doubles single quotes so a value stays inside one quoted literal. A null input is
        /// returned as null and is then written as an empty string ''.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public string GetFileNameformTable(int EmployeeId, int EmployeeVisaId)
        {
            // Returns the stored VisaCopy file name. The row must match both the employee id and
            // the visa id.
            string _filename = "Select VisaCopy from EmployeeVisa WHERE EmployeeId = " + EmployeeId + "and EmployeeVisaId=" + EmployeeVisaId;
            return SmartOfficePayroll_ExecuteScalarString(_filename, String.Empty);        
        }

        public void UpdateFileNameTOTable(String FileName, int EmployeeId, int EmployeeVisaId)
        {
            String sqlString = "";

            // Rewrites only the VisaCopy column, and only on the row where both ids match.
            sqlString = "UPDATE  EmployeeVisa SET VisaCopy = '" + SqlEscape(FileName) + "'  WHERE  EmployeeId = " + EmployeeId + "and EmployeeVisaId=" + EmployeeVisaId;
             SmartOfficePayroll_ExecuteNonQuery(sqlString, string.Empty);
        }

        public void GetEmployeeVisaDetails(ref DataTable objDataTable, int EmployeeId)
        {
            string sqlString = "";
            // Fills the caller's table with every visa row of one employee. The quoted id is
            // compared as a string literal.
            sqlString = "Select * From EmployeeVisa where EmployeeId='" + EmployeeId + "'";
            SmartOfficePayroll_FillDataTable(sqlString, string.Empty, objDataTable, string.Empty);
        }

        /// <summary>
        /// Loads one visa by its id and its owning employee. When no row matches, the model keeps
        /// EmployeeVisaId 0 and default values. Text columns that hold DBNull become empty strings,
        /// while a DBNull id or date makes Convert throw InvalidCastException.
        /// </summary>
        public EmployeeVisa GetEmployeeVisaDetailsById(int EmployeeVisaId, int EmployeeId)
        {
            DataTable objDataTable = new DataTable();
            EmployeeVisa objEmployeeVisa = new EmployeeVisa();
            objEmployeeVisa.EmployeeVisaId = 0;// If id set 0 for new adding.

            try
            {
                OpenConnection();

                string sqlString = "SELECT * FROM  EmployeeVisa WHERE EmployeeVisaId = '" + EmployeeVisaId + "' and EmployeeId='" + EmployeeId + "'";


                SmartOfficePayroll_FillDataTable(sqlString, string.Empty, objDataTable, string.Empty);

                if (objDataTable.Rows.Count > 0)
                {
                    objEmployeeVisa.EmployeeVisaId = Convert.ToInt32(objDataTable.Rows[0]["EmployeeVisaId"]);
                    objEmployeeVisa.EmployeeId = Convert.ToInt32(objDataTable.Rows[0]["EmployeeId"]);
                    objEmployeeVisa.Name = Convert.ToString(objDataTable.Rows[0]["Name"]);
                    objEmployeeVisa.Country = Convert.ToString(objDataTable.Rows[0]["Country"]);
                    objEmployeeVisa.IssueDate = Convert.ToDateTime(objDataTable.Rows[0]["IssueDate"]);
                    objEmployeeVisa.ValidTill = Convert.ToDateTime(objDataTable.Rows[0]["ValidTill"]);
                    objEmployeeVisa.VisaType = Convert.ToString(objDataTable.Rows[0]["VisaType"]);
                    objEmployeeVisa.VisaNumber = objDataTable.Rows[0]["VisaNumber"].ToString();
                    objEmployeeVisa.VisaCopy = objDataTable.Rows[0]["VisaCopy"].ToString();                   
                }
            }
            finally
            {
                // The table is disposed and the connection closed even when the fill or a
                // conversion throws.
                objDataTable.Dispose();
                CloseConnection();
            }
            return objEmployeeVisa;
        }

        public void DeleteEmployeeVisa(int EmployeeVisaId)
        {
            // Delete visa details from table.
            try
            {
                OpenConnection();

                // Deletes by visa id alone, without checking the employee. An id that matches
                // nothing removes nothing.
                String sqlString = "DELETE from EmployeeVisa where EmployeeVisaId=" + EmployeeVisaId;
                 SmartOfficePayroll_ExecuteNonQuery(sqlString, String.Empty);
            }
            finally
            {
                CloseConnection();
            }

        }

        public void AddEmployeeVisa(EmployeeVisa objEmployeeVisa)
        {
            try
            {

                OpenConnection();
                // Adds one row through INSERT ... SELECT with literal values. The dates are
                // written with DateTime.ToString(), so their text depends on the current culture
                // and must be readable by SQL Server.
                String sqlString = @"INSERT INTO EmployeeVisa (EmployeeId, Name, Country, IssueDate,ValidTill,VisaType,VisaNumber,VisaCopy)
                SELECT '" + objEmployeeVisa.EmployeeId.ToString() + "', '" + SqlEscape(objEmployeeVisa.Name) + "', '" + SqlEscape(objEmployeeVisa.Country) + "', '" + objEmployeeVisa.IssueDate.ToString() + "', '" + objEmployeeVisa.ValidTill.ToString() + "', " +
                    "'" + SqlEscape(objEmployeeVisa.VisaType) + "', '" + SqlEscape(objEmployeeVisa.VisaNumber) + "','" + SqlEscape(objEmployeeVisa.VisaCopy) + "'";

                 SmartOfficePayroll_ExecuteNonQuery(sqlString, String.Empty);

           }
            finally
            {
                CloseConnection();
            }

        }
        public void UpdateEmployeeVisa(EmployeeVisa objEmployeeVisa)
        {
            try
            {

              
              OpenConnection();
             
                // Rewrites every column, including EmployeeId and VisaCopy, on the row matched by
                // EmployeeVisaId alone. Any null text property in the model overwrites the stored
                // value with ''.
                string sqlString = @"UPDATE EmployeeVisa SET " +
                        "EmployeeId ='" + objEmployeeVisa.EmployeeId.ToString() + "', " +
                        "Name ='" + SqlEscape(objEmployeeVisa.Name) + "', " +
                        "Country ='" + SqlEscape(objEmployeeVisa.Country) + "', " +
                        "IssueDate = '" + objEmployeeVisa.IssueDate.ToString() + "', " +
                        "ValidTill ='" + objEmployeeVisa.ValidTill.ToString() + "', " +
                        "VisaType = '" + SqlEscape(objEmployeeVisa.VisaType) + "', " +
                        "VisaNumber ='" + SqlEscape(objEmployeeVisa.VisaNumber) + "', " +
                        "VisaCopy = '" + SqlEscape(objEmployeeVisa.VisaCopy) + "'" +
                        " WHERE  EmployeeVisaId = '" + objEmployeeVisa.EmployeeVisaId.ToString() + "'";
                       
                SmartOfficePayroll_ExecuteNonQuery(sqlString, String.Empty);
                
            }
            finally
            {
                CloseConnection();
            }

        }
    }

  
}
