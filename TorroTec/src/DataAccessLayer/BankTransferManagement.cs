/*
 * Wraps the stored procedures for monthly salary bank-transfer batches: inserting a batch, reading
 * one by id, listing a month's batches, listing the employees tied to a batch, and voiding a
 * batch. Every method follows the same steps: open the inherited objOleDbConnection, build an
 * OleDbCommand of type StoredProcedure, run it or fill a DataSet, and close the connection in
 * finally. None of the methods catches anything, so database errors reach the caller after the
 * connection is closed. Month parameters are always sent as yyyy-MM-dd text. List results are
 * mapped by CommonFunction.ConvertDataTable, and the DataTable variants return the first result
 * table as it comes.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

#endregion

namespace TorroTec.DataAccessLayer
{

    /// <summary>
    /// Stored-procedure access for monthly salary bank-transfer batches. Each call opens and closes
    /// the shared connection from DatabaseGlobal.
    /// </summary>
    public class BankTransferManagement : DatabaseGlobal
    {

        #region Add Methods
        /// <summary>
        /// Inserts one batch row. EmployeeIds is passed as one string, in whatever list form the
        /// procedure expects.
        /// </summary>
        public void AddBankTransferDetails(Models.BankTransferDetails objBankTransferDetails)
        {
            // No catch here: a failing insert throws to the caller, and finally still closes the
            // connection.
            try
            {
                OpenConnection();
                OleDbCommand objOleDbCommand = new OleDbCommand("usp_PRoll_BankTransferDetailsInsert", objOleDbConnection);
                objOleDbCommand.CommandType = CommandType.StoredProcedure;

                // The payroll month is sent as yyyy-MM-dd text, so the day of the date passed in
                // goes to the procedure as given.
                objOleDbCommand.Parameters.AddWithValue("@PayrollMonth", objBankTransferDetails.PayrollMonth.ToString("yyyy-MM-dd"));
                // OleDb binds stored-procedure parameters by position, not by the @names given
                // here, so the order of these AddWithValue calls must match the procedure's
                // parameter order.
                objOleDbCommand.Parameters.AddWithValue("@DebitAccountNumber", objBankTransferDetails.DebitAccountNumber);
                objOleDbCommand.Parameters.AddWithValue("@FileNameStart", objBankTransferDetails.FileNameStart);
                // ValueDate is read back with Convert.ToString in GetBankTransferDetails, so it is
                // handled as text and sent without the yyyy-MM-dd formatting used for
                // PayrollMonth.
                objOleDbCommand.Parameters.AddWithValue("@ValueDate", objBankTransferDetails.ValueDate);
                objOleDbCommand.Parameters.AddWithValue("@Naration", objBankTransferDetails.Naration);
                objOleDbCommand.Parameters.AddWithValue("@TotalEmployeesIncluded", objBankTransferDetails.TotalEmployeesIncluded);
                objOleDbCommand.Parameters.AddWithValue("@NetEarning", objBankTransferDetails.NetEarning);
                objOleDbCommand.Parameters.AddWithValue("@EmployeeIds", objBankTransferDetails.EmployeeIds);
                // AddWithValue infers the parameter type from the CLR value, so this bool goes as
                // a boolean parameter.
                objOleDbCommand.Parameters.AddWithValue("@IsVoidTransfer", objBankTransferDetails.IsVoidTransfer);

                // The affected-row count returned here is not read, so the caller gets no sign of
                // whether a row was actually inserted.
                objOleDbCommand.ExecuteNonQuery();
            }
            finally
            {
                CloseConnection();
            }

        }
        #endregion

        #region Get Methods
        /// <summary>
        /// Returns a batch with BankTransferId 0 when no row matches, so callers test for 0 and not
        /// for null.
        /// </summary>
        public Models.BankTransferDetails GetBankTransferDetails(int BankTransferId)
        {
            DataSet objDataSet = new DataSet();
            Models.BankTransferDetails objBankTransferDetails = new Models.BankTransferDetails()
            {BankTransferId=0};
            try
            {
                // Opening first means Fill below finds the connection already open and leaves it
                // in that state.
                OpenConnection();
                OleDbCommand objOleDbCommand = new OleDbCommand("usp_PRoll_BankTransferDetailsSelect", objOleDbConnection);
                objOleDbCommand.CommandType = CommandType.StoredProcedure;
                // The id is passed as an int. An id with no matching row gives an empty first
                // table, which leads to the default object being returned.
                objOleDbCommand.Parameters.AddWithValue("@BankTransferId", BankTransferId);

                OleDbDataAdapter objOleDbDataAdapter = new OleDbDataAdapter(objOleDbCommand);
                objOleDbDataAdapter.Fill(objDataSet);
                // The connection is closed as soon as the data is filled. The finally block closes
                // it again, so CloseConnection must allow a second call.
                CloseConnection();
                // Tables[0] must exist, so the procedure has to return at least one result set,
                // even an empty one. Only the first row is read, and any further rows are ignored.
                if (objDataSet.Tables[0].Rows.Count > 0)
                {
                    // Convert.ToInt32 reads ids across the full int range.
                    objBankTransferDetails.BankTransferId = Convert.ToInt32(objDataSet.Tables[0].Rows[0]["BankTransferId"]);
                    // Convert.ToDateTime, ToInt32, ToDecimal and ToBoolean throw
                    // InvalidCastException on a DBNull column. Convert.ToString turns DBNull into
                    // "", so the text fields never fail on NULL.
                    objBankTransferDetails.PayrollMonth = Convert.ToDateTime(objDataSet.Tables[0].Rows[0]["PayrollMonth"]);
                    objBankTransferDetails.DebitAccountNumber = Convert.ToString(objDataSet.Tables[0].Rows[0]["DebitAccountNumber"]);
                    objBankTransferDetails.FileNameStart = Convert.ToString(objDataSet.Tables[0].Rows[0]["FileNameStart"]);
                    objBankTransferDetails.ValueDate = Convert.ToString(objDataSet.Tables[0].Rows[0]["ValueDate"]);
                    objBankTransferDetails.Naration = Convert.ToString(objDataSet.Tables[0].Rows[0]["Naration"]);
                    objBankTransferDetails.TotalEmployeesIncluded = Convert.ToInt32(objDataSet.Tables[0].Rows[0]["TotalEmployeesIncluded"]);
                    objBankTransferDetails.NetEarning = Convert.ToDecimal(objDataSet.Tables[0].Rows[0]["NetEarning"]);
                    objBankTransferDetails.EmployeeIds = Convert.ToString(objDataSet.Tables[0]
                        .Rows[0]["EmployeeIds"]);
                    objBankTransferDetails.IsVoidTransfer =
                        Convert.ToBoolean(objDataSet.Tables[0].Rows[0]["IsVoidTransfer"]);
                }
            }
            finally
            {
                // Disposing the DataSet is harmless here because every field was already copied
                // into the model object.
                objDataSet.Dispose();
                CloseConnection();
            }
            return objBankTransferDetails;
        }
        /// <summary>
        /// Lists every batch for the month. Columns are mapped to properties by
        /// CommonFunction.ConvertDataTable.
        /// </summary>
        public List<Models.BankTransferDetails> GetBankTransferDetails(DateTime PayrollMonth)
        {
            // The list starts out empty, but if Fill or the mapping throws, the exception
            // propagates and this empty list is never returned.
            DataSet objDataSet = new DataSet();
            List<Models.BankTransferDetails> objBankTransferDetail = new List<Models.BankTransferDetails>();

            try
            {
                OpenConnection();
                OleDbCommand objOleDbCommand = new OleDbCommand("usp_PRoll_GetBankTransferDetails", objOleDbConnection);
                objOleDbCommand.CommandType = CommandType.StoredProcedure;
                // Only the formatted text of the month goes to the procedure. How the day part is
                // matched depends on the procedure.
                objOleDbCommand.Parameters.AddWithValue("@PayrollMonth", PayrollMonth.ToString("yyyy-MM-dd"));

                OleDbDataAdapter objOleDbDataAdapter = new OleDbDataAdapter(objOleDbCommand);
                objOleDbDataAdapter.Fill(objDataSet);

                // Mapping happens before finally disposes the DataSet, so the returned list does
                // not depend on it.
                objBankTransferDetail = CommonFunction.ConvertDataTable<Models.BankTransferDetails>(objDataSet.Tables[0]);
            }
            finally
            {
                objDataSet.Dispose();
                CloseConnection();
            }
            return objBankTransferDetail;
        }
        /// <summary>
        /// Same query as the list overload but returns the raw table. The table stays usable after
        /// the DataSet is disposed because Dispose does not clear its tables.
        /// </summary>
        public DataTable GetBankTransferDetailsDataTable(DateTime PayrollMonth)
        {
            DataSet objDataSet = new DataSet();
            List<Models.BankTransferDetails> objBankTransferDetail = new List<Models.BankTransferDetails>();

            try
            {
                OpenConnection();
                OleDbCommand objOleDbCommand = new OleDbCommand("usp_PRoll_GetBankTransferDetails", objOleDbConnection);
                objOleDbCommand.CommandType = CommandType.StoredProcedure;
                objOleDbCommand.Parameters.AddWithValue("@PayrollMonth", PayrollMonth.ToString("yyyy-MM-dd"));

                OleDbDataAdapter objOleDbDataAdapter = new OleDbDataAdapter(objOleDbCommand);
                // Nothing is mapped here, so the caller receives whatever columns the procedure
                // returns, under their database names.
                objOleDbDataAdapter.Fill(objDataSet);
            }
            finally
            {
                objDataSet.Dispose();
                CloseConnection();
            }
            // This line is reached only when Fill succeeded. Otherwise the exception from Fill has
            // already left the method after finally ran.
            return objDataSet.Tables[0];
        }

        /// <summary>
        /// Employees in the batch for that month. With the flag true (the default), the procedure
        /// is told to include only employees whose value is greater than zero.
        /// </summary>
        public List<Models.Employee> GetBankTransferIncludedEmployees(string EmployeeIds, DateTime PayrollMonth, bool IsIncludeGreaterThanZeroEmployee = true)
        {
            DataSet objDataSet = new DataSet();
            List<Models.Employee> objEmployee =
                new List<Models.Employee>();

            try
            {
                OpenConnection();
                OleDbCommand objOleDbCommand =
                    new OleDbCommand("usp_PRoll_GetBankTransferIncludedEmployees", objOleDbConnection);
                objOleDbCommand.CommandType = CommandType.StoredProcedure;
                // EmployeeIds is one string passed through unchanged. Splitting or parsing it is
                // left to the procedure.
                objOleDbCommand.Parameters.AddWithValue("@EmployeeIds", EmployeeIds);
                objOleDbCommand.Parameters.AddWithValue("@PayrollMonth", PayrollMonth.ToString("yyyy-MM-dd"));
                // Sent as a bool parameter. Passing false asks the procedure to drop its
                // greater-than-zero filter.
                objOleDbCommand.Parameters.AddWithValue("@IsIncludeGreaterThanZeroEmployee", IsIncludeGreaterThanZeroEmployee);

                OleDbDataAdapter objOleDbDataAdapter = new OleDbDataAdapter(objOleDbCommand);
                objOleDbDataAdapter.Fill(objDataSet);

                // Each row becomes one Models.Employee. An empty result gives an empty list, not
                // null.
                objEmployee = CommonFunction.ConvertDataTable<Models.Employee>(objDataSet.Tables[0]);
            }
            finally
            {
                objDataSet.Dispose();
                CloseConnection();
            }
            return objEmployee;
        }
        /// <summary>
        /// DataTable form of GetBankTransferIncludedEmployees, with the same parameters passed to
        /// the same procedure.
        /// </summary>
        public DataTable GetBankTransferIncludedEmployeesDataTable(string EmployeeIds, DateTime PayrollMonth, bool IsIncludeGreaterThanZeroEmployee = true)
        {
            DataSet objDataSet = new DataSet();
            List<Models.Employee> objEmployee =
                new List<Models.Employee>();

            try
            {
                OpenConnection();
                OleDbCommand objOleDbCommand =
                    new OleDbCommand("usp_PRoll_GetBankTransferIncludedEmployees", objOleDbConnection);
                objOleDbCommand.CommandType = CommandType.StoredProcedure;
                objOleDbCommand.Parameters.AddWithValue("@EmployeeIds", EmployeeIds);
                objOleDbCommand.Parameters.AddWithValue("@PayrollMonth", PayrollMonth.ToString("yyyy-MM-dd"));
                // The flag defaults to true here too, so both forms give the same rows when called
                // with the same arguments.
                objOleDbCommand.Parameters.AddWithValue("@IsIncludeGreaterThanZeroEmployee", IsIncludeGreaterThanZeroEmployee);

                OleDbDataAdapter objOleDbDataAdapter = new OleDbDataAdapter(objOleDbCommand);
                objOleDbDataAdapter.Fill(objDataSet);
            }
            finally
            {
                objDataSet.Dispose();
                CloseConnection();
            }
            return objDataSet.Tables[0];
        }

        /// <summary>
        /// Calls a different procedure from the "included" version and passes no greater-than-zero
        /// flag.
        /// </summary>
        public List<Models.Employee> GetBankTransferEmployees(string EmployeeIds, DateTime PayrollMonth)
        {
            DataSet objDataSet = new DataSet();
            List<Models.Employee> objEmployee =
                new List<Models.Employee>();

            try
            {
                OpenConnection();
                OleDbCommand objOleDbCommand =
                    new OleDbCommand("usp_PRoll_GetBankTransferEmployees", objOleDbConnection);
                objOleDbCommand.CommandType = CommandType.StoredProcedure;
                // Only two parameters are bound, so the positional order this procedure expects is
                // EmployeeIds followed by PayrollMonth.
                objOleDbCommand.Parameters.AddWithValue("@EmployeeIds", EmployeeIds);
                objOleDbCommand.Parameters.AddWithValue("@PayrollMonth", PayrollMonth.ToString("yyyy-MM-dd"));

                OleDbDataAdapter objOleDbDataAdapter = new OleDbDataAdapter(objOleDbCommand);
                objOleDbDataAdapter.Fill(objDataSet);

                // ConvertDataTable maps the same way as in the included-employees list, so only
                // the procedure differs between the two methods.
                objEmployee = CommonFunction.ConvertDataTable<Models.Employee>(objDataSet.Tables[0]);
            }
            finally
            {
                objDataSet.Dispose();
                CloseConnection();
            }
            return objEmployee;
        }
        /// <summary>
        /// DataTable form of GetBankTransferEmployees.
        /// </summary>
        public DataTable GetBankTransferEmployeesDataTable(string EmployeeIds, DateTime PayrollMonth)
        {
            DataSet objDataSet = new DataSet();
            List<Models.Employee> objEmployee =
                new List<Models.Employee>();

            try
            {
                OpenConnection();
                OleDbCommand objOleDbCommand =
                    new OleDbCommand("usp_PRoll_GetBankTransferEmployees", objOleDbConnection);
                objOleDbCommand.CommandType = CommandType.StoredProcedure;
                objOleDbCommand.Parameters.AddWithValue("@EmployeeIds", EmployeeIds);
                objOleDbCommand.Parameters.AddWithValue("@PayrollMonth", PayrollMonth.ToString("yyyy-MM-dd"));

                OleDbDataAdapter objOleDbDataAdapter = new OleDbDataAdapter(objOleDbCommand);
                // The returned table is Tables[0] of the disposed DataSet. Its rows stay readable
                // after Dispose, the same as in the other DataTable methods.
                objOleDbDataAdapter.Fill(objDataSet);
            }
            finally
            {
                objDataSet.Dispose();
                CloseConnection();
            }
            return objDataSet.Tables[0];
        }
        #endregion

        #region Update Methods

        /// <summary>
        /// Marks a batch as void through the procedure. This method deletes nothing itself.
        /// </summary>
        public void VoidBankTransferDetails(int BankTransferId)
        {
            // As with the insert, a failed call is not caught here and reaches the caller once the
            // connection is closed.
            try
            {
                OpenConnection();
                OleDbCommand objOleDbCommand = new OleDbCommand("usp_PRoll_BankTransferDetailsVoid", objOleDbConnection);
                objOleDbCommand.CommandType = CommandType.StoredProcedure;
                // The id alone is passed. Whatever the void changes, and whether an unknown id is
                // rejected, is decided inside the procedure.
                objOleDbCommand.Parameters.AddWithValue("@BankTransferId", BankTransferId);

                // The returned row count is ignored, so voiding an id that does not exist returns
                // normally, with nothing raised here.
                objOleDbCommand.ExecuteNonQuery();
            }
            finally
            {
                CloseConnection();
            }
        }
        #endregion

    }
}
