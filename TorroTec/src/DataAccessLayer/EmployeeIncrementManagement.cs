/*
 * Reads and writes employee salary increment rows in the payroll database by building SQL text and
 * running it through helpers inherited from DatabaseGlobal. Every public method except the lock
 * check opens the inherited connection, runs its statements and closes the connection in a finally
 * block. Adding, the full update and deleting also write an audit entry for the employee through
 * one AuditLogManagement instance, after the SQL has run. Deletion first reads the row, then
 * refuses if any payroll month on or after that row's effective date has attendance locked. The
 * two financial-year listings filter on EffectiveFrom between the year's begin and end dates,
 * which CommonFunction supplies.
 */
#region NameSpaces

using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using TorroTec.Models;
#endregion


namespace TorroTec.DataAccessLayer
{
    /// <summary>
    /// Gets OpenConnection, CloseConnection and the SmartOfficePayroll_ query helpers from
    /// DatabaseGlobal, so every method here works on that inherited connection rather than on one
    /// of its own.
    /// </summary>
    public class EmployeeIncrementManagement : DatabaseGlobal
    {
        /// <summary>
        /// Created with each instance and shared by the add, update and delete methods, which pass
        /// it the employee id and a text built from the increment's date and amounts.
        /// </summary>
        AuditLogManagement objAuditLogManagement = new AuditLogManagement();

        /// <summary>
        /// Inserts one increment row with all nine supplied columns. EffectiveFrom is written as a
        /// yyyy-MM-dd literal between # marks, and the numeric fields go into the statement as
        /// their ToString() text.
        /// </summary>
        public void AddEmployeeIncrement(EmployeeIncrement objEmployeeIncrement)
        {

            // There is no catch, so any failure in the insert or the audit call reaches the
            // caller, and the finally still closes the connection.
            try
            {
                //Open Connection
                OpenConnection();

                //Query
                System.String strSQL = "";

                //Query For EmployeeIncrement Insertion
                strSQL = " INSERT INTO PRoll_EmployeeIncrement " +
                         " (EmployeeId, SalaryHeadId, EffectiveFrom, IncrementByAmount, IncrementByPercentage,   OldGross,OldCTC,NewGross,NewCTC) " +
                         "    Values ( " + objEmployeeIncrement.EmployeeId.ToString() + ", " +
                                    objEmployeeIncrement.SalaryHeadId.ToString() + ", " +
                                    "#" + objEmployeeIncrement.EffectiveFrom.ToString("yyyy-MM-dd") + "#, " +
                                    "" + objEmployeeIncrement.IncrementByAmount.ToString() + ", " +
                                    "" + objEmployeeIncrement.IncrementByPercentage.ToString() + "," +
                                    "" + objEmployeeIncrement.OldGross.ToString() + "," +
                                    "" + objEmployeeIncrement.OldCTC.ToString() + "," +
                                    "" + objEmployeeIncrement.NewGross.ToString() + "," +
                                    "" + objEmployeeIncrement.NewCTC.ToString() + " ) ";

                //Executing the SQL Statement
                SmartOfficePayroll_ExecuteNonQuery(strSQL);
                // This is built only after the insert has returned, so an insert that throws
                // leaves no audit entry.
                string strErrDescription = string.Format("EffectiveFrom {0} and IncrementByAmount {1} IncrementByPercentage - {2} from AddEmployeeIncrement Screen", objEmployeeIncrement.EffectiveFrom, objEmployeeIncrement.IncrementByAmount, objEmployeeIncrement.IncrementByPercentage);
                // The entry is filed under the increment's EmployeeId, so it sits with that
                // employee's other audit records.
                objAuditLogManagement.AddAuditLogEntryWithEmployee(objEmployeeIncrement.EmployeeId, strErrDescription);
            }
            finally
            {
                //Close Connection
                CloseConnection();
            }

        }

        /// <summary>
        /// Rewrites EmployeeId, SalaryHeadId, EffectiveFrom and both increment values of the row
        /// with the given EmployeeIncrementId. OldGross, OldCTC, NewGross, NewCTC and IsRejected
        /// keep their stored values.
        /// </summary>
        public void UpdateEmployeeIncrement(EmployeeIncrement objEmployeeIncrement)
        {

            try
            {
                //Open Connection
                OpenConnection();

                //Query
                System.String strSQL = "";

                //Query For EmployeeIncrement Updation
                strSQL = " UPDATE PRoll_EmployeeIncrement " +
                         "    SET EmployeeId = " + objEmployeeIncrement.EmployeeId.ToString() + ", " +
                                " SalaryHeadId = " + objEmployeeIncrement.SalaryHeadId.ToString() + ", " +
                                " EffectiveFrom = #" + objEmployeeIncrement.EffectiveFrom.ToString("yyyy-MM-dd") + "#, " +
                                " IncrementByAmount = " + objEmployeeIncrement.IncrementByAmount.ToString() + ", " +
                                " IncrementByPercentage = " + objEmployeeIncrement.IncrementByPercentage.ToString() + "   " +
                         "    WHERE  EmployeeIncrementId = " + objEmployeeIncrement.EmployeeIncrementId.ToString() + " ";

                //Executing the SQL Statement
                SmartOfficePayroll_ExecuteNonQuery(strSQL);
                // This is written after the update has run, with the same date and amount text
                // used when adding.
                string strErrDescription = string.Format("EffectiveFrom {0} and IncrementByAmount {1} IncrementByPercentage - {2} from AddEmployeeIncrement Screen", objEmployeeIncrement.EffectiveFrom, objEmployeeIncrement.IncrementByAmount, objEmployeeIncrement.IncrementByPercentage);
                objAuditLogManagement.AddAuditLogEntryWithEmployee(objEmployeeIncrement.EmployeeId, strErrDescription);

            }
            finally
            {
                //Close Connection
                CloseConnection();
            }

        }
        /// <summary>
        /// This overload changes only the IsRejected column of one row. bool.ToString() puts True
        /// or False into the SQL. Unlike the other writers, it writes no audit entry.
        /// </summary>
        public void UpdateEmployeeIncrement(int EmployeeIncrementId, bool IsRejected)
        {

            try
            {
                //Open Connection
                OpenConnection();

                //Query
                System.String strSQL = "";

                //Query For EmployeeIncrement Updation
                strSQL = "update PRoll_EmployeeIncrement  set IsRejected=" + IsRejected.ToString() + " where EmployeeIncrementId=" + EmployeeIncrementId.ToString();

                //Executing the SQL Statement
                SmartOfficePayroll_ExecuteNonQuery(strSQL);

            }
            finally
            {
                //Close Connection
                CloseConnection();
            }

        }
        /// <summary>
        /// Returns EmployeeIncrement details by EmployeeIncrement id
        /// </summary>
        /// <param name="EmployeeIncrementId"></param>
        /// <returns></returns>
        public EmployeeIncrement GetEmployeeIncrementDetails(int EmployeeIncrementId)
        {
            //Initializing the objects
            System.Data.DataSet dsEmployeeIncrement = new System.Data.DataSet();
            // Id 0 marks "not found". If no row matches, the caller gets this object with its
            // defaults and EmployeeIncrementId still 0.
            EmployeeIncrement objEmployeeIncrement = new EmployeeIncrement { EmployeeIncrementId = 0 };

            // The finally disposes the data set and closes the connection whether the query
            // succeeds or throws.
            try
            {
                //Open Connection
                OpenConnection();

                //Query
                string strSQL = "";

                //Query For EmployeeIncrement Details
                strSQL = "SELECT *   " +
                         "  FROM  PRoll_EmployeeIncrement  " +
                         "  WHERE EmployeeIncrementId = " + EmployeeIncrementId.ToString();

                //Filling the EmployeeIncrements to DataSet
                SmartOfficePayroll_FillDataset(strSQL, "", dsEmployeeIncrement);
                // The connection is closed as soon as the data set is filled, because the row
                // mapping below reads only the in-memory copy.
                CloseConnection();

                //Reading the first DataRow
                if (dsEmployeeIncrement.Tables[0].Rows.Count > 0)
                {
                    // The id, employee, salary head, date and both increment columns are converted
                    // without a DBNull check, so a null in any of them throws
                    // InvalidCastException.
                    objEmployeeIncrement.EmployeeIncrementId = Convert.ToInt32(dsEmployeeIncrement.Tables[0].Rows[0]["EmployeeIncrementId"]);
                    objEmployeeIncrement.EmployeeId = Convert.ToInt32(dsEmployeeIncrement.Tables[0].Rows[0]["EmployeeId"]);
                    objEmployeeIncrement.SalaryHeadId = Convert.ToInt32(dsEmployeeIncrement.Tables[0].Rows[0]["SalaryHeadId"]);
                    objEmployeeIncrement.EffectiveFrom = Convert.ToDateTime(dsEmployeeIncrement.Tables[0].Rows[0]["EffectiveFrom"]);
                    objEmployeeIncrement.IncrementByAmount = Convert.ToDecimal(dsEmployeeIncrement.Tables[0].Rows[0]["IncrementByAmount"]);
                    objEmployeeIncrement.IncrementByPercentage = Convert.ToDecimal(dsEmployeeIncrement.Tables[0].Rows[0]["IncrementByPercentage"]);
                    // The four gross and CTC columns may be null. Each maps DBNull to 0, so a
                    // stored null and a stored zero read back the same.
                    objEmployeeIncrement.OldGross = (dsEmployeeIncrement.Tables[0].Rows[0]["OldGross"]) == DBNull.Value ? 0 : Convert.ToDecimal(dsEmployeeIncrement.Tables[0].Rows[0]["OldGross"]);
                    objEmployeeIncrement.OldCTC = (dsEmployeeIncrement.Tables[0].Rows[0]["OldCTC"]) == DBNull.Value ? 0 : Convert.ToDecimal(dsEmployeeIncrement.Tables[0].Rows[0]["OldCTC"]);
                    objEmployeeIncrement.NewGross = (dsEmployeeIncrement.Tables[0].Rows[0]["NewGross"]) == DBNull.Value ? 0 : Convert.ToDecimal(dsEmployeeIncrement.Tables[0].Rows[0]["NewGross"]);
                    objEmployeeIncrement.NewCTC = (dsEmployeeIncrement.Tables[0].Rows[0]["NewCTC"]) == DBNull.Value ? 0 : Convert.ToDecimal(dsEmployeeIncrement.Tables[0].Rows[0]["NewCTC"]);
                }
            }
            finally
            {
                //Dispose the objects
                dsEmployeeIncrement.Dispose();

                //Close Connection
                CloseConnection();
            }

            //Return the object
            return objEmployeeIncrement;

        }
        /// <summary>
        /// Returns the Details of EmployeeIncrements by financialyear
        /// </summary>
        /// <returns></returns>
        public List<EmployeeIncrement> GetEmployeeIncrements(string FinancialYear)
        {
            //Initializing the objects
            System.Data.DataSet dsEmployeeIncrements = new System.Data.DataSet();
            List<EmployeeIncrement> lstEmployeeIncrements = new List<EmployeeIncrement>();

            try
            {
                //Open Connection
                OpenConnection();

                //Query
                string strSQL = "";
                // The begin and end dates come back as strings and are placed between # marks in
                // the WHERE clause, so their text format is set by CommonFunction.
                string strFinancialBeginDate = CommonFunction.GetFinancialYearBeginDateByYear(FinancialYear);
                // Convert.ToInt16 throws FormatException when FinancialYear is not an integer and
                // OverflowException above 32767. In that case the query never runs and the finally
                // closes the connection.
                int PayrolllYear = Convert.ToInt16(FinancialYear);
                string strFinancialYearEndDate = CommonFunction.GetFinancialYearEndYearDateByYear(FinancialYear);
                // The inner joins keep an increment only if its employee, its salary head and that
                // employee's department all exist. BETWEEN includes both boundary dates. Rejected
                // increments are not filtered out; IsRejected is returned so the caller can
                // decide.
                strSQL = "SELECT PRoll_EmployeeIncrement.EmployeeIncrementId, PRoll_EmployeeIncrement.EmployeeId, PRoll_EmployeeIncrement.SalaryHeadId, PRoll_EmployeeIncrement.EffectiveFrom, PRoll_EmployeeIncrement.IncrementByAmount, PRoll_EmployeeIncrement.IncrementByPercentage, PRoll_EmployeeIncrement.OldGross, PRoll_EmployeeIncrement.IsRejected, PRoll_EmployeeIncrement.NewGross, " +
                         " Employees.EmployeeName, Employees.EmployeeCode, Employees.Status, PRoll_SalaryHeads.SalaryHeadName, Employees.CompanyId, PRoll_EmployeeIncrement.EmployeeId FROM " +
                         " ((PRoll_EmployeeIncrement INNER JOIN Employees ON (PRoll_EmployeeIncrement.EmployeeId = Employees.EmployeeId) AND (PRoll_EmployeeIncrement.EmployeeId = Employees.EmployeeId)) " +
                         " INNER JOIN PRoll_SalaryHeads ON PRoll_EmployeeIncrement.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId) " +
                         " INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId " +
                         " where PRoll_EmployeeIncrement.EffectiveFrom between #" + strFinancialBeginDate + "# and  #" + strFinancialYearEndDate + "#   ";

                //Filling the EmployeeIncrements to DataSet
                SmartOfficePayroll_FillDataset(strSQL, "", dsEmployeeIncrements);


                //Convert the DataTable to List
                lstEmployeeIncrements = CommonFunction.ConvertDataTable<EmployeeIncrement>(dsEmployeeIncrements.Tables[0]);

            }
            finally
            {
                //Dispose the objects
                dsEmployeeIncrements.Dispose();

                //Close Connection
                CloseConnection();
            }

            //Return the object
            return lstEmployeeIncrements;

        }
        /// <summary>
        /// Returns the Details of EmployeeIncrements by financialyear
        /// </summary>
        /// <returns></returns>
        public System.Data.DataTable GetEmployeeIncrementsDataTable(string FinancialYear)
        {
            //Initializing the objects
            System.Data.DataSet dsEmployeeIncrements = new System.Data.DataSet();
            List<EmployeeIncrement> lstEmployeeIncrements = new List<EmployeeIncrement>();

            // This has the same open, fill and close pattern as the list version, but the filled
            // table is handed back without being mapped to EmployeeIncrement objects.
            try
            {
                //Open Connection
                OpenConnection();

                //Query
                string strSQL = "";
                // Same bounds as GetEmployeeIncrements, wrapped in # delimiters in the same way.
                string strFinancialBeginDate = CommonFunction.GetFinancialYearBeginDateByYear(FinancialYear);
                // This has the same integer conversion and the same exceptions as in
                // GetEmployeeIncrements.
                int PayrolllYear = Convert.ToInt16(FinancialYear);
                string strFinancialYearEndDate = CommonFunction.GetFinancialYearEndYearDateByYear(FinancialYear);
                // The query text matches GetEmployeeIncrements exactly. A change to its columns or
                // filter belongs in both places, so the list view and the table view keep
                // returning the same rows.
                strSQL = "SELECT PRoll_EmployeeIncrement.EmployeeIncrementId, PRoll_EmployeeIncrement.EmployeeId, PRoll_EmployeeIncrement.SalaryHeadId, PRoll_EmployeeIncrement.EffectiveFrom, PRoll_EmployeeIncrement.IncrementByAmount, PRoll_EmployeeIncrement.IncrementByPercentage, PRoll_EmployeeIncrement.OldGross, PRoll_EmployeeIncrement.IsRejected, PRoll_EmployeeIncrement.NewGross, " +
                         " Employees.EmployeeName, Employees.EmployeeCode, Employees.Status, PRoll_SalaryHeads.SalaryHeadName, Employees.CompanyId, PRoll_EmployeeIncrement.EmployeeId FROM " +
                         " ((PRoll_EmployeeIncrement INNER JOIN Employees ON (PRoll_EmployeeIncrement.EmployeeId = Employees.EmployeeId) AND (PRoll_EmployeeIncrement.EmployeeId = Employees.EmployeeId)) " +
                         " INNER JOIN PRoll_SalaryHeads ON PRoll_EmployeeIncrement.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId) " +
                         " INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId " +
                         " where PRoll_EmployeeIncrement.EffectiveFrom between #" + strFinancialBeginDate + "# and  #" + strFinancialYearEndDate + "#   ";

                //Filling the EmployeeIncrements to DataSet
                SmartOfficePayroll_FillDataset(strSQL, "", dsEmployeeIncrements);


            }
            finally
            {
                //Dispose the objects
                dsEmployeeIncrements.Dispose();

                //Close Connection
                CloseConnection();
            }

            //Return the object
            return dsEmployeeIncrements.Tables[0];

        }

        /// <summary>
        /// Returns true when at least one PRoll_Month row has PayrollMonth on or after the given
        /// date and IsAttendanceLocked true. A locked month before the date does not count. The
        /// method opens no connection of its own; within DeleteEmployeeIncrement it runs while that
        /// method's connection is open.
        /// </summary>
        public Boolean udf_IsAnyMonthIsLocked(DateTime PayrollMonth)
        {

            Boolean w_Result = false;

            System.String strSQL = "";

            // The date is written as a yyyy-MM-dd literal between # marks, the same way the insert
            // and update write EffectiveFrom.
            strSQL = "select COUNT(*) from PRoll_Month where PayrollMonth>= #" + PayrollMonth.ToString("yyyy-MM-dd") + "# and IsAttendanceLocked=true";
            // For example, a count of 2 sets the result to true, and a count of 0 leaves it false.
            if ((SmartOfficePayroll_ExecuteScalarInt(strSQL)) > 0)
            {
                w_Result = true;

            }


            return w_Result;

        }
        /// <summary>
        /// Deleting the EmployeeIncrement
        /// </summary>
        /// <param name="EmployeeIncrementId"></param>
        public void DeleteEmployeeIncrement(int EmployeeIncrementId)
        {
            // Reading, lock check and delete all happen inside this try, so the connection is
            // closed even when the lock check throws.
            try
            {
                //Open Connection
                OpenConnection();

                //Query
                System.String strSQL = "";
                // The row is read before the delete because the lock check needs EffectiveFrom,
                // and the audit entry needs the date, the amounts and the employee after the row
                // is gone.
                strSQL = " select EffectiveFrom,IncrementByAmount,IncrementByPercentage,EmployeeId from PRoll_EmployeeIncrement " +
                       " WHERE EmployeeIncrementId = " + EmployeeIncrementId.ToString() + " ";

                System.Data.DataTable dtbl = new System.Data.DataTable();
                // The increment's fields are read from this in-memory table, not from the database
                // again.
                SmartOfficePayroll_FillDataTable(strSQL, "", dtbl);
                // If no row has this id, Rows[0] throws. Nothing is deleted and no audit entry is
                // written.
                DateTime EffectiveFrom = Convert.ToDateTime(dtbl.Rows[0]["EffectiveFrom"]);
                decimal IncrementByAmount = Convert.ToDecimal(dtbl.Rows[0]["IncrementByAmount"]);
                decimal IncrementByPercentage = Convert.ToDecimal(dtbl.Rows[0]["IncrementByPercentage"]);
                // The audit entry below is filed under this employee id, taken from the stored
                // row.
                int EmployeeId = Convert.ToInt32(dtbl.Rows[0]["EmployeeId"]);

                // Any locked month dated on or after EffectiveFrom blocks the delete. That
                // includes the increment's own month and every later one, so an older increment is
                // blocked by any later locked month.
                if (udf_IsAnyMonthIsLocked(EffectiveFrom))
                {
                    // Throwing here skips both the DELETE and the audit entry, and the row stays
                    // in the table.
                    throw new Exception("payroll has been locked for this Month., 18, 0");
                }
                //Query
                strSQL = " DELETE FROM PRoll_EmployeeIncrement WHERE EmployeeIncrementId = " + EmployeeIncrementId.ToString() + " ";

                //Executing the SQL Statement
                SmartOfficePayroll_ExecuteNonQuery(strSQL);

                // This uses the values read before the delete, since the row no longer exists to
                // be queried.
                string strErrDescription = string.Format("EffectiveFrom {0} and IncrementByAmount {1} IncrementByPercentage - {2} from DeleteEmployeeIncrement Screen", EffectiveFrom, IncrementByAmount, IncrementByPercentage);
                // The entry is written only after the DELETE statement has returned.
                objAuditLogManagement.AddAuditLogEntryWithEmployee(EmployeeId, strErrDescription);
            }
            finally
            {
                //Close Connection
                CloseConnection();
            }

        }



    }

}
