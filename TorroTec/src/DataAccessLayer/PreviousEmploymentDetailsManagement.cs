/*
 * Reads and writes an employee's earlier-employment records in EmployeePreviousEmployment,
 * including the stored name of an attached employment document. Text fields pass through SqlText,
 * which doubles single quotes before they are placed in SQL literals; ids, dates and the decimal
 * experience value are appended from ToString(). The document-name helpers and
 * GetEmployeeEmployment open and close no connection themselves, so they run on whatever
 * connection state the caller has set up. The by-id read, add, update and delete methods open the
 * inherited connection and close it in finally. Records are located by
 * EmployeePreviousEmploymentId, and the by-id read and the file-name methods also require the
 * matching EmployeeId.
 */
using System;
using TorroTec.Models;
using System.Data;

namespace TorroTec.DataAccessLayer
{
    public class PreviousEmploymentDetailsManagement : DatabaseGlobal
    {
        /// <summary>
        /// Doubles each single quote so the text stays within a quoted literal; for example, it's
        /// becomes it''s. A null input returns null, which concatenation turns into empty text.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Both ids must match, so a record id paired with the wrong employee finds no row. What
        /// comes back in that case is whatever SmartOfficePayroll_ExecuteScalarString returns for
        /// an empty result.
        /// </summary>
        public string GetFileNameformTable(int EmployeeId, int EmployeePreviousEmploymentId)
        {
            string strQuery;
            strQuery = "Select EmploymentDocumentName from EmployeePreviousEmployment" + " " +
                          "WHERE EmployeeId = " + EmployeeId.ToString() + " and EmployeePreviousEmploymentId=" + EmployeePreviousEmploymentId.ToString();
            return SmartOfficePayroll_ExecuteScalarString(strQuery);

        }

        /// <summary>
        /// Stores only the document's name, not the file, on the row matching both ids; the name is
        /// quote-doubled by SqlText.
        /// </summary>
        public void UpdateFileNameTOTable(string FileName, int EmployeeId, int EmployeePreviousEmploymentId)
        {
            string strQuery = "";
            strQuery = "UPDATE  EmployeePreviousEmployment SET EmploymentDocumentName = '" + SqlText(FileName) + "' " +
                          "WHERE  EmployeeId = " + EmployeeId.ToString() + " and EmployeePreviousEmploymentId=" + EmployeePreviousEmploymentId.ToString();
            this.SmartOfficePayroll_ExecuteNonQuery(strQuery);

        }

        /// <summary>
        /// Fills the caller's DataTable, passed by ref, with every column of every record for the
        /// employee. The id is compared as quoted text.
        /// </summary>
        public void GetEmployeeEmployment(ref DataTable objDataTable, int EmployeeId)
        {
            string strQuery;
            strQuery = "Select * From EmployeePreviousEmployment where EmployeeId='" + EmployeeId.ToString() + "'";
            this.SmartOfficePayroll_FillDataTable(strQuery, "", objDataTable);
        }
        /// <summary>
        /// Both ids must match. When no row does, the returned object keeps
        /// EmployeePreviousEmploymentId 0 and its other fields at their defaults.
        /// </summary>
        public EmployeePreviousEmployment GetEmployeePreviousEmploymentDetailsById(int EmployeePreviousEmploymentId, int EmployeeId)
        {

            DataTable dsEmployeePreviousEmployment = new DataTable();
            EmployeePreviousEmployment objEmployeePreviousEmployment = new EmployeePreviousEmployment();

            objEmployeePreviousEmployment.EmployeePreviousEmploymentId = 0;

            try
            {
                OpenConnection();

                string strQuery = "SELECT * FROM  EmployeePreviousEmployment WHERE EmployeePreviousEmploymentId = '" + EmployeePreviousEmploymentId.ToString() + "' and EmployeeId='" + EmployeeId.ToString() + "'";
                this.SmartOfficePayroll_FillDataTable(strQuery, "", dsEmployeePreviousEmployment);

                if (dsEmployeePreviousEmployment.Rows.Count > 0)
                {
                    objEmployeePreviousEmployment.EmployeePreviousEmploymentId = Convert.ToInt32(dsEmployeePreviousEmployment.Rows[0]["EmployeePreviousEmploymentId"]);
                    objEmployeePreviousEmployment.EmployeeId = Convert.ToInt32(dsEmployeePreviousEmployment.Rows[0]["EmployeeId"]);
                    objEmployeePreviousEmployment.CompanyName = Convert.ToString(dsEmployeePreviousEmployment.Rows[0]["CompanyName"]);
                    // Convert.ToDateTime and Convert.ToDecimal throw InvalidCastException when a
                    // column is DBNull, whereas Convert.ToString and ToString turn DBNull into
                    // empty text.
                    objEmployeePreviousEmployment.FromDate = Convert.ToDateTime(dsEmployeePreviousEmployment.Rows[0]["FromDate"]);
                    objEmployeePreviousEmployment.ToDate = Convert.ToDateTime(dsEmployeePreviousEmployment.Rows[0]["ToDate"]);
                    objEmployeePreviousEmployment.Designation = Convert.ToString(dsEmployeePreviousEmployment.Rows[0]["Designation"]);
                    objEmployeePreviousEmployment.ReleventExperience = Convert.ToDecimal(dsEmployeePreviousEmployment.Rows[0]["ReleventExperience"]);
                    objEmployeePreviousEmployment.PFMemberId = dsEmployeePreviousEmployment.Rows[0]["PFMemberId"].ToString();
                    objEmployeePreviousEmployment.CompanyAddress = dsEmployeePreviousEmployment.Rows[0]["CompanyAddress"].ToString();
                    objEmployeePreviousEmployment.NatureOfDuties = Convert.ToString(dsEmployeePreviousEmployment.Rows[0]["NatureOfDuties"]);
                    objEmployeePreviousEmployment.LeavingReason = Convert.ToString(dsEmployeePreviousEmployment.Rows[0]["LeavingReason"]);
                    objEmployeePreviousEmployment.EmploymentDocumentName = dsEmployeePreviousEmployment.Rows[0]["EmploymentDocumentName"].ToString();
                }
            }
            finally
            {
                dsEmployeePreviousEmployment.Dispose();
                this.CloseConnection();
            }

            return objEmployeePreviousEmployment;

        }

        public void DeleteEmployeePreviousEmployment(int EmployeePreviousEmploymentId)
        {
            try
            {
                OpenConnection();

                // Deletes by EmployeePreviousEmploymentId alone; only the table row is removed,
                // and the stored document name goes with it.
                string strQuery = "DELETE from EmployeePreviousEmployment where EmployeePreviousEmploymentId=" + EmployeePreviousEmploymentId.ToString();

                this.SmartOfficePayroll_ExecuteNonQuery(strQuery);
            }

            finally
            {
                this.CloseConnection();
            }
        }

        public void AddEmployeePreviousEmployment(EmployeePreviousEmployment objEmployeePreviousEmployment)
        {
            try
            {
                OpenConnection();

                // An INSERT with a SELECT of literal values and no FROM adds exactly one row.
                // FromDate and ToDate use DateTime.ToString() with no format, so their text
                // follows the current culture's date and time pattern, and the database has to
                // parse that text.
                string strQuery = "INSERT INTO EmployeePreviousEmployment (EmployeeId, CompanyName, Designation,FromDate,ToDate,ReleventExperience,PFMemberId,CompanyAddress,NatureOfDuties,LeavingReason,EmploymentDocumentName)\r\n                SELECT " +
                                "'" + objEmployeePreviousEmployment.EmployeeId.ToString() + "', " +
                                "'" + SqlText(objEmployeePreviousEmployment.CompanyName) + "', " +
                                "'" + SqlText(objEmployeePreviousEmployment.Designation) + "', " +
                                "'" + objEmployeePreviousEmployment.FromDate.ToString() + "', " +
                                "'" + objEmployeePreviousEmployment.ToDate.ToString() + "', " +
                                "'" + objEmployeePreviousEmployment.ReleventExperience.ToString() + "', " +
                                "'" + SqlText(objEmployeePreviousEmployment.PFMemberId) + "', " +
                                 "'" + SqlText(objEmployeePreviousEmployment.CompanyAddress) + "', " +
                                 "'" + SqlText(objEmployeePreviousEmployment.NatureOfDuties) + "', " +
                                 "'" + SqlText(objEmployeePreviousEmployment.LeavingReason) + "', " +
                                 "'" + SqlText(objEmployeePreviousEmployment.EmploymentDocumentName) + "'";

                this.SmartOfficePayroll_ExecuteNonQuery(strQuery);
            }

            finally
            {
                this.CloseConnection();
            }
        }
        public void UpdateEmployeePreviousEmployment(EmployeePreviousEmployment objEmployeePreviousEmployment)
        {
            try
            {
                OpenConnection();

                // Every column is rewritten, EmployeeId included, on the row chosen by
                // EmployeePreviousEmploymentId only. The dates again use the culture-dependent
                // ToString() form.
                string strQuery = "UPDATE EmployeePreviousEmployment " +
                    "SET EmployeeId =" + "'" + objEmployeePreviousEmployment.EmployeeId.ToString() + "', " +
                    "CompanyName =" + "'" + SqlText(objEmployeePreviousEmployment.CompanyName) + "', " +
                    "Designation = " + "'" + SqlText(objEmployeePreviousEmployment.Designation) + "', " +
                    "FromDate =" + "'" + objEmployeePreviousEmployment.FromDate.ToString() + "', " +
                    "ToDate = " + "'" + objEmployeePreviousEmployment.ToDate.ToString() + "', " +
                    "ReleventExperience =" + "'" + objEmployeePreviousEmployment.ReleventExperience.ToString() + "', " +
                    "PFMemberId = " + "'" + SqlText(objEmployeePreviousEmployment.PFMemberId) + "', " +
                    "CompanyAddress =" + "'" + SqlText(objEmployeePreviousEmployment.CompanyAddress) + "', " +
                    "NatureOfDuties = " + "'" + SqlText(objEmployeePreviousEmployment.NatureOfDuties) + "', " +
                    "LeavingReason =" + "'" + SqlText(objEmployeePreviousEmployment.LeavingReason) + "', " +
                    "EmploymentDocumentName = " + "'" + SqlText(objEmployeePreviousEmployment.EmploymentDocumentName) + "'" +

                " WHERE  EmployeePreviousEmploymentId = '" + objEmployeePreviousEmployment.EmployeePreviousEmploymentId.ToString() + "'";

                this.SmartOfficePayroll_ExecuteNonQuery(strQuery);
            }

            finally
            {
                this.CloseConnection();
            }
        }
    }
}
