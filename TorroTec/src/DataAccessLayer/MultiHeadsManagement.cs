/*
 * Reads payroll data for one employee from the database through the inherited DatabaseGlobal
 * helpers and returns it as DataTables. Each public method follows the same sequence. It opens the
 * shared connection, builds the SQL text by concatenation and fills a DataSet through
 * SmartOfficePayroll_FillDataset. It then closes the connection in a finally block, so the
 * connection is released even when the fill throws, and returns the first table.
 * GetMultiHeadsDetails takes a comma-separated list of salary head ids and passes it through
 * KeepIdListCharacters first.
 */
using System.Linq;
using System.Data;
using System.Linq.Expressions;
using TorroTec.Models;

namespace TorroTec.DataAccessLayer
{
    public class MultiHeadsManagement : DatabaseGlobal
    {
        /// <summary>
        /// Filters an id list down to digits, commas and spaces, so only those characters reach the
        /// IN (...) clause; for example "3, 7,x9" becomes "3, 7,9". A null list comes back as null,
        /// which concatenates into the query as empty text.
        /// </summary>
        private static string KeepIdListCharacters(string value)
        {
            if (value == null)
            {
                return value;
            }
            return new string(value.Where(c => (c >= '0' && c <= '9') || c == ',' || c == ' ').ToArray());
        }

        /// <summary>
        /// Returns pay-day and present-day rows per salary month for one employee, but only when
        /// that employee's SalaryStructureId matches the one given; a mismatch gives no rows rather
        /// than an error.
        /// </summary>
        public DataTable GetMultiHeadsDataTable(int EmpID, int SalaryStructureId)
        {
            DataSet ds = new DataSet();
            try
            {
                OpenConnection();
                string sqlQuery = "SELECT PRoll_EmployeeActualPresentDays.SalaryMonthYear, PRoll_EmployeeActualPresentDays.SalaryPayDays, PRoll_EmployeeActualPresentDays.PresentDays, PRoll_SalaryStructure.SalaryStructureId " +
                                  "FROM (Employees INNER JOIN PRoll_EmployeeActualPresentDays ON Employees.EmployeeId = PRoll_EmployeeActualPresentDays.EmployeeId) INNER JOIN PRoll_SalaryStructure ON Employees.SalaryStructureId = PRoll_SalaryStructure.SalaryStructureId " +
                                  "where Employees.EmployeeId =" + EmpID.ToString() + " and Employees.SalaryStructureId = " + SalaryStructureId.ToString();

                SmartOfficePayroll_FillDataset(sqlQuery, string.Empty, ds, string.Empty);
            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }
            return ds.Tables[0];
        }
        
        public DataTable GetSalaryHeads()
        {
            DataSet ds = new DataSet();
            try
            {
                OpenConnection();
                // Ordering by IsEarning first groups the heads by that flag, then sorts names
                // alphabetically within each group.
                string sqlQuery = "SELECT SalaryHeadId , SalaryHeadName from PRoll_SalaryHeads order by IsEarning,SalaryHeadName";
              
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
        /// Joins earning-head amounts to the present-days and PF/ESI/PT deduction rows of the same
        /// SalaryMonthYear, giving one row per head per month. Because these are inner joins, a
        /// month missing either its present-days row or its deduction row drops out entirely.
        /// </summary>
        public DataTable GetMultiHeadsDetails(string SalaryHeadIds, int EmpID, int SalaryStructureId)
        {
            DataSet ds = new DataSet();
            try
            {
                OpenConnection();
                string sqlQuery = "SELECT PRoll_EmployeeActualPresentDays.SalaryPayDays, PRoll_EmployeeActualPresentDays.PresentDays, PRoll_EmployeeActualPresentDays.SalaryMonthYear, PRoll_SalaryHeads.SalaryHeadName, PRoll_EmployeeActualEarningSalaryHeads.EmployeeId, PRoll_EmployeeActualEarningSalaryHeads.SalaryHeadAmount, PRoll_ActualEmployeePF_ESI_PT_Deductions.PF_EmployeePFAmount, PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeESIAmount, PRoll_ActualEmployeePF_ESI_PT_Deductions.PTAmount, PRoll_ActualEmployeePF_ESI_PT_Deductions.TotalTaxDeducted " +
                                                        "FROM ((PRoll_SalaryStructure INNER JOIN (PRoll_SalaryHeads INNER JOIN (PRoll_EmployeeActualEarningSalaryHeads INNER JOIN Employees ON PRoll_EmployeeActualEarningSalaryHeads.EmployeeId = Employees.EmployeeId) ON PRoll_SalaryHeads.SalaryHeadId = PRoll_EmployeeActualEarningSalaryHeads.SalaryHeadId) ON PRoll_SalaryStructure.SalaryStructureId = Employees.SalaryStructureId) INNER JOIN PRoll_EmployeeActualPresentDays ON (PRoll_EmployeeActualEarningSalaryHeads.SalaryMonthYear = PRoll_EmployeeActualPresentDays.SalaryMonthYear) AND (Employees.EmployeeId = PRoll_EmployeeActualPresentDays.EmployeeId)) INNER JOIN PRoll_ActualEmployeePF_ESI_PT_Deductions ON (PRoll_EmployeeActualEarningSalaryHeads.SalaryMonthYear = PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear) AND (Employees.EmployeeId = PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId)  where Employees.EmployeeId = " + EmpID.ToString() + " and PRoll_SalaryHeads.SalaryHeadId in (" + KeepIdListCharacters(SalaryHeadIds) + ") and PRoll_SalaryStructure.SalaryStructureId =  " + SalaryStructureId.ToString();

                SmartOfficePayroll_FillDataset(sqlQuery, string.Empty, ds, string.Empty);
            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }
            return ds.Tables[0];
        }






    }
}
