/*
 * Reads employee lists and a gratuity setting from the payroll database. Both employee queries
 * return only rows with RecordStatus=1, one with the EmployeeId column alone and one with name and
 * code. Each opens the shared connection, fills a DataSet and closes the connection in a finally
 * block, and the service lookup takes its value from the latest rate row.
 */
using System.Linq;
using System.Data;
using System.Data.SqlClient;


namespace TorroTec.DataAccessLayer
{
    public class GrauityProjectoinManagement : DatabaseGlobal
    {
        #region EmpoloyeeLogic

        public DataTable GetEmpDataTable()
        {
            DataSet ds = new DataSet();

            try
            {
                OpenConnection();
                string commandText = "SELECT EmployeeId FROM   Employees    WHERE RecordStatus=1 ";

                SmartOfficePayroll_FillDataset(commandText, "", ds, "");

            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }
            return ds.Tables[0];

        }

        public DataTable GetEmployeeDataTable()
        {
            DataSet ds = new DataSet();

            try
            {
                OpenConnection();
                string commandText = "SELECT EmployeeName , EmployeeCode FROM   Employees    WHERE RecordStatus=1 ";

                SmartOfficePayroll_FillDataset(commandText, "", ds, "");

            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }
            return ds.Tables[0];

        }
        #endregion

        /// <summary>
        /// Returns GratuityMinServiceCompleted from the row with the latest EffectiveFrom, since
        /// the query sorts descending and keeps only the top row.
        /// </summary>
        public int GetGratuityMinServiceCompleted() 
        {
            OpenConnection();
            string commandText = " SELECT top 1 GratuityMinServiceCompleted from PRoll_PF_ESICRates order by EffectiveFrom desc";
            int i = SmartOfficePayroll_ExecuteScalarInt(commandText, "");
            CloseConnection();
            return i;

        }

    }
}
