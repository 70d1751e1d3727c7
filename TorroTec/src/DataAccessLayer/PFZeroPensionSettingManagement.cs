/*
 * Maintains the same PRoll_PFZeroPensionSetting rows as PFZeroPensionManagement, working with the
 * PFZeroPensionSetting model and returning reads as DataTables instead of mapped objects. Every
 * write follows one pattern: open the inherited connection, probe for another row with the same
 * EffectiveFrom, throw if one is found, then run the INSERT or UPDATE, with CloseConnection in
 * finally. Dates here are formatted with CultureInfo.InvariantCulture and compared as quoted
 * strings. Deletion reads the row's EffectiveFrom and is refused while udf_IsAnyMonthIsLocked
 * reports a locked payroll month at or after it.
 */
using System;
using TorroTec.Models;
using System.Data;
using System.Globalization;

namespace TorroTec.DataAccessLayer
{
    public class PFZeroPensionSettingManagement : DatabaseGlobal
    {
        public void AddPFZeroPensionSetting(PFZeroPensionSetting objPFZeroPensionSetting)
        {
            try
            {
                OpenConnection();
                string strQuery;

                // InvariantCulture keeps the yyyy-MM-dd text on the Gregorian calendar whatever
                // the thread's culture is, so the probe and the INSERT below emit identical date
                // strings.
                strQuery = "select 1 from PRoll_PFZeroPensionSetting where EffectiveFrom='" + objPFZeroPensionSetting.EffectiveFrom.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "'";
                if (SmartOfficePayroll_ExecuteScalarInt(strQuery) > 0)
                {
                    throw new Exception("PF Zero Pension settings for the mentioned effective date is already exists., 18, 0");
                }
                strQuery =" INSERT INTO PRoll_PFZeroPensionSetting " +
                   "(EffectiveFrom, ZeroPensionAge, ShowZeroPensionEmp) values (" +
               "'" + objPFZeroPensionSetting.EffectiveFrom.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "', " +
                "'" + objPFZeroPensionSetting.ZeroPensionAge.ToString() + "', " +
              "'" + objPFZeroPensionSetting.ShowZeroPensionEmp.ToString() + "')";

                this.SmartOfficePayroll_ExecuteNonQuery(strQuery);
            }
            finally
            {
                this.CloseConnection();
            }
        }

        public void UpdatePFZeroPensionSetting(PFZeroPensionSetting objPFZeroPensionSetting)
        {
            try
            {
                OpenConnection();
                string strQuery;
                // The id exclusion lets a row keep its own date; only a different row holding that
                // date counts as a clash.
                strQuery = "select 1 from PRoll_PFZeroPensionSetting where EffectiveFrom='" + objPFZeroPensionSetting.EffectiveFrom.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "' and PFZeroPensionSettingId<>" + objPFZeroPensionSetting.PFZeroPensionSettingId.ToString();
                if (SmartOfficePayroll_ExecuteScalarInt(strQuery) > 0)
                {
                    throw new Exception("PF Zero Pension settings for the mentioned effective date is already exists., 18, 0");
                }

                // All columns of the matching row are rewritten, EffectiveFrom included, so the
                // probe above is the only thing here that keeps dates unique among rows.
                strQuery = "UPDATE PRoll_PFZeroPensionSetting " +
                    "SET    " +
                       "EffectiveFrom = '" + objPFZeroPensionSetting.EffectiveFrom.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "', " +
                 "ZeroPensionAge = '" + objPFZeroPensionSetting.ZeroPensionAge.ToString() + "', " +
                 "ShowZeroPensionEmp = '" + objPFZeroPensionSetting.ShowZeroPensionEmp.ToString() + "'  " +
                    "WHERE  PFZeroPensionSettingId = " + objPFZeroPensionSetting.PFZeroPensionSettingId.ToString() + " ";

                this.SmartOfficePayroll_ExecuteNonQuery(strQuery);


            }
            finally
            {
                this.CloseConnection();
            }
        }

        /// <summary>
        /// Returns the result table directly, with whatever rows match the id. Callers must check
        /// Rows.Count before reading a row.
        /// </summary>
        public DataTable GetPFZeroPensionSettingDetails(int PFZeroPensionSettingId)
        {
            DataSet ds = new DataSet();
         
            try
            {
                string strQuery;
                OpenConnection();
                strQuery = "SELECT PFZeroPensionSettingId, EffectiveFrom, ZeroPensionAge, ShowZeroPensionEmp " +
                              "FROM   PRoll_PFZeroPensionSetting " +
                                 "  WHERE  PFZeroPensionSettingId = " + PFZeroPensionSettingId.ToString();

                this.SmartOfficePayroll_FillDataset(strQuery, "", ds, "");
               
            }
            finally
            {
                this.CloseConnection();
            }
            return ds.Tables[0];
        }
        /// <summary>
        /// Counts PRoll_Month rows at or after PayrollMonth that have IsAttendanceLocked true,
        /// using the #-delimited date form without InvariantCulture. It opens no connection itself,
        /// so DeletePFZeroPensionSetting calls it only after OpenConnection.
        /// </summary>
        public bool udf_IsAnyMonthIsLocked(DateTime PayrollMonth)
        {
            bool ReturnValue = false;
            string strQuery;
            strQuery = "select COUNT(*) from PRoll_Month where PayrollMonth>= #" + PayrollMonth.ToString("yyyy-MM-dd") + "# and IsAttendanceLocked=true";

            if (SmartOfficePayroll_ExecuteScalarInt(strQuery) > 0)
            {
                ReturnValue = true;
            }

            return ReturnValue;
        }
        public void DeletePFZeroPensionSetting(int PFZeroPensionSettingId)
        {
            try
            {
                OpenConnection();
                string strQuery;
                // EffectiveFrom is read before deleting because it is the month from which the
                // lock check looks forward.
                strQuery = "select EffectiveFrom  FROM   PRoll_PFZeroPensionSetting   WHERE  PFZeroPensionSettingId = " + PFZeroPensionSettingId.ToString();
                DateTime PayrollMonth = Convert.ToDateTime(SmartOfficePayroll_ExecuteScalar(strQuery));

                // Any locked month from the effective date onward aborts with an exception before
                // the DELETE, so the row stays in place.
                if (udf_IsAnyMonthIsLocked(PayrollMonth))
                {
                    throw new Exception("payroll has been locked from EffectiveFrom Month., 18, 0");
                }

                strQuery = "DELETE  FROM   PRoll_PFZeroPensionSetting " +
                    "WHERE  PFZeroPensionSettingId = " + PFZeroPensionSettingId.ToString();
                this.SmartOfficePayroll_ExecuteNonQuery(strQuery);

            }
            finally
            {
                this.CloseConnection();
            }

        }

        /// <summary>
        /// Returns every setting row, unfiltered and unordered, as the raw DataTable.
        /// </summary>
        public DataTable GetPFZeroPensionSettings()
        {
            DataSet ds = new DataSet();

            try
            {
                string strQuery;
                OpenConnection();


                strQuery = "SELECT PFZeroPensionSettingId, EffectiveFrom, ZeroPensionAge, ShowZeroPensionEmp " +
                               "FROM   PRoll_PFZeroPensionSetting ";

                this.SmartOfficePayroll_FillDataset(strQuery, "", ds, "");


            }

            finally
            {
                this.CloseConnection();
            }

            return ds.Tables[0];

        }

    }
}
