/*
 * Stores two kinds of per-employee daily records and maintains department-wise salary head rates,
 * all through SQL text run by the inherited DatabaseGlobal helpers. Production units and the
 * department worked are kept at one row per employee and date: each write deletes that pair's rows
 * and then inserts a new one. The department worked can come from two places.
 * UpdateDepartmentWorked derives it from the device the employee used and writes IsOverride=0.
 * OverrideDepartmentWorked writes IsOverride=1, and the device path then leaves that row alone.
 * Every method opens the connection itself and closes it in a finally block, and string inputs go
 * through SqlNumber, SqlText or SqlDate before they are concatenated.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using TorroTec.Models;


namespace TorroTec.DataAccessLayer
{
    /// <summary> 
    /// Class Name   : DeptWiseSalaryHeadRateManagement
    /// Description  : This class contain the method to modify DeptWiseSalaryHeadRate Table.
    ///  /// </summary>
    public class DeptWiseSalaryHeadRateManagement : DatabaseGlobal
    {
        #region Database Insertion/Updation/Deletion Functions
        /// <summary>
        /// Replaces the produced units for one employee on one date, so repeated calls leave a
        /// single row holding the last ProducedUnit. The statements are built and run in turn, so a
        /// non-numeric ProducedUnit or CompanyId is only rejected while the insert is being built.
        /// By then the delete has already run: the old row is gone and no new one is written.
        /// </summary>
        public void AddDayWiseProductionUnit(string EmployeeId, string AttendanceDate, string ProducedUnit, string CompanyId, string DepartmentId)
        {
            try
            {
                OpenConnection();

                string sql = "Delete from  Proll_DayWiseProductionUnit where EmployeeId=" + SqlNumber(EmployeeId) + " and AttendanceDate='" + SqlText(AttendanceDate) + "'";
                SmartOfficePayroll_ExecuteNonQuery(sql);
                sql = "Insert into  Proll_DayWiseProductionUnit(EmployeeId,AttendanceDate,ProducedUnit,CompanyId,DepartmentId) values(" + SqlNumber(EmployeeId) + ",'" + SqlText(AttendanceDate) + "'," + SqlNumber(ProducedUnit) + "," + SqlNumber(CompanyId) + "," + SqlNumber(DepartmentId) + ")";
                SmartOfficePayroll_ExecuteNonQuery(sql);

            }
            finally { CloseConnection(); }
        }

        /// <summary>
        /// Returns the first matching row mapped to ProductionUnitProduce. When nothing matches,
        /// DayWiseProductionUnitId stays 0 and the other fields keep their defaults, so callers
        /// tell "not found" by that id.
        /// </summary>
        public ProductionUnitProduce GetDayWiseProduction(string EmployeeId, string AttendanceDate)
        {

            DataTable dtDayWiseProductionUnit = new DataTable();
            ProductionUnitProduce objProductionUnitProduce = new ProductionUnitProduce() { DayWiseProductionUnitId = 0 };
            try
            {
                OpenConnection();
                // Unlike the other queries in this class, the date is placed between # delimiters
                // here. SqlDate rejects any value containing # or ' before it goes into the
                // literal.
                string sql = "SELECT * FROM   Proll_DayWiseProductionUnit WHERE  EmployeeId=" + SqlNumber(EmployeeId) + " and AttendanceDate=#" + SqlDate(AttendanceDate) + "#";
                SmartOfficePayroll_FillDataTable(sql, "", dtDayWiseProductionUnit);
                if (dtDayWiseProductionUnit.Rows.Count > 0)
                {
                    objProductionUnitProduce.DayWiseProductionUnitId = Convert.ToInt32(dtDayWiseProductionUnit.Rows[0]["DayWiseProductionUnitId"]);
                    objProductionUnitProduce.EmployeeId = Convert.ToInt32(dtDayWiseProductionUnit.Rows[0]["EmployeeId"]);
                    objProductionUnitProduce.ProducedUnit = Convert.ToDecimal(dtDayWiseProductionUnit.Rows[0]["ProducedUnit"]);
                    objProductionUnitProduce.CompanyId = Convert.ToInt32(dtDayWiseProductionUnit.Rows[0]["CompanyId"]);
                    objProductionUnitProduce.DepartmentId = Convert.ToInt32(dtDayWiseProductionUnit.Rows[0]["DepartmentId"]);
                }
            }
            finally
            {
                dtDayWiseProductionUnit.Dispose();
                CloseConnection();
            }
            return objProductionUnitProduce;

        }
        /// <summary>
        /// Writes the day's department with IsOverride=1. UpdateDepartmentWorked checks for that
        /// flag and will not replace such a row.
        /// </summary>
        public void OverrideDepartmentWorked(string EmployeeId, string AttendanceDate, string DepartmentId)
        {
            try
            {
                OpenConnection();

                string sql = "Delete from  Proll_EmpDeptWorkedDayWise where EmployeeId=" + SqlNumber(EmployeeId) + " and AttendanceDate='" + SqlText(AttendanceDate) + "'";
                SmartOfficePayroll_ExecuteNonQuery(sql);
                sql = "Insert into  Proll_EmpDeptWorkedDayWise(EmployeeId,AttendanceDate,DepartmentId,IsOverride) values(" + SqlNumber(EmployeeId) + ",'" + SqlText(AttendanceDate) + "'," + SqlNumber(DepartmentId) + ",1)";
                SmartOfficePayroll_ExecuteNonQuery(sql);

            }
            finally { CloseConnection(); }
        }

        /// <summary>
        /// Works out the department from the entry device and records it for the day, unless a
        /// manual override already exists.
        /// </summary>
        public void UpdateDepartmentWorked(string EmployeeId, string AttendanceDate, string InDeviceId)
        {

            try
            {
                OpenConnection();

                string sql = "Select DepartmentId from  Devices where DeviceId=" + SqlNumber(InDeviceId);
                int DepartmentId = SmartOfficePayroll_ExecuteScalarInt(sql);

                // A device lookup result of 0 or less means no department could be found, and the
                // method then changes nothing.
                if (DepartmentId > 0)
                {

                    sql = "select count(*) from  Proll_EmpDeptWorkedDayWise where EmployeeId=" + SqlNumber(EmployeeId) + " and AttendanceDate='" + SqlText(AttendanceDate) + "' and IsOverride=1";
                    // The device-derived row is written only when no override row exists. For
                    // example, if an override for department 3 is stored and the device maps to
                    // department 5, the stored row stays 3.
                    if (SmartOfficePayroll_ExecuteScalarInt(sql) == 0)
                    {
                        sql = "Delete from  Proll_EmpDeptWorkedDayWise where EmployeeId=" + SqlNumber(EmployeeId) + " and AttendanceDate='" + SqlText(AttendanceDate) + "'";
                        SmartOfficePayroll_ExecuteNonQuery(sql);
                        // DepartmentId is already an int from the scalar query, so it is written
                        // with ToString rather than through SqlNumber.
                        sql = "Insert into  Proll_EmpDeptWorkedDayWise(EmployeeId,AttendanceDate,DepartmentId,IsOverride) values(" + SqlNumber(EmployeeId) + ",'" + SqlText(AttendanceDate) + "'," + DepartmentId.ToString() + ",0)";
                        SmartOfficePayroll_ExecuteNonQuery(sql);
                    }
                }

            }
            finally { CloseConnection(); }
        }

        /// <summary>
        /// Reads the department recorded for the employee on that date, whether it came from an
        /// override or from a device. The local starts at 0 and is then replaced by whatever
        /// ExecuteScalarInt returns.
        /// </summary>
        public int GetDepartmentWorkedDepartmentId(string EmployeeId, string AttendanceDate)
        {
            int DepartmentId = 0;

            try
            {
                OpenConnection();
                string sql = "Select DepartmentId from  Proll_EmpDeptWorkedDayWise where EmployeeId=" + SqlNumber(EmployeeId) + " and AttendanceDate='" + SqlText(AttendanceDate) + "'";
                DepartmentId = SmartOfficePayroll_ExecuteScalarInt(sql);
            }

            finally { CloseConnection(); }
            return DepartmentId;

        }


        /// <summary>
        /// Method Name  : AddDeptWiseSalaryHeadRate
        /// Input Param  : objDeptWiseSalaryHeadRate
        /// Description  : The method to Add NEW DeptWiseSalaryHeadRate.
        ///  /// </summary>
        public void AddDeptWiseSalaryHeadRate(DeptWiseSalaryHeadRate objDeptWiseSalaryHeadRate)
        {
            try
            {
                OpenConnection();

                // Nothing here checks whether this department and salary head pair already has a
                // rate, so two calls add two rows.
                int DepartmentId = objDeptWiseSalaryHeadRate.DepartmentId;
                int SalaryHeadId = objDeptWiseSalaryHeadRate.SalaryHeadId;
                decimal Amount = objDeptWiseSalaryHeadRate.Amount;

                string sql = "INSERT INTO Proll_DeptWiseSalaryHeadRate (DepartmentId, SalaryHeadId, Amount) Values ( '" + DepartmentId + "', '" + SalaryHeadId + "', '" + Amount + "')";
                SmartOfficePayroll_ExecuteNonQuery(sql);

            }
            finally { CloseConnection(); }
        }

        /// <summary>
        /// Method Name  : UpdateDeptWiseSalaryHeadRate
        /// Input Param  : objDeptWiseSalaryHeadRate
        /// Description  : The method to Update DeptWiseSalaryHeadRate.
        ///  /// </summary>
        public void UpdateDeptWiseSalaryHeadRate(DeptWiseSalaryHeadRate objDeptWiseSalaryHeadRate)
        {
            try
            {
                OpenConnection();
                // Overwrites the department, salary head and amount of the row chosen by
                // DeptWiseSalaryHeadRateId. When no row has that id, nothing changes.
                string sql = "Update  Proll_DeptWiseSalaryHeadRate set DepartmentId=" + objDeptWiseSalaryHeadRate.DepartmentId + ",SalaryHeadId=" + objDeptWiseSalaryHeadRate.SalaryHeadId + ",Amount=" + objDeptWiseSalaryHeadRate.Amount + " where DeptWiseSalaryHeadRateId=" + objDeptWiseSalaryHeadRate.DeptWiseSalaryHeadRateId + "";
                SmartOfficePayroll_ExecuteNonQuery(sql);
            }
            finally { CloseConnection(); }
        }
        #endregion

        #region Database Retrive Functions
        /// <summary>
        /// Method Name  : GetDeptWiseSalaryHeadRateByDeptWiseSalaryHeadRateId
        /// Input Param  : DeptWiseSalaryHeadRateId
        /// OutPut       : objDeptWiseSalaryHeadRate
        /// Description  : The method to Get the object of DeptWiseSalaryHeadRate
        ///  /// </summary>
        public DeptWiseSalaryHeadRate GetDeptWiseSalaryHeadRateByDeptWiseSalaryHeadRateId(int DeptWiseSalaryHeadRateId)
        {
            DataSet dsTemp = new DataSet();
            // The id starts at 0 and stays 0 when no row matches, which is how callers tell that
            // nothing was found.
            DeptWiseSalaryHeadRate objDeptWiseSalaryHeadRate = new DeptWiseSalaryHeadRate() { DeptWiseSalaryHeadRateId = 0 };
            try
            {
                OpenConnection();
                string sql = "SELECT * FROM Proll_DeptWiseSalaryHeadRate  WHERE DeptWiseSalaryHeadRateId = " + DeptWiseSalaryHeadRateId + " ";
                SmartOfficePayroll_FillDataset(sql, "", dsTemp);
                // The connection is closed as soon as the data set is filled, before the mapping;
                // the finally block calls CloseConnection again.
                CloseConnection();

                if (dsTemp.Tables[0].Rows.Count > 0)
                {
                    // Convert.ToInt16 throws OverflowException for any id value above 32767.
                    objDeptWiseSalaryHeadRate.DeptWiseSalaryHeadRateId = Convert.ToInt16(dsTemp.Tables[0].Rows[0]["DeptWiseSalaryHeadRateId"]);
                    objDeptWiseSalaryHeadRate.DepartmentId = Convert.ToInt16(dsTemp.Tables[0].Rows[0]["DepartmentId"]);
                    objDeptWiseSalaryHeadRate.SalaryHeadId = Convert.ToInt16(dsTemp.Tables[0].Rows[0]["SalaryHeadId"]);
                    objDeptWiseSalaryHeadRate.Amount = Convert.ToDecimal(dsTemp.Tables[0].Rows[0]["Amount"]);
                }
            }
            finally
            {
                dsTemp.Dispose();
                CloseConnection();
            }
            return objDeptWiseSalaryHeadRate;
        }

        /// <summary>
        /// Method Name  : GetDeptWiseSalaryHeadRate
        /// OutPut       : lstDeptWiseSalaryHeadRate
        /// Description  : The method to Get the list of DeptWiseSalaryHeadRate
        ///  /// </summary>
        public List<DeptWiseSalaryHeadRate> GetDeptWiseSalaryHeadRate()
        {
            DataSet dsTemp = new DataSet();
            List<DeptWiseSalaryHeadRate> lstDeptWiseSalaryHeadRate = new List<DeptWiseSalaryHeadRate>();
            try
            {
                OpenConnection();

                // Inner joins mean that a rate whose department or salary head has no matching row
                // is left out of the list.
                string sql = "SELECT Proll_DeptWiseSalaryHeadRate.DeptWiseSalaryHeadRateId, Proll_DeptWiseSalaryHeadRate.DepartmentId, Proll_DeptWiseSalaryHeadRate.SalaryHeadId, Proll_DeptWiseSalaryHeadRate.Amount, PRoll_SalaryHeads.SalaryHeadName, Departments.DepartmentSName FROM (Proll_DeptWiseSalaryHeadRate INNER JOIN Departments ON Proll_DeptWiseSalaryHeadRate.DepartmentId = Departments.DepartmentId) INNER JOIN PRoll_SalaryHeads ON Proll_DeptWiseSalaryHeadRate.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId ";
                SmartOfficePayroll_FillDataset(sql, "", dsTemp);

                lstDeptWiseSalaryHeadRate = CommonFunction.ConvertDataTable<DeptWiseSalaryHeadRate>(dsTemp.Tables[0]);
            }
            finally
            {
                dsTemp.Dispose();
                CloseConnection();
            }
            return lstDeptWiseSalaryHeadRate;
        }

        /// <summary>
        /// Method Name  : GetDeptWiseSalaryHeadRateDataTable
        /// OutPut       : dtDeptWiseSalaryHeadRate
        /// Description  : The method to Get the DeptWiseSalaryHeadRate Data Table.
        ///  /// </summary>
        public DataTable GetDeptWiseSalaryHeadRateDataTable()
        {
            DataSet dsTemp = new DataSet();
            try
            {
                OpenConnection();

                // Runs the same joined query as GetDeptWiseSalaryHeadRate, but hands back the raw
                // table, name columns included, instead of mapped objects.
                string sql = "SELECT Proll_DeptWiseSalaryHeadRate.DeptWiseSalaryHeadRateId, Proll_DeptWiseSalaryHeadRate.DepartmentId, Proll_DeptWiseSalaryHeadRate.SalaryHeadId, Proll_DeptWiseSalaryHeadRate.Amount, PRoll_SalaryHeads.SalaryHeadName, Departments.DepartmentSName FROM (Proll_DeptWiseSalaryHeadRate INNER JOIN Departments ON Proll_DeptWiseSalaryHeadRate.DepartmentId = Departments.DepartmentId) INNER JOIN PRoll_SalaryHeads ON Proll_DeptWiseSalaryHeadRate.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId ";
                SmartOfficePayroll_FillDataset(sql, "", dsTemp);
            }
            finally
            {
                dsTemp.Dispose();
                CloseConnection();
            }
            return dsTemp.Tables[0];
        }
        #endregion

        #region Database deletion Functions
        /// <summary>
        /// Method Name  : DeleteDeptWiseSalaryHeadRate
        /// Input Param  : DeptWiseSalaryHeadRateId
        /// Description  : The method to delete the row from DeptWiseSalaryHeadRate which matches the corresponding DeptWiseSalaryHeadRateId.
        ///  /// </summary>
        public void DeleteDeptWiseSalaryHeadRate(int DeptWiseSalaryHeadRateId)
        {
            try
            {
                OpenConnection();

                // Removes the row outright; there is no status flag for these rows as there is for
                // companies.
                string sql = "DELETE  FROM Proll_DeptWiseSalaryHeadRate  WHERE  DeptWiseSalaryHeadRateId =" + DeptWiseSalaryHeadRateId + " ";
                SmartOfficePayroll_ExecuteNonQuery(sql);
            }
            finally
            {
                CloseConnection();
            }
        }
        #endregion

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, for example
        /// O'Neil becomes O''Neil. A null value stays null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Accepts an optional leading sign, one decimal point and surrounding whitespace, read
        /// with the invariant culture. For example " -12.5 " passes, while "1,000" or "1e3" throw
        /// ArgumentException. A null or empty value skips the check, and the original string is
        /// returned unchanged, whitespace included.
        /// </summary>
        private static string SqlNumber(string value)
        {
            decimal number;
            if (!string.IsNullOrEmpty(value) && !decimal.TryParse(value, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite, CultureInfo.InvariantCulture, out number))
                throw new ArgumentException("Value must be numeric.");
            return value;
        }

        /// <summary>
        /// Rejects only # and single quotes. Any other text, including text that is not a date, is
        /// returned unchanged.
        /// </summary>
        private static string SqlDate(string value)
        {
            if (value != null && (value.Contains("#") || value.Contains("'")))
                throw new ArgumentException("Invalid date value.");
            return value;
        }
    }
}
