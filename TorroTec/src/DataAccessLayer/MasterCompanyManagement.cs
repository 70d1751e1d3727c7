/*
 * Reads the first PRoll_MasterCompany row, either as a MasterCompany object or as its IsShowHindi
 * flag. Each call opens and closes the connection itself.
 */
using System.Data;
using System.Linq;
using TorroTec.Models;

namespace TorroTec.DataAccessLayer
{
    /// <summary>
    /// The master company: the one PRoll_MasterCompany row that holds the establishment's name,
    /// address, codes and payroll switches.
    /// </summary>
    public class MasterCompanyManagement : DatabaseGlobal
    {
        public MasterCompany GetMasterCompanyDetails()
        {
            try
            {
                OpenConnection();
                // With top 1 and no order by, whichever row the database returns first is used.
                DataTable dt = SmartOfficePayroll_ReturnDataTable("select top 1 * from PRoll_MasterCompany", "");
                // When the table is empty, this returns a default MasterCompany, never null.
                return CommonFunction.ConvertDataTable<MasterCompany>(dt).FirstOrDefault() ?? new MasterCompany();
            }
            finally
            {
                CloseConnection();
            }
        }

        public bool GetIsShowHindi()
        {
            try
            {
                OpenConnection();
                return SmartOfficePayroll_ExecuteScalarBool("select top 1 IsShowHindi from PRoll_MasterCompany", "");
            }
            finally
            {
                CloseConnection();
            }
        }
    }
}
