/*
 * Reads and writes the payroll hide/show switches kept in the proll_HideShowOption table.
 * GetHideShowOptionDetails copies the first row's boolean columns onto a HideShowOption, and
 * SaveHideShowOptionDetails writes an object's values back in one UPDATE. Both go through the
 * inherited DatabaseGlobal query helpers, passing an empty second argument.
 */
using TorroTec.Models;
using System;
using System.Data;
using System.Linq;
using System.Web;

namespace TorroTec.DataAccessLayer
{
    public class HideShowOptionManagement : DatabaseGlobal
    {
        public HideShowOption GetHideShowOptionDetails()
        {
            HideShowOption objHideShowOption = new HideShowOption();
            // Any exception is swallowed here, including the one Convert.ToBoolean throws on
            // DBNull in a column other than AllDefaultedHeads. In that case the caller gets the
            // object with only the fields set before the failure.
            try
            {
                string strsql = "select * from proll_HideShowOption";
                DataTable dtbl = base.SmartOfficePayroll_ReturnDataTable(strsql, "");
                // With no rows, the freshly constructed object is returned unchanged.
                if (dtbl.Rows.Count > 0)
                {
                    objHideShowOption.AdditionalEarning = Convert.ToBoolean(dtbl.Rows[0]["AdditionalEarning"]);
                    objHideShowOption.AdditionalDeduction = Convert.ToBoolean(dtbl.Rows[0]["AdditionalDeduction"]);
                    objHideShowOption.ArrearBreakups = Convert.ToBoolean(dtbl.Rows[0]["ArrearBreakups"]);
                    objHideShowOption.Increment = Convert.ToBoolean(dtbl.Rows[0]["Increment"]);
                    objHideShowOption.SalaryRevisionHistory = Convert.ToBoolean(dtbl.Rows[0]["SalaryRevisionHistory"]);
                    objHideShowOption.HRABreakups = Convert.ToBoolean(dtbl.Rows[0]["HRABreakups"]);
                    objHideShowOption.AllDefaultedHeads = dtbl.Rows[0]["AllDefaultedHeads"] == DBNull.Value ? false : Convert.ToBoolean(dtbl.Rows[0]["AllDefaultedHeads"]);
                }
                dtbl.Dispose();
            }
            catch (Exception)
            { }
            return objHideShowOption;
        }
        public void SaveHideShowOptionDetails(HideShowOption objHideShowOption)
        {
            // The statement has no WHERE clause, so it sets every row of the table, while the read
            // uses only the first row; each bool is written through ToString as True or False.
            string strsql = "Update Proll_HideShowOption set AdditionalEarning=" + objHideShowOption.AdditionalEarning.ToString() + ", AdditionalDeduction=" + objHideShowOption.AdditionalDeduction.ToString() + "," +
                    "ArrearBreakups=" + objHideShowOption.ArrearBreakups.ToString() + ", Increment=" + objHideShowOption.Increment.ToString() + "," +
                    "SalaryRevisionHistory=" + objHideShowOption.SalaryRevisionHistory.ToString() + ", HRABreakups=" + objHideShowOption.HRABreakups.ToString() + "," +
                    "AllDefaultedHeads=" + objHideShowOption.AllDefaultedHeads.ToString() + "";

            base.SmartOfficePayroll_ExecuteNonQuery(strsql, "");
        }
    }
}
