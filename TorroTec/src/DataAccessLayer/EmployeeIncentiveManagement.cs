/*
 * Records incentive payments for employees in PRoll_EmployeeIncentives and reads them back, either
 * one entry or all entries whose pay-month range covers a given month. Add writes one row per id
 * in a comma-separated employee list, while update and delete each act on a single
 * EmployeeIncentiveId. Delete first checks PRoll_Month and refuses when the incentive's issue
 * month, or any later month, is locked. Every public method except udf_IsAnyMonthIsLocked opens
 * the inherited connection, runs concatenated SQL through SmartOfficePayroll_* helpers and closes
 * the connection in finally.
 */
using TorroTec.Models;
using System;
using System.Collections.Generic;
using System.Data;

namespace TorroTec.DataAccessLayer
{
    public class EmployeeIncentiveManagement : DatabaseGlobal
    {

        /// <summary>
        /// EmployeeIds must be non-null. It is split on commas and blank entries are skipped, so
        /// the list 3,,7, inserts two rows, for employees 3 and 7. Every inserted row gets the same
        /// incentive, months, issue date and amount.
        /// </summary>
        public void AddEmployeeIncentives(EmployeeIncentive objEmployeeIncentives)
        {
            try
            {
                OpenConnection();
                foreach (String EmpId in objEmployeeIncentives.EmployeeIds.Split(new char[] { ',' }))
                {
                    if (!String.IsNullOrWhiteSpace(EmpId))
                    {
                        // Int32.Parse accepts surrounding spaces and leading zeros, so " 007" is
                        // written as 7. It throws FormatException on a non-numeric entry. Rows
                        // already inserted for earlier ids stay, since no transaction is opened
                        // here.
                        string str = "INSERT INTO PRoll_EmployeeIncentives (EmployeeId, IncentiveId, PayFromMonth, PayToMonth, " +
                                    "IssueDate, Amount) values ( " + Int32.Parse(EmpId).ToString() + ", " + objEmployeeIncentives.IncentiveId.ToString() + ", " +
                                    "'" + objEmployeeIncentives.PayFromMonth.ToString("yyyy-MM-dd") + "', " +
                                    "'" + objEmployeeIncentives.PayToMonth.ToString("yyyy-MM-dd") + "',  " +
                                    "'" + objEmployeeIncentives.IssueDate.ToString("yyyy-MM-dd") + "', " +
                                    "'" + objEmployeeIncentives.Amount.ToString() + "' )";
                        SmartOfficePayroll_ExecuteNonQuery(str);
                    }
                }
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Overwrites every column of the row with the model's EmployeeIncentiveId. It takes the
        /// single EmployeeId property, not the EmployeeIds list used by AddEmployeeIncentives.
        /// </summary>
        public void UpdateEmployeeIncentives(EmployeeIncentive objEmployeeIncentives)
        {
            try
            {
                OpenConnection();
                string str = "UPDATE PRoll_EmployeeIncentives " +
                             " SET EmployeeId = " + objEmployeeIncentives.EmployeeId.ToString() + ",  " +
                             "IncentiveId = " + objEmployeeIncentives.IncentiveId.ToString() + ", " +
                             "PayFromMonth = '" + objEmployeeIncentives.PayFromMonth.ToString("yyyy-MM-dd") + "', " +
                             "PayToMonth =' " + objEmployeeIncentives.PayToMonth.ToString("yyyy-MM-dd") + "', " +
                             "IssueDate = '" + objEmployeeIncentives.IssueDate.ToString("yyyy-MM-dd") + "', " +
                             "Amount = " + objEmployeeIncentives.Amount.ToString() + " WHERE " +
                             " EmployeeIncentiveId = " + objEmployeeIncentives.EmployeeIncentiveId.ToString() + " ";
                SmartOfficePayroll_ExecuteNonQuery(str);
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Returns a model whose EmployeeIncentiveId is 0 when no row matches, so callers can test
        /// the id.
        /// </summary>
        public EmployeeIncentive GetEmployeeIncentivesDetails(int EmployeeIncentiveId)
        {
            DataSet objDataSet = new DataSet();
            EmployeeIncentive objEmployeeIncentives = new EmployeeIncentive { EmployeeIncentiveId = 0 };

            try
            {
                OpenConnection();
                string str = "SELECT * FROM  PRoll_EmployeeIncentives WHERE EmployeeIncentiveId = " + EmployeeIncentiveId.ToString();


                SmartOfficePayroll_FillDataset(str, "", objDataSet, "");

                // The DataSet already holds the row, so the connection is closed before mapping.
                // CloseConnection in finally runs as well.
                CloseConnection();

                if (objDataSet.Tables[0].Rows.Count > 0)
                {
                    // Convert.ToInt32 throws OverflowException for values above 2147483647.
                    objEmployeeIncentives.EmployeeIncentiveId = Convert.ToInt32(objDataSet.Tables[0].Rows[0]["EmployeeIncentiveId"]);
                    objEmployeeIncentives.EmployeeId = Convert.ToInt32(objDataSet.Tables[0].Rows[0]["EmployeeId"]);
                    objEmployeeIncentives.IncentiveId = Convert.ToInt32(objDataSet.Tables[0].Rows[0]["IncentiveId"]);
                    objEmployeeIncentives.PayFromMonth = Convert.ToDateTime(objDataSet.Tables[0].Rows[0]["PayFromMonth"]);
                    objEmployeeIncentives.PayToMonth = Convert.ToDateTime(objDataSet.Tables[0].Rows[0]["PayToMonth"]);
                    // The pay months are kept both as dates and as MMM-yyyy display strings, such
                    // as Mar- followed by the year.
                    objEmployeeIncentives.FormattedPayFromMonth = Convert.ToDateTime(objDataSet.Tables[0].Rows[0]["PayFromMonth"]).ToString("MMM-yyyy");
                    objEmployeeIncentives.FormattedPayToMonth = Convert.ToDateTime(objDataSet.Tables[0].Rows[0]["PayToMonth"]).ToString("MMM-yyyy");
                    objEmployeeIncentives.IssueDate = Convert.ToDateTime(objDataSet.Tables[0].Rows[0]["IssueDate"]);
                    objEmployeeIncentives.Amount = Convert.ToDecimal(objDataSet.Tables[0].Rows[0]["Amount"]);
                }
            }
            finally
            {
                objDataSet.Dispose();
                CloseConnection();
            }

            return objEmployeeIncentives;
        }

        /// <summary>
        /// Returns incentives of active employees whose PayFromMonth to PayToMonth range contains
        /// PayMonth. BETWEEN includes both ends, so a PayMonth equal to either bound matches. The
        /// inner joins drop any incentive whose employee lacks a matching company or department
        /// row, or whose incentive id has no PRoll_Incentive row.
        /// </summary>
        public List<EmployeeIncentive> GetEmployeeIncentives(DateTime PayMonth)
        {
            DataSet objDataSet = new DataSet();
            List<EmployeeIncentive> lstEmployeeIncentives = new List<EmployeeIncentive>();

            try
            {
                OpenConnection();
                // The yyyy-MM-dd format keeps only the date, so any time of day on PayMonth is
                // ignored in the comparison.
                string str = "SELECT     EmployeeCode, EmployeeName, CompanySName, DepartmentSName,Employees.CompanyId, " +
                             " EmployeeIncentiveId, PRoll_EmployeeIncentives.EmployeeId, PRoll_EmployeeIncentives.IncentiveId, " +
                             "PayFromMonth, PayToMonth, IssueDate, Amount, " +
                             "PRoll_Incentive.IncentiveName " +
                             "FROM (((PRoll_EmployeeIncentives INNER JOIN " +
                             "Employees ON PRoll_EmployeeIncentives.EmployeeId = Employees.EmployeeId) INNER JOIN " +
                             "Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN " +
                             "Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN " +
                             "PRoll_Incentive ON PRoll_EmployeeIncentives.IncentiveId = PRoll_Incentive.IncentiveId " +
                             "WHERE  Employees.RecordStatus=1 and   #" + PayMonth.ToString("yyyy-MM-dd") + "# between PayFromMonth and PayToMonth";


                EmployeeManagement objEmployeeManagement = new EmployeeManagement();

                // The access filter from EmployeeManagement is appended after "and" only when it
                // is non-blank, so it must be a bare condition over the joined tables. An empty
                // filter leaves the query unchanged.
                string EmployeeAccessFilterExpression = objEmployeeManagement.GetEmployeeAccessWiseFilterExpression("", "");
                if (!string.IsNullOrWhiteSpace(EmployeeAccessFilterExpression))
                {
                    str += " and " + EmployeeAccessFilterExpression;
                }

                SmartOfficePayroll_FillDataset(str, "", objDataSet, "");

                lstEmployeeIncentives = CommonFunction.ConvertDataTable<EmployeeIncentive>(objDataSet.Tables[0]);
            }
            finally
            {
                objDataSet.Dispose();
                CloseConnection();
            }

            return lstEmployeeIncentives;
        }


        /// <summary>
        /// Uses the same joins and date range as GetEmployeeIncentives but without the RecordStatus
        /// and access filters. It returns the first table instead of a list.
        /// </summary>
        public DataTable GetEmployeeIncentivesDataTable(DateTime PayMonth)
        {
            DataSet objDataSet = new DataSet();
            List<EmployeeIncentive> lstEmployeeIncentives = new List<EmployeeIncentive>();

            try
            {
                OpenConnection();
                string str = "SELECT     EmployeeCode, EmployeeName, CompanySName, DepartmentSName,Employees.CompanyId, " +
                " EmployeeIncentiveId, PRoll_EmployeeIncentives.EmployeeId, PRoll_EmployeeIncentives.IncentiveId,  " +
                "                       PayFromMonth, PayToMonth, IssueDate, Amount,  " +
                "                      PRoll_Incentive.IncentiveName    " +
                "\t\t\t\t\t  FROM         (((PRoll_EmployeeIncentives INNER JOIN  " +
                "                         Employees ON PRoll_EmployeeIncentives.EmployeeId = Employees.EmployeeId) INNER JOIN  " +
                "                         Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN  " +
                "                         Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN  " +
                "                         PRoll_Incentive ON PRoll_EmployeeIncentives.IncentiveId = PRoll_Incentive.IncentiveId " +
                "WHERE  #" + PayMonth.ToString("yyyy-MM-dd") + "# between PayFromMonth and PayToMonth";

                SmartOfficePayroll_FillDataset(str, "", objDataSet, "");
            }
            finally
            {
                objDataSet.Dispose();
                CloseConnection();
            }

            return objDataSet.Tables[0];
        }

        /// <summary>
        /// Returns true when any PRoll_Month row with PayrollMonth on or after the given date has
        /// IsAttendanceLocked set. Because later months count too, a lock on a later month blocks
        /// an earlier-dated change even when that change's own month is open. The method opens no
        /// connection itself; DeleteEmployeeIncentives calls it while its own connection is open.
        /// </summary>
        public Boolean udf_IsAnyMonthIsLocked(DateTime PayrollMonth)
        {
            Boolean value = false;
            string str = "select COUNT(*) from PRoll_Month where PayrollMonth>= " +
                "#" + PayrollMonth.ToString("yyyy-MM-dd") + "# and IsAttendanceLocked=true";
            if (SmartOfficePayroll_ExecuteScalarInt(str) > 0)
            {
                value = true;
            }
            return value;
        }
        public void DeleteEmployeeIncentives(int EmployeeIncentivesId)
        {
            try
            {
                OpenConnection();

                // The issue date, not PayFromMonth or PayToMonth, is the date passed to the lock
                // check.
                string str = " select IssueDate from PRoll_EmployeeIncentives WHERE EmployeeIncentiveId = " + EmployeeIncentivesId.ToString();
                DataTable dt = new DataTable();
                SmartOfficePayroll_FillDataTable(str, "", dt, "");

                // The id must exist. With no row, Rows[0] throws IndexOutOfRangeException and
                // nothing is deleted.
                DateTime IssueDate = Convert.ToDateTime(dt.Rows[0]["IssueDate"]);

                // When a month is locked, the exception stops the method before the DELETE, and
                // finally still closes the connection.
                if (udf_IsAnyMonthIsLocked(IssueDate))
                {
                    throw new Exception("payroll has been locked for this Month., 18, 0");
                }

                str = "DELETE FROM PRoll_EmployeeIncentives WHERE EmployeeIncentiveId = " + EmployeeIncentivesId.ToString();
                SmartOfficePayroll_ExecuteNonQuery(str);
            }
            finally
            {

                CloseConnection();

            }
        }
    }
}
