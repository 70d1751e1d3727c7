/*
 * Stores, reads and removes bonus definitions in the PRoll_Bonus table through connection and
 * query helpers inherited from DatabaseGlobal. Every public method opens the connection, builds
 * its SQL as one concatenated string, runs it and closes the connection in a finally block, so an
 * exception still releases it. Text fields pass through EscapeSql, and dates are written as
 * yyyy-MM-dd before concatenation. Reads return a single Bonus mapped column by column, a list
 * mapped by CommonFunction.ConvertDataTable, or the raw DataTable. Deletion is refused while
 * PRoll_EmployeeBonus still references the bonus.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorroTec.Models;
using System.Data;
using System.Globalization;
namespace TorroTec.DataAccessLayer
{
    public class BonusManagement : DatabaseGlobal
    {
        /// <summary>
        /// Doubles each single quote so the value stays inside one quoted SQL literal; for example,
        /// it's becomes it''s. A null input returns null, and concatenating that null between
        /// quotes yields '', so the column receives an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Inserts one new PRoll_Bonus row from the model. BonusId is left out of the column list
        /// and is not read back, so objBonus.BonusId is unchanged after the call.
        /// </summary>
        public void AddBonus(Bonus objBonus)
        {
            try
            {
                OpenConnection();

                // Only BonusName, Description and SalaryHeadIds are escaped; the other values are
                // numbers, dates or booleans that the code formats itself.
                string BonusName = EscapeSql(objBonus.BonusName);
                // The fixed yyyy-MM-dd pattern keeps the date text in one order whatever the
                // thread culture, and the time of day is dropped.
                string CalculateFromDate = objBonus.CalculateFromDate.ToString("yyyy-MM-dd");
                string CalculateToDate = objBonus.CalculateToDate.ToString("yyyy-MM-dd");
                string PayMonthYear = objBonus.PayMonthYear.ToString("yyyy-MM-dd");
                bool IsConsiderMinWorkEmployee = objBonus.IsConsiderMinWorkEmployee;
                float MinWorkingDay = objBonus.MinWorkingDay;
                bool IsPTApplicableOnBonus = objBonus.IsPTApplicableOnBonus;
                bool IsTaxable = objBonus.IsTaxable;
                float MaxBonus = objBonus.MaxBonus;
                string Description = EscapeSql(objBonus.Description);
                string SalaryHeadIds = EscapeSql(objBonus.SalaryHeadIds);
                int FormulaId = objBonus.FormulaId;


                // Booleans go in as the text True or False and floats in invariant-culture form
                // inside quotes. The database has to convert these strings into the column types.
                string strQuery = ("INSERT INTO PRoll_Bonus " + "(BonusName, CalculateFromDate, CalculateToDate, PayMonthYear," + "IsConsiderMinWorkEmployee, MinWorkingDay, IsPTApplicableOnBonus, IsTaxable, MaxBonus, Description, SalaryHeadIds,FormulaId)" + " Values" + "('" + BonusName + "', '" + CalculateFromDate + "', '" + CalculateToDate + "', '" + PayMonthYear
                    + "', '" + IsConsiderMinWorkEmployee.ToString() + "', '" + MinWorkingDay.ToString(CultureInfo.InvariantCulture) + "', '" + IsPTApplicableOnBonus.ToString() + "','" + IsTaxable.ToString() + "', '" + MaxBonus.ToString(CultureInfo.InvariantCulture)
                     + "', '" + Description + "', '" + SalaryHeadIds + "','" + FormulaId.ToString()

                + "')");
                SmartOfficePayroll_ExecuteNonQuery(strQuery, "");
            }
            finally
            {
                this.CloseConnection();
            }

        }
        /// <summary>
        /// Overwrites every editable column, including SalaryHeadIds and FormulaId, of the row
        /// whose BonusId matches the model. A BonusId with no row matches nothing and changes no
        /// data.
        /// </summary>
        public void UpdateBonus(Bonus objBonus)
        {

            try
            {
                this.OpenConnection();

                int BonusId = objBonus.BonusId;
                string BonusName = EscapeSql(objBonus.BonusName);
                string CalculateFromDate = objBonus.CalculateFromDate.ToString("yyyy-MM-dd");
                string CalculateToDate = objBonus.CalculateToDate.ToString("yyyy-MM-dd");
                string PayMonthYear = objBonus.PayMonthYear.ToString("yyyy-MM-dd");
                bool IsConsiderMinWorkEmployee = objBonus.IsConsiderMinWorkEmployee;
                float MinWorkingDay = objBonus.MinWorkingDay;
                bool IsPTApplicableOnBonus = objBonus.IsPTApplicableOnBonus;
                bool IsTaxable = objBonus.IsTaxable;
                float MaxBonus = objBonus.MaxBonus;
                string Description = EscapeSql(objBonus.Description);
                string SalaryHeadIds = EscapeSql(objBonus.SalaryHeadIds);
                int FormulaId = objBonus.FormulaId;

                // The WHERE clause keys only on BonusId, so every other column is replaced by the
                // model's value, even when that value is unchanged.
                string strQuery = "UPDATE PRoll_Bonus SET BonusName = '" + BonusName + "', CalculateFromDate = '" + CalculateFromDate + "',CalculateToDate = '" + CalculateToDate + "', PayMonthYear = '" + PayMonthYear + "', IsConsiderMinWorkEmployee = '" + IsConsiderMinWorkEmployee.ToString() + "', MinWorkingDay = '" + MinWorkingDay.ToString(CultureInfo.InvariantCulture)
                + "',IsPTApplicableOnBonus = '" + IsPTApplicableOnBonus.ToString() + "',IsTaxable = '" + IsTaxable.ToString() + "', MaxBonus = '" + MaxBonus.ToString(CultureInfo.InvariantCulture) + "',Description = '" + Description + "',FormulaId = '" + FormulaId.ToString() + "',SalaryHeadIds = '" + SalaryHeadIds
                                + "' WHERE  BonusId = " + BonusId.ToString() + " ";

                this.SmartOfficePayroll_ExecuteNonQuery(strQuery, "");
            }
            finally
            {

                this.CloseConnection();
            }
        }
        public Bonus GetBonusDetails(int BonusId)
        {
            DataSet dtst = new DataSet();
            // These defaults are what the method returns when no row matches: BonusId 0 and an
            // empty SalaryHeadIds instead of null.
            Bonus objBonus = new Bonus { BonusId = 0, SalaryHeadIds = "" };

            try
            {
                this.OpenConnection();

                string strQuery = "SELECT * FROM  PRoll_Bonus WHERE  (BonusId = " + BonusId.ToString() + " OR " + BonusId.ToString()
                     + " IS NULL)";

                this.SmartOfficePayroll_FillDataset(strQuery, "", dtst, "");

                // The connection is closed as soon as the DataSet is filled, because the mapping
                // below reads only the in-memory table.
                this.CloseConnection();

                if (dtst.Tables[0].Rows.Count > 0)
                {
                    // Convert.ToInt16 throws OverflowException for a stored BonusId or FormulaId
                    // outside -32768 to 32767, before the value is widened into the int property.
                    objBonus.BonusId = Convert.ToInt16(dtst.Tables[0].Rows[0]["BonusId"]);
                    objBonus.BonusName = Convert.ToString(dtst.Tables[0].Rows[0]["BonusName"]);
                    objBonus.CalculateFromDate = Convert.ToDateTime(dtst.Tables[0].Rows[0]["CalculateFromDate"]);
                    objBonus.CalculateToDate = Convert.ToDateTime(dtst.Tables[0].Rows[0]["CalculateToDate"]);
                    objBonus.PayMonthYear = Convert.ToDateTime(dtst.Tables[0].Rows[0]["PayMonthYear"]);
                    objBonus.IsConsiderMinWorkEmployee = Convert.ToBoolean(dtst.Tables[0].Rows[0]["IsConsiderMinWorkEmployee"]);
                    // Only MinWorkingDay, MaxBonus and IsTaxable are checked for DBNull here,
                    // mapping to 0, 0 and false. The other columns go straight to Convert.
                    objBonus.MinWorkingDay = (dtst.Tables[0].Rows[0]["MinWorkingDay"] != DBNull.Value) ? Convert.ToSingle(dtst.Tables[0].Rows[0]["MinWorkingDay"]) : 0;
                    objBonus.MaxBonus = (dtst.Tables[0].Rows[0]["MaxBonus"] == DBNull.Value) ? 0 : Convert.ToSingle(dtst.Tables[0].Rows[0]["MaxBonus"]);
                    objBonus.IsTaxable = (dtst.Tables[0].Rows[0]["IsTaxable"] != DBNull.Value) && Convert.ToBoolean(dtst.Tables[0].Rows[0]["IsTaxable"]);
                    objBonus.IsPTApplicableOnBonus = Convert.ToBoolean(dtst.Tables[0].Rows[0]["IsPTApplicableOnBonus"]);
                    objBonus.Description = Convert.ToString(dtst.Tables[0].Rows[0]["Description"]);
                    objBonus.SalaryHeadIds = Convert.ToString(dtst.Tables[0].Rows[0]["SalaryHeadIds"]);
                    objBonus.FormulaId = Convert.ToInt16(dtst.Tables[0].Rows[0]["FormulaId"]);

                    

                }
            }

            finally
            {
                dtst.Dispose();

                this.CloseConnection();
            }

            return objBonus;
        }

        /// <summary>
        /// Returns every PRoll_Bonus row, unfiltered, converted to Bonus objects by
        /// CommonFunction.ConvertDataTable.
        /// </summary>
        public List<Bonus> GetBonuss()
        {
            DataSet dtst = new DataSet();
            List<Bonus> objBonuss = new List<Bonus>();

            try
            {
                this.OpenConnection();

                string strQuery = "SELECT * FROM PRoll_Bonus";

                this.SmartOfficePayroll_FillDataset(strQuery, "", dtst, "");


                objBonuss = CommonFunction.ConvertDataTable<Bonus>(dtst.Tables[0]);
            }
            finally
            {
                dtst.Dispose();

                this.CloseConnection();
            }

            return objBonuss;
        }

        /// <summary>
        /// Runs the same unfiltered query as GetBonuss but hands back the first table itself
        /// instead of mapped objects.
        /// </summary>
        public DataTable GetBonussDataTable()
        {
            DataSet dtst = new DataSet();
            List<Bonus> objBonuss = new List<Bonus>();

            try
            {
                this.OpenConnection();

                string strQuery = "SELECT * FROM PRoll_Bonus";

                this.SmartOfficePayroll_FillDataset(strQuery, "", dtst, "");
            }
            finally
            {
                dtst.Dispose();
                this.CloseConnection();
            }
            return dtst.Tables[0];
        }
        /// <summary>
        /// Hard-deletes a bonus only when no PRoll_EmployeeBonus row carries its id. The count runs
        /// first, so an assigned bonus raises an Exception and the DELETE statement never executes.
        /// </summary>
        public void DeleteBonus(int BonusId)
        {
            try
            {
                this.OpenConnection();

                string strBonusCount = "Select Count(*) from PRoll_EmployeeBonus where BonusId=" + BonusId.ToString();
                int Count = SmartOfficePayroll_ExecuteScalarInt(strBonusCount, "");

                if (Count > 0)
                {
                    throw new Exception("Bonus cannot be deleted; it is already assigned to Employees. , 18, 0");
                }

                string strQuery = "DELETE  FROM  PRoll_Bonus WHERE BonusId = " + BonusId.ToString();
                this.SmartOfficePayroll_ExecuteNonQuery(strQuery, "");
            }
            finally
            {
                this.CloseConnection();
            }




        }
    }
}
