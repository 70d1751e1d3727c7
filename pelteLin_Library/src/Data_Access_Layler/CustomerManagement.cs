/*
 * Customer records are validated, saved, deleted and read through helpers inherited from
 * DatabaseGlobal, and each change is written to the activity log through LoggingDAL.
 * AddorEditCustomer runs validateCustomer first and touches the Customers table only when that
 * returns an empty string. An empty string means the record may be written, and any other string
 * is the message handed back. Rule failures are reported as message strings, not as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using pelteLin_Library.ClassObj;
using System.Collections;
using pelteLin;
namespace pelteLin_Library.Data_Access_Layler
{
    public class CustomerManagement : DatabaseGlobal
    {
        public string AddorEditCustomer(Hashtable objHashtable, String FilterExpression)
        {
            LoggingDAL objLoggingManagement = new LoggingDAL();
            string returnValue = validateCustomer(objHashtable);
            string strCommand = "";
            if (returnValue == "")
            {
                // A CustomerId above zero selects the update path, and a missing or null key
                // converts to 0 and becomes an insert. The key is removed in both branches so it
                // is not written as a column, so validation has to run before this point because
                // it still reads CustomerId.
                if (Convert.ToInt32(objHashtable["CustomerId"]) > 0)
                {
                    objHashtable.Remove("CustomerId");
                    strCommand = generateUpdateCommand("Customers", objHashtable, FilterExpression);
                    eTime_ExecuteNonQuery(strCommand);
                    objLoggingManagement.InserLog(" Customer  Updated  - " + objHashtable["CustomerName"].ToString().Trim());
                    return "Customer Updated Successfully.";
                }
                else
                {
                    objHashtable.Remove("CustomerId");
                    strCommand = generateInsertCommand("Customers", objHashtable);
                    eTime_ExecuteNonQuery(strCommand);
                    objLoggingManagement.InserLog(" Customer  Added  - " + objHashtable["CustomerName"].ToString().Trim());
                    return "Customer Added Successfully.";
                }
            }
            else
            {
                return returnValue;
            }


        }
        public string validateCustomer(Hashtable objHashtable)
        {
            if (objHashtable["CustomerName"].ToString().Trim() == "")
            {
                return "Please enter the Customer name.";
            }
            // Length is measured after trimming, so 50 characters pass and 51 fail, but the
            // duplicate query below uses the untrimmed name.
            if (objHashtable["CustomerName"].ToString().Trim().Length > 50)
            {
                return "Please enter the Customer name with less than 50 character.";
            }
            // Excluding the record's own CustomerId lets an unchanged name be saved again on edit,
            // and a new customer arrives with id 0. Single quotes are doubled so a name containing
            // an apostrophe stays inside the SQL literal.
            String strCommand = "SELECT Count(*) from Customers where CustomerName='" + objHashtable["CustomerName"].ToString().Replace("'", "''") + "' and CustomerId<>" + Convert.ToInt32(objHashtable["CustomerId"]).ToString();
            int Count = Convert.ToInt32(eTime_ExecuteScalar(strCommand));
            if (Count > 0)
            {
                return "Customer Name is already exists";
            }

            return "";
        }


        public string DeleteCustomer(int CustomerId)
        {
            LoggingDAL objLoggingManagement = new LoggingDAL();
            // Any project that still refers to the customer blocks the delete, so no Projects rows
            // are left pointing at a removed CustomerId.
            String strCommand = "SELECT Count(*) from Projects where CustomerId=" + CustomerId.ToString();
            String strCommand2 = "Delete From Customers where CustomerId=" + CustomerId.ToString();
            int Count = 0;
            Count = Convert.ToInt32(eTime_ExecuteScalar(strCommand));
            if (Count > 0)
            {
                return "Customer Projects exixts, You can not delete";
            }
            eTime_ExecuteNonQuery(strCommand2);
            objLoggingManagement.InserLog(" Customer  Deleted  - " + CustomerId.ToString());
            return "Customer Deleted Successfully.";
        }

        public Customer GetCustomerDetails(int CustomerId)
        {
            Customer objCustomer = new Customer();
            string strCommand = "select * from Customers where CustomerId=" + CustomerId.ToString();
            OleDbDataReader objReader = eTime_ExecuteReader(strCommand);
            // Only the first row is read and the return of Read is not consulted, so an unknown id
            // throws at the first column access instead of returning an empty Customer. Only the
            // name and description are filled.
            objReader.Read();
            objCustomer.CustomerName = objReader["CustomerName"].ToString();
            objCustomer.Description = objReader["Description"].ToString();
            objReader.Close();
            return objCustomer;
        }

    }
}
