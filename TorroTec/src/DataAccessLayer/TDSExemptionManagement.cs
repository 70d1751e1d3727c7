/*
 * Maintains TDS exemption records in PRoll_TDSExemption and reads related Section 10 limits, TDS
 * reference flags and PF/ESI rates through the DatabaseGlobal helpers. Every public method opens
 * the shared connection, runs SQL built by concatenation and closes the connection in finally, so
 * a throwing query still releases it. Text values go through EscapeSql before being quoted, and
 * string ids go through KeepDigits before being placed unquoted. CalculateEmployeePFTDSExemption
 * also pulls employee, company and salary-structure data from EmployeeManagement before querying
 * rates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using TorroTec.Models;

using System.Device.Location;



namespace TorroTec.DataAccessLayer
{
    public class TDSExemptionManagement : DatabaseGlobal
    {
        /// <summary>
        /// Doubles each single quote so the value stays inside one quoted SQL literal; for example
        /// O'Neil becomes O''Neil. Null becomes an empty string, so a null name is written as ''.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Strips everything but 0-9; for example "12a3" becomes "123". Null passes through and
        /// concatenates as empty text, as does a value with no digits, leaving nothing after the =
        /// in the query.
        /// </summary>
        private static string KeepDigits(string value)
        {
            if (value == null)
            {
                return value;
            }
            return new string(value.Where(c => c >= '0' && c <= '9').ToArray());
        }

        public void AddTDSExemption(TDSExemption objTDSExemption)
        {
            try
            {
                OpenConnection();
                // MaxExemptionLimit is written with a plain ToString() inside quotes, so its text
                // follows the current culture's number format.
                string sqlQuery = " INSERT INTO PRoll_TDSExemption (ExemptionName, ExemptionCategory, MaxExemptionLimit) Values ('" + EscapeSql(objTDSExemption.ExemptionName) + "', '" + EscapeSql(objTDSExemption.ExemptionCategory) + "', '" + objTDSExemption.MaxExemptionLimit.ToString() + "')";
                SmartOfficePayroll_ExecuteNonQuery(sqlQuery, string.Empty);
            }
            finally
            {
                CloseConnection();
            }
        }


        /// <summary>
        /// Looks up the Section 10 limit for a TDS reference in the financial year that contains
        /// ValidFrom. ValidFrom must be text that Convert.ToDateTime can parse, or a
        /// FormatException is thrown before any query runs; finally still closes the connection.
        /// </summary>
        public int GetExemptionLimitByTDSRefIdForSec10Exemption(string TDSRefId, string ValidFrom)
        {
            int RVal = 0;
            try
            {
                OpenConnection();
                int FinancialYear = 0;
                DateTime pfromdate = Convert.ToDateTime(ValidFrom);
                // Months 1 to 3 count toward the year before, so 2024-03-15 gives 2023 and
                // 2024-04-01 gives 2024.
                if (pfromdate.Month < 4)
                {
                    FinancialYear = pfromdate.Year - 1;
                }
                else
                {
                    FinancialYear = pfromdate.Year;
                }
                string Sql = "select ExemptionLimit from PRoll_Sec10ExemptionLimit where TDSRefId=" + KeepDigits(TDSRefId) + " and FinancialYear=" + FinancialYear.ToString() + "";
                RVal = SmartOfficePayroll_ExecuteScalarInt(Sql, string.Empty);
            }
            finally
            {
                CloseConnection();
            }
            return RVal;
        }

        public bool IsEnableTDSRefIdForSec10Exemption(string TDSRefId)
        {
            bool RVal = false;
            try
            {
                OpenConnection();
                // Reads the flag that decides whether this TDS reference is shown on the Section
                // 10 exemption form.
                string Sql = "select IsDisplayInFormSec10Exemption from PRoll_TDSRef where TDSRefId=" + KeepDigits(TDSRefId) + "";
                RVal = SmartOfficePayroll_ExecuteScalarBool(Sql, string.Empty);
            }
            finally
            {
                CloseConnection();
            }
            return RVal;
        }


        /// <summary>
        /// Overwrites the name, category and limit of the row whose TDSExemptionId matches. The id
        /// itself is never changed, and an id with no row updates nothing.
        /// </summary>
        public void UpdateTDSExemption(TDSExemption objTDSExemption)
        {
            try
            {
                OpenConnection();
                string sqlQuery = "UPDATE PRoll_TDSExemption " +
                                  "  SET    ExemptionName = '" + EscapeSql(objTDSExemption.ExemptionName) + "', ExemptionCategory = '" + EscapeSql(objTDSExemption.ExemptionCategory) + "', MaxExemptionLimit = '" + objTDSExemption.MaxExemptionLimit.ToString() + "' " +
                                  "  WHERE  TDSExemptionId = '" + objTDSExemption.TDSExemptionId.ToString() + "'  ";
                SmartOfficePayroll_ExecuteNonQuery(sqlQuery, string.Empty);
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Returns a TDSExemption whose TDSExemptionId is 0 when no row matches, so callers test
        /// the id instead of null. Only the first row is read.
        /// </summary>
        public TDSExemption GetTDSExemptionDetails(int TDSExemptionId)
        {
            DataSet ds = new DataSet();
            TDSExemption RVal = new TDSExemption() { TDSExemptionId = 0 };
            try
            {
                OpenConnection();
                string sqlQuery = " SELECT TDSExemptionId, ExemptionName, ExemptionCategory, MaxExemptionLimit FROM   PRoll_TDSExemption " +
                                  " WHERE  TDSExemptionId = '" + TDSExemptionId.ToString() + "' ";
                SmartOfficePayroll_FillDataset(sqlQuery, string.Empty, ds, string.Empty);
                CloseConnection();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    RVal.TDSExemptionId = Convert.ToInt16(ds.Tables[0].Rows[0]["TDSExemptionId"]);
                    RVal.ExemptionName = Convert.ToString(ds.Tables[0].Rows[0]["ExemptionName"]);
                    RVal.ExemptionCategory = Convert.ToString(ds.Tables[0].Rows[0]["ExemptionCategory"]);
                    RVal.MaxExemptionLimit = Convert.ToDecimal(ds.Tables[0].Rows[0]["MaxExemptionLimit"]);
                }
            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }
            return RVal;
        }

        public List<TDSExemption> GetTDSExemptions()
        {
            DataSet ds = new DataSet();
            List<TDSExemption> RVal = new List<TDSExemption>();
            try
            {
                OpenConnection();
                string sqlQuery = " SELECT * FROM  PRoll_TDSExemption ";
                SmartOfficePayroll_FillDataset(sqlQuery, string.Empty, ds, string.Empty);
                // Hands the whole table to CommonFunction.ConvertDataTable to build the list.
                RVal = CommonFunction.ConvertDataTable<TDSExemption>(ds.Tables[0]);
            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }
            return RVal;
        }


        /// <summary>
        /// Runs the same query as GetTDSExemptions but returns the raw table instead of a list.
        /// </summary>
        public DataTable GetTDSExemptionsDataTable()
        {
            DataSet ds = new DataSet();
            List<TDSExemption> RVal = new List<TDSExemption>();
            try
            {
                OpenConnection();
                string sqlQuery = " SELECT * FROM  PRoll_TDSExemption ";
                SmartOfficePayroll_FillDataset(sqlQuery, string.Empty, ds, string.Empty);
            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }
            return ds.Tables[0];
        }


        /// <summary>
        /// Gives one row per ExemptionCategory carrying the largest MaxExemptionLimit in it; for
        /// example, a category with limits 50000 and 150000 yields 150000.
        /// </summary>
        public List<TDSExemptionWithMaxValue> GetTExemtipnCateGrorywithMaxValues()
        {
            DataSet ds = new DataSet();
            List<TDSExemptionWithMaxValue> RVal = new List<TDSExemptionWithMaxValue>();
            try
            {
                OpenConnection();
                string sqlQuery = "SELECT ExemptionCategory,max(MaxExemptionLimit) as MaxExemptionLimit FROM   PRoll_TDSExemption group by ExemptionCategory ";
                SmartOfficePayroll_FillDataset(sqlQuery, string.Empty, ds, string.Empty);
                RVal = CommonFunction.ConvertDataTable<TDSExemptionWithMaxValue>(ds.Tables[0]);
            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }
            return RVal;
        }


        /// <summary>
        /// Uses the same grouping as GetTExemtipnCateGrorywithMaxValues but returns the raw table.
        /// </summary>
        public DataTable GetTExemtipnCateGrorywithMaxValuesDataTable()
        {
            DataSet ds = new DataSet();
            List<TDSExemptionWithMaxValue> RVal = new List<TDSExemptionWithMaxValue>();
            try
            {
                OpenConnection();
                string sqlQuery = "SELECT ExemptionCategory,max(MaxExemptionLimit) as MaxExemptionLimit " +
                                   " FROM   PRoll_TDSExemption " +
                                   " group by ExemptionCategory ";
                SmartOfficePayroll_FillDataset(sqlQuery, string.Empty, ds, string.Empty);
            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }
            return ds.Tables[0];
        }




        /// <summary>
        /// An id with no matching row deletes nothing.
        /// </summary>
        public void DeleteTDSExemption(int TDSExemptionId)
        {
            try
            {
                OpenConnection();
                string sqlQuery = " DELETE FROM   PRoll_TDSExemption" +
                                  " WHERE  TDSExemptionId = '" + TDSExemptionId.ToString() + "'";
                SmartOfficePayroll_ExecuteNonQuery(sqlQuery, string.Empty);
            }
            finally
            {
                CloseConnection();
            }
        }
        
        /// <summary>
        /// Sums the employee's PF-relevant pay for the month given by EffectiveFrom and reads the
        /// PF/ESI rate row in effect on that date. EffectiveFrom must equal the stored
        /// SalaryMonthYear exactly, because the amount query compares the dates for equality.
        /// </summary>
        public void CalculateEmployeePFTDSExemption(int EmployeeId, DateTime EffectiveFrom)
        {
            try
            {
                OpenConnection();
                EmployeeManagement objEmployeeMgmt = new EmployeeManagement();
                TorroTec.Models.Employee EmployeeDetails = objEmployeeMgmt.GetEmployeeDetails(EmployeeId);
                System.Data.DataTable dtSalaryStructure = objEmployeeMgmt.GetSalaryStructureHeadsDataTable(EmployeeDetails.SalaryStructureId, EffectiveFrom.ToString("yyyy-MM-dd"), true);
                string sql1 = "select * from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails " +
                                "    where EmployeeId=" + EmployeeId.ToString() + " and SalaryMonthYear=#" + EffectiveFrom.ToString("yyyy-MM-dd") + "#";
                System.Data.DataTable dtTempEmployeeSalaryStructure = new System.Data.DataTable();
                SmartOfficePayroll_FillDataTable(sql1, "", dtTempEmployeeSalaryStructure, "");
                decimal TotalEmployeePFDependOnAmount = 0;
                DataTable dt1 = new DataTable();
                // Only structure heads flagged IsPFDependOn count. When none are flagged, dt1
                // stays an empty table and the total stays 0.
                DataRow[] dr = dtSalaryStructure.Select("IsPFDependOn='true'");
                if (dr.Length > 0)
                {

                    dt1 = dr.CopyToDataTable();
                }

                foreach (DataRow row in dt1.Rows)
                {
                    // Each head is matched to the employee's amount for that month; for example,
                    // an amount of 20000 with PFPercentage 12 adds 20000 * 12 / 100 = 2400. Heads
                    // with no amount row add nothing.
                    DataRow dr2 = dtTempEmployeeSalaryStructure.Select("SalaryHeadId=" + row["SalaryHeadId"] + "").FirstOrDefault();
                    if (dr2 != null)
                    {
                        TotalEmployeePFDependOnAmount = TotalEmployeePFDependOnAmount + (Convert.ToDecimal(dr2["SalaryHeadAmount"]) * (Convert.ToDecimal(row["PFPercentage"]) / 100));
                    }
                }
                // Takes the most recent rate row that is already in effect on EffectiveFrom. The
                // #date# literal syntax is Access/Jet style, with the date written as yyyy-MM-dd.
                sql1 = "select top 1 *  from PRoll_PF_ESICRates where #" + EffectiveFrom.ToString("yyyy-MM-dd") + "#>=EffectiveFrom order by EffectiveFrom desc";
                int companyId = objEmployeeMgmt.GetCompanyIdByEmployeeId(EmployeeId);
                // When any rate row exists for the employee's company, the query is narrowed to
                // that company. Otherwise the latest in-effect row of any company is used.
                string sqlGetCompanyCount = "select count(*)  from PRoll_PF_ESICRates where  CompanyId=" + companyId + "";
                if (SmartOfficePayroll_ExecuteScalarInt(sqlGetCompanyCount, "") > 0)
                {
                    sql1 = "select top 1 *  from PRoll_PF_ESICRates where #" + EffectiveFrom.ToString("yyyy-MM-dd") + "#>=EffectiveFrom and CompanyId=" + companyId + " order by EffectiveFrom desc";
                }
                DataTable dt3 = new DataTable();
                SmartOfficePayroll_FillDataTable(sql1, "", dt3, "");
                decimal mnemployeeesicCutOff = decimal.Zero;
                // When no rate row is in effect on EffectiveFrom, dt3 has no rows and Rows[0]
                // throws IndexOutOfRangeException.
                mnemployeeesicCutOff = Convert.ToDecimal(dt3.Rows[0]["EmployeeCutOff"]);
                DataRow[] dr3 = null;
                dr3 = dt3.Select("IsRestrictEmployeeShare='true'");

            }
            finally
            {
                CloseConnection();
            }
        }
        
    }
}
