/*
 * Keeps the dated PF, ESIC and gratuity rate rows of PRoll_PF_ESICRates, and reads formula
 * expressions from PRoll_Formula by id or by name. Each public method opens the connection
 * inherited from DatabaseGlobal, runs its SQL through the SmartOfficePayroll_ helpers, and closes
 * the connection in a finally block, so a check that throws still releases it. Add and update
 * first refuse a second row with the same effective date for one company. Delete first refuses
 * when any payroll month from the row's date up to the latest month has its attendance locked.
 * Rate reads either copy one row into a PF_ESICRate, falling back to a default object, or return
 * all rows as a list or a DataTable.
 */
using TorroTec.Models;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web;

namespace TorroTec.DataAccessLayer
{
    /// <summary>
    /// DatabaseGlobal supplies OpenConnection, CloseConnection and the SmartOfficePayroll_ query
    /// helpers used by every method here.
    /// </summary>
    public class PFESIRateManagement : DatabaseGlobal
    {
        /// <summary>
        /// Inserts one rate row only after checking that no row of the same company already has
        /// this EffectiveFrom. The check and the insert run on one open connection.
        /// </summary>
        public void AddPFESIRate(PF_ESICRate objPF_ESICRate)
        {
            try
            {
                // OpenConnection comes first because both the duplicate check and the insert run
                // on the connection it opens.
                OpenConnection();

                // The date is wrapped in # as a date literal in yyyy-MM-dd form, so the literal
                // carries no time of day. CompanyId scopes the check, so two companies may share
                // an effective date. Example: if company 3 already has a row for a given day,
                // another company 3 row on that day fails, while a company 4 row on that day
                // passes.
                string sSql = "select 1 from PRoll_PF_ESICRates where EffectiveFrom=#" + objPF_ESICRate.EffectiveFrom.ToString("yyyy-MM-dd") + "# and CompanyId=" + objPF_ESICRate.CompanyId + "";
                // Any result above zero means a matching row exists, and the add is refused.
                if (SmartOfficePayroll_ExecuteScalarInt(sSql, "") > 0)
                {
                    // The throw comes before the INSERT is built, so nothing is written when dates
                    // clash.
                    throw new Exception("PF/ESI Rate for the mentioned effective date is already exists., 18, 0");
                }

                // As in the duplicate check, EffectiveFrom here is formatted yyyy-MM-dd, so the
                // stored date has no time part and its text does not follow the current culture. Numeric and boolean values
                // are quoted as text, so each must convert back to its column type. CompanyId
                // alone is unquoted.
                sSql = "INSERT INTO PRoll_PF_ESICRates " +
                                    "(EffectiveFrom, " +
                                     "PF_EmployeePercentage,  " +
                                     "PF_EmployeeCutOff,  " +
                                     "IsApplySpecialCutOff,  " +
                                     "SpecialCutOff,  " +
                                     "PF_Employeer_PensionfundPercentage, " +
                                     "PF_Employeer_RemainingPercentage,  " +
                                     "AccNo2Percentage, " +
                                     "AccNo21Percentage, " +
                                     "AccNo22Percentage,  " +
                                     "IsRestrictEmployeerShare, " +
                                     "IsRestrictEmployeeShare, " +
                                     "ESIC_EmployeePercentage, " +
                                     "ESIC_EmployeerPercentage, " +
                                     "ESIC_CutOff," +
                                     "GratuityPercentage," +
                                     "GratuityMinServiceCompleted," +
                                     "AccNo2MinCharges," +
                                     "AccNo21MinCharges," +
                                     "AccNo22MinCharges," +
                                     "GratuityDisbursementFormulaId," +
                                     "CompanyId) " +
                                 "Values " +
                                    "('" + objPF_ESICRate.EffectiveFrom.ToString("yyyy-MM-dd") + "', " +
                                    "'" + objPF_ESICRate.PF_EmployeePercentage + "', " +
                                    "'" + objPF_ESICRate.PF_EmployeeCutOff + "', " +
                                    "'" + objPF_ESICRate.IsApplySpecialCutOff + "', " +
                                    "'" + objPF_ESICRate.SpecialCutOff + "', "  +
                                    "'" + objPF_ESICRate.PF_Employeer_PensionfundPercentage + "'," +
                                    "'" + objPF_ESICRate.PF_Employeer_RemainingPercentage + "', "  +
                                    "'" + objPF_ESICRate.AccNo2Percentage + "', " +
                                    "'" + objPF_ESICRate.AccNo21Percentage + "', " +
                                    "'" + objPF_ESICRate.AccNo22Percentage + "', " +
                                    "'" + objPF_ESICRate.IsRestrictEmployeerShare + "', " +
                                    "'" + objPF_ESICRate.IsRestrictEmployeeShare + "', " + 
                                     "'" + objPF_ESICRate.ESIC_EmployeePercentage + "', " +
                                    "'" + objPF_ESICRate.ESIC_EmployeerPercentage + "', " +
                                    "'" + objPF_ESICRate.ESIC_CutOff + "'," +
                                    "'" + objPF_ESICRate.GratuityPercentage + "'," +
                                    "'" + objPF_ESICRate.GratuityMinServiceCompleted + "'," +
                                    "'" + objPF_ESICRate.AccNo2MinCharges + "'," +
                                    "'" + objPF_ESICRate.AccNo21MinCharges + "'," +
                                    "'" + objPF_ESICRate.AccNo22MinCharges + "'," +
                                    "'" + objPF_ESICRate.GratuityDisbursementFormulaId + "'," +
                                    "" + objPF_ESICRate.CompanyId + ")";


                // No id is read back, so objPF_ESICRate keeps whatever PF_ESICRateId the caller
                // gave it.
                SmartOfficePayroll_ExecuteNonQuery(sSql, "");

            }
            finally
            {
                // This runs whether the insert succeeded, the duplicate check threw or the
                // database call failed, so each call ends with the connection closed.
                CloseConnection();
            }
        }

        /// <summary>
        /// Overwrites every stored column of the row named by PF_ESICRateId, including
        /// EffectiveFrom and CompanyId. It first runs the same same-date check that AddPFESIRate
        /// uses.
        /// </summary>
        public void UpdatePFESIRate(PF_ESICRate objPF_ESICRate)
        {
            try
            {

                OpenConnection();
                // PF_ESICRateId<> leaves the row being edited out of the check, so saving a row
                // without changing its date does not clash with itself. Example: row 5 keeping its
                // own day passes, but moving it onto the day of row 7 in the same company is
                // refused. The incoming CompanyId is used, so the check guards the company the row
                // is being saved under.
                string sSql = "select 1 from PRoll_PF_ESICRates where EffectiveFrom=#" + objPF_ESICRate.EffectiveFrom.ToString("yyyy-MM-dd") + "# and PF_ESICRateId<>" + objPF_ESICRate.PF_ESICRateId + " and CompanyId=" + objPF_ESICRate.CompanyId + "";
                if (SmartOfficePayroll_ExecuteScalarInt(sSql, "") > 0)
                {
                    throw new Exception("PF/ESI Rate for the mentioned effective date is already exists., 18, 0");
                }


                // Values are formatted as in the insert: EffectiveFrom as yyyy-MM-dd text, the
                // numbers and flags as quoted text, and CompanyId and the key unquoted. The code
                // does not check how many rows the UPDATE changed.
                sSql = "UPDATE PRoll_PF_ESICRates " +
                       "SET " +
                            "EffectiveFrom = '" + objPF_ESICRate.EffectiveFrom.ToString("yyyy-MM-dd") + "', " +
                            "PF_EmployeePercentage = '" + objPF_ESICRate.PF_EmployeePercentage + "', " +
                            "PF_EmployeeCutOff = '" + objPF_ESICRate.PF_EmployeeCutOff + "',"+
                            "IsApplySpecialCutOff = '" + objPF_ESICRate.IsApplySpecialCutOff + "', " +
                            "SpecialCutOff = '" + objPF_ESICRate.SpecialCutOff + "', " +
                           "PF_Employeer_PensionfundPercentage ='" + objPF_ESICRate.PF_Employeer_PensionfundPercentage + "', " +
                            "PF_Employeer_RemainingPercentage = '" + objPF_ESICRate.PF_Employeer_RemainingPercentage + "', " +
                            "AccNo2Percentage = '" + objPF_ESICRate.AccNo2Percentage + "', " +
                           "AccNo21Percentage = '" + objPF_ESICRate.AccNo21Percentage + "', " +
                            "AccNo22Percentage = '" + objPF_ESICRate.AccNo22Percentage + "', " +
                            "IsRestrictEmployeerShare = '" + objPF_ESICRate.IsRestrictEmployeerShare + "', " +
                            "IsRestrictEmployeeShare = '" + objPF_ESICRate.IsRestrictEmployeeShare + "', " +
                            "ESIC_EmployeePercentage = '" + objPF_ESICRate.ESIC_EmployeePercentage + "', "+
                           "ESIC_EmployeerPercentage = '" + objPF_ESICRate.ESIC_EmployeerPercentage + "', " +
                            "ESIC_CutOff = '" + objPF_ESICRate.ESIC_CutOff + "'," +
                            "GratuityPercentage='"+ objPF_ESICRate.GratuityPercentage + "'," +
                            "GratuityMinServiceCompleted ='"+ objPF_ESICRate.GratuityMinServiceCompleted+ "', " +
                            "AccNo2MinCharges='"+ objPF_ESICRate.AccNo2MinCharges + "',"+
                            "AccNo21MinCharges='"+ objPF_ESICRate.AccNo21MinCharges + "',"+
                            "AccNo22MinCharges='"+ objPF_ESICRate.AccNo22MinCharges + "',"+
                            "GratuityDisbursementFormulaId='" + objPF_ESICRate.GratuityDisbursementFormulaId + "',"+
                            "CompanyId="+ objPF_ESICRate.CompanyId+"" +
                       " WHERE  PF_ESICRateId = " + objPF_ESICRate.PF_ESICRateId + "";

                SmartOfficePayroll_ExecuteNonQuery(sSql, "");
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Removes one rate row unless its period reaches a locked payroll month. The range checked
        /// runs from the row's EffectiveFrom to the latest PayrollMonth in PRoll_Month.
        /// </summary>
        public void DeletePFESIRate(int PF_ESICRateId)
        {
            try
            {
                OpenConnection();

                string sSql = "select EffectiveFrom FROM   PRoll_PF_ESICRates   WHERE  PF_ESICRateId = " + PF_ESICRateId + "";
                // The row's effective date is read first because the lock range starts there.
                DateTime EffectiveFrom = Convert.ToDateTime(SmartOfficePayroll_ExecuteScalar(sSql, ""));

                // top 1 with descending order picks the latest payroll month, which ends the
                // range.
                sSql = "select top 1 PayrollMonth from PRoll_Month order by PayrollMonth desc";
                DateTime PayrollMonth = Convert.ToDateTime(SmartOfficePayroll_ExecuteScalar(sSql, ""));

                // lockflag carries the lock result from the check to the throw below: 1 when a
                // locked month was found, 0 otherwise.
                int lockflag = 0;
                // BETWEEN includes both ends. Example: a rate effective in month 3, with month 6
                // as the latest payroll month, checks months 3 to 6. A lock on month 4 blocks the
                // delete; a lock on month 2 does not. If the rate starts after the latest month,
                // the bounds are reversed and BETWEEN matches no month.
                sSql = "select 1 from PRoll_Month where PayrollMonth between #" + EffectiveFrom.ToString("yyyy-MM-dd") + "# and " +
                      " #" + PayrollMonth.ToString("yyyy-MM-dd") + "# and IsAttendanceLocked=1";

                if (SmartOfficePayroll_ExecuteScalarInt(sSql, "") > 0)
                {
                    lockflag = 1;

                }
                else
                {
                    lockflag = 0;
                }


                // The throw comes before the DELETE, so a locked period leaves the row in place,
                // while finally still closes the connection.
                if (lockflag == 1)
                {
                    throw new Exception("Any of the month has been locked. So Employee Advance cannot be deleted., 18, 0");
                }

                sSql = "DELETE FROM   PRoll_PF_ESICRates WHERE  PF_ESICRateId =" + PF_ESICRateId + "";
                SmartOfficePayroll_ExecuteNonQuery(sSql, "");

            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Loads one rate row by id into a new PF_ESICRate. When no row matches, the returned
        /// object keeps PF_ESICRateId 0 and EffectiveFrom set to the current time, so a caller can
        /// spot a miss by the zero id.
        /// </summary>
        public PF_ESICRate GePFESIRateDetails(int PF_ESICRateId)
        {
            System.Data.DataSet objDataSet = new System.Data.DataSet();

            PF_ESICRate objPF_ESICRate = new PF_ESICRate { PF_ESICRateId=0,EffectiveFrom=DateTime.Now};
            try
            {
                OpenConnection();

                string sSql = " SELECT * FROM   PRoll_PF_ESICRates WHERE PF_ESICRateId = " + PF_ESICRateId + "";
                SmartOfficePayroll_FillDataset(sSql, "", objDataSet, "");

                // Only the first row of the result is read.
                if (objDataSet.Tables[0].Rows.Count > 0)
                {
                    // Convert.ToInt16 limits the id to 32767, and a larger stored value throws
                    // OverflowException. The percentage, cut-off and flag columns below are read
                    // without DBNull checks, so a null in any of them makes Convert throw
                    // InvalidCastException.
                    objPF_ESICRate.PF_ESICRateId = Convert.ToInt16(objDataSet.Tables[0].Rows[0]["PF_ESICRateId"]);
                    objPF_ESICRate.PF_EmployeePercentage = Convert.ToSingle(objDataSet.Tables[0].Rows[0]["PF_EmployeePercentage"]);
                    objPF_ESICRate.PF_EmployeeCutOff = Convert.ToSingle(objDataSet.Tables[0].Rows[0]["PF_EmployeeCutOff"]);
                    objPF_ESICRate.SpecialCutOff = Convert.ToSingle(objDataSet.Tables[0].Rows[0]["SpecialCutOff"]);
                    objPF_ESICRate.PF_Employeer_PensionfundPercentage = Convert.ToSingle(objDataSet.Tables[0].Rows[0]["PF_Employeer_PensionfundPercentage"]);
                    objPF_ESICRate.PF_Employeer_RemainingPercentage = Convert.ToSingle(objDataSet.Tables[0].Rows[0]["PF_Employeer_RemainingPercentage"]);
                    objPF_ESICRate.AccNo2Percentage = Convert.ToSingle(objDataSet.Tables[0].Rows[0]["AccNo2Percentage"]);
                    objPF_ESICRate.AccNo21Percentage = Convert.ToSingle(objDataSet.Tables[0].Rows[0]["AccNo21Percentage"]);
                    objPF_ESICRate.AccNo22Percentage = Convert.ToSingle(objDataSet.Tables[0].Rows[0]["AccNo22Percentage"]);                    
                    // The three minimum-charge columns may be null; a null reads as 0 instead of
                    // throwing.
                    objPF_ESICRate.AccNo2MinCharges = (objDataSet.Tables[0].Rows[0]["AccNo2MinCharges"] == DBNull.Value ? 0 : Convert.ToSingle(objDataSet.Tables[0].Rows[0]["AccNo2MinCharges"]));
                    objPF_ESICRate.AccNo21MinCharges = (objDataSet.Tables[0].Rows[0]["AccNo21MinCharges"] == DBNull.Value ? 0 : Convert.ToSingle(objDataSet.Tables[0].Rows[0]["AccNo21MinCharges"]));
                    objPF_ESICRate.AccNo22MinCharges = (objDataSet.Tables[0].Rows[0]["AccNo22MinCharges"] == DBNull.Value ? 0 : Convert.ToSingle(objDataSet.Tables[0].Rows[0]["AccNo22MinCharges"]));
                    objPF_ESICRate.ESIC_EmployeePercentage = Convert.ToSingle(objDataSet.Tables[0].Rows[0]["ESIC_EmployeePercentage"]);
                    objPF_ESICRate.ESIC_EmployeerPercentage = Convert.ToSingle(objDataSet.Tables[0].Rows[0]["ESIC_EmployeerPercentage"]);
                    objPF_ESICRate.ESIC_CutOff = Convert.ToSingle(objDataSet.Tables[0].Rows[0]["ESIC_CutOff"]);
                    objPF_ESICRate.IsRestrictEmployeerShare = Convert.ToBoolean(objDataSet.Tables[0].Rows[0]["IsRestrictEmployeerShare"]);
                    objPF_ESICRate.IsRestrictEmployeeShare = Convert.ToBoolean(objDataSet.Tables[0].Rows[0]["IsRestrictEmployeeShare"]);
                    objPF_ESICRate.IsApplySpecialCutOff = Convert.ToBoolean(objDataSet.Tables[0].Rows[0]["IsApplySpecialCutOff"]);
                    objPF_ESICRate.EffectiveFrom =Convert.ToDateTime(objDataSet.Tables[0].Rows[0]["EffectiveFrom"]);
                    // The gratuity fields and CompanyId also read a null as 0.
                    // GratuityMinServiceCompleted, the formula id and CompanyId go through
                    // Convert.ToInt16, so they share the 32767 limit.
                    objPF_ESICRate.GratuityPercentage = objDataSet.Tables[0].Rows[0]["GratuityPercentage"] != DBNull.Value ? Convert.ToSingle(objDataSet.Tables[0].Rows[0]["GratuityPercentage"]):0;
                    objPF_ESICRate.GratuityMinServiceCompleted = objDataSet.Tables[0].Rows[0]["GratuityMinServiceCompleted"] != DBNull.Value ? Convert.ToInt16(objDataSet.Tables[0].Rows[0]["GratuityMinServiceCompleted"]) : Convert.ToInt16(0);
                    objPF_ESICRate.GratuityDisbursementFormulaId = objDataSet.Tables[0].Rows[0]["GratuityDisbursementFormulaId"] != DBNull.Value ? Convert.ToInt16(objDataSet.Tables[0].Rows[0]["GratuityDisbursementFormulaId"]) : Convert.ToInt16(0);
                    objPF_ESICRate.CompanyId = objDataSet.Tables[0].Rows[0]["CompanyId"] != DBNull.Value ? Convert.ToInt16(objDataSet.Tables[0].Rows[0]["CompanyId"]) : Convert.ToInt16(0);

                }



            }
            finally
            {
                // The DataSet is disposed only after every field has been copied into
                // objPF_ESICRate, so the returned object holds its own values.
                objDataSet.Dispose();
                CloseConnection();
            }

            return objPF_ESICRate;
        }
        /// <summary>
        /// Finds the rate in force on a given date: the newest row whose EffectiveFrom is on or
        /// before it. Example: with rows effective in month 1 and month 7, a date in month 5 yields
        /// the month 1 row and a date in month 7 yields the month 7 row. A date before every row
        /// yields the default object with id 0. Only the date decides which row is chosen.
        /// </summary>
        public PF_ESICRate GePFESIRateDetailsByEffectiveFrom(string EffectiveFrom)
        {
            System.Data.DataSet objDataSet = new System.Data.DataSet();

            PF_ESICRate objPF_ESICRate = new PF_ESICRate { PF_ESICRateId = 0, EffectiveFrom = DateTime.Now };
            try
            {
                OpenConnection();

                // FormatDateLiteral turns the caller's text into a fixed invariant date-time
                // string before it is placed between the # delimiters. Text that cannot be parsed
                // throws FormatException before the query runs.
                string sSql = " SELECT top 1 * FROM   PRoll_PF_ESICRates WHERE EffectiveFrom <= #" + FormatDateLiteral(EffectiveFrom) + "# order by EffectiveFrom desc";
                SmartOfficePayroll_FillDataset(sSql, "", objDataSet, "");

                if (objDataSet.Tables[0].Rows.Count > 0)
                {
                    // Unlike GePFESIRateDetails, this method checks the id for DBNull. The other
                    // columns use the same conversions and null rules.
                    objPF_ESICRate.PF_ESICRateId = objDataSet.Tables[0].Rows[0]["PF_ESICRateId"] == DBNull.Value ? 0 : Convert.ToInt16(objDataSet.Tables[0].Rows[0]["PF_ESICRateId"]);
                    objPF_ESICRate.PF_EmployeePercentage = Convert.ToSingle(objDataSet.Tables[0].Rows[0]["PF_EmployeePercentage"]);
                    objPF_ESICRate.PF_EmployeeCutOff = Convert.ToSingle(objDataSet.Tables[0].Rows[0]["PF_EmployeeCutOff"]);
                    objPF_ESICRate.SpecialCutOff = Convert.ToSingle(objDataSet.Tables[0].Rows[0]["SpecialCutOff"]);
                    objPF_ESICRate.PF_Employeer_PensionfundPercentage = Convert.ToSingle(objDataSet.Tables[0].Rows[0]["PF_Employeer_PensionfundPercentage"]);
                    objPF_ESICRate.PF_Employeer_RemainingPercentage = Convert.ToSingle(objDataSet.Tables[0].Rows[0]["PF_Employeer_RemainingPercentage"]);
                    objPF_ESICRate.AccNo2Percentage = Convert.ToSingle(objDataSet.Tables[0].Rows[0]["AccNo2Percentage"]);
                    objPF_ESICRate.AccNo21Percentage = Convert.ToSingle(objDataSet.Tables[0].Rows[0]["AccNo21Percentage"]);
                    objPF_ESICRate.AccNo22Percentage = Convert.ToSingle(objDataSet.Tables[0].Rows[0]["AccNo22Percentage"]);                    
                    objPF_ESICRate.AccNo2MinCharges = (objDataSet.Tables[0].Rows[0]["AccNo2MinCharges"] == DBNull.Value ? 0 : Convert.ToSingle(objDataSet.Tables[0].Rows[0]["AccNo2MinCharges"]));
                    objPF_ESICRate.AccNo21MinCharges = (objDataSet.Tables[0].Rows[0]["AccNo21MinCharges"] == DBNull.Value ? 0 : Convert.ToSingle(objDataSet.Tables[0].Rows[0]["AccNo21MinCharges"]));
                    objPF_ESICRate.AccNo22MinCharges = (objDataSet.Tables[0].Rows[0]["AccNo22MinCharges"] == DBNull.Value ? 0 : Convert.ToSingle(objDataSet.Tables[0].Rows[0]["AccNo22MinCharges"]));
                    objPF_ESICRate.ESIC_EmployeePercentage = Convert.ToSingle(objDataSet.Tables[0].Rows[0]["ESIC_EmployeePercentage"]);
                    objPF_ESICRate.ESIC_EmployeerPercentage = Convert.ToSingle(objDataSet.Tables[0].Rows[0]["ESIC_EmployeerPercentage"]);
                    objPF_ESICRate.ESIC_CutOff = Convert.ToSingle(objDataSet.Tables[0].Rows[0]["ESIC_CutOff"]);
                    objPF_ESICRate.IsRestrictEmployeerShare = Convert.ToBoolean(objDataSet.Tables[0].Rows[0]["IsRestrictEmployeerShare"]);
                    objPF_ESICRate.IsRestrictEmployeeShare = Convert.ToBoolean(objDataSet.Tables[0].Rows[0]["IsRestrictEmployeeShare"]);
                    objPF_ESICRate.IsApplySpecialCutOff = Convert.ToBoolean(objDataSet.Tables[0].Rows[0]["IsApplySpecialCutOff"]);
                    objPF_ESICRate.EffectiveFrom = Convert.ToDateTime(objDataSet.Tables[0].Rows[0]["EffectiveFrom"]);
                    objPF_ESICRate.GratuityPercentage = objDataSet.Tables[0].Rows[0]["GratuityPercentage"] != DBNull.Value ? Convert.ToSingle(objDataSet.Tables[0].Rows[0]["GratuityPercentage"]) : 0;
                    objPF_ESICRate.GratuityMinServiceCompleted = objDataSet.Tables[0].Rows[0]["GratuityMinServiceCompleted"] != DBNull.Value ? Convert.ToInt16(objDataSet.Tables[0].Rows[0]["GratuityMinServiceCompleted"]) : Convert.ToInt16(0);
                    objPF_ESICRate.GratuityDisbursementFormulaId = objDataSet.Tables[0].Rows[0]["GratuityDisbursementFormulaId"] != DBNull.Value ? Convert.ToInt16(objDataSet.Tables[0].Rows[0]["GratuityDisbursementFormulaId"]) : Convert.ToInt16(0);
                    objPF_ESICRate.CompanyId = objDataSet.Tables[0].Rows[0]["CompanyId"] != DBNull.Value ? Convert.ToInt16(objDataSet.Tables[0].Rows[0]["CompanyId"]) : Convert.ToInt16(0);

                }



            }
            finally
            {
                objDataSet.Dispose();
                CloseConnection();
            }

            return objPF_ESICRate;
        }

        /// <summary>
        /// Returns the Expression text of the formula with this id, as
        /// SmartOfficePayroll_ExecuteScalarString gives it back; top 1 limits the result to one
        /// row.
        /// </summary>
        public string GetGratuityFormula(int FormulaId)
        {
            string retGratuityValue = "";
            try
            {

                OpenConnection();

                string sSql = " SELECT top 1 Expression from PRoll_Formula where FormulaId=" + FormulaId + "";
                retGratuityValue = SmartOfficePayroll_ExecuteScalarString(sSql, "");

            }
            finally
            {
                CloseConnection();
            }

            return retGratuityValue;
        }
        /// <summary>
        /// Does the same lookup keyed by FormulaName. The name goes through EscapeSqlText so a
        /// quote stays inside the literal; for example, Basic's Pay is sent as 'Basic''s Pay'.
        /// </summary>
        public string GetGratuityFormulaExp(string FormulaName)
        {
            string retGratuityValue = "";
            try
            {
                OpenConnection();

                string sSql = " SELECT top 1 Expression from PRoll_Formula where FormulaName='" + EscapeSqlText(FormulaName) + "'";
                retGratuityValue = SmartOfficePayroll_ExecuteScalarString(sSql, "");

            }
            finally
            {
                CloseConnection();
            }

            return retGratuityValue;
        }

        /// <summary>
        /// Runs the same query as GetGratuityFormula but converts with Convert.ToString. That turns
        /// a null or DBNull result into an empty string, so a missing id or a null Expression
        /// returns "".
        /// </summary>
        public string GetLeaveEncashmentFormula(int FormulaId)
        {
            string retGratuityValue = "";
            try
            {

                OpenConnection();

                string sSql = " SELECT top 1 Expression from PRoll_Formula where FormulaId=" + FormulaId + "";
                retGratuityValue = Convert.ToString(SmartOfficePayroll_ExecuteScalar(sSql, ""));

            }
            finally
            {
                CloseConnection();
            }

            return retGratuityValue;
        }

        /// <summary>
        /// Lists every rate row of every company, in no set order. Only the sixteen selected
        /// columns reach CommonFunction.ConvertDataTable, so the gratuity fields, minimum charges
        /// and CompanyId are not read from the database here.
        /// </summary>
        public List<PF_ESICRate> GetPFESIRates()
        {
            System.Data.DataSet objDataSet = new System.Data.DataSet();
            List<PF_ESICRate> PF_ESICRates = new List<PF_ESICRate>();
            try
            {
                OpenConnection();

                string sSql = "   SELECT PF_ESICRateId, " +
                       "EffectiveFrom, " +
                       "PF_EmployeePercentage,  " +
                       "PF_EmployeeCutOff, " +
                       "IsApplySpecialCutOff, " +
                       "SpecialCutOff, " +
                       "PF_Employeer_PensionfundPercentage, " +
                       "PF_Employeer_RemainingPercentage, " +
                       "AccNo2Percentage, " +
                       "AccNo21Percentage, " +
                       "AccNo22Percentage, " +
                       "IsRestrictEmployeerShare, " +
                       "IsRestrictEmployeeShare, " +
                       "ESIC_EmployeePercentage, " +
                       "ESIC_EmployeerPercentage, " +
                       "ESIC_CutOff " +
                       "    FROM   PRoll_PF_ESICRates";
                SmartOfficePayroll_FillDataset(sSql, "", objDataSet, "");
                // The list is built from the first table before the finally block disposes the
                // DataSet.
                PF_ESICRates = CommonFunction.ConvertDataTable<PF_ESICRate>(objDataSet.Tables[0]);

            }
            finally
            {
                objDataSet.Dispose();
                CloseConnection();
            }

            return PF_ESICRates;
        }

        /// <summary>
        /// Returns the same sixteen columns as GetPFESIRates, as a raw DataTable instead of a typed
        /// list.
        /// </summary>
        public System.Data.DataTable GetPFESIRatesDataTable()
        {
            System.Data.DataSet objDataSet = new System.Data.DataSet();
            List<PF_ESICRate> PF_ESICRates = new List<PF_ESICRate>();
            try
            {
                OpenConnection();

                string sSql = "   SELECT PF_ESICRateId, " +
                       "EffectiveFrom, " +
                       "PF_EmployeePercentage,  " +
                       "PF_EmployeeCutOff, " +
                       "IsApplySpecialCutOff, " +
                       "SpecialCutOff, " +
                       "PF_Employeer_PensionfundPercentage, " +
                       "PF_Employeer_RemainingPercentage, " +
                       "AccNo2Percentage, " +
                       "AccNo21Percentage, " +
                       "AccNo22Percentage, " +
                       "IsRestrictEmployeerShare, " +
                       "IsRestrictEmployeeShare, " +
                       "ESIC_EmployeePercentage, " +
                       "ESIC_EmployeerPercentage, " +
                       "ESIC_CutOff " +
                       "    FROM   PRoll_PF_ESICRates";
                SmartOfficePayroll_FillDataset(sSql, "", objDataSet, "");

            }
            finally
            {
                objDataSet.Dispose();
                CloseConnection();
            }

            return objDataSet.Tables[0];
        }

        /// <summary>
        /// Doubles each single quote so the text stays one SQL string literal. Null comes back as
        /// null, which string concatenation then writes as empty text, so a null value is stored as
        /// ''.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Prepares caller-supplied date text for a #-delimited literal. Any # already present is
        /// stripped so delimiters don't double up. The text is parsed with the invariant culture,
        /// which reads slash forms month first, and written back as yyyy-MM-dd HH:mm:ss with the
        /// time kept. A null input returns null.
        /// </summary>
        private static string FormatDateLiteral(string value)
        {
            if (value == null)
            {
                return null;
            }
            DateTime parsed = DateTime.Parse(value.Replace("#", ""), CultureInfo.InvariantCulture);
            return parsed.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
    }
}
