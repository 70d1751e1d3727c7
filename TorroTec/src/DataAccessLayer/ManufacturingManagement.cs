/*
 * Maintains payroll rate and attendance-exception tables: department basic rates, shift allowance
 * rates, DA slab rates, employee no-work dates and replacement departments. Most sections share
 * one pattern: an add-or-edit method that picks insert or update from the id key in a Hashtable, a
 * details method that loads one row into a model, a delete by id and a grid loader that joins in
 * display names. The Hashtable id key is removed before SQL is built, so an update is aimed at a
 * row only through the caller's FilterExpression. None of these methods opens or closes the
 * connection itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using TorroTec.Models;



namespace TorroTec.DataAccessLayer
{
    public class ManufacturingManagement : DatabaseGlobal
    {
        #region <<Department Wise Basic Rate >>
        /// <summary>
        /// Throws when any other row already maps the same DepartmentId. The row's own id is
        /// excluded from the count, so an edit does not collide with itself. For example, editing
        /// id 5 to department 3 while row 7 also holds department 3 gives a count of 1 and the
        /// exception. A positive id then selects update, and anything else selects insert. A
        /// missing id key converts to 0 and so inserts.
        /// </summary>
        public string AddorEditDepartmentWiseBasicRate(Hashtable objHashtable, string FilterExpression)
        {
            string Command = "";

            if (Convert.ToInt16(SmartOfficePayroll_ExecuteScalarInt("SELECT COUNT(*) FROM DepartmentWiseBasicRate where DepartmentId = '" + Convert.ToInt32(objHashtable["DepartmentId"]) + "' and DepartmentWiseBasicRateId<>" + Convert.ToInt32(objHashtable["DepartmentWiseBasicRateId"]),"")) > 0)
            {
                throw new Exception("Data Already Mapped for Selected Department.");
            }
            // The id is read here and only then removed, so neither the duplicate check nor this
            // test may move below the Remove calls.
            if (Convert.ToInt32(objHashtable["DepartmentWiseBasicRateId"]) > 0)
            {
                // Removing the key keeps the id column out of the generated update, so the row
                // that changes is chosen only by FilterExpression.
                objHashtable.Remove("DepartmentWiseBasicRateId");
                Command = generateUpdateCommand("DepartmentWiseBasicRate", objHashtable, FilterExpression);
                SmartOfficePayroll_ExecuteNonQuery(Command, "");
                return "Basic Rate Updated Successfully.";
            }
            else
            {
                // Removed here as well, so the generated insert carries no id column.
                objHashtable.Remove("DepartmentWiseBasicRateId");
                Command = generateInsertCommand("DepartmentWiseBasicRate", objHashtable);
                SmartOfficePayroll_ExecuteNonQuery(Command, "");
                return "Basic Rate Added Successfully.";
            }
        }

        /// <summary>
        /// Copies the first returned row into the model. Null rate columns become 0, while
        /// DepartmentId is converted without a null check. When no row matches, Rows[0] throws and
        /// the empty catch absorbs it, so the caller gets the model as first created.
        /// </summary>
        public DepartmentWiseBasicRate GetDepartmentWiseBasicRateDetails(int DepartmentWiseBasicRateId)
        {
            DepartmentWiseBasicRate modelDepartmentWiseBasicRate = new DepartmentWiseBasicRate();
            try
            {
                string CommandText = "select * from DepartmentWiseBasicRate where DepartmentWiseBasicRateId=" + DepartmentWiseBasicRateId.ToString();

                DataTable dt = SmartOfficePayroll_ReturnDataTable(CommandText,"");

                modelDepartmentWiseBasicRate.DepartmentWiseBasicRateId = Convert.ToInt32(dt.Rows[0]["DepartmentWiseBasicRateId"]);
                modelDepartmentWiseBasicRate.DepartmentId = Convert.ToInt32(dt.Rows[0]["DepartmentId"].ToString());
                modelDepartmentWiseBasicRate.OldEmployeeBasisRate = dt.Rows[0]["OldEmployeeBasisRate"] == DBNull.Value ? 0 : Convert.ToDouble(dt.Rows[0]["OldEmployeeBasisRate"].ToString());
                modelDepartmentWiseBasicRate.NewEmployeeBasicRate = dt.Rows[0]["NewEmployeeBasicRate"] == DBNull.Value ? 0 : Convert.ToDouble(dt.Rows[0]["NewEmployeeBasicRate"].ToString());
                dt.Dispose();
            }
            catch (Exception ex)
            {
            }
            finally
            { }
            return modelDepartmentWiseBasicRate;
        }

        /// <summary>
        /// The text id is converted with Convert.ToInt32 before the SQL is built. A non-numeric
        /// value throws FormatException and nothing is deleted, while a null string converts to 0.
        /// </summary>
        public string DeleteDepartmentWiseBasicRate(string DepartmentWiseBasicRateId)
        {
            string CommandText = "Delete  from DepartmentWiseBasicRate where DepartmentWiseBasicRateId=" + Convert.ToInt32(DepartmentWiseBasicRateId);
            SmartOfficePayroll_ExecuteNonQuery(CommandText, "");
            return "Basic Rate Deleted Successfully.";
        }

        /// <summary>
        /// Uses an inner join, so a rate whose DepartmentId matches no department is left out of
        /// the grid. DepartmentSName comes before all the rate columns.
        /// </summary>
        public DataTable LoadDataGridDepartmentWiseBasicRate()
        {
            DataTable dt = new DataTable();
            string CommandText = "SELECT  Departments.DepartmentSName, DepartmentWiseBasicRate.* FROM  DepartmentWiseBasicRate INNER JOIN  Departments ON DepartmentWiseBasicRate.DepartmentId = Departments.DepartmentId";
            SmartOfficePayroll_FillDataTable(CommandText, "", dt, "");
            return dt;
        }


        #endregion
        
        #region <<Shift Allowance Rates >>
        /// <summary>
        /// Makes the same insert-or-update choice as the basic rate, keyed on ShiftAllowanceRateId,
        /// but runs no duplicate check first.
        /// </summary>
        public string AddorEditShiftAllowanceRates(Hashtable objHashtable, string FilterExpression)
        {
            string Command = "";

            if (Convert.ToInt32(objHashtable["ShiftAllowanceRateId"]) > 0)
            {
                objHashtable.Remove("ShiftAllowanceRateId");
                Command = generateUpdateCommand("ShiftAllowanceRates", objHashtable, FilterExpression);
                SmartOfficePayroll_ExecuteNonQuery(Command, "");
                return "Shift Allowance Rate Updated Successfully.";
            }
            else
            {
                objHashtable.Remove("ShiftAllowanceRateId");
                Command = generateInsertCommand("ShiftAllowanceRates", objHashtable);
                SmartOfficePayroll_ExecuteNonQuery(Command, "");
                return "Shift Allowance Rate Added Successfully.";
            }
        }

        /// <summary>
        /// ShiftId is converted directly, while DepartmentId, Days and ShiftAllowanceRate fall back
        /// to 0 when null. Days goes through Convert.ToInt16, so a value above 32767 throws. In
        /// that case, as with a missing row, the model comes back filled only up to the failing
        /// field.
        /// </summary>
        public ShiftAllowanceRates GetShiftAllowanceRatesDetails(int ShiftAllowanceRateId)
        {
            ShiftAllowanceRates modelShiftAllowanceRates = new ShiftAllowanceRates();
            try
            {
                string CommandText = "select * from ShiftAllowanceRates where ShiftAllowanceRateId=" + ShiftAllowanceRateId.ToString();

                DataTable dt = SmartOfficePayroll_ReturnDataTable(CommandText,"");

                modelShiftAllowanceRates.ShiftAllowanceRateId = Convert.ToInt32(dt.Rows[0]["ShiftAllowanceRateId"]);
                modelShiftAllowanceRates.ShiftId = Convert.ToInt32(dt.Rows[0]["ShiftId"].ToString());
                modelShiftAllowanceRates.DepartmentId = dt.Rows[0]["DepartmentId"] == DBNull.Value ? 0 : Convert.ToInt32(dt.Rows[0]["DepartmentId"].ToString());
                modelShiftAllowanceRates.Days = dt.Rows[0]["Days"]!= DBNull.Value ? Convert.ToInt16(dt.Rows[0]["Days"].ToString()):0;
                modelShiftAllowanceRates.ShiftAllowanceRate = dt.Rows[0]["ShiftAllowanceRate"] == DBNull.Value ? 0 : Convert.ToDouble(dt.Rows[0]["ShiftAllowanceRate"].ToString());
                dt.Dispose();
            }
            catch (Exception ex)
            {
            }
            finally
            { }
            return modelShiftAllowanceRates;
        }

        public string DeleteShiftAllowanceRates(string ShiftAllowanceRateId)
        {
            string CommandText = "Delete  from ShiftAllowanceRates where ShiftAllowanceRateId=" + Convert.ToInt32(ShiftAllowanceRateId);
            SmartOfficePayroll_ExecuteNonQuery(CommandText, "");
            return "Basic Rate Deleted Successfully.";
        }

        /// <summary>
        /// Both joins are inner, so a rate is listed only when its ShiftId and DepartmentId both
        /// match. A rate stored with a null DepartmentId therefore never appears.
        /// </summary>
        public DataTable LoadDataGridShiftAllowanceRates()
        {
            DataTable dt = new DataTable();
            string CommandText = "SELECT        ShiftAllowanceRates.ShiftAllowanceRateId, ShiftAllowanceRates.Days, ShiftAllowanceRates.ShiftId, ShiftAllowanceRates.ShiftAllowanceRate, ShiftAllowanceRates.DepartmentId, Shifts.ShiftCode, Departments.DepartmentSName FROM ShiftAllowanceRates INNER JOIN  Shifts ON ShiftAllowanceRates.ShiftId = Shifts.ShiftId INNER JOIN  Departments ON ShiftAllowanceRates.DepartmentId = Departments.DepartmentId";
            SmartOfficePayroll_FillDataTable(CommandText,"", dt,"");
            return dt;
        }
        #endregion
        
        #region <<DA Slabs Rates >>
        /// <summary>
        /// Makes the insert-or-update choice keyed by DASlabRateId. No duplicate or range-overlap
        /// check runs on BasicStart and BasicEnd.
        /// </summary>
        public string AddorEditDASlabsRates(Hashtable objHashtable, string FilterExpression)
        {
            string Command = "";

            if (Convert.ToInt32(objHashtable["DASlabRateId"]) > 0)
            {
                objHashtable.Remove("DASlabRateId");
                Command = generateUpdateCommand("DASlabsRates", objHashtable, FilterExpression);
                SmartOfficePayroll_ExecuteNonQuery(Command,"");
                return "DA Slabs Rate Updated Successfully.";
            }
            else
            {
                objHashtable.Remove("DASlabRateId");
                Command = generateInsertCommand("DASlabsRates", objHashtable);
                SmartOfficePayroll_ExecuteNonQuery(Command,"");
                return "DA Slabs Rate Added Successfully.";
            }
        }

        /// <summary>
        /// The three slab amounts become 0 when null, but PayrollMonth has no null check. A null
        /// converts to an empty string, so Convert.ToDateTime throws FormatException, and the empty
        /// catch returns the model with only the earlier fields set.
        /// </summary>
        public DASlabsRates GetDASlabRatesDetails(int DASlabRateId)
        {
            DASlabsRates modelDASlabRates = new DASlabsRates();
            try
            {
                string CommandText = "select * from DASlabsRates where DASlabRateId=" + DASlabRateId.ToString();

                DataTable dt = SmartOfficePayroll_ReturnDataTable(CommandText, "");

                modelDASlabRates.DASlabRateId = Convert.ToInt32(dt.Rows[0]["DASlabRateId"]);
                modelDASlabRates.BasicMultiplication = dt.Rows[0]["BasicMultiplication"] == DBNull.Value ? 0 : Convert.ToDecimal(dt.Rows[0]["BasicMultiplication"].ToString());
                modelDASlabRates.BasicStart = dt.Rows[0]["BasicStart"] == DBNull.Value ? 0 : Convert.ToDecimal(dt.Rows[0]["BasicStart"].ToString());
                modelDASlabRates.BasicEnd = dt.Rows[0]["BasicEnd"] == DBNull.Value ? 0 : Convert.ToDecimal(dt.Rows[0]["BasicEnd"].ToString());
                modelDASlabRates.PayrollMonth = Convert.ToDateTime(dt.Rows[0]["PayrollMonth"].ToString());
                dt.Dispose();
            }
            catch (Exception ex)
            {
            }
            finally
            { }
            return modelDASlabRates;
        }

        public string DeleteDASlabsRates(string DASlabRateId)
        {
            string CommandText = "Delete  from DASlabsRates where DASlabRateId=" + Convert.ToInt32(DASlabRateId);
            SmartOfficePayroll_ExecuteNonQuery(CommandText,"");
            return "DA Slabs Rate Deleted Successfully.";
        }

        public DataTable LoadDataGridDASlabsRates()
        {
            DataTable dt = new DataTable();
            string CommandText = "Select * from DASlabsRates";
            SmartOfficePayroll_FillDataTable(CommandText,"", dt,"");
            return dt;
        }
        #endregion

        #region <<Assign Employees No Work Dates>>
        /// <summary>
        /// Adds one no-work date unless the employee already has that date. A duplicate returns a
        /// message instead of throwing. Single quotes in the date text are doubled so the value
        /// stays inside the SQL literal, and EmployeeId goes through Convert.ToInt32 first. The
        /// check and the insert use the same escaped date and converted id.
        /// </summary>
        public string AssignEmployeeNoWorkDates(Hashtable objHashtable, string FilterExpression)
        {
            string attendanceDate = objHashtable["AttendanceDate"].ToString().Replace("'", "''");
            int employeeId = Convert.ToInt32(objHashtable["EmployeeId"]);
            if (Convert.ToInt16(SmartOfficePayroll_ExecuteScalarInt("SELECT COUNT(*) FROM EmployeeNoWorkDates where AttendanceDate = '" + attendanceDate + "' and EmployeeId=" + employeeId,"")) > 0)
            {
                return "Attendance Date Already exists for the Selected Employee.";
            }
            string Command = "INSERT INTO EmployeeNoWorkDates(AttendanceDate,EmployeeId) Values ('" + attendanceDate + "','" + employeeId + "')";
            SmartOfficePayroll_ExecuteNonQuery(Command,"");
   
            return "Employee NoWork Date Added Successfully.";
        }

        /// <summary>
        /// Loads the row with this id. A missing row or a null column throws inside the try, and
        /// the caller receives the model filled only up to that point.
        /// </summary>
        public EmployeeNoWorkDates GetEmployeeNoWorkDatesDetails(int EmployeeNoWorkDateId)
        {
            EmployeeNoWorkDates modelEmployeeNoWorkDates = new EmployeeNoWorkDates();
            try
            {
                string CommandText = "select * from EmployeeNoWorkDates where EmployeeNoWorkDateId=" + EmployeeNoWorkDateId.ToString();

                DataTable dt = SmartOfficePayroll_ReturnDataTable(CommandText, "");

                modelEmployeeNoWorkDates.EmployeeNoWorkDateId = Convert.ToInt32(dt.Rows[0]["EmployeeNoWorkDateId"]);
                modelEmployeeNoWorkDates.EmployeeId = Convert.ToInt32(dt.Rows[0]["EmployeeId"].ToString());
                modelEmployeeNoWorkDates.AttendanceDate = Convert.ToDateTime(dt.Rows[0]["AttendanceDate"].ToString());
                dt.Dispose();
            }
            catch (Exception ex)
            {
            }
            finally
            { }
            return modelEmployeeNoWorkDates;
        }

        /// <summary>
        /// Converts the id text and deletes the row, returning no message or row count.
        /// </summary>
        public void DeleteEmployeeNoWorkDates(string EmployeeNoWorkDateId)
        {
            string CommandText = "Delete  from EmployeeNoWorkDates where EmployeeNoWorkDateId=" + Convert.ToInt32(EmployeeNoWorkDateId);
            SmartOfficePayroll_ExecuteNonQuery(CommandText, "");
        }

        /// <summary>
        /// FilterExpression follows WHERE directly, so it must be a non-empty condition. Company
        /// and department are reached through the employee's own CompanyId and DepartmentId, and
        /// the inner joins drop any date whose employee lacks either match.
        /// </summary>
        public DataTable LoadDataGridEmployeeNoWorkDates(string FilterExpression)
        {
            DataTable dt = new DataTable();
            string CommandText = "SELECT AttendanceDate,EmployeeCode,EmployeeName,CompanySName,DepartmentSName,Designation,EmployementType FROM ((EmployeeNoWorkDates INNER JOIN Employees ON EmployeeNoWorkDates.EmployeeId = Employees.EmployeeId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId where "+FilterExpression;
            SmartOfficePayroll_FillDataTable(CommandText,"", dt,"");
            return dt;
        }

        #endregion

        #region <<Replacement Department>>
        /// <summary>
        /// Keeps one replacement row per employee and date: existing rows for that pair are
        /// deleted, then one new row is inserted. For example, assigning department 4 to employee
        /// 12 on a date that already held department 9 removes the department 9 row and stores
        /// department 4.
        /// </summary>
        public void AssignReplacementDepartment(Hashtable objHashtable, string FilterExpression)
        {
            string Command = "";
            string attendanceDate = objHashtable["AttendanceDate"].ToString().Replace("'", "''");
            int employeeId = Convert.ToInt32(objHashtable["EmployeeId"]);
            int departmentId = Convert.ToInt32(objHashtable["DepartmentId"]);
            // The count decides only whether the delete runs; the insert below follows in every
            // case.
            if (Convert.ToInt16(SmartOfficePayroll_ExecuteScalarInt("SELECT COUNT(*) FROM ReplacementDepartment where AttendanceDate = '" + attendanceDate + "' and EmployeeId=" + employeeId, "")) > 0)
            {
                Command = "Delete from ReplacementDepartment where AttendanceDate = '" + attendanceDate + "' and EmployeeId=" + employeeId + "";
                SmartOfficePayroll_ExecuteNonQuery(Command, "");
            }

             Command = "INSERT INTO ReplacementDepartment(AttendanceDate,EmployeeId,DepartmentId) Values ('" + attendanceDate + "','" + employeeId + "','" + departmentId + "')";
             SmartOfficePayroll_ExecuteNonQuery(Command, "");
        }

        /// <summary>
        /// Has no null checks. A null EmployeeId, DepartmentId or AttendanceDate, like a missing
        /// row, throws inside the try, and the caller gets the model filled up to that field.
        /// </summary>
        public ReplacementDepartment GetReplacementDepartmentDetails(int ReplacementDepartmentId)
        {
            ReplacementDepartment modelReplacementDepartment = new ReplacementDepartment();
            try
            {
                string CommandText = "select * from ReplacementDepartment where ReplacementDepartmentId=" + ReplacementDepartmentId.ToString();

                DataTable dt = SmartOfficePayroll_ReturnDataTable(CommandText, "");

                modelReplacementDepartment.ReplacementDepartmentId = Convert.ToInt32(dt.Rows[0]["ReplacementDepartmentId"]);
                modelReplacementDepartment.EmployeeId = Convert.ToInt32(dt.Rows[0]["EmployeeId"].ToString());
                modelReplacementDepartment.AttendanceDate = Convert.ToDateTime(dt.Rows[0]["AttendanceDate"].ToString());
                modelReplacementDepartment.DepartmentId = Convert.ToInt32(dt.Rows[0]["DepartmentId"].ToString());
                dt.Dispose();
            }
            catch (Exception ex)
            {
            }
            finally
            { }
            return modelReplacementDepartment;
        }

        /// <summary>
        /// Removes a single row by its own id, whereas AssignReplacementDepartment deletes by
        /// employee and date.
        /// </summary>
        public void DeleteReplacementDepartment(string ReplacementDepartmentId)
        {
            string CommandText = "Delete from ReplacementDepartment where ReplacementDepartmentId=" + Convert.ToInt32(ReplacementDepartmentId);
            SmartOfficePayroll_ExecuteNonQuery(CommandText, "");
        }

        /// <summary>
        /// Departments is joined on the replacement row's DepartmentId, so DepartmentSName and
        /// DepartmentId here name the replacement department, not the employee's home one.
        /// FilterExpression must be a non-empty condition.
        /// </summary>
        public DataTable LoadDataGridReplacementDepartment(string FilterExpression)
        {
            DataTable dt = new DataTable();
            string CommandText = "SELECT AttendanceDate,ReplacementDepartmentId,EmployeeCode,EmployeeName,DepartmentSName,Employees.EmployeeId, Departments.DepartmentId FROM (ReplacementDepartment INNER JOIN Employees ON ReplacementDepartment.EmployeeId = Employees.EmployeeId) INNER JOIN Departments ON ReplacementDepartment.DepartmentId = Departments.DepartmentId where " + FilterExpression;
            SmartOfficePayroll_FillDataTable(CommandText, "", dt, "");
            return dt;
        }

        #endregion

    }
}
