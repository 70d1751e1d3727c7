/*
 * Stores, changes, reads and deletes one payroll month's deposit records for PF, ESI and IT, each
 * with an amount, deposit date, challan number and cheque number, in the
 * MonthlyPF_PT_ESI_ITChallanDetails table. Each method builds its SQL as a string with values
 * inlined, opens the connection inherited from DatabaseGlobal, runs the text through the
 * SmartOfficePayroll_* helpers and closes the connection in a finally block. Reads come back
 * either as a model filled column by column, a converted list or a raw DataTable. Deleting first
 * looks up the record's payroll month and refuses the delete when that month or any later month is
 * locked in PRoll_Month.
 */
namespace TorroTec.DataAccessLayer
{

    using System;
    using System.Collections.Generic;
    using System.Data;

    public class MonthlyPF_PT_ESI_ITChallanDetailsManagement : DatabaseGlobal
    {
        /// <summary>
        /// Doubles every single quote so a value stays inside its quoted SQL literal, e.g. a'b
        /// becomes a''b; null is written as an empty string, so a null challan or cheque number is
        /// stored as empty text.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        public void AddMonthlyPF_PT_ESI_ITChallanDetails(TorroTec.Models.MonthlyPF_PT_ESI_ITChallanDetails objMonthlyPF_PT_ESI_ITChallanDetails)
        {
            try
            {
                OpenConnection();
                // Dates are formatted yyyy-MM-dd, so any time part is dropped. Amounts come from
                // decimal.ToString(), which follows the current culture's number format, and are
                // quoted like text. The id column is not listed, so the insert leaves its value to
                // the table.
                string str = " INSERT INTO MonthlyPF_PT_ESI_ITChallanDetails (PayrollMonth, PFAmountDeposited, PFDepositedDate, PFChallanNo, " + " PFDepositedChequeNumber, ESIAmountDeposited, ESIDepositedDate,  " + "  ESIChallanNo, ESIDepositedChequeNumber, ITAmountDeposited, ITDepositedDate, ITChallanNo, ITDepositedChequeNumber) " + "    Values ( '" + objMonthlyPF_PT_ESI_ITChallanDetails.PayrollMonth.ToString("yyyy-MM-dd") + "', '" + objMonthlyPF_PT_ESI_ITChallanDetails.PFAmountDeposited.ToString() + "', '" + objMonthlyPF_PT_ESI_ITChallanDetails.PFDepositedDate.ToString("yyyy-MM-dd") + "',  '" + EscapeSql(objMonthlyPF_PT_ESI_ITChallanDetails.PFChallanNo) + "', '" + EscapeSql(objMonthlyPF_PT_ESI_ITChallanDetails.PFDepositedChequeNumber) + "', '" + objMonthlyPF_PT_ESI_ITChallanDetails.ESIAmountDeposited.ToString() +
                    "', '" + objMonthlyPF_PT_ESI_ITChallanDetails.ESIDepositedDate.ToString("yyyy-MM-dd") + "', '" + EscapeSql(objMonthlyPF_PT_ESI_ITChallanDetails.ESIChallanNo) + "', '" + EscapeSql(objMonthlyPF_PT_ESI_ITChallanDetails.ESIDepositedChequeNumber) + "', '" + objMonthlyPF_PT_ESI_ITChallanDetails.ITAmountDeposited.ToString() + "',    '" + objMonthlyPF_PT_ESI_ITChallanDetails.ITDepositedDate.ToString("yyyy-MM-dd") + "','" + EscapeSql(objMonthlyPF_PT_ESI_ITChallanDetails.ITChallanNo) + "', '" + EscapeSql(objMonthlyPF_PT_ESI_ITChallanDetails.ITDepositedChequeNumber) + "' )";
                this.SmartOfficePayroll_ExecuteNonQuery(str, "");
            }
            finally
            {
                this.CloseConnection();
            }
            return;
        }

        public void UpdateMonthlyPF_PT_ESI_ITChallanDetails(TorroTec.Models.MonthlyPF_PT_ESI_ITChallanDetails objMonthlyPF_PT_ESI_ITChallanDetails)
        {
            try
            {
                OpenConnection();
                // Every data column is overwritten, so the caller must pass a fully populated
                // object; a property left at its default replaces the stored value. The row is
                // chosen only by MonthlyPF_PT_ESI_ITChallanId, and no lock check is made here,
                // unlike the delete.
                string str = " UPDATE MonthlyPF_PT_ESI_ITChallanDetails " + "    SET    PayrollMonth = '" + objMonthlyPF_PT_ESI_ITChallanDetails.PayrollMonth.ToString("yyyy-MM-dd") + "', PFAmountDeposited = '" + objMonthlyPF_PT_ESI_ITChallanDetails.PFAmountDeposited.ToString() + "', PFDepositedDate = '" + objMonthlyPF_PT_ESI_ITChallanDetails.PFDepositedDate.ToString("yyyy-MM-dd") + "', PFChallanNo = '" + EscapeSql(objMonthlyPF_PT_ESI_ITChallanDetails.PFChallanNo) + "' ," + "   PFDepositedChequeNumber = '" + EscapeSql(objMonthlyPF_PT_ESI_ITChallanDetails.PFDepositedChequeNumber) + "', ESIAmountDeposited = '" + objMonthlyPF_PT_ESI_ITChallanDetails.ESIAmountDeposited.ToString() + "', ESIDepositedDate = '" + objMonthlyPF_PT_ESI_ITChallanDetails.ESIDepositedDate.ToString("yyyy-MM-dd") + "' ," + "   ESIChallanNo = '" + EscapeSql(objMonthlyPF_PT_ESI_ITChallanDetails.ESIChallanNo) + "', ESIDepositedChequeNumber = '" + EscapeSql(objMonthlyPF_PT_ESI_ITChallanDetails.ESIDepositedChequeNumber) + "', ITAmountDeposited = '" + objMonthlyPF_PT_ESI_ITChallanDetails.ITAmountDeposited.ToString() + "' ," + "   ITDepositedDate = '" + objMonthlyPF_PT_ESI_ITChallanDetails.ITDepositedDate.ToString("yyyy-MM-dd") + "', ITChallanNo = '" + EscapeSql(objMonthlyPF_PT_ESI_ITChallanDetails.ITChallanNo) + "', ITDepositedChequeNumber = '" + EscapeSql(objMonthlyPF_PT_ESI_ITChallanDetails.ITDepositedChequeNumber) + "' " + "    WHERE  MonthlyPF_PT_ESI_ITChallanId = " + objMonthlyPF_PT_ESI_ITChallanDetails.MonthlyPF_PT_ESI_ITChallanId.ToString();
                this.SmartOfficePayroll_ExecuteNonQuery(str, "");
            }
            finally
            {
                this.CloseConnection();
            }
            return;
        }

        public TorroTec.Models.MonthlyPF_PT_ESI_ITChallanDetails GetMonthlyPF_PT_ESI_ITChallanDetailsDetails(int MonthlyPF_PT_ESI_ITChallanDetailsId)
        {
            var dataSet = new DataSet();
            // The returned object keeps id 0 when no row matches, so callers can tell a missing
            // record by testing the id rather than catching an error.
            var objMonthlyPF_PT_ESI_ITChallanDetails = new TorroTec.Models.MonthlyPF_PT_ESI_ITChallanDetails();
            objMonthlyPF_PT_ESI_ITChallanDetails.MonthlyPF_PT_ESI_ITChallanId = 0;
            try
            {
                OpenConnection();
                string str = "SELECT * FROM   MonthlyPF_PT_ESI_ITChallanDetails WHERE MonthlyPF_PT_ESI_ITChallanId = " + MonthlyPF_PT_ESI_ITChallanDetailsId.ToString();
                this.SmartOfficePayroll_FillDataset(str, "", dataSet, "");
                // The connection is released as soon as the DataSet is filled, because the mapping
                // below works only on the in-memory rows.
                CloseConnection();
                if (dataSet.Tables[0].Rows.Count > 0)
                {
                    // Only the first row is mapped; the id filter is expected to match at most
                    // one.
                    objMonthlyPF_PT_ESI_ITChallanDetails.MonthlyPF_PT_ESI_ITChallanId = Convert.ToInt16(dataSet.Tables[0].Rows[0]["MonthlyPF_PT_ESI_ITChallanId"]);

                    objMonthlyPF_PT_ESI_ITChallanDetails.PayrollMonth = Convert.ToDateTime(dataSet.Tables[0].Rows[0]["PayrollMonth"]);
                    objMonthlyPF_PT_ESI_ITChallanDetails.PFAmountDeposited = Convert.ToDecimal(dataSet.Tables[0].Rows[0]["PFAmountDeposited"]);
                    objMonthlyPF_PT_ESI_ITChallanDetails.PFDepositedDate = Convert.ToDateTime(dataSet.Tables[0].Rows[0]["PFDepositedDate"]);
                    // Convert.ToString turns a DBNull text column into an empty string. The
                    // Convert.ToDecimal and Convert.ToDateTime calls around it throw on DBNull
                    // instead.
                    objMonthlyPF_PT_ESI_ITChallanDetails.PFChallanNo = Convert.ToString(dataSet.Tables[0].Rows[0]["PFChallanNo"]);
                    objMonthlyPF_PT_ESI_ITChallanDetails.PFDepositedChequeNumber = Convert.ToString(dataSet.Tables[0].Rows[0]["PFDepositedChequeNumber"]);
                    objMonthlyPF_PT_ESI_ITChallanDetails.ESIAmountDeposited = Convert.ToDecimal(dataSet.Tables[0].Rows[0]["ESIAmountDeposited"]);
                    objMonthlyPF_PT_ESI_ITChallanDetails.ESIDepositedDate = Convert.ToDateTime(dataSet.Tables[0].Rows[0]["ESIDepositedDate"]);
                    objMonthlyPF_PT_ESI_ITChallanDetails.ESIChallanNo = Convert.ToString(dataSet.Tables[0].Rows[0]["ESIChallanNo"]);
                    objMonthlyPF_PT_ESI_ITChallanDetails.ESIDepositedChequeNumber = Convert.ToString(dataSet.Tables[0].Rows[0]["ESIDepositedChequeNumber"]);
                    objMonthlyPF_PT_ESI_ITChallanDetails.ITAmountDeposited = Convert.ToDecimal(dataSet.Tables[0].Rows[0]["ITAmountDeposited"]);
                    objMonthlyPF_PT_ESI_ITChallanDetails.ITDepositedDate = Convert.ToDateTime(dataSet.Tables[0].Rows[0]["ITDepositedDate"]);
                    objMonthlyPF_PT_ESI_ITChallanDetails.ITChallanNo = Convert.ToString(dataSet.Tables[0].Rows[0]["ITChallanNo"]);
                    objMonthlyPF_PT_ESI_ITChallanDetails.ITDepositedChequeNumber = Convert.ToString(dataSet.Tables[0].Rows[0]["ITDepositedChequeNumber"]);
                }
            }
            finally
            {
                dataSet.Dispose();
                CloseConnection();
            }
            return objMonthlyPF_PT_ESI_ITChallanDetails;
        }

        public List<TorroTec.Models.MonthlyPF_PT_ESI_ITChallanDetails> GetMonthlyPF_PT_ESI_ITChallanDetailss(DateTime PayrollMonth)
        {
            var dataSet = new DataSet();
            List<TorroTec.Models.MonthlyPF_PT_ESI_ITChallanDetails> MonthlyPF_PT_ESI_ITChallanDetailsList = new List<TorroTec.Models.MonthlyPF_PT_ESI_ITChallanDetails>();
            try
            {
                OpenConnection();
                // The # marks around the date are this SQL dialect's date-literal delimiters. The
                // match is on the exact stored PayrollMonth value, so records saved with another
                // day of the same month are not returned.
                string str = "SELECT * FROM   MonthlyPF_PT_ESI_ITChallanDetails WHERE PayrollMonth=#" + PayrollMonth.ToString("yyyy-MM-dd") + "#";
                this.SmartOfficePayroll_FillDataset(str, "", dataSet, "");
                // The first result table is handed to CommonFunction.ConvertDataTable to build the
                // list of models; with no matching rows the list is empty.
                MonthlyPF_PT_ESI_ITChallanDetailsList = CommonFunction.ConvertDataTable<TorroTec.Models.MonthlyPF_PT_ESI_ITChallanDetails>(dataSet.Tables[0]);
            }
            finally
            {
                dataSet.Dispose();
                CloseConnection();

            }

            return MonthlyPF_PT_ESI_ITChallanDetailsList;
        }

        public DataTable GetMonthlyPF_PT_ESI_ITChallanDetailssDataTable(DateTime PayrollMonth)
        {
            var dataSet = new DataSet();
            List<TorroTec.Models.MonthlyPF_PT_ESI_ITChallanDetails> MonthlyPF_PT_ESI_ITChallanDetailsList = new List<TorroTec.Models.MonthlyPF_PT_ESI_ITChallanDetails>();
            try
            {
                OpenConnection();
                // Runs the same month filter as GetMonthlyPF_PT_ESI_ITChallanDetailss but hands
                // back the table without converting it to models.
                string str = "SELECT * FROM   MonthlyPF_PT_ESI_ITChallanDetails WHERE PayrollMonth=#" + PayrollMonth.ToString("yyyy-MM-dd") + "#";
                this.SmartOfficePayroll_FillDataset(str, "", dataSet, "");

            }
            finally
            {
                dataSet.Dispose();
                CloseConnection();
            }

            return dataSet.Tables[0];
        }

        /// <summary>
        /// Reports whether PRoll_Month holds any month on or after the given one with
        /// IsAttendanceLocked set. This method does not open or close the connection itself;
        /// DeleteMonthlyPF_PT_ESI_ITChallanDetails calls it while its own connection is open.
        /// </summary>
        public bool udf_IsAnyMonthIsLocked(DateTime PayrollMonth)
        {
            bool isTrue = false;
            // The >= test blocks changes to a month whenever any later month is locked too: a
            // record for month M is refused if M, M+1 or any later month is locked.
            string strSQL = "select COUNT(*) from PRoll_Month where PayrollMonth>= #" + PayrollMonth.ToString("yyyy-MM-dd") + "# and IsAttendanceLocked=true";
            if (SmartOfficePayroll_ExecuteScalarInt(strSQL, "") > 0)
            {
                isTrue = true;
            }
            return isTrue;
        }

        public void DeleteMonthlyPF_PT_ESI_ITChallanDetails(int MonthlyPF_PT_ESI_ITChallanId)
        {
            try
            {
                OpenConnection();
                string strSQL = "select PayrollMonth from MonthlyPF_PT_ESI_ITChallanDetails WHERE  MonthlyPF_PT_ESI_ITChallanId =" + MonthlyPF_PT_ESI_ITChallanId.ToString();
                // The record's own month drives the lock check. If the scalar comes back null,
                // Convert.ToDateTime yields DateTime.MinValue, so the check then covers every
                // month in PRoll_Month.
                DateTime PayrollMonth = Convert.ToDateTime(SmartOfficePayroll_ExecuteScalar(strSQL, ""));
                if (udf_IsAnyMonthIsLocked(PayrollMonth))
                {
                    // Throwing here skips the DELETE, and the finally block still closes the
                    // connection, so the row stays and the caller receives the exception.
                    throw new Exception("payroll has been locked for this Month., 18, 0");
                }
                // The delete runs only after the lock check has passed, and it removes the single
                // row with the given id.
                string str = " DELETE  FROM MonthlyPF_PT_ESI_ITChallanDetails " + "    WHERE  MonthlyPF_PT_ESI_ITChallanId = " + MonthlyPF_PT_ESI_ITChallanId.ToString();
                this.SmartOfficePayroll_ExecuteNonQuery(str, "");
            }
            finally
            {
                this.CloseConnection();
            }
            return;
        }
    }
}
