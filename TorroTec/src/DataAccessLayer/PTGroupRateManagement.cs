/*
 * Stores, updates, deletes and reads rows of PRoll_PTGroupRate by building SQL text and running it
 * through the payroll helpers inherited from DatabaseGlobal. Every public method except
 * udf_IsAnyMonthIsLocked calls OpenConnection first and CloseConnection in a finally block, so the
 * connection is released even when a query throws. Text fields pass through EscapeSql before they
 * are placed inside quotes. Deletion first checks udf_IsAnyMonthIsLocked against the row's
 * EffectiveFrom. Single reads map one row by hand, while list reads join PRoll_PTGroup to add
 * PTGroupName.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using TorroTec.Models;

namespace TorroTec.DataAccessLayer
{
    public class PTGroupRateManagement : DatabaseGlobal
    {
        /// <summary>
        /// Turns null into an empty string and doubles each single quote so the value can sit
        /// inside a quoted SQL literal, e.g. it's becomes it''s.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        #region Add
        /// <summary>
        /// Inserts one rate row without supplying PTGroupRateId. Most values are written as quoted
        /// strings, but the last three formula columns are written unquoted. EffectiveFrom is sent
        /// as yyyy-MM-dd.
        /// </summary>
        public void AddPTGroupRate(PTGroupRate objPTGroupRate)
        {
            try
            {
                OpenConnection();
                var query = "INSERT INTO PRoll_PTGroupRate " +
                            "(PTGroupId, EffectiveFrom, MiniumSlab, MaxiumSlab, PTRate, Description,Gender,LastMonth,LastMonthAmount,LastMonthPTFormulaId,FormulaFromMonth,FormulaToMonth) Values " +
                            "('" + objPTGroupRate.PTGroupId.ToString() + "', '" + objPTGroupRate.EffectiveFrom.ToString("yyyy-MM-dd") + "', '" + objPTGroupRate.MiniumSlab.ToString() + "', '" + objPTGroupRate.MaxiumSlab.ToString() + "', '" + objPTGroupRate.PTRate.ToString() + "', '" + EscapeSql(objPTGroupRate.Description) + "','" + EscapeSql(objPTGroupRate.Gender) + "','" + objPTGroupRate.LastMonth.ToString() + "','" + objPTGroupRate.LastMonthAmount.ToString() + "'," + objPTGroupRate.LastMonthPTFormulaId.ToString() + "," + objPTGroupRate.FormulaFromMonth.ToString() + "," + objPTGroupRate.FormulaToMonth.ToString() + ")";
                // The finally below closes the connection whether or not this insert throws.
                SmartOfficePayroll_ExecuteNonQuery(query);
            }
            finally
            {
                CloseConnection();
            }

        }
        #endregion

        #region Update
        /// <summary>
        /// Overwrites every stored column of the row whose PTGroupRateId matches. If no row
        /// matches, no row changes and this method raises no error itself.
        /// </summary>
        public void UpdatePTGroupRate(PTGroupRate objPTGroupRate)
        {
            try
            {
                OpenConnection();
                var query = "UPDATE PRoll_PTGroupRate SET " +
                            "PTGroupId = '" + objPTGroupRate.PTGroupId.ToString() + "', " +
                            "EffectiveFrom = '" + objPTGroupRate.EffectiveFrom.ToString("yyyy-MM-dd") + "', " +
                            "MiniumSlab = '" + objPTGroupRate.MiniumSlab.ToString() + "', " +
                            "MaxiumSlab = '" + objPTGroupRate.MaxiumSlab.ToString() + "'," +
                            "PTRate = '" + objPTGroupRate.PTRate.ToString() + "', " +
                            "Description = '" + EscapeSql(objPTGroupRate.Description) + "',Gender='" + EscapeSql(objPTGroupRate.Gender) + "',LastMonth='" + objPTGroupRate.LastMonth.ToString() + "',LastMonthPTFormulaId='" + objPTGroupRate.LastMonthPTFormulaId.ToString() + "',FormulaFromMonth='" + objPTGroupRate.FormulaFromMonth.ToString() + "',FormulaToMonth='" + objPTGroupRate.FormulaToMonth.ToString() + "',LastMonthAmount='" + objPTGroupRate.LastMonthAmount.ToString() + "' WHERE  PTGroupRateId = " + objPTGroupRate.PTGroupRateId.ToString();

                SmartOfficePayroll_ExecuteNonQuery(query);
            }
            finally
            {
                CloseConnection();
            }

        }
        #endregion

        #region Get PTGroupRate Details
        /// <summary>
        /// Starts from a default object with PTGroupRateId 0 and EffectiveFrom set to now. It is
        /// returned unchanged when no row is found, so a result id of 0 means not found.
        /// </summary>
        public PTGroupRate GetPTGroupRateDetails(int PTGroupRateId)
        {
            PTGroupRate objPTGroupRate = new PTGroupRate { PTGroupRateId = 0, EffectiveFrom = DateTime.Now };
            var ds = new DataSet();
            try
            {
                OpenConnection();
                var query = "SELECT *   FROM   PRoll_PTGroupRate  WHERE PTGroupRateId = " + PTGroupRateId.ToString();
                SmartOfficePayroll_FillDataset(query, "", ds);
                // Only the first returned row is read.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    objPTGroupRate.PTGroupRateId = PTGroupRateId;
                    // Integer columns are narrowed with Convert.ToInt16, which throws
                    // OverflowException for values outside the short range.
                    objPTGroupRate.PTGroupId = Convert.ToInt16(ds.Tables[0].Rows[0]["PTGroupId"]);
                    objPTGroupRate.EffectiveFrom = Convert.ToDateTime(ds.Tables[0].Rows[0]["EffectiveFrom"]);
                    objPTGroupRate.MaxiumSlab = Convert.ToSingle(ds.Tables[0].Rows[0]["MaxiumSlab"]);
                    objPTGroupRate.MiniumSlab = Convert.ToSingle(ds.Tables[0].Rows[0]["MiniumSlab"]);
                    objPTGroupRate.PTRate = Convert.ToSingle(ds.Tables[0].Rows[0]["PTRate"]);
                    objPTGroupRate.Description = Convert.ToString(ds.Tables[0].Rows[0]["Description"]);
                    // A null Gender becomes "Male". Null LastMonth, LastMonthAmount and formula
                    // fields become 0.
                    objPTGroupRate.Gender = ds.Tables[0].Rows[0]["Gender"] == DBNull.Value ? "Male" : Convert.ToString(ds.Tables[0].Rows[0]["Gender"]);
                    objPTGroupRate.LastMonth = ds.Tables[0].Rows[0]["LastMonth"] != DBNull.Value ? Convert.ToInt16(ds.Tables[0].Rows[0]["LastMonth"]) : 0;
                    objPTGroupRate.LastMonthAmount = ds.Tables[0].Rows[0]["LastMonthAmount"] == DBNull.Value ? 0 : Convert.ToSingle(ds.Tables[0].Rows[0]["LastMonthAmount"]);
                    // A null Description ends up as an empty string.
                    objPTGroupRate.Description = ds.Tables[0].Rows[0]["Description"] == DBNull.Value ? "" : Convert.ToString(ds.Tables[0].Rows[0]["Description"]);
                    objPTGroupRate.LastMonthPTFormulaId = ds.Tables[0].Rows[0]["LastMonthPTFormulaId"] != DBNull.Value ? Convert.ToInt16(ds.Tables[0].Rows[0]["LastMonthPTFormulaId"]) : 0;
                    objPTGroupRate.FormulaFromMonth = ds.Tables[0].Rows[0]["FormulaFromMonth"] != DBNull.Value ? Convert.ToInt16(ds.Tables[0].Rows[0]["FormulaFromMonth"]) : 0;
                    objPTGroupRate.FormulaToMonth = ds.Tables[0].Rows[0]["FormulaToMonth"] != DBNull.Value ? Convert.ToInt16(ds.Tables[0].Rows[0]["FormulaToMonth"]) : 0;
                }
            }
            finally
            {
                // The values have already been copied into objPTGroupRate, so disposing the
                // DataSet here does not affect the returned object.
                ds.Dispose();
                CloseConnection();
            }
            return objPTGroupRate;
        }

        /// <summary>
        /// Counts PRoll_Month rows dated on or after PayrollMonth whose IsAttendanceLocked is true.
        /// Any count above zero returns true. For example, one locked later month gives a count of
        /// 1 and true. The date is formatted with the invariant culture, so the literal is
        /// yyyy-MM-dd on every machine.
        /// </summary>
        public bool udf_IsAnyMonthIsLocked(DateTime PayrollMonth)
        {
            var result = false;
            var strQuery = "select COUNT(*) from PRoll_Month where PayrollMonth>= '" + PayrollMonth.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "' and IsAttendanceLocked='true'";
            if (SmartOfficePayroll_ExecuteScalarInt(strQuery) > 0)
            {
                result = true;
            }
            return result;
        }

        #endregion

        #region Delete PTGroup
        /// <summary>
        /// Reads the row's EffectiveFrom first, then deletes only if no payroll month from that
        /// date onward is locked.
        /// </summary>
        public void DeletePTGroupRate(int PTGroupRateId)
        {
            try
            {
                OpenConnection();

                var query = "select EffectiveFrom from PRoll_PTGroupRate WHERE  PTGroupRateId = " + PTGroupRateId.ToString();
                var EffectiveFrom = SmartOfficePayroll_ExecuteScalarDateTime(query);
                // Throwing here skips the DELETE, so the row stays in place, and the finally still
                // closes the connection.
                if (udf_IsAnyMonthIsLocked(EffectiveFrom))
                {
                    throw new Exception("payroll has been locked from EffectiveFrom Month., 18, 0");
                }
                query = "DELETE  FROM   PRoll_PTGroupRate  WHERE  PTGroupRateId = " + PTGroupRateId.ToString();
                SmartOfficePayroll_ExecuteNonQuery(query);
            }
            finally
            {
                CloseConnection();
            }
        }
        #endregion

        #region Get List
        /// <summary>
        /// Each supplied filter adds a condition ending in "and". The fixed PTGroupRateId&gt;0 term
        /// always completes the chain, so the WHERE clause is valid whether zero, one or both
        /// filters are given. Null or whitespace-only filters are ignored.
        /// </summary>
        public List<PTGroupRate> GetPTGroupRates(string PTGroupName, string EffectiveFrom)
        {
            var ds = new DataSet();
            var objPTGroupRateList = new List<PTGroupRate>();
            string strWhere = "";


            if (!string.IsNullOrWhiteSpace(PTGroupName))
            {
                // For example, the name North with no date gives " PTGroupName like '%North%' and
                // PTGroupRateId>0".
                strWhere += " PTGroupName like '%" + EscapeSql(PTGroupName)  + "%' and ";
            }
            if (!string.IsNullOrWhiteSpace(EffectiveFrom))
            {
                // EffectiveFrom is compared as a quoted string, so the caller's text must be in a
                // form the database accepts as a date.
                strWhere += " EffectiveFrom = '" + EscapeSql(EffectiveFrom) + "' and ";
            }



            strWhere += " PTGroupRateId>0";
            try
            {
                OpenConnection();
                // The inner join leaves out rates whose PTGroupId has no row in PRoll_PTGroup.
                // LastMonth, LastMonthAmount and the formula columns are not selected, so they are
                // absent from the table handed to ConvertDataTable.
                var query = "SELECT PTGroupRateId, ptgrprate.PTGroupId, EffectiveFrom, MiniumSlab, MaxiumSlab,Gender, PTRate, Description,PTGroupName FROM   PRoll_PTGroupRate as ptgrprate inner join  PRoll_PTGroup as ptgrp on ptgrprate.PTGroupId=ptgrp.PTGroupId where " + strWhere;
                SmartOfficePayroll_FillDataset(query, "", ds);
                objPTGroupRateList = CommonFunction.ConvertDataTable<PTGroupRate>(ds.Tables[0]);
            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }

            return objPTGroupRateList;
        }

        /// <summary>
        /// A positive PTGroupId limits the result to that group's rates. Zero or a negative value
        /// returns rates for all groups. Both branches use the same column list and join.
        /// </summary>
        public DataTable GetPTGroupRatesDataTable(int PTGroupId)
        {
            var ds = new DataSet();
           
            try
            {
                OpenConnection();
                string query;
                if (PTGroupId > 0)
                {
                    query = " SELECT PTGroupRateId, ptgrprate.PTGroupId, EffectiveFrom, MiniumSlab, MaxiumSlab,Gender, PTRate, Description,PTGroupName FROM   PRoll_PTGroupRate as ptgrprate inner join  PRoll_PTGroup as ptgrp on ptgrprate.PTGroupId=ptgrp.PTGroupId where ptgrprate.PTGroupId=" + PTGroupId.ToString()+"    ";
                    SmartOfficePayroll_FillDataset(query, "", ds);
                }
                else
                {
                    query = "SELECT PTGroupRateId, ptgrprate.PTGroupId, EffectiveFrom, MiniumSlab, MaxiumSlab,Gender, PTRate, Description,PTGroupName FROM   PRoll_PTGroupRate as ptgrprate inner join  PRoll_PTGroup as ptgrp on ptgrprate.PTGroupId=ptgrp.PTGroupId";
                    SmartOfficePayroll_FillDataset(query, "", ds);
                }
                
                
            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }

            return ds.Tables[0];
        }




        #endregion
    }
}
