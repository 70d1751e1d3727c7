/*
 * Maintains the dated account-percentage rows of PRoll_PFGroupRates, each tied to a PF group by
 * PFGroupId. Insert and update write the row directly, and reads return raw DataTables. Delete
 * first asks udf_IsAnyMonthIsLocked whether a locked payroll month falls on or after the row's
 * EffectiveFrom. Each public method except udf_IsAnyMonthIsLocked opens the inherited connection
 * and closes it in finally; that helper runs on whatever connection its caller has opened.
 */
using TorroTec.Models;
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web;

namespace TorroTec.DataAccessLayer
{
   public  class PFGroupRateManagement : DatabaseGlobal
    {
        #region PF Group Rate

        
        /// <summary>
        /// Inserts a group rate. EffectiveFrom is written as invariant yyyy-MM-dd text, and
        /// PFGroupId and the percentages are quoted as text.
        /// </summary>
        public void AddPFGroupRate(PFGroupRate objPFGroupRate)
        {
            try
            {

                OpenConnection();

                string  sSql = "INSERT INTO PRoll_PFGroupRates" +
                    "(PFGroupId, " +
                    "EffectiveFrom, " +
                    "AccNumber2Percentage," +
                " AccNumber21Percentage, " +
                 "AccNumber22Percentage)" +
                "Values " +
               "('" + objPFGroupRate.PFGroupId + "', " +
                "'" + objPFGroupRate.EffectiveFrom.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "', " +
               "'" + objPFGroupRate.AccNumber2Percentage + "', " +
                "'" + objPFGroupRate.AccNumber21Percentage + "', " +
                "'" + objPFGroupRate.AccNumber22Percentage + "'" +
                " )";
                // No id is read back, so objPFGroupRate keeps whatever PFGroupRateId the caller
                // set.
                SmartOfficePayroll_ExecuteNonQuery(sSql, "");

            }
            finally
            {
                CloseConnection();
            }
        }

        public void UpdatePFGroupRate(PFGroupRate objPFGroupRate)
        {
            try
            {
                OpenConnection();

                // Rewrites all five data columns, including PFGroupId, of the row matched by
                // PFGroupRateId. The code does not check how many rows changed.
                string sSql = "UPDATE PRoll_PFGroupRates " +
                               "SET" +
                               " PFGroupId = '" + objPFGroupRate.PFGroupId + "', " +
                               "EffectiveFrom = '" + objPFGroupRate.EffectiveFrom.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "', " +
                               "AccNumber2Percentage = '" + objPFGroupRate.AccNumber2Percentage + "', " +
                               "AccNumber21Percentage = '" + objPFGroupRate.AccNumber21Percentage + "', " +
                               "AccNumber22Percentage = '" + objPFGroupRate.AccNumber22Percentage + "' " +
                               " WHERE  PFGroupRateId = " + objPFGroupRate.PFGroupRateId + "";
                SmartOfficePayroll_ExecuteNonQuery(sSql, "");

            }
            finally
            {
                CloseConnection();
            }
        }



        /// <summary>
        /// Returns the matching row in the first table of the filled DataSet, so a caller tests
        /// Rows.Count for a miss instead of receiving a default object.
        /// </summary>
        public DataTable GetPFGroupRateDetails(int PFGroupRateId)
        {
            DataSet objDataSet = new DataSet();

            try
            {

                OpenConnection();

                string sSql = "SELECT PFGroupRateId, PFGroupId, EffectiveFrom, AccNumber2Percentage, AccNumber21Percentage, AccNumber22Percentage" +
                " FROM   PRoll_PFGroupRates" +
                "   WHERE  PFGroupRateId = " + PFGroupRateId + "";
                SmartOfficePayroll_FillDataset(sSql, "", objDataSet, "");

            }
            finally
            {
                CloseConnection();
            }
            return objDataSet.Tables[0];
        }

        /// <summary>
        /// Counts payroll months dated on or after PayrollMonth whose attendance is locked. It
        /// opens no connection itself, so it must be called after OpenConnection, as
        /// DeletePFGroupRate does. Example: with EffectiveFrom equal to the month-4 payroll date, a
        /// lock on month 4 or any later month blocks, but a lock only on month 3 does not.
        /// </summary>
        public bool udf_IsAnyMonthIsLocked(DateTime PayrollMonth)
        {
            bool IsAnyMonthLocked = false;
            string sSql = "select COUNT(*) from PRoll_Month where PayrollMonth>= #" + PayrollMonth.ToString("yyyy-MM-dd") + "# and IsAttendanceLocked=true";
            if (SmartOfficePayroll_ExecuteScalarInt(sSql, "") > 0)
                IsAnyMonthLocked = true;
            return IsAnyMonthLocked;
        }

        public void DeletePFGroupRate(int PFGroupRateId)
        {
            try
            {
                OpenConnection();

                string sSql = "select EffectiveFrom from PRoll_PFGroupRates WHERE  PFGroupRateId = " + PFGroupRateId + "";
                // The row's effective date starts the lock range passed to udf_IsAnyMonthIsLocked.
                DateTime EffectiveFrom = Convert.ToDateTime(SmartOfficePayroll_ExecuteScalar(sSql, ""));

                // Unlike the delete in PFESIRateManagement, this range has no upper end: any
                // locked month from this date onward blocks the delete, and the throw comes before
                // the DELETE.
                if (udf_IsAnyMonthIsLocked(EffectiveFrom))
                {
                    throw new Exception("payroll has been locked from EffectiveFrom Month., 18, 0");
                }

                sSql = " DELETE FROM   PRoll_PFGroupRates WHERE PFGroupRateId = " + PFGroupRateId + "";
                SmartOfficePayroll_ExecuteNonQuery(sSql, "");

            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Lists every group rate row of every group as a DataTable, in no set order.
        /// </summary>
        public DataTable GetPFGroupRates()
        {
            DataSet objDataSet = new DataSet();
            try
            {

                OpenConnection();

                string sSql = "SELECT PFGroupRateId, PFGroupId, EffectiveFrom, AccNumber2Percentage, AccNumber21Percentage, AccNumber22Percentage " +
                " FROM   PRoll_PFGroupRates ";
                SmartOfficePayroll_FillDataset(sSql, "", objDataSet, "");

            }
            finally
            {
                CloseConnection();
            }

            return objDataSet.Tables[0];
        }

        #endregion
    }
}
