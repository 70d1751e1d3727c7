/*
 * Stores per-employee gross and CTC amounts, effective from a given date, in PRoll_SalaryInncDay,
 * and lists them joined with employee names and codes. AddSalaryincreaseinDay applies one amount
 * pair to every id in a comma-separated list and replaces any entry the employee already has for
 * the same FromDate. GetSalaryInncDay wraps GetSalaryInncDayDataTable in OpenConnection and
 * CloseConnection and turns the table into a list of SalaryincreaseinDay objects.
 */
#region USING DIRECTIVES

using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using TorroTec.Models;

#endregion

namespace TorroTec.DataAccessLayer
{
    /// <summary>
    /// This file contains all the database calls for SalaryincreaseinDay Management
    /// </summary>
    public class SalaryincreaseinDayManagement : DatabaseGlobal
    {

        /// <summary>
        /// AddSalaryincreaseinDay
        /// </summary>
        /// <param name="objSalaryincreaseinDay"> SalaryincreaseinDay</param>
        public void AddSalaryincreaseinDay(SalaryincreaseinDay objSalaryincreaseinDay)
        {
            try
            {

                OpenConnection();

                // EmployeeIds is split on commas, and pieces that do not parse as int, such as the
                // empty piece between two commas, are skipped. For "12,,15" only employees 12 and
                // 15 get rows.
                foreach (string EmployeeId in objSalaryincreaseinDay.EmployeeIds.Split(new char[] { ',' }))
                {
                    int parsedEmployeeId;
                    if (int.TryParse(EmployeeId, out parsedEmployeeId))
                    {
                        // Deleting first means that calling again with the same employee and
                        // FromDate replaces the earlier amounts instead of adding a second row.
                        string SqlDeleteZero = "delete from PRoll_SalaryInncDay where  EmployeeId = "
                                + parsedEmployeeId.ToString()
                                + " and FromDate = #"
                                + objSalaryincreaseinDay.FromDate.ToString("yyyy-MM-dd") + "#";
                        SmartOfficePayroll_ExecuteNonQuery(SqlDeleteZero, string.Empty);

                        /*** Insert Details For Each Employee ***/
                        string SqlCommand = "Insert Into PRoll_SalaryInncDay (EmployeeId , GrossAmount , CTCAmount , FromDate) values ("
                                + parsedEmployeeId.ToString() + " , " + objSalaryincreaseinDay.GrossAmount.ToString() + " , "
                                + objSalaryincreaseinDay.CTCAmount.ToString() + " , #" + objSalaryincreaseinDay.FromDate.ToString("yyyy-MM-dd") + "#)";
                        SmartOfficePayroll_ExecuteNonQuery(SqlCommand, string.Empty);

                    }
                }
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// DeleteSalaryincreaseinDay
        /// </summary>
        /// <param name="SalaryInncDayId">SalaryincreaseinDay</param>
        public void DeleteSalaryincreaseinDay(int SalaryInncDayId)
        {
            try
            {
                OpenConnection();
                string SqlCommand = "Delete from PRoll_SalaryInncDay where SalaryInncDayId = " + SalaryInncDayId.ToString();
                SmartOfficePayroll_ExecuteNonQuery(SqlCommand, string.Empty);
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// GetSalaryInncDayDataTable
        /// </summary>
        /// <param name="FilterExpression">FilterExpression</param>
        /// <param name="SortExpression">SortExpression</param>
        /// <returns>Datatable</returns>
        public DataTable GetSalaryInncDayDataTable(string FilterExpression, string SortExpression)
        {
            // This method opens no connection of its own; GetSalaryInncDay calls it between
            // OpenConnection and CloseConnection.
            DataTable ds = new DataTable();

            // The inner join drops increase rows whose EmployeeId has no matching Employees row.
            string SqlCommand = "SELECT     PRoll_SalaryInncDay.SalaryInncDayId, PRoll_SalaryInncDay.EmployeeId, PRoll_SalaryInncDay.CTCAmount, Employees.EmployeeName,Employees.EmployeeCode, PRoll_SalaryInncDay.GrossAmount, Employees.EmployeeCode ,PRoll_SalaryInncDay.FromDate FROM         PRoll_SalaryInncDay INNER JOIN       Employees ON PRoll_SalaryInncDay.EmployeeId = Employees.EmployeeId";

            SmartOfficePayroll_FillDataTable(SqlCommand, string.Empty, ds, string.Empty);

            return ds;

        }

        /// <summary>
        /// GetSalaryInncDay
        /// </summary>
        /// <returns>List of SalaryincreaseinDay</returns>
        public List<SalaryincreaseinDay> GetSalaryInncDay()
        {
            List<SalaryincreaseinDay> list = new List<SalaryincreaseinDay>();
            try
            {
                OpenConnection();
                list = CommonFunction.ConvertDataTable<SalaryincreaseinDay>(this.GetSalaryInncDayDataTable(string.Empty, string.Empty));
            }
            finally
            {
                CloseConnection();
            }
            return list;

        }

    }
}
