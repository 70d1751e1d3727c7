using System;
using System.Data;

namespace TorroTec.DataAccessLayer
{
    /// <summary>
    /// Banks and other financial institutions of PRoll_FinancialInstitution.
    /// </summary>
    public class FinancialInstitutionManagement : DatabaseGlobal
    {
        /// <summary>
        /// The id of the institution with that name, or 0 when there is none.
        /// </summary>
        public int GetFinancialInstitutionIdByName(string FinancialInstitutionName)
        {
            try
            {
                OpenConnection();
                DataTable dt = SmartOfficePayroll_ReturnDataTableWithParameters("select top 1 FinancialInstitutionId from PRoll_FinancialInstitution where FinancialInstitutionName = ?", FinancialInstitutionName.Trim());
                return dt.Rows.Count == 0 || dt.Rows[0][0] == DBNull.Value ? 0 : Convert.ToInt32(dt.Rows[0][0]);
            }
            finally
            {
                CloseConnection();
            }
        }
    }
}
