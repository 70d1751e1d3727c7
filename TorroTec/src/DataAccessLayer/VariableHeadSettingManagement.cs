/*
 * Stores and maintains the settings for variable salary heads in PRoll_VariableHeadSettings, one
 * row per salary head, salary structure and pay month. Add and update check that combination for
 * duplicates before writing. Update and delete first look in PRoll_EmployeeVariablePay and throw
 * when the setting is already in use there. Each method closes the connection in finally, so a
 * thrown refusal still closes it. Reads return either one object with defaults when nothing
 * matches, or rows joined with the salary head and structure names.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System. Text;
using System.Globalization;
using TorroTec.DataAccessLayer;
using TorroTec.Models;


namespace TorroTec.DataAccessLayer
{
    public class VariableHeadSettingManagement : DatabaseGlobal
    {
        /// <summary>
        /// Add case of VariableHeadSetting
        /// </summary>
        public void AddVariableHeadSetting(VariableHeadSetting objVariableHeadSetting)
        {
            try
            {
                OpenConnection();
                // Any row with the same head, structure and pay month makes this select return 1,
                // and the > 0 test treats that as a duplicate. PayMonth is matched on its full
                // formatted timestamp, so the same day with a different time of day is not counted
                // as a duplicate.
                string szSQLStr = "select 1 from PRoll_VariableHeadSettings where SalaryHeadId='" + objVariableHeadSetting.SalaryHeadId.ToString() + "' and SalaryStructureId='" + objVariableHeadSetting.SalaryStructureId.ToString() + "' and PayMonth='" + objVariableHeadSetting.PayMonth.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
                if (SmartOfficePayroll_ExecuteScalarInt(szSQLStr,"") > 0)
                {
                    // The throw happens before the insert, so nothing is written, and the finally
                    // block still closes the connection.
                    throw new Exception("The variable component details have already been entered for the mentioned Salary Structure and Pay Month., 18, 0");
                }
                // Every value, numbers and dates included, is sent as a quoted string and left to
                // the database to convert; dates and amounts are formatted with the invariant
                // culture, so the stored values do not depend on the server's locale.
                szSQLStr = "INSERT INTO PRoll_VariableHeadSettings (SalaryHeadId, SalaryStructureId, CalculateFromMonth, CalculateToMonth, PayMonth, MaxAmount, IsConsiderMinWorkingDaysEmployee, MinWorkingDays) Values ('" + objVariableHeadSetting.SalaryHeadId.ToString() + "', '" + objVariableHeadSetting.SalaryStructureId.ToString() + "', '" + objVariableHeadSetting.CalculateFromMonth.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "', '" + objVariableHeadSetting.CalculateToMonth.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "', '" + objVariableHeadSetting.PayMonth.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "', '" + objVariableHeadSetting.MaxAmount.ToString(CultureInfo.InvariantCulture) + "', '" + objVariableHeadSetting.IsConsiderMinWorkingDaysEmployee.ToString() + "', '" + objVariableHeadSetting.MinWorkingDays.ToString() + "')";
                SmartOfficePayroll_ExecuteNonQuery(szSQLStr, "");
            }
            finally
            {
                CloseConnection();
            }
        }
        /// <summary>
        /// Update case of VariableHeadSetting
        /// </summary>
        /// <param name="objVariableHeadSetting">Details of VariableHeadSetting</param>
        public void UpdateVariableHeadSetting(VariableHeadSetting objVariableHeadSetting)
        {
            try
            {
                OpenConnection();
                // Only rows marked paid block the update; a setting allotted to employees but not
                // yet paid can still be edited. IsPaid is compared with the text 'true'.
                string szSQLStr = "select 1 from PRoll_EmployeeVariablePay where VariableHeadId='" + objVariableHeadSetting.VariableHeadId.ToString() + "' and IsPaid='true'";
                if (SmartOfficePayroll_ExecuteScalarInt(szSQLStr, "") > 0)
                {
                    throw new Exception("This Variable Pay has already been paid to employees. You cannot delete., 18, 0");
                }
                // The update repeats the duplicate check done on add, ignoring the row being edited,
                // so it cannot move a row onto a head, structure and pay month already taken.
                szSQLStr = "select 1 from PRoll_VariableHeadSettings where SalaryHeadId='" + objVariableHeadSetting.SalaryHeadId.ToString() + "' and SalaryStructureId='" + objVariableHeadSetting.SalaryStructureId.ToString() + "' and PayMonth='" + objVariableHeadSetting.PayMonth.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and VariableHeadId<>'" + objVariableHeadSetting.VariableHeadId.ToString() + "'";
                if (SmartOfficePayroll_ExecuteScalarInt(szSQLStr, "") > 0)
                {
                    throw new Exception("The variable component details have already been entered for the mentioned Salary Structure and Pay Month., 18, 0");
                }
                // The row is found by VariableHeadId and every column is overwritten, including
                // the head, structure and pay month that the duplicate check above has just
                // cleared.
                szSQLStr = "UPDATE PRoll_VariableHeadSettings SET    SalaryHeadId = '" + objVariableHeadSetting.SalaryHeadId.ToString() + "', SalaryStructureId = '" + objVariableHeadSetting.SalaryStructureId.ToString() + "', CalculateFromMonth = '" + objVariableHeadSetting.CalculateFromMonth.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "', CalculateToMonth = '" + objVariableHeadSetting.CalculateToMonth.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "', PayMonth = '" + objVariableHeadSetting.PayMonth.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "', MaxAmount = '" + objVariableHeadSetting.MaxAmount.ToString(CultureInfo.InvariantCulture) + "', IsConsiderMinWorkingDaysEmployee = '" + objVariableHeadSetting.IsConsiderMinWorkingDaysEmployee.ToString() + "', MinWorkingDays = '" + objVariableHeadSetting.MinWorkingDays.ToString() + "' WHERE  VariableHeadId = '" + objVariableHeadSetting.VariableHeadId.ToString() + "'";
                SmartOfficePayroll_ExecuteNonQuery(szSQLStr, "");
            }
            finally
            {
                CloseConnection();
            }
           
        }
        /// <summary>
        /// To view the case of VariableHeadSetting details
        /// </summary>
        /// <param name="VariableHeadId">VariableHeadId of the case</param>
        /// <returns>Corresponding VariableHeadSetting details</returns>
        public VariableHeadSetting GetVariableHeadSettingDetails(int VariableHeadId)
        {
            DataSet ds = new DataSet();
           // VariableHeadId 0 marks the not-found result; the three month fields default to the
           // current date and time rather than DateTime.MinValue.
           VariableHeadSetting objVariableHeadSetting = new VariableHeadSetting(){VariableHeadId= 0, CalculateFromMonth=DateTime.Now, CalculateToMonth=DateTime.Now, PayMonth=DateTime.Now};
            try
            {
                OpenConnection();
                string szSQLStr = "SELECT *  FROM   PRoll_VariableHeadSettings WHERE VariableHeadId = '" + VariableHeadId.ToString() + "'";
                SmartOfficePayroll_FillDataset(szSQLStr, "", ds, "");
                // Closed as soon as the data set is filled, since the rest of the method reads
                // only the in-memory rows.
                CloseConnection();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // None of these columns is tested for DBNull, so each must hold a value:
                    // Convert.ToInt16, ToDateTime, ToBoolean and ToDecimal all throw on DBNull.
                    // Ids pass through Convert.ToInt16 and so must fit in a short, at most 32767.
                    objVariableHeadSetting.VariableHeadId = Convert.ToInt16(ds.Tables[0].Rows[0]["VariableHeadId"]);
                    objVariableHeadSetting.SalaryHeadId = Convert.ToInt16(ds.Tables[0].Rows[0]["SalaryHeadId"]);
                    objVariableHeadSetting.SalaryStructureId = Convert.ToInt16(ds.Tables[0].Rows[0]["SalaryStructureId"]);
                    objVariableHeadSetting.CalculateFromMonth = Convert.ToDateTime(ds.Tables[0].Rows[0]["CalculateFromMonth"]);
                    objVariableHeadSetting.CalculateToMonth = Convert.ToDateTime(ds.Tables[0].Rows[0]["CalculateToMonth"]);
                    objVariableHeadSetting.PayMonth = Convert.ToDateTime(ds.Tables[0].Rows[0]["PayMonth"]);
                    objVariableHeadSetting.IsConsiderMinWorkingDaysEmployee = Convert.ToBoolean(ds.Tables[0].Rows[0]["IsConsiderMinWorkingDaysEmployee"]);
                    objVariableHeadSetting.MaxAmount = Convert.ToDecimal(ds.Tables[0].Rows[0]["MaxAmount"]);
                    objVariableHeadSetting.MinWorkingDays =Convert.ToInt16(ds.Tables[0].Rows[0]["MinWorkingDays"]);
                }
            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }
            return objVariableHeadSetting;
        }
        /// <summary>
        /// To view the case of VariableHeadSetting
        /// </summary>
        /// <returns>Details of VariableHeadSetting</returns>
        public List<VariableHeadSetting> GetVariableHeadSettings()
        {
            DataSet ds = new DataSet();
            List<VariableHeadSetting> objVariableHeadSettings = new List<VariableHeadSetting>();
            try
            {
                OpenConnection();
                // Inner joins add the salary head and structure names; a setting whose head or
                // structure id has no matching row is left out of the result.
                string  szSQLStr = " SELECT  VariableHeadId, PRoll_VariableHeadSettings.SalaryHeadId, PRoll_VariableHeadSettings.SalaryStructureId,CalculateFromMonth, CalculateToMonth, PayMonth, MaxAmount, IsConsiderMinWorkingDaysEmployee, MinWorkingDays, SalaryHeadName, SalaryStructureName  FROM            PRoll_VariableHeadSettings INNER JOIN PRoll_SalaryHeads ON PRoll_VariableHeadSettings.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId INNER JOIN PRoll_SalaryStructure ON PRoll_VariableHeadSettings.SalaryStructureId = PRoll_SalaryStructure.SalaryStructureId ";
                SmartOfficePayroll_FillDataset(szSQLStr, "", ds, "");
                // CommonFunction.ConvertDataTable builds the typed list from the joined rows.
                objVariableHeadSettings = CommonFunction.ConvertDataTable<VariableHeadSetting>(ds.Tables[0]);
            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }
            return objVariableHeadSettings;
        }


        /// <summary>
        /// To view the case of VariableHeadSetting
        /// </summary>
        /// <returns>Details of VariableHeadSetting</returns>
        public DataTable GetVariableHeadSettingsDataTable()
        {
            DataSet ds = new DataSet();
            List<VariableHeadSetting> objVariableHeadSettings = new List<VariableHeadSetting>();
            try
            {
                OpenConnection();
                // The same joined query as GetVariableHeadSettings, returned as a DataTable
                // instead of a list.
                string szSQLStr = " SELECT  VariableHeadId, PRoll_VariableHeadSettings.SalaryHeadId, PRoll_VariableHeadSettings.SalaryStructureId,CalculateFromMonth, CalculateToMonth, PayMonth, MaxAmount, IsConsiderMinWorkingDaysEmployee, MinWorkingDays, SalaryHeadName, SalaryStructureName  FROM            PRoll_VariableHeadSettings INNER JOIN PRoll_SalaryHeads ON PRoll_VariableHeadSettings.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId INNER JOIN PRoll_SalaryStructure ON PRoll_VariableHeadSettings.SalaryStructureId = PRoll_SalaryStructure.SalaryStructureId ";
                SmartOfficePayroll_FillDataset(szSQLStr, "", ds, "");
            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }
            return ds.Tables[0];
        }

        /// <summary>
        /// To delete the case of VariableHeadSetting 
        /// </summary>
        /// <param name="VariableHeadId">VariableHeadId of the case</param>
        public void DeleteVariableHeadSetting(int VariableHeadId)
        {
            try
            {
                OpenConnection();
                // Unlike the update check, any employee variable pay row blocks deletion, whether
                // paid or not.
                string szSQLStr = "select 1 from PRoll_EmployeeVariablePay where VariableHeadId='" + VariableHeadId.ToString() + "'";
                if (SmartOfficePayroll_ExecuteScalarInt(szSQLStr, "") > 0)
                {
                    throw new Exception("This Variable Pay has already allotted to employees. You cannot delete., 18, 0");
                }
                // The id is quoted as text, like the other values in this class, and the database
                // converts it for the comparison.
                szSQLStr = " DELETE FROM   PRoll_VariableHeadSettings  WHERE  VariableHeadId ='" + VariableHeadId.ToString() + "'";
                SmartOfficePayroll_ExecuteNonQuery(szSQLStr, "");
            }
            finally
            {
                CloseConnection();
            }
       
        }
       
    }
}
