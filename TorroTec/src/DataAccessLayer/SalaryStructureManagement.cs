/*
 * Reads and writes salary structures in PRoll_SalaryStructure and answers questions about them,
 * using the connection and query helpers inherited from DatabaseGlobal. Every public method except
 * ExportEmployeeSalaryDetails opens the connection, builds its SQL by string concatenation and
 * closes the connection in a finally block, so the connection is closed even when an exception is
 * thrown. Text values pass through EscapeSql and id strings through ToSqlId before they reach SQL.
 * Add and update first check for another structure with the same name, and delete first checks the
 * tables that refer to the structure. ExportEmployeeSalaryDetails combines working employees, each
 * employee's gross/CTC history and the structure list into one summary table.
 */
#region USING DIRECTIVES

using System;
using System.Collections.Generic;
using System.Linq;
using TorroTec.Models;
using System.Data.SqlClient;
using System.Data;
using ClosedXML.Excel;
using DocumentFormat.OpenXml;
using System.Web.Mvc;
using pelteLin_Library.Data_Access_Layler;

#endregion

namespace TorroTec.DataAccessLayer
{
    /// <summary>
    /// This file contains all the database calls for Salary Structure Management
    /// </summary>
    public class SalaryStructureManagement : DatabaseGlobal
    {
        /// <summary>
        /// Escapes a text value for use inside a quoted SQL literal
        /// </summary>
        /// <param name="value">value</param>
        /// <returns>escaped value</returns>
        private static string EscapeSql(string value)
        {
            // A null value becomes an empty string, and each single quote is doubled so the text
            // stays inside its quoted literal; for example, Men's Grade becomes Men''s Grade.
            return (value ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Converts an id given as text to a number for use in SQL
        /// </summary>
        /// <param name="value">value</param>
        /// <returns>id</returns>
        private static int ToSqlId(string value)
        {
            int id;
            // TryParse leaves id at 0 when the text is null, empty or not a whole number, so "abc"
            // or "" yields 0 and the query looks for id 0 instead of throwing.
            int.TryParse(value, out id);
            return id;
        }

        /// <summary>
        /// AddSalaryStructure
        /// </summary>
        /// <param name="objSalaryStructure">SalaryStructure</param>
        public void AddSalaryStructure(SalaryStructure objSalaryStructure)
        {

            try
            {
                OpenConnection();

                string SqlCommandSalarySructure = "select 1 from PRoll_SalaryStructure where SalaryStructureName='" + EscapeSql(objSalaryStructure.SalaryStructureName) + "'";
                
                // This is a duplicate-name guard: any existing row with the same name makes the
                // scalar 1, and the throw then skips the insert.
                if (SmartOfficePayroll_ExecuteScalarInt(SqlCommandSalarySructure, "") > 0)
                {
                    throw new Exception("SalaryStructure Name is already exists., 18, 0");
                }
                // The column list and the VALUES list must stay in the same order. The two text
                // fields are quoted and escaped, and the nine other fields are written unquoted
                // through ToString.
                string SqlCommand = "INSERT INTO PRoll_SalaryStructure (SalaryStructureName, IsSalaryRateDefinedOnGross, Remarks,IsActualDaysPerMonth,IsOnlyWorkingDays,IsFixed30DaysInMonth,IsEditableDaysInMonth,SalaryCalendarDays,IsMidOfMonth,FormulaId,SalaryCalendarFormulaId)"+ 
                    " Values ('" + EscapeSql(objSalaryStructure.SalaryStructureName) + "', " + objSalaryStructure.IsSalaryRateDefinedOnGross.ToString() + ", '" + EscapeSql(objSalaryStructure.Remarks) + "'," + objSalaryStructure.IsActualDaysPerMonth.ToString() + "," + objSalaryStructure.IsOnlyWorkingDays.ToString() + "," + objSalaryStructure.IsFixed30DaysInMonth.ToString() + "," + objSalaryStructure.IsEditableDaysInMonth.ToString() + "," + objSalaryStructure.SalaryCalendarDays.ToString() + "," + objSalaryStructure.IsMidOfMonth.ToString() + "," + objSalaryStructure.FormulaId.ToString() + "," + objSalaryStructure.SalaryCalendarFormulaId.ToString() + ")";
                SmartOfficePayroll_ExecuteNonQuery(SqlCommand, string.Empty);
            }
            finally
            {
                CloseConnection();
            }
        }
        /// <summary>
        /// ExportEmployeeSalaryDetails
        /// </summary>
        public DataTable ExportEmployeeSalaryDetails(string PayrollMonth)
        {



            // The result has one row per salary structure, holding the summed GrossSalary and CTC
            // of that structure's working employees.
            DataTable dtEmployeeDetails = new DataTable();

            dtEmployeeDetails.Columns.Add("SalaryStructureName", typeof(string));
            dtEmployeeDetails.Columns.Add("GrossSalary", typeof(decimal));
            dtEmployeeDetails.Columns.Add("CTC", typeof(decimal));



            DataGridDAL dataGridDAL = new pelteLin_Library.Data_Access_Layler.DataGridDAL();
            DataTable dtEmployee = new DataTable();
            // Active (RecordStatus=1), working employees are loaded once here and are filtered in
            // memory per structure below.
            string cmdText = "Select SalaryStructureId,EmployeeId,Employeecode,EmployeeName from employees where RecordStatus=1 and Status='Working'";
            dataGridDAL.getDataGridRecordsWithSQL(cmdText, ref dtEmployee, "");

            // The structure list comes from a second instance of this class, whose
            // GetSalaryStructuresDataTable opens and closes its own connection.
            SalaryStructureManagement objSalaryStructureManagement = new SalaryStructureManagement();
            foreach (DataRow dr in objSalaryStructureManagement.GetSalaryStructuresDataTable().Rows)
            {
                string SalaryStructureId = dr["SalaryStructureId"].ToString();
                string SalaryStructureName = dr["SalaryStructureName"].ToString();

                decimal GrossTotal = 0;
                decimal CTCTotal = 0;
                // DataTable.Select filters the in-memory employee rows by structure id. Employees
                // whose SalaryStructureId matches no structure are never summed.
                foreach ( DataRow dr1 in dtEmployee.Select("SalaryStructureId=" + SalaryStructureId))
                {//for each employee

                    DataTable dtGrossCTCEmployee = new DataTable();
                    // This picks the employee's latest gross/CTC record that is effective on or
                    // before PayrollMonth. With records effective in January and April and
                    // PayrollMonth in March, the January record is used. PayrollMonth is parsed
                    // here inside the loop, so text that is not a date only throws once some
                    // structure has a working employee.
                    cmdText = " select  top 1 GrossSalary,CTC from EmployeesGrossCTC   where EmployeeId=" + dr1["EmployeeId"].ToString() + " and EmployeesGrossCTC.EffectiveFrom<="
                        + "#" + Convert.ToDateTime(PayrollMonth).ToString("yyyy-MM-dd") + "# order by EffectiveFrom desc"; 
                    dataGridDAL.getDataGridRecordsWithSQL(cmdText, ref dtGrossCTCEmployee, "");

                    decimal Gross = 0;
                    decimal CTC = 0;
                    // An employee with no qualifying record adds 0 to both totals.
                    if (dtGrossCTCEmployee.Rows.Count>0)
                    {
                        Gross = Convert.ToDecimal(dtGrossCTCEmployee.Rows[0]["GrossSalary"]);
                        CTC = Convert.ToDecimal(dtGrossCTCEmployee.Rows[0]["CTC"]);
                    
                    
                    }

                    // For example, a structure with two employees, one at gross 30000 / CTC 36000
                    // and one with no record, ends with totals of 30000 and 36000.
                    GrossTotal += Gross;
                    CTCTotal += CTC;

                }

                // A structure with no working employees still gets a row, with both totals 0.
                dtEmployeeDetails.Rows.Add(SalaryStructureName, GrossTotal, CTCTotal);
            }


            return dtEmployeeDetails;
        }

        /// <summary>
        /// IsOpenComponentBySalaryHeadName
        /// </summary>
        /// <param name="SalaryHeadName">SalaryHeadName</param>
        /// <param name="SalaryStructureId">SalaryStructureId</param>
        /// <returns>bool</returns>
        public bool IsOpenComponentBySalaryHeadName(string SalaryHeadName, string SalaryStructureId)
        {
            bool TRUE = false;
            try
            {
                OpenConnection();



                // The join to PRoll_SalaryHeads lets the head be matched by name instead of id. An
                // unparsable structure id becomes 0 through ToSqlId.
                string SqlCommandemployees = "select IsOpenComponent from PRoll_SalaryStructureHeads inner join PRoll_SalaryHeads on PRoll_SalaryStructureHeads.SalaryHeadId=PRoll_SalaryHeads.SalaryHeadId " +
                    " where PRoll_SalaryHeads.SalaryHeadName='" + EscapeSql(SalaryHeadName) + "' and SalaryStructureId=" + ToSqlId(SalaryStructureId).ToString();
                TRUE = SmartOfficePayroll_ExecuteScalarBool(SqlCommandemployees, "");

            }
            finally
            {
                CloseConnection();
            }
            return TRUE;
        }


        /// <summary>
        /// IsOpenComponentBySalaryHeadId
        /// </summary>
        /// <param name="SalaryHeadId">SalaryHeadId</param>
        /// <param name="SalaryStructureId">SalaryStructureId</param>
        /// <returns>bool</returns>
        public bool IsOpenComponentBySalaryHeadId(string SalaryHeadId, string SalaryStructureId)
        {
            bool TRUE = false;
            try
            {
                OpenConnection();



                // This is the same lookup as IsOpenComponentBySalaryHeadName, but by head id, so
                // no join is needed; both ids pass through ToSqlId.
                string SqlCommandemployees = "select IsOpenComponent from PRoll_SalaryStructureHeads  " +
                    " where SalaryHeadId=" + ToSqlId(SalaryHeadId).ToString() + " and SalaryStructureId=" + ToSqlId(SalaryStructureId).ToString();
                TRUE = SmartOfficePayroll_ExecuteScalarBool(SqlCommandemployees, "");

            }
            finally
            {
                CloseConnection();
            }
            return TRUE;
        }

        /// <summary>
        /// UpdateSalaryStructure
        /// </summary>
        /// <param name="objSalaryStructure">SalaryStructure</param>
        public void UpdateSalaryStructure(SalaryStructure objSalaryStructure)
        {

            try
            {
                OpenConnection();

                // This is the same duplicate-name guard as AddSalaryStructure, except that the row
                // being updated is excluded, so saving a structure under its own unchanged name
                // passes.
                string SqlCommandSalarySructure = "select 1 from PRoll_SalaryStructure where SalaryStructureName='" + EscapeSql(objSalaryStructure.SalaryStructureName) + "' and SalaryStructureId<> " + objSalaryStructure.SalaryStructureId.ToString();

                if (SmartOfficePayroll_ExecuteScalarInt(SqlCommandSalarySructure, "") > 0)
                {
                    throw new Exception("SalaryStructure Name is already exists., 18, 0");
                }
                // The UPDATE overwrites the same eleven columns the insert writes, on the one row
                // matched by SalaryStructureId.
                string SqlCommand = " UPDATE PRoll_SalaryStructure SET SalaryStructureName = '" + EscapeSql(objSalaryStructure.SalaryStructureName)
                    + "',  IsSalaryRateDefinedOnGross = " + objSalaryStructure.IsSalaryRateDefinedOnGross.ToString()
                    + ", Remarks = '" + EscapeSql(objSalaryStructure.Remarks) + "', IsActualDaysPerMonth=" + objSalaryStructure.IsActualDaysPerMonth.ToString() + ",IsOnlyWorkingDays=" + objSalaryStructure.IsOnlyWorkingDays.ToString() + ","
                    + "       IsFixed30DaysInMonth=" + objSalaryStructure.IsFixed30DaysInMonth.ToString() + ","
                    + "       IsEditableDaysInMonth=" + objSalaryStructure.IsEditableDaysInMonth.ToString() + ","
                + "   SalaryCalendarDays=" + objSalaryStructure.SalaryCalendarDays.ToString() + ","
                + "  IsMidOfMonth=" + objSalaryStructure.IsMidOfMonth.ToString() + ""
                + ",FormulaId=" + objSalaryStructure.FormulaId.ToString() + ""
                + ",SalaryCalendarFormulaId=" + objSalaryStructure.SalaryCalendarFormulaId.ToString() + ""
                + " WHERE  SalaryStructureId = " + objSalaryStructure.SalaryStructureId.ToString() + "   ";
                SmartOfficePayroll_ExecuteNonQuery(SqlCommand, string.Empty);
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// GetSalaryStructureDetails
        /// </summary>
        /// <param name="SalaryStructureId">SalaryStructureId</param>
        /// <returns>SalaryStructure</returns>
        public SalaryStructure GetSalaryStructureDetails(int SalaryStructureId)
        {
            DataSet dataSet = new DataSet();
            SalaryStructure objSalaryStructure = new SalaryStructure();
            // SalaryStructureId remains 0 when no row matches the given id.
            objSalaryStructure.SalaryStructureId = 0;
            try
            {
                OpenConnection();
                string SqlCommand = "SELECT *  FROM  PRoll_SalaryStructure WHERE SalaryStructureId = "
                                   + SalaryStructureId.ToString();
                SmartOfficePayroll_FillDataset(SqlCommand, string.Empty, dataSet, string.Empty);
                if (dataSet.Tables[0].Rows.Count > 0)
                {
                    // Convert.ToInt16 throws OverflowException for ids above 32767.
                    objSalaryStructure.SalaryStructureId = Convert.ToInt16(dataSet.Tables[0].Rows[0]["SalaryStructureId"]);
                    objSalaryStructure.SalaryStructureName = Convert.ToString(dataSet.Tables[0].Rows[0]["SalaryStructureName"]);
                    objSalaryStructure.Remarks = Convert.ToString(dataSet.Tables[0].Rows[0]["Remarks"]);
                    // This flag is converted without a DBNull check, unlike the flags below, so a
                    // NULL here throws InvalidCastException.
                    objSalaryStructure.IsSalaryRateDefinedOnGross = Convert.ToBoolean(dataSet.Tables[0].Rows[0]["IsSalaryRateDefinedOnGross"]);
                    // This flag and the other nullable flags below read as false when the column
                    // is NULL.
                    objSalaryStructure.IsActualDaysPerMonth = dataSet.Tables[0].Rows[0]["IsActualDaysPerMonth"] != DBNull.Value && Convert.ToBoolean(dataSet.Tables[0].Rows[0]["IsActualDaysPerMonth"]);
                    objSalaryStructure.IsOnlyWorkingDays = dataSet.Tables[0].Rows[0]["IsOnlyWorkingDays"] != DBNull.Value && Convert.ToBoolean(dataSet.Tables[0].Rows[0]["IsOnlyWorkingDays"]);
                    objSalaryStructure.IsFixed30DaysInMonth = dataSet.Tables[0].Rows[0]["IsFixed30DaysInMonth"] != DBNull.Value && Convert.ToBoolean(dataSet.Tables[0].Rows[0]["IsFixed30DaysInMonth"]);
                    objSalaryStructure.IsMidOfMonth = dataSet.Tables[0].Rows[0]["IsMidOfMonth"] != DBNull.Value && Convert.ToBoolean(dataSet.Tables[0].Rows[0]["IsMidOfMonth"]);

                    objSalaryStructure.IsEditableDaysInMonth = dataSet.Tables[0].Rows[0]["IsEditableDaysInMonth"] != DBNull.Value && Convert.ToBoolean(dataSet.Tables[0].Rows[0]["IsEditableDaysInMonth"]);

                    // The two formula ids read as 0 when the column is NULL.
                    objSalaryStructure.FormulaId = dataSet.Tables[0].Rows[0]["FormulaId"] != DBNull.Value ? Convert.ToInt16(dataSet.Tables[0].Rows[0]["FormulaId"]) : 0;
                    objSalaryStructure.SalaryCalendarFormulaId = dataSet.Tables[0].Rows[0]["SalaryCalendarFormulaId"] != DBNull.Value ? Convert.ToInt16(dataSet.Tables[0].Rows[0]["SalaryCalendarFormulaId"]) : 0;
                }
            }

            finally
            {
                dataSet.Dispose();
                CloseConnection();
            }
            return objSalaryStructure;
        }

        /// <summary>
        /// GetSalaryStructures
        /// </summary>
        /// <returns>List of SalaryStructure</returns>
        public List<SalaryStructure> GetSalaryStructures()
        {
            DataSet dataSet = new DataSet();
            List<SalaryStructure> list = new List<SalaryStructure>();
            try
            {

                OpenConnection();
                string SqlCommand = " SELECT *  FROM   PRoll_SalaryStructure  ";
                SmartOfficePayroll_FillDataset(SqlCommand, string.Empty, dataSet, string.Empty);

                list = CommonFunction.ConvertDataTable<SalaryStructure>(dataSet.Tables[0]);

            }
            finally
            {
                dataSet.Dispose();
                CloseConnection();
            }
            return list;
        }
        /// <summary>
        /// GetSalaryStructuresNameById
        /// </summary>
        /// <returns>List of str Name</returns>
        public string GetSalaryStructuresNameById(string SalaryStructureId)
        {
            string list = "";
            try
            {

                OpenConnection();
                // An id that is not a whole number becomes 0 through ToSqlId.
                string SqlCommand = " SELECT SalaryStructureName  FROM   PRoll_SalaryStructure where SalaryStructureId= " + ToSqlId(SalaryStructureId).ToString();
                list = SmartOfficePayroll_ExecuteScalarString(SqlCommand, string.Empty);

            }
            finally
            {

                CloseConnection();
            }
            return list;
        }


        /// <summary>
        /// GetSalaryStructuresDataTable
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetSalaryStructuresDataTable()
        {
            // Every structure row is returned unfiltered; ExportEmployeeSalaryDetails reads its
            // SalaryStructureId and SalaryStructureName columns.
            DataSet dataSet = new DataSet();
            try
            {

                OpenConnection();
                string SqlCommand = " SELECT *  FROM   PRoll_SalaryStructure  ";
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
        /// GetSalaryStructureIds
        /// </summary>
        /// <returns>List of SalaryStructureId</returns>
        public List<int> GetSalaryStructureIds()
        {
            DataSet dataSet = new DataSet();
            List<int> list = new List<int>();
            try
            {

                OpenConnection();
                string SqlCommand = "SELECT SalaryStructureId  FROM   PRoll_SalaryStructure  ";
                SmartOfficePayroll_FillDataset(SqlCommand, string.Empty, dataSet, string.Empty);

                foreach (DataRow datarow in dataSet.Tables[0].Rows)
                {
                    // Each id passes through Convert.ToInt16 before it is widened to int, so ids
                    // above 32767 throw OverflowException.
                    list.Add((int)Convert.ToInt16(datarow["SalaryStructureId"]));
                }

            }
            finally
            {
                dataSet.Dispose();
                CloseConnection();
            }

            return list;


        }

        /// <summary>
        /// DeleteSalaryStructure
        /// </summary>
        /// <param name="SalaryStructureId">SalaryStructureId</param>
        public void DeleteSalaryStructure(int SalaryStructureId)
        {
            try
            {
                OpenConnection();
                // Deletion is refused while any salary head is assigned to the structure.
                string SqlCommand1 = "select 1 from PRoll_SalaryStructureHeads where SalaryStructureId="
                                      + SalaryStructureId.ToString();

                if (SmartOfficePayroll_ExecuteScalarInt(SqlCommand1, "") > 0)
                {
                    throw new Exception("SalaryStructure cannot be deleted; Salary Heads are assigned for this salary structure., 18, 0");
                }


                // Deletion is also refused while an active, working employee uses the structure.
                // Employees with another Status or RecordStatus do not block it.
                string SqlCommandEmployee = "select 1 from Employees where SalaryStructureId="
                                     + SalaryStructureId.ToString() + " and RecordStatus=1 and Status='Working'";
                if (SmartOfficePayroll_ExecuteScalarInt(SqlCommandEmployee, "") > 0)
                {
                    throw new Exception("SalaryStructure cannot be deleted; it is used in Employees., 18, 0");
                }


                // Both checks run before the DELETE, so a refused delete leaves the row in place.
                string SqlCommand = "DELETE  FROM  PRoll_SalaryStructure WHERE  SalaryStructureId = "
                                    + SalaryStructureId.ToString();
                SmartOfficePayroll_ExecuteNonQuery(SqlCommand, string.Empty);
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// IsEditableDaysInMonth
        /// </summary>
        /// <returns>bool</returns>
        public bool IsEditableDaysInMonth()
        {
            bool True = false;
            try
            {

                OpenConnection();
                // The result is true when at least one structure has IsEditableDaysInMonth set,
                // and false when none has it or the table is empty.
                string SqlCommand = "select 1 from PRoll_SalaryStructure where IsEditableDaysInMonth='true'";
                if (SmartOfficePayroll_ExecuteScalarInt(SqlCommand, "") > 0)
                {
                    True = true;
                }
                else
                {
                    True = false;
                }
            }
            finally
            {
                CloseConnection();
            }

            return True;
        }
        /// <summary>
        /// IsMidOfMonthInMonth
        /// </summary>
        /// <returns>bool</returns>
        public bool IsMidOfMonthInMonth()
        {
            bool True = false;
            try
            {

                OpenConnection();
                // This is the same test as IsEditableDaysInMonth, applied to the IsMidOfMonth
                // flag.
                string SqlCommand = "select 1 from PRoll_SalaryStructure where IsMidOfMonth='true'";
                if (SmartOfficePayroll_ExecuteScalarInt(SqlCommand, "") > 0)
                {
                    True = true;
                }
                else
                {
                    True = false;
                }
            }
            finally
            {
                CloseConnection();
            }

            return True;
        }


    }
}
