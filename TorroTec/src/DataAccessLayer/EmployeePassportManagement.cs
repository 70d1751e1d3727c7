/*
 * Reads and writes rows of the EmployeePassport table for the employee passport screens. Each
 * method builds a SQL string from its arguments and runs it through the DatabaseGlobal helpers it
 * inherits. Text values go through SqlEscape, integer ids are concatenated directly, and dates are
 * written as yyyy-MM-dd. GetEmployeePassportDetailsById maps the first matching row onto an
 * EmployeePassport model. The get-by-id, add, update and delete methods wrap their work in
 * OpenConnection and a finally that calls CloseConnection. The file-name and list methods call the
 * helpers without opening a connection.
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

namespace TorroTec.DataAccessLayer
{
    public class EmployeePassportManagement : DatabaseGlobal
    {
        /// <summary>
        /// Doubles every single quote so the value stays inside one quoted SQL literal, for example
        /// O'Neil becomes O''Neil. A null input is returned as null, and C# string concatenation
        /// writes a null as nothing, so a null property is stored as an empty string ''.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns the stored PassportCopy file name for one passport. The row must match both the
        /// employee id and the passport id, so a passport id that belongs to a different employee
        /// does not match. Both ids are ints and are concatenated into the SQL as unquoted numbers.
        /// </summary>
        public string GetFileNameformTable(int EmployeeId, int EmployeePassportId)
        {
            string _filename = "Select PassportCopy from EmployeePassport WHERE EmployeeId = " + EmployeeId + "and EmployeePassportId=" + EmployeePassportId;
            return SmartOfficePayroll_ExecuteScalarString(_filename, String.Empty);         
        }

        public void UpdateFileNameTOTable(String FileName, int EmployeeId,int EmployeePassportId)
        {
            String sqlString = "";

            // Rewrites only the PassportCopy column, and only on the row where both ids match. The
            // file name is escaped because it is placed inside quotes.
            sqlString = "UPDATE  EmployeePassport SET PassportCopy = '" + SqlEscape(FileName) + "'  WHERE  EmployeeId = " + EmployeeId + "and EmployeePassportId=" + EmployeePassportId;
            SmartOfficePayroll_ExecuteNonQuery(sqlString, string.Empty);
        }
                
        /// <summary>
        /// This method returns the passport list of an employee.
        /// </summary>
        /// <param name="objDataTable">Gets the passport details of the employee.</param>
        public void GetEmployeePassportDetails(ref DataTable objDataTable,int EmployeeId)
        {
            string sqlString = "";
            // The id is placed inside quotes, so SQL Server compares the column against a string
            // literal. The caller's table is filled in place; the ref parameter is never
            // reassigned.
            sqlString = "Select * From EmployeePassport where EmployeeId='" + EmployeeId + "'";
            SmartOfficePayroll_FillDataTable(sqlString, string.Empty, objDataTable, string.Empty);
        }      
      
        /// <summary>
        /// Looks up one passport by both its id and the owning employee id, and copies the first
        /// row's columns into a new model. When nothing matches, the caller gets a model whose
        /// EmployeePassportId is 0 and whose other properties keep their defaults.
        /// </summary>
        public EmployeePassport GetEmployeePassportDetailsById(int EmployeePassportId, int EmployeeId)
        {


            DataTable objDataTable = new DataTable();
            EmployeePassport objEmployeePassport = new EmployeePassport();
            objEmployeePassport.EmployeePassportId = 0;// If id set 0 for new adding.

            try
            {
                OpenConnection();

                string sqlString = "SELECT * FROM  EmployeePassport WHERE EmployeePassportId = '" + EmployeePassportId + "' and EmployeeId='" + EmployeeId + "'";


                SmartOfficePayroll_FillDataTable(sqlString, string.Empty, objDataTable, string.Empty);

                // Any rows after the first are ignored.
                if (objDataTable.Rows.Count > 0)
                {
                    // Convert.ToString and ToString() turn a DBNull text column into an empty
                    // string. Convert.ToInt32 and Convert.ToDateTime throw InvalidCastException on
                    // DBNull, so a row with a null IssueDate or ValidTill makes this method throw.
                    objEmployeePassport.EmployeePassportId = Convert.ToInt32(objDataTable.Rows[0]["EmployeePassportId"]);
                    objEmployeePassport.EmployeeId = Convert.ToInt32(objDataTable.Rows[0]["EmployeeId"]);
                    objEmployeePassport.Name = Convert.ToString(objDataTable.Rows[0]["Name"]);
                    objEmployeePassport.IssueDate = Convert.ToDateTime(objDataTable.Rows[0]["IssueDate"]);
                    objEmployeePassport.ValidTill = Convert.ToDateTime(objDataTable.Rows[0]["ValidTill"]);
                    objEmployeePassport.SurName = Convert.ToString(objDataTable.Rows[0]["SurName"]);
                    objEmployeePassport.MiddleName = objDataTable.Rows[0]["MiddleName"].ToString();
                    objEmployeePassport.GivenName = objDataTable.Rows[0]["GivenName"].ToString();
                    objEmployeePassport.Address1 = objDataTable.Rows[0]["Address1"].ToString();
                    objEmployeePassport.Address2 = Convert.ToString(objDataTable.Rows[0]["Address2"]);
                    objEmployeePassport.Address3 = Convert.ToString(objDataTable.Rows[0]["Address3"]);
                    objEmployeePassport.CurrentlyWith = objDataTable.Rows[0]["CurrentlyWith"].ToString();
                    objEmployeePassport.Country = Convert.ToString(objDataTable.Rows[0]["Country"]);
                    objEmployeePassport.PassportNo = Convert.ToString(objDataTable.Rows[0]["PassportNo"]);
                    objEmployeePassport.PassportType = Convert.ToString(objDataTable.Rows[0]["PassportType"]);
                    objEmployeePassport.IssuePlace = Convert.ToString(objDataTable.Rows[0]["IssuePlace"]);
                    objEmployeePassport.IssueCity = Convert.ToString(objDataTable.Rows[0]["IssueCity"]);
                    objEmployeePassport.PassportCopy = Convert.ToString(objDataTable.Rows[0]["PassportCopy"]);
                  

                }
            }
            finally
            {
                // Runs even when the fill or a conversion throws. The table is released and the
                // connection is closed before the exception leaves the method.
                objDataTable.Dispose();
                CloseConnection();
            }
            return objEmployeePassport;
        }

        public void DeleteEmployeePassport(int EmployeePassportId)
        {
            // Delete passport details from table.
            try
            {
                OpenConnection();

                // Deletes by passport id alone, without checking which employee owns the row. An
                // id that matches nothing affects no rows and raises no error here.
                String sqlString = "DELETE from EmployeePassport where EmployeePassportId=" + EmployeePassportId;
                SmartOfficePayroll_ExecuteNonQuery(sqlString, String.Empty);
                
            }
            finally
            {
                CloseConnection();
            }

        }

        /// <summary>
        /// Register a new EmployeePassport
        /// </summary>
        /// <param name="objEmployeePassport">EmployeePassport </param>
        public void AddEmployeePassport(EmployeePassport objEmployeePassport )
        {
            try
            {

                OpenConnection();

                // Uses INSERT ... SELECT with literal values, so exactly one row is added per
                // call. EmployeePassportId is not listed, so its value comes from the table
                // itself. Both dates are formatted as yyyy-MM-dd, so the SQL text does not depend
                // on the current culture's date format.
                String sqlString = @"INSERT INTO EmployeePassport (EmployeeId, Name, SurName,MiddleName,GivenName,Address1,Address2,Address3,CurrentlyWith,Country,PassportNo,PassportType,IssuePlace,IssueCity,PassportCopy,IssueDate,ValidTill)
                SELECT '" + objEmployeePassport.EmployeeId.ToString() + "', '" + SqlEscape(objEmployeePassport.Name) + "', '" + SqlEscape(objEmployeePassport.SurName) + "', '" + SqlEscape(objEmployeePassport.MiddleName) + "', '" + SqlEscape(objEmployeePassport.GivenName) + "', '" + SqlEscape(objEmployeePassport.Address1) + "'," +
                    "'" + SqlEscape(objEmployeePassport.Address2) + "', '" + SqlEscape(objEmployeePassport.Address3) + "', '" + SqlEscape(objEmployeePassport.CurrentlyWith) + "', '" + SqlEscape(objEmployeePassport.Country) + "', '" + SqlEscape(objEmployeePassport.PassportNo) + "', '" + SqlEscape(objEmployeePassport.PassportType) + "'," +
                    "'" + SqlEscape(objEmployeePassport.IssuePlace) + "','" + SqlEscape(objEmployeePassport.IssueCity) + "','" + SqlEscape(objEmployeePassport.PassportCopy) + "','" + objEmployeePassport.IssueDate.ToString("yyyy-MM-dd") + "','" + objEmployeePassport.ValidTill.ToString("yyyy-MM-dd") + "'";

                SmartOfficePayroll_ExecuteNonQuery(sqlString, String.Empty);

           }
            finally
            {
                CloseConnection();
            }

        }
        /// <summary>
        /// Update a new EmployeePassport
        /// </summary>
        /// <param name="objEmployeePassport">EmployeePassport </param>
        public void UpdateEmployeePassport(EmployeePassport objEmployeePassport)
        {
            try
            {

                OpenConnection();

                // Rewrites every column, including EmployeeId and PassportCopy, on the row chosen
                // by EmployeePassportId alone. The caller must pass a fully loaded model, because
                // any null text property is written as '' and overwrites the stored value, for
                // example an existing copy file name.
                string sqlString = @"UPDATE EmployeePassport SET " +
                        "EmployeeId ='" + objEmployeePassport.EmployeeId.ToString() + "', " +
                        "Name ='" + SqlEscape(objEmployeePassport.Name) + "', " +
                        "SurName = '" + SqlEscape(objEmployeePassport.SurName) + "', " +
                        "MiddleName ='" + SqlEscape(objEmployeePassport.MiddleName) + "', " +
                        "GivenName = '" + SqlEscape(objEmployeePassport.GivenName) + "', " +
                        "Address1 ='" + SqlEscape(objEmployeePassport.Address1) + "', " +
                        "Address2 = '" + SqlEscape(objEmployeePassport.Address2) + "', " +
                        "Address3 ='" + SqlEscape(objEmployeePassport.Address3) + "', " +
                        "CurrentlyWith = '" + SqlEscape(objEmployeePassport.CurrentlyWith) + "', " +
                        "Country ='" + SqlEscape(objEmployeePassport.Country) + "', " +
                        "PassportNo = '" + SqlEscape(objEmployeePassport.PassportNo) + "', " +
                        "PassportType ='" + SqlEscape(objEmployeePassport.PassportType) + "'," +
                        "IssuePlace='" + SqlEscape(objEmployeePassport.IssuePlace) + "'," +
                        "IssueCity='" + SqlEscape(objEmployeePassport.IssueCity) + "'," +
                        "IssueDate='" + objEmployeePassport.IssueDate.ToString("yyyy-MM-dd") + "'," +
                        "PassportCopy='" + SqlEscape(objEmployeePassport.PassportCopy) + "'," +
                        "ValidTill='" + objEmployeePassport.ValidTill.ToString("yyyy-MM-dd") + "'" +
                        " WHERE  EmployeePassportId = '" + objEmployeePassport.EmployeePassportId.ToString() + "'";                
                SmartOfficePayroll_ExecuteNonQuery(sqlString, String.Empty);
                
            }
            finally
            {
                CloseConnection();
            }

        }
      

    }

  
}
