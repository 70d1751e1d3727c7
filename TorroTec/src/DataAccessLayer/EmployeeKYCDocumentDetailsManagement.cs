#region NameSpaces

using System;
using System.Data;
using System.Collections.Generic;
using TorroTec.Models;
#endregion


namespace TorroTec.DataAccessLayer
{
    /// <summary>
    /// Stores identity document numbers per employee. No method here writes an audit entry, unlike
    /// the increment changes.
    /// </summary>
    public class EmployeeKYCDocumentDetailsManagement : DatabaseGlobal
    {
        /// <summary>
        /// Inserting the EmployeeKYCDocumentDetails Details
        /// </summary>
        /// <param name="objEmployeeKYCDocumentDetails"></param>
        public void AddEmployeeKYCDocumentDetails(EmployeeKYCDocumentDetails objEmployeeKYCDocumentDetails)
        {

            // Inserts one document row. DocumentNumber is the only text value; null is stored as
            // an empty string and single quotes are doubled, so a number such as AB'12 is stored
            // unchanged.
            try
            {
                //Open Connection
                OpenConnection();

                //Query
                System.String strSQL = "";

                //Query For EmployeeKYCDocumentDetails Insertion
                strSQL = "INSERT INTO PRoll_EmployeeKYCDocumentDetails " +
                         "   (EmployeeId, DocumentTypeId, DocumentNumber) " +
                         "   Values (" + objEmployeeKYCDocumentDetails.EmployeeId.ToString() + ", " +
                         "   " + objEmployeeKYCDocumentDetails.DocumentTypeId.ToString() + ", " +
                         "   '" + (objEmployeeKYCDocumentDetails.DocumentNumber ?? "").Replace("'", "''") + "')";
                //Executing the SQL Statement
                SmartOfficePayroll_ExecuteNonQuery(strSQL);

            }
            finally
            {
                //Close Connection
                CloseConnection();
            }

        }

        /// <summary>
        /// Returns EmployeeKYCDocumentDetails details by Employee id
        /// </summary>
        /// <param name="EmployeeId"></param>
        /// <returns></returns>
        public List<EmployeeKYCDocumentDetails> GetEmployeeKYCDocumentDetails(int EmployeeId)
        {
            //Initializing the objects
            System.Data.DataSet dsEmployeeKYCDocumentDetails = new System.Data.DataSet();
            // Returns every document row for the employee. The list is empty when there are none.
            List<EmployeeKYCDocumentDetails> lstEmployeeKYCDocumentDetails = new List<EmployeeKYCDocumentDetails>();
            // The rows are mapped to objects by property name through ConvertDataTable.
            try
            {
                //Open Connection
                OpenConnection();

                //Query
                string strSQL = "";

                //Query For EmployeeKYCDocumentDetails Details
                strSQL = "SELECT     * " +
                         " FROM       PRoll_EmployeeKYCDocumentDetails   " +
                         " WHERE     EmployeeId =" + EmployeeId.ToString();

                //Filling the EmployeeKYCDocumentDetailss to DataSet
                SmartOfficePayroll_FillDataset(strSQL, "", dsEmployeeKYCDocumentDetails);

                //Convert the DataTable to List
                lstEmployeeKYCDocumentDetails = CommonFunction.ConvertDataTable<EmployeeKYCDocumentDetails>(dsEmployeeKYCDocumentDetails.Tables[0]);

            }
            finally
            {
                //Dispose the objects
                dsEmployeeKYCDocumentDetails.Dispose();

                //Close Connection
                CloseConnection();
            }

            //Return the object
            return lstEmployeeKYCDocumentDetails;

        }

        /// <summary>
        /// Returns EmployeeKYCDocumentDetails details by Employee id in datatable
        /// </summary>
        /// <param name="EmployeeId"></param>
        /// <returns></returns>
        public System.Data.DataTable GetEmployeeKYCDocumentDetailsDataTable(int EmployeeId)
        {
            //Initializing the objects
            System.Data.DataSet dsEmployeeKYCDocumentDetails = new System.Data.DataSet();
            // This list is never filled. The method returns the raw table.
            List<EmployeeKYCDocumentDetails> lstEmployeeKYCDocumentDetails = new List<EmployeeKYCDocumentDetails>();
            // Same query as GetEmployeeKYCDocumentDetails, returned unmapped, so every column of
            // the table comes back.
            try
            {
                //Open Connection
                OpenConnection();

                //Query
                string strSQL = "";

                //Query For EmployeeKYCDocumentDetails Details
                strSQL = "SELECT     * " +
                         " FROM       PRoll_EmployeeKYCDocumentDetails   " +
                         " WHERE     EmployeeId =" + EmployeeId.ToString();

                //Filling the EmployeeKYCDocumentDetailss to DataSet
                SmartOfficePayroll_FillDataset(strSQL, "", dsEmployeeKYCDocumentDetails);



            }
            finally
            {
                //Dispose the objects
                dsEmployeeKYCDocumentDetails.Dispose();

                //Close Connection
                CloseConnection();
            }

            //Return the object
            return dsEmployeeKYCDocumentDetails.Tables[0];

        }


        /// <summary>
        /// Deleting the EmployeeKYCDocumentDetails
        /// </summary>
        /// <param name="EmployeePFKYCDetailsId"></param>
        public void DeleteEmployeeKYCDocumentDetails(int EmployeePFKYCDetailsId)
        {
            // Deletes by EmployeePFKYCDetailsId, the row key, not by employee. A key with no
            // matching row deletes nothing and raises no error.
            try
            {
                //Open Connection
                OpenConnection();

                //Query
                System.String strSQL = "";

                //Query
                strSQL = "DELETE  FROM   PRoll_EmployeeKYCDocumentDetails  " +
                        " WHERE  EmployeePFKYCDetailsId =" + EmployeePFKYCDetailsId.ToString();

                //Executing the SQL Statement
                SmartOfficePayroll_ExecuteNonQuery(strSQL);

            }
            finally
            {
                //Close Connection
                CloseConnection();
            }

        }



    }

}
