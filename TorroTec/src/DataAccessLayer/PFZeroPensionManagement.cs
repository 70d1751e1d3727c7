/*
 * Stores and reads the PF zero-pension settings in PRoll_PFZeroPensionSetting, one row per
 * effective-from date. Each public method opens the inherited connection, builds a SQL string by
 * concatenation, runs it through the base class's SmartOfficePayroll helpers and closes the
 * connection in a finally block, so a thrown check still releases it. Add and update first look
 * for another row with the same EffectiveFrom and throw instead of writing a second one. Delete
 * first reads the row's EffectiveFrom and refuses when udf_IsAnyMonthIsLocked finds a locked
 * payroll month at or after it. Reads come back as a single model, a model list or a raw
 * DataTable.
 */
using System;
using TorroTec.Models;
using System.Data;
using System.Collections.Generic;

namespace TorroTec.DataAccessLayer
{
    public class PFZeroPensionManagement : DatabaseGlobal
    {
        public void AddPFZeroPension(PFZeroPension objPFZeroPension)
        {
            try
            {
                OpenConnection();
                string strQuery;

                // The duplicate probe writes the date as a #-delimited yyyy-MM-dd literal, while
                // the INSERT below sends the same date as quoted text. A probe result above zero
                // means a row with that EffectiveFrom already exists, and nothing is inserted.
                strQuery = "select 1 from PRoll_PFZeroPensionSetting where EffectiveFrom=#" + objPFZeroPension.EffectiveFrom.ToString("yyyy-MM-dd") + "#";
                if (SmartOfficePayroll_ExecuteScalarInt(strQuery) > 0)
                {
                    throw new Exception("PF Zero Pension settings for the mentioned effective date is already exists., 18, 0");
                }
                // ZeroPensionAge and ShowZeroPensionEmp are sent as quoted text from ToString(),
                // so the boolean arrives as True or False.
                strQuery = "INSERT INTO PRoll_PFZeroPensionSetting " +
                   "(EffectiveFrom, ZeroPensionAge, ShowZeroPensionEmp) " +
                   " Values ( " +
               "'" + objPFZeroPension.EffectiveFrom.ToString("yyyy-MM-dd") + "', " +
                "'" + objPFZeroPension.ZeroPensionAge.ToString() + "', " +
              "'" + objPFZeroPension.ShowZeroPensionEmp.ToString() + "'  )";

                this.SmartOfficePayroll_ExecuteNonQuery(strQuery);
            }
            finally
            {
                this.CloseConnection();
            }
        }

        public void UpdatePFZeroPension(PFZeroPension objPFZeroPension)
        {
            try
            {
                OpenConnection();
                string strQuery;
                // Excluding the row's own PFZeroPensionSettingId lets an update keep its current
                // date, while a date held by any other row is still rejected.
                strQuery = "select 1 from PRoll_PFZeroPensionSetting where EffectiveFrom=#" + objPFZeroPension.EffectiveFrom.ToString("yyyy-MM-dd") + "# and PFZeroPensionSettingId<>" + objPFZeroPension.PFZeroPensionSettingId.ToString();
                if (SmartOfficePayroll_ExecuteScalarInt(strQuery) > 0)
                {
                    throw new Exception("PF Zero Pension settings for the mentioned effective date is already exists., 18, 0");
                }
              
                   // The WHERE clause matches only PFZeroPensionSettingId, so every column of that
                   // row is overwritten, EffectiveFrom included. An id with no row changes
                   // nothing, and this method raises no error for it.
                   strQuery = "UPDATE PRoll_PFZeroPensionSetting " +
                       "SET    " +
                          "EffectiveFrom = '" + objPFZeroPension.EffectiveFrom.ToString("yyyy-MM-dd") + "', " +
                    "ZeroPensionAge = '" + objPFZeroPension.ZeroPensionAge.ToString() + "', " +
                    "ShowZeroPensionEmp = '" + objPFZeroPension.ShowZeroPensionEmp.ToString() + "'  " +
                       "WHERE  PFZeroPensionSettingId = '" + objPFZeroPension.PFZeroPensionSettingId.ToString() + "' ";

                    this.SmartOfficePayroll_ExecuteNonQuery(strQuery);
                

            }
            finally
            {
                this.CloseConnection();
            }
        }


        public PFZeroPension GetPFZeroPensionDetails(int PFZeroPensionSettingId)
        {
            DataSet ds = new DataSet();
            // These defaults are what the caller gets when no row matches: an id of 0 on return
            // means not found, and EffectiveFrom then holds the current time.
            PFZeroPension objPFZeroPension = new PFZeroPension();

            objPFZeroPension.PFZeroPensionSettingId = 0;
            objPFZeroPension.EffectiveFrom = System.DateTime.Now;
            try
            {
                string strQuery;
                OpenConnection();

                 strQuery = " SELECT PFZeroPensionSettingId, EffectiveFrom, ZeroPensionAge, ShowZeroPensionEmp " +
                                 "FROM   PRoll_PFZeroPensionSetting   " +
                                 "WHERE  PFZeroPensionSettingId = " + PFZeroPensionSettingId.ToString();

                this.SmartOfficePayroll_FillDataset(strQuery, "", ds, "");
            
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Only the first row is read. Convert.ToInt16 throws OverflowException for an
                    // id or age above 32767, and any of these Convert calls throws
                    // InvalidCastException on DBNull.
                    objPFZeroPension.PFZeroPensionSettingId = Convert.ToInt16(ds.Tables[0].Rows[0]["PFZeroPensionSettingId"]);
                    objPFZeroPension.ShowZeroPensionEmp = Convert.ToBoolean(ds.Tables[0].Rows[0]["ShowZeroPensionEmp"]);
                    objPFZeroPension.EffectiveFrom = Convert.ToDateTime(ds.Tables[0].Rows[0]["EffectiveFrom"]);
                    objPFZeroPension.ZeroPensionAge = Convert.ToInt16(ds.Tables[0].Rows[0]["ZeroPensionAge"]);            

                }
            }
            finally
            {
                ds.Dispose();
                this.CloseConnection();
            }
            return objPFZeroPension;
        }

        public List<PFZeroPension> GetPFZeroPensionsSettings()
        {
            DataSet ds = new DataSet();
          
            List<PFZeroPension> objPFZeroPensionlist = new List<PFZeroPension>();
            try
            {
                string strQuery;
                OpenConnection();

                // The query has no filter and no ordering, so every setting row comes back in
                // whatever order the database yields.
                strQuery = " SELECT PFZeroPensionSettingId, EffectiveFrom, ZeroPensionAge, ShowZeroPensionEmp " +
                                "FROM   PRoll_PFZeroPensionSetting ";

                this.SmartOfficePayroll_FillDataset(strQuery, "", ds, "");

                // CommonFunction.ConvertDataTable turns each row of the result table into a
                // PFZeroPension.
                objPFZeroPensionlist = CommonFunction.ConvertDataTable<PFZeroPension>(ds.Tables[0]);

            }

            finally
            {
                ds.Dispose();
                this.CloseConnection();
            }

            return objPFZeroPensionlist;

        }

        /// <summary>
        /// Runs the same query as GetPFZeroPensionsSettings but returns the DataTable itself
        /// instead of mapped models.
        /// </summary>
        public DataTable GetPFZeroPensionsSettingsDataTable()
        {
            DataSet ds = new DataSet();
           
            List<PFZeroPension> objPFZeroPensionlist = new List<PFZeroPension>();
            try
            {
                string strQuery;
                OpenConnection();

               
                strQuery = " SELECT PFZeroPensionSettingId, EffectiveFrom, ZeroPensionAge, ShowZeroPensionEmp " +
                               "FROM   PRoll_PFZeroPensionSetting ";

                this.SmartOfficePayroll_FillDataset(strQuery, "", ds, "");
                

            }

            finally
            {
                ds.Dispose();
                this.CloseConnection();
            }

            return ds.Tables[0];

        }

        /// <summary>
        /// Returns true when PRoll_Month holds at least one month at or after PayrollMonth with
        /// IsAttendanceLocked set. For a setting effective from month M, a locked row for M or any
        /// later month counts, while locked months before M do not. It opens no connection of its
        /// own, so it relies on the caller, as DeletePFZeroPension does, having called
        /// OpenConnection first.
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
        public void DeletePFZeroPension(int PFZeroPensionSettingId)
        {
            try
            {
                OpenConnection();
                string strQuery;
                // The setting's EffectiveFrom is fetched first because it is the cut-off that the
                // lock check measures from. If the helper returns null for an unknown id,
                // Convert.ToDateTime yields DateTime.MinValue, and then any locked month blocks
                // the delete.
                strQuery = "select EffectiveFrom  FROM   PRoll_PFZeroPensionSetting   WHERE  PFZeroPensionSettingId = " + PFZeroPensionSettingId.ToString();
                DateTime PayrollMonth = Convert.ToDateTime(SmartOfficePayroll_ExecuteScalar(strQuery));

                // The lock check runs before the DELETE, so when it throws, the row is left in
                // place.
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

    }
}
