/*
 * Reads, upserts and deletes MainStatusCode and CustomStatusCode pairs in the CustomizeStatusCode
 * table through SQL helpers inherited from DatabaseGlobal. Both write methods log their change
 * afterwards through the shared LoggingDAL.
 */
using System;
using System.Data;
using System.Data.OleDb;


using pelteLin;

namespace pelteLin_Library.Data_Access_Layler
{
    /// <summary>
    /// Data access for the mapping from built-in status codes to custom codes.
    /// </summary>
    public class CustomizeStatusCodeManagement : DatabaseGlobal
    {
         private LoggingDAL objLoggingManagement = new LoggingDAL();

        public DataTable getCustomizeStatusCode()
        {
            DataTable objDataTable = new DataTable();
            // The table is returned with both columns and every row.
            string QueryString = "SELECT MainStatusCode,CustomStatusCode FROM CustomizeStatusCode";
            eTime_FillDataTable(QueryString, "", objDataTable);

            return objDataTable;
        }

        /// <summary>
        /// Upsert keyed on MainStatusCode: an existing row is updated, otherwise one is inserted. A
        /// null code is stored as an empty string.
        /// </summary>
        public void UpdateStatusCode(string MainStatusCode, string CustomStatusCode)
        {
            // Doubling single quotes keeps the value inside its SQL literal, so A'B becomes A''B
            // and is stored as A'B.
            string SafeMainStatusCode = (MainStatusCode ?? "").Replace("'", "''");
            string SafeCustomStatusCode = (CustomStatusCode ?? "").Replace("'", "''");
            string QueryString = "SELECT Count(*) FROM CustomizeStatusCode where MainStatusCode='" + SafeMainStatusCode + "'";
            int Count = Convert.ToInt32(eTime_ExecuteScalar(QueryString));
            // A count of zero means no row has this code yet, so one is inserted.
            if (Count > 0)
            {
                QueryString = "Update CustomizeStatusCode set CustomStatusCode='" + SafeCustomStatusCode + "' where MainStatusCode='" + SafeMainStatusCode + "'";
            }
            else
            {
                QueryString = "insert into CustomizeStatusCode(CustomStatusCode,MainStatusCode) values('" + SafeCustomStatusCode + "','" + SafeMainStatusCode + "')";
            }
            eTime_ExecuteNonQuery(QueryString);
            // The log text uses the raw arguments, where a null shows as nothing.
            objLoggingManagement.InserLog(" Added/Update CustomizeStatusCode -" + CustomStatusCode+" MainStatusCode-"+MainStatusCode);

        }

        public void DeleteCustomizeStatusCode(string MainStatusCode)
        {
            
            // A code with no matching row deletes nothing, and the log entry is still written.
            string QueryString = "Delete FROM CustomizeStatusCode where MainStatusCode='" + (MainStatusCode ?? "").Replace("'", "''") + "'";
            eTime_ExecuteNonQuery(QueryString);
            objLoggingManagement.InserLog(" Delete CustomizeStatusCode -" + MainStatusCode);

        }
    }
}
