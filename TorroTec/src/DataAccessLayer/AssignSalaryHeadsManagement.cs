/*
 * Stores and queries the rows that attach a salary head to a salary structure for a validity
 * window, plus a few flags read from the salary head and TDS reference tables. Each query is built
 * as SQL text and run through the SmartOfficePayroll_* helpers inherited from DatabaseGlobal.
 * Insert and update first count rows whose window overlaps the new one for the same head and
 * structure, and throw if any exist. Delete first checks locked payroll months, formula use and
 * paid earnings. Methods that write, list or delete open the connection in a try and close it in
 * finally, while the single-query checks call the helpers without OpenConnection.
 */
using TorroTec.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;

namespace TorroTec.DataAccessLayer
{
    /// <summary>
    /// Works on PRoll_SalaryStructureHeads, where one salary head may appear in one structure
    /// several times as long as the ValidFrom to ValidTo windows of those rows do not overlap.
    /// </summary>
    public class AssignSalaryHeadsManagement : DatabaseGlobal
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, for example
        /// O'Brien becomes O''Brien. A null value passes through as null, and string concatenation
        /// then writes nothing between the quotes.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Does the same quote doubling and also removes every '#', because callers wrap this value
        /// in # delimiters as a date literal and a '#' inside the value would end that literal
        /// early.
        /// </summary>
        private static string SqlDateText(string value)
        {
            return value == null ? null : value.Replace("'", "''").Replace("#", "");
        }

        /// <summary>
        /// Throws if the head already has an overlapping window in the same structure; otherwise
        /// inserts one row holding all its settings. The caller's object is changed when ValidTo is
        /// unset.
        /// </summary>
        public void AssignSalaryHead(SalaryStructureHead objSalaryStructureHead)
        {
            try
            {
                OpenConnection();
                if (objSalaryStructureHead.ValidTo == DateTime.MinValue)
                {
                    // An unset ValidTo (DateTime.MinValue) becomes the far-future date that also
                    // stands for an open end when a row is read back, so the head stays valid with
                    // no end and the overlap test below treats it as unbounded.
                    objSalaryStructureHead.ValidTo = Convert.ToDateTime("3000-01-01");
                }
                // Two windows overlap when each one starts on or before the other ends. Example:
                // an existing row runs from April to March and the new one starts in January with
                // the open end. The existing start is before the far-future end and the existing
                // end is after January, so the count is 1 and the insert is refused.
                string sqlCmd = "SELECT COUNT(*) FROM PRoll_SalaryStructureHeads where SalaryHeadId=" + objSalaryStructureHead.SalaryHeadId + " and SalaryStructureId=" + objSalaryStructureHead.SalaryStructureId + " and ( ValidFrom <= #" + objSalaryStructureHead.ValidTo.ToString("yyyy-MM-dd") + "# and ValidTo >= #" + objSalaryStructureHead.ValidFrom.ToString("yyyy-MM-dd") + "# )";
                if (SmartOfficePayroll_ExecuteScalarInt(sqlCmd) > 0)
                {
                    throw new Exception("this SalaryHead is already defined for this SalaryStructure., 18, 0");
                }
                // Booleans are written through their .NET text, True or False. Some go in bare and
                // some inside quotes. Dates are written as yyyy-MM-dd text, and only CalcBasis,
                // CalcType and Remarks pass through SqlText.
                sqlCmd = " INSERT INTO PRoll_SalaryStructureHeads (SalaryHeadId, SalaryStructureId, CalcBasis, CalcType, FormulaId, LumpSum, PFPercentage, ESICPercentage, Remarks, TDSExemptionReferenceId,IsVolPFDependOn,IsPFDependOn,IsESICDependOn,IsPTDependOn,GratuityPercentage,IsGratuityDependOn,ValidFrom,ValidTo,IsFullyExempted,NonTaxableUpperLimit,IsArrearsApplicable,IsOnetimeTax,IsConsiderFutureTaxProjection,IsCarryForwardValueNextMonth,NonTaxableUpperLimitYearly,IsCalOnPayrollProcess , IsOpenComponent ,CalcWhilePayrollProcessOrder,IsCalculateBasicDaily,IsCalculateDAOnSlab,IsCalculateShiftAllowance,IsCalculateOTCalculation,IsconsiderForOTCalc,IsLWFDependOn) Values (" + objSalaryStructureHead.SalaryHeadId.ToString() + ", " + objSalaryStructureHead.SalaryStructureId.ToString() + ", '" + SqlText(objSalaryStructureHead.CalcBasis) + "', '" + SqlText(objSalaryStructureHead.CalcType) + "', " + objSalaryStructureHead.FormulaId + ", " + objSalaryStructureHead.LumpSum + ", " + objSalaryStructureHead.PFPercentage + ", " + objSalaryStructureHead.ESICPercentage + ", '" + SqlText(objSalaryStructureHead.Remarks) + "', " + objSalaryStructureHead.TDSExemptionReferenceId + "," + objSalaryStructureHead.IsVolPFDependOn + "," + objSalaryStructureHead.IsPFDependOn + "," + objSalaryStructureHead.IsESICDependOn + "," + objSalaryStructureHead.IsPTDependOn + "," + objSalaryStructureHead.GratuityPercentage + "," + objSalaryStructureHead.IsGratuityDependOn + ",'" + objSalaryStructureHead.ValidFrom.ToString("yyyy-MM-dd") + "','" + objSalaryStructureHead.ValidTo.ToString("yyyy-MM-dd") + "'," + objSalaryStructureHead.IsFullyExempted + "," + objSalaryStructureHead.NonTaxableUpperLimit + "," + objSalaryStructureHead.IsArrearsApplicable + ", " + objSalaryStructureHead.IsOnetimeTax + "," + objSalaryStructureHead.IsConsiderFutureTaxProjection + "," + objSalaryStructureHead.IsCarryForwardValueNextMonth + "," + objSalaryStructureHead.NonTaxableUpperLimitYearly + ",'" + objSalaryStructureHead.IsCalOnPayrollProcess + "' , '" + objSalaryStructureHead.IsOpenComponent + "','" + objSalaryStructureHead.CalcWhilePayrollProcessOrder + "', '" + objSalaryStructureHead.IsCalculateBasicDaily + "','" + objSalaryStructureHead.IsCalculateDAOnSlab + "','" + objSalaryStructureHead.IsCalculateShiftAllowance + "','" + objSalaryStructureHead.IsCalculateOTCalculation + "','" + objSalaryStructureHead.IsconsiderForOTCalc + "'," + objSalaryStructureHead.IsLWFDependOn + ")";
                SmartOfficePayroll_ExecuteNonQuery(sqlCmd);
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Counts the structure's non-open heads whose window contains the ValidFrom text and ends
        /// on or after the ValidTo text. Both are passed as strings and compared as quoted
        /// literals, so they must be in a form the database reads as dates.
        /// </summary>
        public int GetTotalActiveSalaryheadsBySalaryHeadId(int SalaryStructureId, string ValidFrom, string ValidTo)
        {
            int currentDate = CommonFunction.GetCurrentFinancialYear();
            var FinancialYearFromDate = CommonFunction.GetFinancialYearBeginDateByYear(currentDate);
            var FinancialYearToDate = CommonFunction.GetFinancialYearEndDateByYear(currentDate);
            // Example: a head valid from April with no end counts for a ValidFrom in June and any
            // ValidTo. A head that ended in May does not count, because June falls outside its
            // window.
            string strSQLCommand = string.Format("select count(*) from PRoll_SalaryStructureHeads    where  IsOpenComponent!=1 and SalaryStructureId={0} and '{1}' between ValidFrom and ValidTo and ValidTo>='{2}'", SalaryStructureId, SqlText(ValidFrom), SqlText(ValidTo));
            return SmartOfficePayroll_ExecuteScalarInt(strSQLCommand);
        }
        /// <summary>
        /// Runs three separate maintenance statements with no transaction, so a failure part way
        /// leaves the earlier ones applied.
        /// </summary>
        public void UpdateNullForIsCalOnPayrollProcess()
        {
            // Null IsCalOnPayrollProcess becomes 0, so the later tests on IsCalOnPayrollProcess=1
            // treat those rows as unchecked.
            string sqlCmd = "Update PRoll_SalaryStructureHeads set IsCalOnPayrollProcess=0 where IsCalOnPayrollProcess is null";
            SmartOfficePayroll_ExecuteNonQuery(sqlCmd);
            // Removes rows from the earning-rate table whose head is not an earning. The next
            // statement removes rows from the deduction-rate table whose head is an earning.
            sqlCmd = "delete from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails where SalaryHeadId in(select SalaryHeadId from PRoll_SalaryHeads where IsEarning=0)";
            SmartOfficePayroll_ExecuteNonQuery(sqlCmd);
            sqlCmd = "delete from PRoll_EmployeeTheoriticalFixedDeductionRates where SalaryHeadId in(select SalaryHeadId from PRoll_SalaryHeads where IsEarning=1)";
            SmartOfficePayroll_ExecuteNonQuery(sqlCmd);
        }
        /// <summary>
        /// Rewrites every column of the row identified by SalaryStructureHeadsId, after the same
        /// overlap check as the insert.
        /// </summary>
        public void UpdateSalaryStructureHead(SalaryStructureHead objSalaryStructureHead)
        {
            try
            {
                OpenConnection();
                // The SalaryStructureHeadsId<> term leaves the row being edited out of the overlap
                // count. Without it, the row's own current window would always overlap and no
                // update could succeed.
                string sqlCmd = "SELECT COUNT(*) FROM PRoll_SalaryStructureHeads where SalaryHeadId=" + objSalaryStructureHead.SalaryHeadId + " and SalaryStructureId=" + objSalaryStructureHead.SalaryStructureId + " and SalaryStructureHeadsId<>" + objSalaryStructureHead.SalaryStructureHeadsId + " and ( ValidFrom <= #" + objSalaryStructureHead.ValidTo.ToString("yyyy-MM-dd") + "# and ValidTo >= #" + objSalaryStructureHead.ValidFrom.ToString("yyyy-MM-dd") + "# )";
                if (SmartOfficePayroll_ExecuteScalarInt(sqlCmd) > 0)
                {
                    throw new Exception("this SalaryHead is already defined for this SalaryStructure., 18, 0");
                }
                // Most numeric and boolean values are written inside quotes here, unlike in the
                // insert, so the database must convert that text to the column types.
                sqlCmd = "UPDATE PRoll_SalaryStructureHeads SET " +
                    "SalaryHeadId = " + objSalaryStructureHead.SalaryHeadId + ", SalaryStructureId=" + objSalaryStructureHead.SalaryStructureId + ", " +
                    "CalcBasis='" + SqlText(objSalaryStructureHead.CalcBasis) + "', CalcType='" + SqlText(objSalaryStructureHead.CalcType) + "', " +
                    "FormulaId='" + objSalaryStructureHead.FormulaId + "', LumpSum='" + objSalaryStructureHead.LumpSum + "', PFPercentage='" + objSalaryStructureHead.PFPercentage +
                    "', ESICPercentage='" + objSalaryStructureHead.ESICPercentage + "', Remarks='" + SqlText(objSalaryStructureHead.Remarks) + "', " +
                    "TDSExemptionReferenceId=" + objSalaryStructureHead.TDSExemptionReferenceId + "," +
                    "IsVolPFDependOn='" + objSalaryStructureHead.IsVolPFDependOn + "',IsPFDependOn='" + objSalaryStructureHead.IsPFDependOn + "',IsESICDependOn='" + objSalaryStructureHead.IsESICDependOn + "',IsPTDependOn='" + objSalaryStructureHead.IsPTDependOn + "',GratuityPercentage='" + objSalaryStructureHead.GratuityPercentage + "',IsGratuityDependOn='" + objSalaryStructureHead.IsGratuityDependOn + "',ValidFrom='" + objSalaryStructureHead.ValidFrom.ToString("yyyy-MM-dd") + "',ValidTo='" + objSalaryStructureHead.ValidTo.ToString("yyyy-MM-dd") + "',IsFullyExempted='" + objSalaryStructureHead.IsFullyExempted + "', " +
                    " NonTaxableUpperLimit='" + objSalaryStructureHead.NonTaxableUpperLimit + "',IsArrearsApplicable='" + objSalaryStructureHead.IsArrearsApplicable + "',IsOnetimeTax='" + objSalaryStructureHead.IsOnetimeTax + "',IsConsiderFutureTaxProjection='" + objSalaryStructureHead.IsConsiderFutureTaxProjection + "',IsCarryForwardValueNextMonth='" + objSalaryStructureHead.IsCarryForwardValueNextMonth + "',NonTaxableUpperLimitYearly='" + objSalaryStructureHead.NonTaxableUpperLimitYearly + "',IsCalOnPayrollProcess='" + objSalaryStructureHead.IsCalOnPayrollProcess + "' , IsOpenComponent = '" + objSalaryStructureHead.IsOpenComponent + "',CalcWhilePayrollProcessOrder='" + objSalaryStructureHead.CalcWhilePayrollProcessOrder + "',IsCalculateBasicDaily='" + objSalaryStructureHead.IsCalculateBasicDaily + "',IsCalculateDAOnSlab='" + objSalaryStructureHead.IsCalculateDAOnSlab + "',IsCalculateShiftAllowance='" + objSalaryStructureHead.IsCalculateShiftAllowance + "',IsCalculateOTCalculation='" + objSalaryStructureHead.IsCalculateOTCalculation + "',IsconsiderForOTCalc='" + objSalaryStructureHead.IsconsiderForOTCalc + "',IsLWFDependOn=" + objSalaryStructureHead.IsLWFDependOn +
                    " WHERE  SalaryStructureHeadsId = " + objSalaryStructureHead.SalaryStructureHeadsId + "  ";

                SmartOfficePayroll_ExecuteNonQuery(sqlCmd);
            }
            finally
            {
                CloseConnection();
            }
        }
        /// <summary>
        /// When a Manual row for this head and structure covers the payroll month, returns the
        /// IsCarryForwardValueNextMonth flag of the one with the latest ValidFrom. When no such row
        /// covers the month, returns true.
        /// </summary>
        public bool IsManulAndNotCarryForward(string PayRollMonth, int SalaryHeadId, int SalaryStructureId)
        {
            // The first query only tests whether a matching row exists. The second one reads the
            // flag, and TOP 1 with ORDER BY ValidFrom DESC picks one row when several match.
            string strSQLCommand = "Select 1 from PRoll_SalaryStructureHeads where SalaryStructureId=" + SalaryStructureId + " and SalaryHeadId=" + SalaryHeadId + " and CalcType='Manual' and #" + SqlDateText(PayRollMonth) + "# between ValidFrom and ValidTo order by ValidFrom desc";
            if (SmartOfficePayroll_ExecuteScalarInt(strSQLCommand) > 0)
            {
                strSQLCommand = "Select Top 1 IsCarryForwardValueNextMonth from PRoll_SalaryStructureHeads where SalaryStructureId=" + SalaryStructureId + " and SalaryHeadId=" + SalaryHeadId + " and CalcType='Manual' and #" + SqlDateText(PayRollMonth) + "# between ValidFrom and ValidTo order by ValidFrom desc";
                return SmartOfficePayroll_ExecuteScalarBool(strSQLCommand);
            }
            return true;
        }
        /// <summary>
        /// True when any row for this head and structure has a window containing the payroll month.
        /// The month string is placed between # delimiters as a date literal.
        /// </summary>
        public bool IsSalaryHeadValid(string PayRollMonth, int SalaryHeadId, int SalaryStructureId)
        {
            string strSQLCommand = "Select 1 from PRoll_SalaryStructureHeads where SalaryStructureId=" + SalaryStructureId + " and SalaryHeadId=" + SalaryHeadId + " and #" + SqlDateText(PayRollMonth) + "# between ValidFrom and ValidTo order by ValidFrom desc";
            return SmartOfficePayroll_ExecuteScalarBool(strSQLCommand);
        }

        /// <summary>
        /// True only when a row covering the month has IsCalOnPayrollProcess=1. A null flag does
        /// not match, and UpdateNullForIsCalOnPayrollProcess turns nulls into 0.
        /// </summary>
        public bool IsCalculateWhilePayrollProcessChecked(string PayRollMonth, int SalaryHeadId, int SalaryStructureId)
        {
            string strSQLCommand = "Select 1 from PRoll_SalaryStructureHeads where SalaryStructureId=" + SalaryStructureId + " and SalaryHeadId=" + SalaryHeadId + " and IsCalOnPayrollProcess=1 and #" + SqlDateText(PayRollMonth) + "# between ValidFrom and ValidTo order by ValidFrom desc";
            if (SmartOfficePayroll_ExecuteScalarInt(strSQLCommand) > 0)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Same month test as above, against IsOpenComponent=1.
        /// </summary>
        public bool IsOpenComponent(string PayRollMonth, int SalaryHeadId, int SalaryStructureId)
        {
            string strSQLCommand = "Select 1 from PRoll_SalaryStructureHeads where SalaryStructureId=" + SalaryStructureId + " and SalaryHeadId=" + SalaryHeadId + " and IsOpenComponent=1 and #" + SqlDateText(PayRollMonth) + "# between ValidFrom and ValidTo order by ValidFrom desc";
            if (SmartOfficePayroll_ExecuteScalarInt(strSQLCommand) > 0)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Reads the isfbp column of the salary head directly, with no validity-window filter,
        /// because it is a property of the head itself.
        /// </summary>
        public bool IsFBPComponent(int SalaryHeadId)
        {
            string strSQLCommand = "select isfbp from proll_Salaryheads where SalaryheadId=" + SalaryHeadId;
            return SmartOfficePayroll_ExecuteScalarBool(strSQLCommand);
        }
        public bool IsShowZeroValueInPayslip(int SalaryHeadId)
        {
            string strSQLCommand = "select IsShowZeroValueInPayslip from proll_Salaryheads where SalaryheadId=" + SalaryHeadId;
            return SmartOfficePayroll_ExecuteScalarBool(strSQLCommand);
        }
        /// <summary>
        /// Returns true only when the head row exists with IsIncludeInCTCOnly equal to 1.
        /// </summary>
        public bool IsIncludeInCTCOnlyComponent(int SalaryHeadId)
        {
            string strSQLCommand = "Select 1 from proll_Salaryheads where SalaryHeadId=" + SalaryHeadId + " and IsIncludeInCTCOnly= 1";
            if (SmartOfficePayroll_ExecuteScalarInt(strSQLCommand) > 0)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// True when a row covering the month has TDSExemptionReferenceId of 1 or less, so both 0
        /// and 1 count.
        /// </summary>
        public bool IsTDSRefNone(string PayRollMonth, int SalaryHeadId, int SalaryStructureId)
        {
            string strSQLCommand = "Select 1 from PRoll_SalaryStructureHeads where SalaryStructureId=" + SalaryStructureId + " and SalaryHeadId=" + SalaryHeadId + " and TDSExemptionReferenceId<=1 and #" + SqlDateText(PayRollMonth) + "# between ValidFrom and ValidTo order by ValidFrom desc";
            if (SmartOfficePayroll_ExecuteScalarInt(strSQLCommand) > 0)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Lists the structure's Manual heads with their names across all validity windows, so a
        /// head with two windows appears twice. The rows are mapped to SalaryHead objects by column
        /// name through CommonFunction.ConvertDataTable.
        /// </summary>
        public List<SalaryHead> GetSalaryStructureHeadswithName(int SalaryStructureId)
        {
            DataTable dt = new DataTable();
            List<SalaryHead> lstSalaryStructureHeads = new List<SalaryHead>();
            try
            {
                OpenConnection();
                string sqlCmd = "SELECT PRoll_SalaryStructureHeads.SalaryHeadId, PRoll_SalaryHeads.SalaryHeadName FROM PRoll_SalaryHeads INNER JOIN PRoll_SalaryStructureHeads ON PRoll_SalaryHeads.SalaryHeadId = PRoll_SalaryStructureHeads.SalaryHeadId where CalcType='Manual' and SalaryStructureId =" + SalaryStructureId;
                SmartOfficePayroll_FillDataTable(sqlCmd, "", dt);
                lstSalaryStructureHeads = CommonFunction.ConvertDataTable<SalaryHead>(dt);
            }
            finally
            {
                CloseConnection();
            }
            return lstSalaryStructureHeads;
        }

        /// <summary>
        /// Returns the TDS reference of the row with the latest ValidFrom among those covering the
        /// month. When no row matches, the result is whatever SmartOfficePayroll_ExecuteScalarInt
        /// gives for an empty result.
        /// </summary>
        public int GetTDSRef(string PayRollMonth, int SalaryStructureId, int SalaryHeadId)
        {
            string strSQLCommand = "Select top 1 TDSExemptionReferenceId from PRoll_SalaryStructureHeads where SalaryHeadId=" + SalaryHeadId + " and SalaryStructureId=" + SalaryStructureId + " and #" + SqlDateText(PayRollMonth) + "# between ValidFrom and ValidTo order by ValidFrom desc";
            return (SmartOfficePayroll_ExecuteScalarInt(strSQLCommand));
        }
        /// <summary>
        /// Looks up the reference text and tests it against Tax-Prerequisite with an exact,
        /// case-sensitive string comparison.
        /// </summary>
        public bool IsPreRequisiteComponent(int TDSREFId)
        {
            string strSQLCommand = "select TDSRef from proll_tdsref where TDSRefId=" + TDSREFId;
            if (SmartOfficePayroll_ExecuteScalarString(strSQLCommand) == "Tax-Prerequisite")
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Returns one row as a SalaryStructureHead. When the id is not found, the returned object
        /// holds the defaults set here, with id 0, PF and ESIC at 100 and the future-tax-projection
        /// flag on.
        /// </summary>
        public SalaryStructureHead GetSalaryStructureHeadDetails(int SalaryStructureHeadsId)
        {
            DataSet dt = new DataSet();
            // These defaults only matter when no row is found. Once a row is read, each field is
            // overwritten, so a null IsConsiderFutureTaxProjection column gives false, not the
            // default true.
            SalaryStructureHead lstSalaryStructureHeads = new SalaryStructureHead() { SalaryStructureHeadsId = 0, PFPercentage = 100, ESICPercentage = 100, IsConsiderFutureTaxProjection = true, TDSExemptionReferenceId = 8 };
            try
            {
                OpenConnection();
                string sqlCmd = "SELECT * FROM  PRoll_SalaryStructureHeads WHERE (SalaryStructureHeadsId = " + SalaryStructureHeadsId + ") ";
                SmartOfficePayroll_FillDataset(sqlCmd, "", dt);
                if (dt.Tables[0].Rows.Count > 0)
                {
                    lstSalaryStructureHeads.SalaryStructureHeadsId = Convert.ToInt16(dt.Tables[0].Rows[0]["SalaryStructureHeadsId"]);
                    lstSalaryStructureHeads.SalaryHeadId = Convert.ToInt16(dt.Tables[0].Rows[0]["SalaryHeadId"]);
                    lstSalaryStructureHeads.SalaryStructureId = Convert.ToInt16(dt.Tables[0].Rows[0]["SalaryStructureId"]);
                    lstSalaryStructureHeads.TDSExemptionReferenceId = Convert.ToInt16(dt.Tables[0].Rows[0]["TDSExemptionReferenceId"]);
                    lstSalaryStructureHeads.CalcBasis = Convert.ToString(dt.Tables[0].Rows[0]["CalcBasis"]);
                    lstSalaryStructureHeads.CalcType = Convert.ToString(dt.Tables[0].Rows[0]["CalcType"]);
                    lstSalaryStructureHeads.FormulaId = Convert.ToInt16(dt.Tables[0].Rows[0]["FormulaId"]);
                    lstSalaryStructureHeads.Remarks = Convert.ToString(dt.Tables[0].Rows[0]["Remarks"]);
                    lstSalaryStructureHeads.LumpSum = Convert.ToDecimal(dt.Tables[0].Rows[0]["LumpSum"]);
                    lstSalaryStructureHeads.PFPercentage = Convert.ToDouble(dt.Tables[0].Rows[0]["PFPercentage"]);
                    lstSalaryStructureHeads.ESICPercentage = Convert.ToDouble(dt.Tables[0].Rows[0]["ESICPercentage"]);
                    // A null ValidFrom becomes an early sentinel and a null ValidTo becomes the
                    // far-future sentinel also used by AssignSalaryHead, so an unset window reads
                    // as always valid.
                    lstSalaryStructureHeads.ValidFrom = (dt.Tables[0].Rows[0]["ValidFrom"] == DBNull.Value ? Convert.ToDateTime("1900-01-01") : Convert.ToDateTime(dt.Tables[0].Rows[0]["ValidFrom"]));
                    lstSalaryStructureHeads.ValidTo = (dt.Tables[0].Rows[0]["ValidTo"] == DBNull.Value ? Convert.ToDateTime("3000-01-01") : Convert.ToDateTime(dt.Tables[0].Rows[0]["ValidTo"]));
                    // The display strings use a three-letter month and a four-digit year, so day
                    // values are dropped.
                    lstSalaryStructureHeads.ValidFromStr = lstSalaryStructureHeads.ValidFrom.ToString("MMM-yyyy");
                    lstSalaryStructureHeads.ValidToStr = lstSalaryStructureHeads.ValidTo.ToString("MMM-yyyy");
                    // Each flag is false when the column is DBNull. The && stops before
                    // Convert.ToBoolean, which would not take a DBNull.
                    lstSalaryStructureHeads.IsVolPFDependOn = dt.Tables[0].Rows[0]["IsVolPFDependOn"] != DBNull.Value && Convert.ToBoolean(dt.Tables[0].Rows[0]["IsVolPFDependOn"]);
                    lstSalaryStructureHeads.IsLWFDependOn = dt.Tables[0].Rows[0]["IsLWFDependOn"] != DBNull.Value && Convert.ToBoolean(dt.Tables[0].Rows[0]["IsLWFDependOn"]);
                    lstSalaryStructureHeads.IsPFDependOn = dt.Tables[0].Rows[0]["IsPFDependOn"] != DBNull.Value && Convert.ToBoolean(dt.Tables[0].Rows[0]["IsPFDependOn"]);
                    lstSalaryStructureHeads.IsESICDependOn = dt.Tables[0].Rows[0]["IsESICDependOn"] != DBNull.Value && Convert.ToBoolean(dt.Tables[0].Rows[0]["IsESICDependOn"]);
                    lstSalaryStructureHeads.IsPTDependOn = dt.Tables[0].Rows[0]["IsPTDependOn"] != DBNull.Value && Convert.ToBoolean(dt.Tables[0].Rows[0]["IsPTDependOn"]);
                    lstSalaryStructureHeads.IsFullyExempted = dt.Tables[0].Rows[0]["IsFullyExempted"] != DBNull.Value && Convert.ToBoolean(dt.Tables[0].Rows[0]["IsFullyExempted"]);
                    lstSalaryStructureHeads.IsArrearsApplicable = dt.Tables[0].Rows[0]["IsArrearsApplicable"] != DBNull.Value && Convert.ToBoolean(dt.Tables[0].Rows[0]["IsArrearsApplicable"]);
                    lstSalaryStructureHeads.NonTaxableUpperLimit = (dt.Tables[0].Rows[0]["NonTaxableUpperLimit"] == DBNull.Value ? 0 : Convert.ToDecimal(dt.Tables[0].Rows[0]["NonTaxableUpperLimit"]));
                    lstSalaryStructureHeads.IsGratuityDependOn = dt.Tables[0].Rows[0]["IsGratuityDependOn"] != DBNull.Value && Convert.ToBoolean(dt.Tables[0].Rows[0]["IsGratuityDependOn"]);
                    lstSalaryStructureHeads.GratuityPercentage = (dt.Tables[0].Rows[0]["GratuityPercentage"] == DBNull.Value ? 0 : Convert.ToDouble(dt.Tables[0].Rows[0]["GratuityPercentage"]));
                    lstSalaryStructureHeads.IsOnetimeTax = dt.Tables[0].Rows[0]["IsOnetimeTax"] != DBNull.Value && Convert.ToBoolean(dt.Tables[0].Rows[0]["IsOnetimeTax"]);
                    lstSalaryStructureHeads.IsConsiderFutureTaxProjection = dt.Tables[0].Rows[0]["IsConsiderFutureTaxProjection"] != DBNull.Value && Convert.ToBoolean(dt.Tables[0].Rows[0]["IsConsiderFutureTaxProjection"]);
                    lstSalaryStructureHeads.IsCarryForwardValueNextMonth = dt.Tables[0].Rows[0]["IsCarryForwardValueNextMonth"] != DBNull.Value && Convert.ToBoolean(dt.Tables[0].Rows[0]["IsCarryForwardValueNextMonth"]);
                    lstSalaryStructureHeads.NonTaxableUpperLimitYearly = dt.Tables[0].Rows[0]["NonTaxableUpperLimitYearly"] != DBNull.Value && Convert.ToBoolean(dt.Tables[0].Rows[0]["NonTaxableUpperLimitYearly"]);
                    lstSalaryStructureHeads.IsCalOnPayrollProcess = dt.Tables[0].Rows[0]["IsCalOnPayrollProcess"] != DBNull.Value && Convert.ToBoolean(dt.Tables[0].Rows[0]["IsCalOnPayrollProcess"]);
                    lstSalaryStructureHeads.IsOpenComponent = dt.Tables[0].Rows[0]["IsOpenComponent"] != DBNull.Value && Convert.ToBoolean(dt.Tables[0].Rows[0]["IsOpenComponent"]);
                    // A null order becomes 0.
                    lstSalaryStructureHeads.CalcWhilePayrollProcessOrder = (dt.Tables[0].Rows[0]["CalcWhilePayrollProcessOrder"] != DBNull.Value ? Convert.ToInt16(dt.Tables[0].Rows[0]["CalcWhilePayrollProcessOrder"]) : 0);
                    lstSalaryStructureHeads.IsCalculateBasicDaily = dt.Tables[0].Rows[0]["IsCalculateBasicDaily"] != DBNull.Value && Convert.ToBoolean(dt.Tables[0].Rows[0]["IsCalculateBasicDaily"]);
                    lstSalaryStructureHeads.IsCalculateDAOnSlab = dt.Tables[0].Rows[0]["IsCalculateDAOnSlab"] != DBNull.Value && Convert.ToBoolean(dt.Tables[0].Rows[0]["IsCalculateDAOnSlab"]);
                    lstSalaryStructureHeads.IsCalculateShiftAllowance = dt.Tables[0].Rows[0]["IsCalculateShiftAllowance"] != DBNull.Value && Convert.ToBoolean(dt.Tables[0].Rows[0]["IsCalculateShiftAllowance"]);
                    lstSalaryStructureHeads.IsCalculateOTCalculation = dt.Tables[0].Rows[0]["IsCalculateOTCalculation"] != DBNull.Value && Convert.ToBoolean(dt.Tables[0].Rows[0]["IsCalculateOTCalculation"]);
                    lstSalaryStructureHeads.IsconsiderForOTCalc = dt.Tables[0].Rows[0]["IsconsiderForOTCalc"] != DBNull.Value && Convert.ToBoolean(dt.Tables[0].Rows[0]["IsconsiderForOTCalc"]);
                    lstSalaryStructureHeads.IsBonus = dt.Tables[0].Rows[0]["IsBonus"] != DBNull.Value && Convert.ToBoolean(dt.Tables[0].Rows[0]["IsBonus"]);
                    lstSalaryStructureHeads.IsExGratia = dt.Tables[0].Rows[0]["IsExGratia"] != DBNull.Value && Convert.ToBoolean(dt.Tables[0].Rows[0]["IsExGratia"]);
                }
            }
            finally
            {
                dt.Dispose();
                CloseConnection();
            }
            return lstSalaryStructureHeads;
        }
        /// <summary>
        /// Lists every head row of the structure with its formula, head and structure details, and
        /// maps them by column name into SalaryStructureHead objects.
        /// </summary>
        public List<SalaryStructureHead> GetSalaryStructureHeads(int SalaryStructureId)
        {
            DataSet dt = new DataSet();
            List<SalaryStructureHead> lstSalaryStructureHeads = new List<SalaryStructureHead>();
            try
            {
                OpenConnection();
                // The formula join is a LEFT JOIN, so heads with no formula still appear with null
                // FormulaName and Expression. The head and structure joins are INNER, so a row
                // whose head or structure record is missing is left out. SalaryHeadAmount carries
                // LumpSum only when FormulaId is 0, and null otherwise.
                string sqlCmd = "SELECT IsOpenComponent,IsCalOnPayrollProcess,SalaryStructureHeadsId,PRoll_SalaryStructureHeads.SalaryHeadId,PRoll_SalaryStructureHeads.SalaryStructureId,ValidFrom,ValidTo, CalcBasis, CalcType,PRoll_SalaryStructureHeads.FormulaId, LumpSum, PFPercentage,ESICPercentage, PRoll_SalaryStructureHeads.TDSExemptionReferenceId, FormulaName,Expression, SalaryStructureName, SalaryHeadName,SalaryHeadPrintName,IsEarning,IsStatuory,IsCalcField,IsVariable,IsFBP,(case PRoll_SalaryStructureHeads.FormulaId when 0 then PRoll_SalaryStructureHeads.LumpSum else null end) SalaryHeadAmount FROM PRoll_SalaryStructureHeads left JOIN PRoll_Formula ON PRoll_SalaryStructureHeads.FormulaId = PRoll_Formula.FormulaId INNER JOIN PRoll_SalaryHeads ON PRoll_SalaryStructureHeads.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId INNER JOIN  PRoll_SalaryStructure ON PRoll_SalaryStructureHeads.SalaryStructureId = PRoll_SalaryStructure.SalaryStructureId  WHERE PRoll_SalaryStructureHeads.SalaryStructureId=" + SalaryStructureId + " ";
                SmartOfficePayroll_FillDataset(sqlCmd, "", dt);
                lstSalaryStructureHeads = CommonFunction.ConvertDataTable<SalaryStructureHead>(dt.Tables[0]);
            }
            finally
            {
                dt.Dispose();
                CloseConnection();
            }
            return lstSalaryStructureHeads;
        }

        public DataTable GetSalaryStructureHeadsDataTable(int SalaryStructureId)
        {
            DataSet dt = new DataSet();
            List<SalaryStructureHead> lstSalaryStructureHeads = new List<SalaryStructureHead>();
            try
            {
                OpenConnection();
                // Same columns as GetSalaryStructureHeads, except the open and payroll-process
                // flags, with the joins nested in parentheses. Here SalaryHeadAmount is always
                // LumpSum, whatever the FormulaId.
                string sqlCmd = "SELECT SalaryStructureHeadsId,PRoll_SalaryStructureHeads.SalaryHeadId,PRoll_SalaryStructureHeads.SalaryStructureId,ValidFrom,ValidTo, CalcBasis, CalcType,PRoll_SalaryStructureHeads.FormulaId, LumpSum, PFPercentage,ESICPercentage, PRoll_SalaryStructureHeads.TDSExemptionReferenceId, FormulaName,Expression, SalaryStructureName, SalaryHeadName,SalaryHeadPrintName,IsEarning,IsStatuory,IsCalcField,IsVariable,IsFBP,LumpSum as SalaryHeadAmount FROM ((PRoll_SalaryStructureHeads left JOIN PRoll_Formula ON PRoll_SalaryStructureHeads.FormulaId = PRoll_Formula.FormulaId) INNER JOIN PRoll_SalaryHeads ON PRoll_SalaryStructureHeads.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId) INNER JOIN  PRoll_SalaryStructure ON PRoll_SalaryStructureHeads.SalaryStructureId = PRoll_SalaryStructure.SalaryStructureId  WHERE PRoll_SalaryStructureHeads.SalaryStructureId=" + SalaryStructureId + " ";
                SmartOfficePayroll_FillDataset(sqlCmd, "", dt);
            }
            finally
            {
                dt.Dispose();
                CloseConnection();
            }
            return dt.Tables[0];
        }
        /// <summary>
        /// Deletes one structure-head row after four guards, each throwing in turn: a locked month,
        /// formula use, then paid earnings.
        /// </summary>
        public void DeleteSalaryStructureHead(int SalaryStructureHeadsId)
        {
            try
            {
                OpenConnection();
                string sqlCmd = "select ValidFrom from PRoll_SalaryStructureHeads WHERE SalaryStructureHeadsId = " + SalaryStructureHeadsId;
                // The row's ValidFrom is the month tested for locking, so a row cannot be deleted
                // once any month from its start onward is locked.
                DateTime payrollmonth = SmartOfficePayroll_ExecuteScalarDateTime(sqlCmd);
                if (udf_IsAnyMonthIsLocked(payrollmonth))
                {
                    throw new Exception("payroll has been locked for this Month., 18, 0");
                }

                sqlCmd = "select SalaryHeadId FROM  PRoll_SalaryStructureHeads WHERE SalaryStructureHeadsId = " + SalaryStructureHeadsId + " ";
                int SalaryHeadId = SmartOfficePayroll_ExecuteScalarInt(sqlCmd);
                sqlCmd = "select SalaryHeadName FROM PRoll_SalaryHeads WHERE  SalaryHeadId = " + SalaryHeadId + "  ";
                string SalaryHeadName = Convert.ToString(SmartOfficePayroll_ExecuteScalar(sqlCmd));
                // This count covers every structure, not just this row's, so it tells whether this
                // row is the head's last remaining assignment.
                sqlCmd = "select COUNT(*) FROM PRoll_SalaryStructureHeads WHERE  SalaryHeadId = " + SalaryHeadId + "  ";
                int SalaryStructureCount = SmartOfficePayroll_ExecuteScalarInt(sqlCmd);
                // The head name is matched as a substring of each formula's Component text, so any
                // Component containing the name counts. The block applies only when this is the
                // head's last row (count 1). Example: a head used in two structures and named in a
                // formula can still be removed from one of them.
                sqlCmd = "select COUNT(*) from PRoll_SalaryStructureHeads inner join PRoll_Formula on PRoll_SalaryStructureHeads.FormulaId=PRoll_Formula.FormulaId where Component like '%'+ '" + SqlText(SalaryHeadName) + "' +'%'";
                if (SmartOfficePayroll_ExecuteScalarInt(sqlCmd) > 0 && SalaryStructureCount == 1)
                {
                    throw new Exception("Salary Head cannot be deleted; it is used in Formula of other salary head., 18, 0");
                }
                // This check is per head, not per structure, so paid earnings for the head under
                // any structure block the delete.
                sqlCmd = "select COUNT(*) from PRoll_EmployeeActualEarningSalaryHeads where SalaryHeadId=" + SalaryHeadId;
                if (SmartOfficePayroll_ExecuteScalarInt(sqlCmd) > 0)
                {
                    throw new Exception("Salary Head cannot be deleted; since any of the month salary has already been paid for that component., 18, 0");
                }
                sqlCmd = "DELETE FROM PRoll_SalaryStructureHeads  WHERE  SalaryStructureHeadsId = " + SalaryStructureHeadsId + "  ";
                SmartOfficePayroll_ExecuteNonQuery(sqlCmd);
            }
            finally
            {
                CloseConnection();
            }
        }


        /// <summary>
        /// True when any payroll month on or after the given one has attendance locked. A locked
        /// later month therefore also blocks an earlier date.
        /// </summary>
        public bool udf_IsAnyMonthIsLocked(DateTime PayrollMonth)
        {
            bool returnvalue = false;
            string strSQLCommand = "select COUNT(*) from PRoll_Month where PayrollMonth>= #" + PayrollMonth.ToString("yyyy-MM-dd") + "# and IsAttendanceLocked=true";
            if (SmartOfficePayroll_ExecuteScalarInt(strSQLCommand) > 0)
            {
                returnvalue = true;
            }
            return returnvalue;
        }

        /// <summary>
        /// Returns the SalaryHeadId itself when the head is assigned to the structure in any
        /// window, and 0 otherwise, so callers can use it as an existence test.
        /// </summary>
        public int GetSalaryHeadIdBySalaryStructureId(int SalaryStructureId, int SalaryHeadId)
        {
            int returnvalue = 0;
            string sqlCmd = "select top 1 SalaryHeadId from PRoll_SalaryStructureHeads where SalaryStructureId=" + SalaryStructureId + " and SalaryHeadId=" + SalaryHeadId + " order by ValidFrom desc";
            var v = SmartOfficePayroll_ExecuteScalar(sqlCmd);
            if (v != null)
            {
                returnvalue = Convert.ToInt16(v);
            }
            return returnvalue;
        }
        /// <summary>
        /// Reads the limit from the row with the latest ValidFrom, with no payroll-month filter, so
        /// a window that starts in the future wins over the current one. Both a null result and a
        /// DBNull column give 0.
        /// </summary>
        public int GetNonTaxableUpperLimit(int SalaryStructureId, int SalaryHeadId)
        {
            int returnvalue = 0;
            string sqlCmd = "select top 1 NonTaxableUpperLimit  from PRoll_SalaryStructureHeads where SalaryStructureId=" + SalaryStructureId + " and SalaryHeadId=" + SalaryHeadId + " order by ValidFrom desc";
            var v = SmartOfficePayroll_ExecuteScalar(sqlCmd);
            if (v != null && v != DBNull.Value)
            {
                // If the column holds a fraction, Convert.ToInt32 rounds to the nearest whole
                // number with ties going to even, so 1250.5 becomes 1250 and 1251.5 becomes 1252.
                returnvalue = Convert.ToInt32(v);
            }
            return returnvalue;
        }
    }
}
