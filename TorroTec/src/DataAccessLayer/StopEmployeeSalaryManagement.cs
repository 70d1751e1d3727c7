/*
 * Puts employees' salaries on stop from a payroll month, and edits, lists and removes those stops.
 * A stop is kept in three places that the methods change together: a PRoll_StopEmployeeSalary row,
 * the employee's FinalSettlementSalaryHoldFrom date, and the IsSalaryOnStop flag on
 * PRoll_EmployeeNetEarnings rows from the stop month onward. Adding sets all three, and updating
 * releases the flags from the old month before setting them from the new one. Deleting clears all
 * three after checking that no payroll month from the stop month onward is locked. Each public
 * method except udf_IsAnyMonthIsLocked opens the connection and closes it in a finally block.
 */
#region USING DIRECTIVES

using System;
using System.Collections.Generic;
using System.Linq;
using TorroTec.Models;
using System.Data;
using System.Data.OleDb;

#endregion

namespace TorroTec.DataAccessLayer
{
    /// <summary>
    /// This file contains all the database calls for Stop Employee Salary Management
    /// </summary>
    public class StopEmployeeSalaryManagement : DatabaseGlobal
    {
        /// <summary>
        /// Escapes a text value for use inside a quoted SQL literal
        /// </summary>
        /// <param name="value">value</param>
        /// <returns>escaped value</returns>
        private static string EscapeSql(string value)
        {
            // A null value becomes an empty string, and single quotes are doubled, so
            // LastModifiedBy stays inside its quoted literal.
            return (value ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// AddStopEmployeeSalary
        /// </summary>
        /// <param name="objStopEmployeeSalary">StopEmployeeSalary</param>
        public void AddStopEmployeeSalary(StopEmployeeSalary objStopEmployeeSalary)
        {
            try
            {
                OpenConnection();


                PRoll_MonthManagement objPRoll_MonthManagement = new PRoll_MonthManagement();
                // The created payroll months from the stop month onward are fetched once, before
                // the loop, and reused for every employee.
                List<string> pMonthList = objPRoll_MonthManagement.GetCreatedPayRollMonthListFromSpecificMonthOnwards(
                    objStopEmployeeSalary.PayrollMonth.ToString("yyyy-MM-dd"));

                // Ids that do not parse as int are skipped, so "5,,x,7" stops only employees 5 and
                // 7.
                foreach (string EmployeeId in objStopEmployeeSalary.EmployeeIds.Split(new char[] { ',' }))
                {
                    int parsedEmployeeId;
                    if (int.TryParse(EmployeeId, out parsedEmployeeId))
                    {
                        // LastModifiedDate is the local time of the machine running this code, to
                        // the minute.
                        string SqlCommandStopEmpSal = "INSERT INTO PRoll_StopEmployeeSalary (EmployeeId, PayrollMonth, LastModifiedDate, LastModifiedBy) "
                              + "Values (" + parsedEmployeeId.ToString() + ", '" + objStopEmployeeSalary.PayrollMonth.ToString("yyyy-MM-dd") + "', '" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm") + "', "
                              + "'" + EscapeSql(objStopEmployeeSalary.LastModifiedBy) + "')";

                        SmartOfficePayroll_ExecuteNonQuery(SqlCommandStopEmpSal, string.Empty);

                        // This loop flags the employee's net earnings in each listed month; a
                        // month with no net earnings row for the employee matches nothing.
                        foreach (string pMonth in pMonthList)
                        {
                            string SqlCommandIsSalaryRetained = "update PRoll_EmployeeNetEarnings set IsSalaryOnStop='true' where EmployeeId=" + parsedEmployeeId.ToString() + " and PayrollMonth=#" + pMonth + "#";
                            SmartOfficePayroll_ExecuteNonQuery(SqlCommandIsSalaryRetained, string.Empty);
                        }

                        // The employee's hold date is set to the stop month itself.
                        string SqlCommandEmpMast = "update Employees set FinalSettlementSalaryHoldFrom=#" + objStopEmployeeSalary.PayrollMonth.ToString("yyyy-MM-dd") + "#"
                                                    + " where EmployeeId=" + parsedEmployeeId.ToString();

                        SmartOfficePayroll_ExecuteNonQuery(SqlCommandEmpMast, string.Empty);
                    }
                }
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// UpdateStopEmployeeSalary
        /// </summary>
        /// <param name="objStopEmployeeSalary">StopEmployeeSalary</param>
        public void UpdateStopEmployeeSalary(StopEmployeeSalary objStopEmployeeSalary)
        {
            try
            {
                OpenConnection();

                // The net earnings from the old stop month onward are released first, as the delete
                // does; those from the new stop month onward are put on stop below, as the add does.
                string SqlCommandRelease = "update PRoll_EmployeeNetEarnings set IsSalaryOnStop=0 where EmployeeId=" + objStopEmployeeSalary.EmployeeId.ToString()
                                            + " and PayrollMonth>=(select PayrollMonth from PRoll_StopEmployeeSalary WHERE StopEmployeeSalaryId = " + objStopEmployeeSalary.StopEmployeeSalaryId.ToString() + ")";
                SmartOfficePayroll_ExecuteNonQuery(SqlCommandRelease, string.Empty);

                // This UPDATE must run after the release above, because the release's subquery
                // reads the stop row's PayrollMonth. Once this statement writes the new month,
                // that subquery would return the new month instead of the old one.
                string SqlCommandupdate = " UPDATE PRoll_StopEmployeeSalary SET "
                       + "   EmployeeId = '" + objStopEmployeeSalary.EmployeeId.ToString()
                                + "', PayrollMonth = '" + objStopEmployeeSalary.PayrollMonth.ToString("yyyy-MM-dd")
                                + "', LastModifiedDate = '" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm")
                                + "', LastModifiedBy = '" + EscapeSql(objStopEmployeeSalary.LastModifiedBy)
                                + "' WHERE  StopEmployeeSalaryId = '" + objStopEmployeeSalary.StopEmployeeSalaryId.ToString()
                                + "' ";

                SmartOfficePayroll_ExecuteNonQuery(SqlCommandupdate, string.Empty);

                // The employee's hold date moves to the new stop month, which is the same value
                // AddStopEmployeeSalary writes.
                string SqlCommandEmpMast = "update Employees set FinalSettlementSalaryHoldFrom='" + objStopEmployeeSalary.PayrollMonth.ToString("yyyy-MM-dd")
                                                   + "' where EmployeeId='" + objStopEmployeeSalary.EmployeeId.ToString() + "'  ";

                SmartOfficePayroll_ExecuteNonQuery(SqlCommandEmpMast, string.Empty);


                // The >= comparison flags every net earnings row of the employee from the new stop
                // month onward.
                string pUpdateNetEarnings = " update PRoll_EmployeeNetEarnings set IsSalaryOnStop=1 where EmployeeId='" + objStopEmployeeSalary.EmployeeId.ToString()
                                            + "' and PayrollMonth>=#" + objStopEmployeeSalary.PayrollMonth.ToString("yyyy-MM-dd") + "#";
                
                 SmartOfficePayroll_ExecuteNonQuery(pUpdateNetEarnings, string.Empty);


            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// GetStopEmployeeSalaryDetails
        /// </summary>
        /// <param name="StopEmployeeSalaryId">StopEmployeeSalaryId</param>
        /// <returns>StopEmployeeSalary</returns>
        public StopEmployeeSalary GetStopEmployeeSalaryDetails(int StopEmployeeSalaryId)
        {
            DataSet dataSet = new DataSet();
            StopEmployeeSalary objStopEmployeeSalary = new StopEmployeeSalary();
            // StopEmployeeSalaryId remains 0 when no row matches the given id.
            objStopEmployeeSalary.StopEmployeeSalaryId = 0;
            try
            {
                OpenConnection();


                // Because of the inner join, a stop whose employee has no Employees row is not
                // found, and the id stays 0.
                string SqlCommand = " SELECT StopEmployeeSalaryId, PRoll_StopEmployeeSalary.EmployeeId, PayrollMonth,"
                                + "LastModifiedDate, PRoll_StopEmployeeSalary.LastModifiedBy, EmployeeCode, EmployeeName"
                                + " FROM PRoll_StopEmployeeSalary INNER JOIN Employees ON PRoll_StopEmployeeSalary.EmployeeId = Employees.EmployeeId "
                                + "   WHERE StopEmployeeSalaryId = '" + StopEmployeeSalaryId.ToString() + "'";

                SmartOfficePayroll_FillDataset(SqlCommand, string.Empty, dataSet, string.Empty);
                CloseConnection();

                if (dataSet.Tables[0].Rows.Count > 0)
                {

                    // The id is read as a 32-bit integer.
                    objStopEmployeeSalary.StopEmployeeSalaryId = Convert.ToInt32(dataSet.Tables[0].Rows[0]["StopEmployeeSalaryId"]);
                    objStopEmployeeSalary.EmployeeId = Convert.ToInt32(dataSet.Tables[0].Rows[0]["EmployeeId"]);
                    objStopEmployeeSalary.EmployeeCode = Convert.ToString(dataSet.Tables[0].Rows[0]["EmployeeCode"]);
                    objStopEmployeeSalary.EmployeeName = Convert.ToString(dataSet.Tables[0].Rows[0]["EmployeeName"]);
                    objStopEmployeeSalary.PayrollMonth = Convert.ToDateTime(dataSet.Tables[0].Rows[0]["PayrollMonth"]);
                    // The same month is also kept as text in MMM-yyyy form, that is, a
                    // three-letter month name and a four-digit year.
                    objStopEmployeeSalary.formattedPayrollMonth = Convert.ToDateTime(dataSet.Tables[0].Rows[0]["PayrollMonth"]).ToString("MMM-yyyy");
                    objStopEmployeeSalary.LastModifiedDate = Convert.ToDateTime(dataSet.Tables[0].Rows[0]["LastModifiedDate"]);
                    objStopEmployeeSalary.LastModifiedBy = Convert.ToString(dataSet.Tables[0].Rows[0]["LastModifiedBy"]);

                }


            }
            finally
            {
                dataSet.Dispose();
                CloseConnection();
            }
            return objStopEmployeeSalary;
        }

        /// <summary>
        /// GetStopEmployeeSalarys
        /// </summary>
        /// <returns>List of StopEmployeeSalary</returns>
        public List<StopEmployeeSalary> GetStopEmployeeSalarys(DateTime PayrollMonth)
        {
            DataSet dataSet = new DataSet();
            List<StopEmployeeSalary> list = new List<StopEmployeeSalary>();
            try
            {

                OpenConnection();


                // This lists stops from PayrollMonth onward and also selects CompanyId, which
                // GetStopEmployeeSalarysDataTable does not.
                string SqlCommand = "  SELECT StopEmployeeSalaryId, PRoll_StopEmployeeSalary.EmployeeId, PayrollMonth,"
                                + "LastModifiedDate, PRoll_StopEmployeeSalary.LastModifiedBy, EmployeeCode, EmployeeName,CompanyId "
                                + "  FROM PRoll_StopEmployeeSalary INNER JOIN Employees ON PRoll_StopEmployeeSalary.EmployeeId = Employees.EmployeeId "
                                + "   WHERE PayrollMonth>= #" + PayrollMonth.ToString("yyyy-MM-dd") + "#";

                //Apply Employee Access Criteria
                EmployeeManagement objEmployeeManagement = new EmployeeManagement();
                // The access filter is appended to the existing WHERE with " and ". An empty or
                // whitespace filter leaves every stop from the month onward in the list.
                string FilterExpression = objEmployeeManagement.GetEmployeeAccessWiseFilterExpression("", "");

                if (!string.IsNullOrWhiteSpace(FilterExpression))
                {
                    SqlCommand += " and " + FilterExpression;
                }


                SmartOfficePayroll_FillDataset(SqlCommand, string.Empty, dataSet, string.Empty);

                list = CommonFunction.ConvertDataTable<StopEmployeeSalary>(dataSet.Tables[0]);

            }
            finally
            {
                dataSet.Dispose();
                CloseConnection();
            }
            return list;
        }

        /// <summary>
        /// GetStopEmployeeSalarysDataTable
        /// </summary>
        /// <returns>DataTable of StopEmployeeSalary</returns>
        public DataTable GetStopEmployeeSalarysDataTable(DateTime PayrollMonth)
        {
            DataSet dataSet = new DataSet();
            try
            {

                OpenConnection();

                // This is the same query as GetStopEmployeeSalarys, but without CompanyId and
                // without the employee access filter.
                string SqlCommand = "  SELECT StopEmployeeSalaryId, PRoll_StopEmployeeSalary.EmployeeId, PayrollMonth,"
                        + "LastModifiedDate, PRoll_StopEmployeeSalary.LastModifiedBy, EmployeeCode, EmployeeName"
                        + "   FROM PRoll_StopEmployeeSalary INNER JOIN Employees ON PRoll_StopEmployeeSalary.EmployeeId = Employees.EmployeeId "
                        + "   WHERE PayrollMonth>= #" + PayrollMonth.ToString("yyyy-MM-dd") + "#";

                SmartOfficePayroll_FillDataset(SqlCommand, string.Empty, dataSet, string.Empty);

            }
            finally
            {
                dataSet.Dispose();
                CloseConnection();
            }
            return dataSet.Tables[0];
        }

        /// <summary>
        /// udf_IsAnyMonthIsLocked
        /// </summary>
        /// <param name="PayrollMonth">PayrollMonth</param>
        /// <returns>bool</returns>
        public bool udf_IsAnyMonthIsLocked(DateTime PayrollMonth)
        {
            bool IsLocked = false;

            // The query counts payroll months at or after the given month whose attendance is
            // locked, and any count above 0 makes the result true. The method opens no connection
            // of its own; DeleteStopEmployeeSalary calls it after opening one.
            string SqlCommand = "select COUNT(*) from PRoll_Month where PayrollMonth>= #" + PayrollMonth.ToString("yyyy-MM-dd") + "# and IsAttendanceLocked=true";

            if (SmartOfficePayroll_ExecuteScalarInt(SqlCommand, "") > 0)
            {
                IsLocked = true;
            }

            return IsLocked;
        }

        /// <summary>
        /// DeleteStopEmployeeSalary
        /// </summary>
        /// <param name="StopEmployeeSalaryId">StopEmployeeSalaryId</param>
        public void DeleteStopEmployeeSalary(int StopEmployeeSalaryId)
        {
            try
            {
                OpenConnection();

                string SqlCommandGetPayrollMonth = "select PayrollMonth from PRoll_StopEmployeeSalary WHERE  StopEmployeeSalaryId = " + StopEmployeeSalaryId.ToString();

                // The stop month is read first because both lock checks and the month list below
                // start from it.
                DateTime Month = Convert.ToDateTime(SmartOfficePayroll_ExecuteScalar(SqlCommandGetPayrollMonth, string.Empty));

                // Both lock checks must pass before anything changes. Either throw leaves the stop
                // row, the hold date and the flags as they were.
                if (udf_IsAnyMonthIsLocked(Month))
                {
                    throw new Exception("payroll has been locked from RecoverFrom Month., 18, 0");
                }


                PRoll_MonthManagement objPRoll_MonthManagement = new PRoll_MonthManagement();
                if (objPRoll_MonthManagement.IsAttendanceLockedFromFuture(Month.ToString("yyyy-MM-dd")))
                {
                    throw new Exception("All the Month from Stop Month should be unlocked., 18, 0");
                }

                // EmployeeId is read before the DELETE, because the row holding it is gone
                // afterwards and the id is still needed to clear the hold date and the flags.
                string SqlCommandEmployeeId = " select EmployeeId from PRoll_StopEmployeeSalary WHERE  StopEmployeeSalaryId = " + StopEmployeeSalaryId.ToString();

                int EmployeeId = SmartOfficePayroll_ExecuteScalarInt(SqlCommandEmployeeId, string.Empty);

                string SqlCommand = " DELETE FROM   PRoll_StopEmployeeSalary WHERE  StopEmployeeSalaryId = " + StopEmployeeSalaryId.ToString();

                SmartOfficePayroll_ExecuteNonQuery(SqlCommand, string.Empty);



                // Clearing the hold date reverses what AddStopEmployeeSalary sets on the employee.
                string SqlCommandEmpMast = "  update Employees set FinalSettlementSalaryHoldFrom=null where EmployeeId=" + EmployeeId.ToString();

                SmartOfficePayroll_ExecuteNonQuery(SqlCommandEmpMast, string.Empty);



                // This releases IsSalaryOnStop in each created payroll month from the stop month
                // onward, using the same month list the add uses.
                List<string> pMonthList = objPRoll_MonthManagement.GetCreatedPayRollMonthListFromSpecificMonthOnwards(Month.ToString("yyyy-MM-dd"));

                foreach (string pMonth in pMonthList)
                {
                    string SqlCommandIsSalaryRetained = "update PRoll_EmployeeNetEarnings set IsSalaryOnStop=0 where EmployeeId=" + EmployeeId + " and PayrollMonth=#" + pMonth + "#";
                    SmartOfficePayroll_ExecuteNonQuery(SqlCommandIsSalaryRetained, string.Empty);
                }
            }
            finally
            {
                CloseConnection();
            }
        }
    }
}
