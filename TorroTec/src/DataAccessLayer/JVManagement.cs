/*
 * Reads and writes journal voucher records in the payroll table Proll_journalvoucher through the
 * inherited DatabaseGlobal helpers, and turns monthly salary figures into voucher export text. The
 * record methods build a SQL string by concatenation and run it between OpenConnection and a
 * CloseConnection in a finally block. Export runs in two stages. GetExportVoucher or
 * GetExportVoucherDepartmentWise collects earnings and deductions month by month, lets
 * NewVoucherAssign override their voucher names, and sums the amounts per voucher. One of the
 * three *_Click methods then formats that summary table as comma-separated lines for a chosen
 * target.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using pelteLin_Library.Data_Access_Layler;
using TorroTec.Models;
using System.Text;
using pelteLin_Library.ClassObj;

namespace TorroTec.DataAccessLayer
{
    /// <summary>
    /// Derives from DatabaseGlobal to reuse OpenConnection, CloseConnection and the
    /// SmartOfficePayroll_* query helpers. It declares no fields of its own, so NewVoucherAssign
    /// can create another instance just to look up codes.
    /// </summary>
    public class JVManagement : DatabaseGlobal
    {
        /// <summary>
        /// Doubles each single quote so a text value can sit inside a single-quoted SQL literal;
        /// for example O'Brien becomes O''Brien. A null input returns null, which concatenates as
        /// an empty string in the callers.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public void AddJV(JV objJV)
        {
            try
            {
                // The connection is opened inside try so the finally block closes it even when
                // building or running the query throws; the other database methods here follow the
                // same pattern.
                OpenConnection();
                // Uses INSERT ... SELECT with literal values rather than a VALUES list, and JVID
                // is not listed. The three flags come from bool.ToString(), so they appear
                // unquoted in the SQL text as True or False.
                string StrQuery = "INSERT INTO Proll_journalvoucher (JVName,JVCode,IsNetEarning,IsShowInOtherExpense,IsJVCredit) SELECT '" + SqlEscape(objJV.JVName) + "','" + SqlEscape(objJV.JVCode) + "' , " + objJV.IsNetEarning.ToString() + "," + objJV.IsShowInOtherExpense.ToString() + "," + objJV.IsJVCredit.ToString();
                SmartOfficePayroll_ExecuteNonQuery(StrQuery, "");
            }
            finally
            {
                CloseConnection();
            }
        }

        public void UpdateJV(JV objJV)
        {
            try
            {
                OpenConnection();
                // Unlike AddJV, this wraps the flags in quotes, so the SQL receives the strings
                // 'True' or 'False'. Only the row with the matching JVID is targeted, and the
                // method does not check how many rows changed.
                string StrQuery = "UPDATE Proll_journalvoucher SET " +
                              "JVName ='" + SqlEscape(objJV.JVName) + "'," +
                              "JVCode='" + SqlEscape(objJV.JVCode) + "' ," +
                              "IsNetEarning ='" + objJV.IsNetEarning.ToString() + "'," +
                              "IsShowInOtherExpense='" + objJV.IsShowInOtherExpense.ToString() + "'," +
                               "IsJVCredit='" + objJV.IsJVCredit.ToString() + "'  " +
                              " WHERE  JVID = " + objJV.JVID.ToString() + "  ";
                SmartOfficePayroll_ExecuteNonQuery(StrQuery, "");
            }
            finally
            {
                CloseConnection();
            }
        }

        public DataTable GetJournalVoucherCombo()
        {
            DataTable dtbl = new DataTable();
            try
            {
                OpenConnection();
                // The filter IsNetEarning=0 leaves out net-earning vouchers; the ASAP and Ramco
                // exports look those up on their own with IsNetEarning=1.
                string StrQuery = "SELECT JVName , JVID from Proll_journalvoucher where IsNetEarning=0";
                SmartOfficePayroll_FillDataTable(StrQuery, "", dtbl, "");
            }
            finally
            {
                CloseConnection();
            }
            return dtbl;
        }

        /// <summary>
        /// Builds one table that maps each salary head, additional earning, additional deduction
        /// and advance to its non-net-earning voucher. The first query fills dtbl and so fixes its
        /// columns. The other three fill their own tables through aliased columns and are then
        /// copied in as rows. IsEarning is forced to true for additional earnings and to false for
        /// deductions and advances.
        /// </summary>
        public DataTable GetExportJournalVoucher()
        {
            DataTable dtbl = new DataTable();
            DataTable dtblEarning = new DataTable();
            DataTable dtblDeduction = new DataTable();
            DataTable dtblAdvance = new DataTable();
            try
            {
                OpenConnection();
                string StrQuery = "SELECT PRoll_SalaryHeads.SalaryHeadId, PRoll_SalaryHeads.SalaryHeadName, PRoll_SalaryHeads.IsEarning, Proll_journalvoucher.JVId, Proll_journalvoucher.JVName FROM Proll_journalvoucher INNER JOIN PRoll_SalaryHeads ON Proll_journalvoucher.JVID = PRoll_SalaryHeads.JVID where Proll_journalvoucher.IsNetEarning=0";
                SmartOfficePayroll_FillDataTable(StrQuery, "", dtbl, "");
                StrQuery = "SELECT PRoll_AdditionalEarning.AdditionalEarningId as SalaryHeadId, PRoll_AdditionalEarning.AdditionalEarningName as SalaryHeadName, true as IsEarning, Proll_journalvoucher.JVId, Proll_journalvoucher.JVName FROM Proll_journalvoucher INNER JOIN PRoll_AdditionalEarning ON Proll_journalvoucher.JVID = PRoll_AdditionalEarning.JVID where Proll_journalvoucher.IsNetEarning=0";
                SmartOfficePayroll_FillDataTable(StrQuery, "", dtblEarning, "");
                StrQuery = "SELECT PRoll_AdditionalDeductions.AdditionalDeductionId as SalaryHeadId, PRoll_AdditionalDeductions.AdditionalDeductionName as SalaryHeadName, false as IsEarning, Proll_journalvoucher.JVId, Proll_journalvoucher.JVName FROM Proll_journalvoucher INNER JOIN PRoll_AdditionalDeductions ON Proll_journalvoucher.JVID = PRoll_AdditionalDeductions.JVID where Proll_journalvoucher.IsNetEarning=0";
                SmartOfficePayroll_FillDataTable(StrQuery, "", dtblDeduction, "");
                StrQuery = "SELECT PRoll_Advance.AdvanceId as SalaryHeadId, PRoll_Advance.AdvanceName as SalaryHeadName, false as IsEarning, Proll_journalvoucher.JVId, Proll_journalvoucher.JVName FROM Proll_journalvoucher INNER JOIN PRoll_Advance ON Proll_journalvoucher.JVID = PRoll_Advance.JVID where Proll_journalvoucher.IsNetEarning=0";
                SmartOfficePayroll_FillDataTable(StrQuery, "", dtblAdvance, "");
                // Rows.Add is positional, so the order SalaryHeadId, SalaryHeadName, IsEarning,
                // JVId, JVName must match the column order of the first query.
                foreach (DataRow dr in dtblEarning.Rows)
                {
                    dtbl.Rows.Add(Convert.ToInt16(dr["SalaryHeadId"]), Convert.ToString(dr["SalaryHeadName"]), true, Convert.ToInt16(dr["JVId"]), Convert.ToString(dr["JVName"]));
                }
                foreach (DataRow dr in dtblDeduction.Rows)
                {
                    dtbl.Rows.Add(Convert.ToInt16(dr["SalaryHeadId"]), Convert.ToString(dr["SalaryHeadName"]), false, Convert.ToInt16(dr["JVId"]), Convert.ToString(dr["JVName"]));
                }
                foreach (DataRow dr in dtblAdvance.Rows)
                {
                    dtbl.Rows.Add(Convert.ToInt16(dr["SalaryHeadId"]), Convert.ToString(dr["SalaryHeadName"]), false, Convert.ToInt16(dr["JVId"]), Convert.ToString(dr["JVName"]));
                }

            }
            catch (Exception) { }
            finally
            {
                CloseConnection();
            }
            // If any query or conversion throws, the empty catch drops the exception and the
            // caller receives whatever rows dtbl held at that point, possibly none.
            return dtbl;
        }

        /// <summary>
        /// Fetches one voucher by id. The returned JV starts with JVID 0, so a caller can detect a
        /// missing row by checking JVID. A null JVCode becomes an empty string, and null flags
        /// become false.
        /// </summary>
        public JV GetJVDetails(int JVID)
        {
            DataTable dtbl = new DataTable();
            JV objJV = new JV() { JVID = 0 };
            try
            {
                OpenConnection();
                string StrQuery = "SELECT * FROM   Proll_journalvoucher WHERE  (JVID = " + JVID.ToString() + ")  ";
                SmartOfficePayroll_FillDataTable(StrQuery, "", dtbl, "");
                if (dtbl.Rows.Count > 0)
                {
                    objJV.JVID = Convert.ToInt16(dtbl.Rows[0]["JVID"]);
                    objJV.JVName = Convert.ToString(dtbl.Rows[0]["JVName"]);
                    objJV.JVCode = dtbl.Rows[0]["JVCode"] == DBNull.Value ? "" : Convert.ToString(dtbl.Rows[0]["JVCode"]);
                    objJV.IsNetEarning = dtbl.Rows[0]["IsNetEarning"] != DBNull.Value ? Convert.ToBoolean(dtbl.Rows[0]["IsNetEarning"]) : false;
                    objJV.IsShowInOtherExpense = dtbl.Rows[0]["IsShowInOtherExpense"] != DBNull.Value ? Convert.ToBoolean(dtbl.Rows[0]["IsShowInOtherExpense"]) : false;
                    objJV.IsJVCredit = dtbl.Rows[0]["IsJVCredit"] != DBNull.Value ? Convert.ToBoolean(dtbl.Rows[0]["IsJVCredit"]) : false;
                }
            }
            finally
            {
                // The table can be disposed here because every needed value has already been
                // copied into objJV.
                dtbl.Dispose();
                CloseConnection();
            }
            return objJV;
        }

        /// <summary>
        /// Returns the code of the voucher whose name equals JVName. Unlike the other readers, it
        /// does not call OpenConnection or CloseConnection itself.
        /// </summary>
        public string GetJVCodeByNameDetails(string JVName)
        {
            string StrQuery = "SELECT JVCode FROM   Proll_journalvoucher WHERE  (JVName = '" + SqlEscape(JVName) + "')  ";
            return SmartOfficePayroll_ExecuteScalarString(StrQuery, "");
        }

        /// <summary>
        /// Finds the voucher linked to a salary head through the JVID column of proll_salaryheads.
        /// Only the first joined row is read, and only JVID, name, code and IsNetEarning are
        /// filled; the other flags keep the JV defaults.
        /// </summary>
        public JV GetJVDetailsBySalaryHeadId(int SalaryHeadId)
        {
            DataTable dtbl = new DataTable();
            JV objJV = new JV() { JVID = 0 };
            try
            {
                OpenConnection();
                string StrQuery = "SELECT Proll_journalvoucher.JVID, JVName,JVCode,IsNetEarning  FROM   Proll_journalvoucher inner join proll_salaryheads on Proll_journalvoucher.JVID=proll_salaryheads.JVID WHERE  (SalaryHeadId = " + SalaryHeadId.ToString() + ")  ";
                SmartOfficePayroll_FillDataTable(StrQuery, "", dtbl, "");
                if (dtbl.Rows.Count > 0)
                {
                    objJV.JVID = Convert.ToInt16(dtbl.Rows[0]["JVID"]);
                    objJV.JVName = Convert.ToString(dtbl.Rows[0]["JVName"]);
                    objJV.JVCode = dtbl.Rows[0]["JVCode"] == DBNull.Value ? "" : Convert.ToString(dtbl.Rows[0]["JVCode"]);
                    objJV.IsNetEarning = dtbl.Rows[0]["IsNetEarning"] != DBNull.Value ? Convert.ToBoolean(dtbl.Rows[0]["IsNetEarning"]) : false;
                }
            }
            finally
            {
                dtbl.Dispose();
                CloseConnection();
            }
            return objJV;
        }

        /// <summary>
        /// Same lookup pattern through proll_AdditionalEarning. Here IsShowInOtherExpense is filled
        /// instead of IsNetEarning, and a JV with JVID 0 signals no match.
        /// </summary>
        public JV GetJVDetailsByAdditionalEarningId(int AdditionalEarningId)
        {
            DataTable dtbl = new DataTable();
            JV objJV = new JV() { JVID = 0 };
            try
            {
                OpenConnection();
                string StrQuery = "SELECT Proll_journalvoucher.JVID, JVName,JVCode,IsShowInOtherExpense FROM   Proll_journalvoucher inner join proll_AdditionalEarning on Proll_journalvoucher.JVID=proll_AdditionalEarning.JVID WHERE  (AdditionalEarningId = " + AdditionalEarningId.ToString() + ")  ";
                SmartOfficePayroll_FillDataTable(StrQuery, "", dtbl, "");
                if (dtbl.Rows.Count > 0)
                {
                    objJV.JVID = Convert.ToInt16(dtbl.Rows[0]["JVID"]);
                    objJV.JVName = Convert.ToString(dtbl.Rows[0]["JVName"]);
                    objJV.JVCode = dtbl.Rows[0]["JVCode"] == DBNull.Value ? "" : Convert.ToString(dtbl.Rows[0]["JVCode"]);
                    objJV.IsShowInOtherExpense = dtbl.Rows[0]["IsShowInOtherExpense"] != DBNull.Value ? Convert.ToBoolean(dtbl.Rows[0]["IsShowInOtherExpense"]) : false;
                }
            }
            finally
            {
                dtbl.Dispose();
                CloseConnection();
            }
            return objJV;
        }

        /// <summary>
        /// Same lookup through proll_AdditionalDeductions. Only id, name and code are filled.
        /// </summary>
        public JV GetJVDetailsByAdditionalDeductionId(int AdditionalDeductionId)
        {
            DataTable dtbl = new DataTable();
            JV objJV = new JV() { JVID = 0 };
            try
            {
                OpenConnection();
                string StrQuery = "SELECT Proll_journalvoucher.JVID, JVName,JVCode FROM   Proll_journalvoucher inner join proll_AdditionalDeductions on Proll_journalvoucher.JVID=proll_AdditionalDeductions.JVID WHERE  (AdditionalDeductionId = " + AdditionalDeductionId.ToString() + ")  ";
                SmartOfficePayroll_FillDataTable(StrQuery, "", dtbl, "");
                if (dtbl.Rows.Count > 0)
                {
                    objJV.JVID = Convert.ToInt16(dtbl.Rows[0]["JVID"]);
                    objJV.JVName = Convert.ToString(dtbl.Rows[0]["JVName"]);
                    objJV.JVCode = dtbl.Rows[0]["JVCode"] == DBNull.Value ? "" : Convert.ToString(dtbl.Rows[0]["JVCode"]);
                }
            }
            finally
            {
                dtbl.Dispose();
                CloseConnection();
            }
            return objJV;
        }

        /// <summary>
        /// Same lookup through proll_Advance. Only id, name and code are filled.
        /// </summary>
        public JV GetJVDetailsByAdvanceId(int AdvanceId)
        {
            DataTable dtbl = new DataTable();
            JV objJV = new JV() { JVID = 0 };
            try
            {
                OpenConnection();
                string StrQuery = "SELECT Proll_journalvoucher.JVID, JVName,JVCode FROM   Proll_journalvoucher inner join proll_Advance on Proll_journalvoucher.JVID=proll_Advance.JVID WHERE  (AdvanceId = " + AdvanceId.ToString() + ")  ";
                SmartOfficePayroll_FillDataTable(StrQuery, "", dtbl, "");
                if (dtbl.Rows.Count > 0)
                {
                    objJV.JVID = Convert.ToInt16(dtbl.Rows[0]["JVID"]);
                    objJV.JVName = Convert.ToString(dtbl.Rows[0]["JVName"]);
                    objJV.JVCode = dtbl.Rows[0]["JVCode"] == DBNull.Value ? "" : Convert.ToString(dtbl.Rows[0]["JVCode"]);
                }
            }
            finally
            {
                dtbl.Dispose();
                CloseConnection();
            }
            return objJV;
        }

        /// <summary>
        /// Loads every voucher row and maps the rows to JV objects through
        /// CommonFunction.ConvertDataTable.
        /// </summary>
        public List<JV> GetJV()
        {
            DataTable dtbl = new DataTable();
            List<JV> ObjJVList = new List<JV>();
            try
            {
                OpenConnection();
                string StrQuery = "SELECT * FROM  Proll_journalvoucher";
                SmartOfficePayroll_FillDataTable(StrQuery, "", dtbl, "");
                ObjJVList = CommonFunction.ConvertDataTable<JV>(dtbl);
            }
            finally
            {
                CloseConnection();
            }
            return ObjJVList;
        }

        /// <summary>
        /// Runs the same full-table query as GetJV but returns the raw DataTable.
        /// </summary>
        public System.Data.DataTable GetJVDataTable()
        {
            DataTable dtbl = new DataTable();
            List<Advance> ObjAdvanceList = new List<Advance>();
            try
            {
                OpenConnection();
                string StrQuery = "SELECT * FROM  Proll_journalvoucher";
                SmartOfficePayroll_FillDataTable(StrQuery, "", dtbl, "");
            }
            finally
            {
                CloseConnection();
            }
            return dtbl;
        }

        /// <summary>
        /// Refuses to delete a voucher that an advance, additional deduction, additional earning or
        /// salary head still references. The checks run in that order and throw on the first match,
        /// so the message names only the first table found. The DELETE runs only after all four
        /// lookups return 0 or less, and the connection is closed either way.
        /// </summary>
        public void DeleteJV(int JVID)
        {
            try
            {
                OpenConnection();
                string StrQuery=string.Empty;
                StrQuery = "select 1 from PRoll_Advance where JVID=" + JVID.ToString();
                // Each check selects the constant 1, so any referencing row gives a result above
                // 0.
                if (SmartOfficePayroll_ExecuteScalarInt(StrQuery, "") > 0)
                {
                    throw new Exception("Journal Voucher cannot be deleted; it is used in Advance ");
                }

                StrQuery = "select 1 from PRoll_AdditionalDeductions where JVID=" + JVID.ToString();
                if (SmartOfficePayroll_ExecuteScalarInt(StrQuery, "") > 0)
                {
                    throw new Exception("Journal Voucher cannot be deleted; it is used in AdditionalDeductions ");
                }

                StrQuery = "select 1 from PRoll_AdditionalEarning where JVID=" + JVID.ToString();
                if (SmartOfficePayroll_ExecuteScalarInt(StrQuery, "") > 0)
                {
                    throw new Exception("Journal Voucher cannot be deleted; it is used in AdditionalEarning ");
                }

                StrQuery = "select 1 from PRoll_SalaryHeads where JVID=" + JVID.ToString();
                if (SmartOfficePayroll_ExecuteScalarInt(StrQuery, "") > 0)
                {
                    throw new Exception("Journal Voucher cannot be deleted; it is used in SalaryHeads ");
                }

                // When no row has this JVID, the DELETE simply affects nothing.
                StrQuery = "DELETE FROM  Proll_journalvoucher WHERE JVID = " + JVID.ToString();
                SmartOfficePayroll_ExecuteNonQuery(StrQuery, ""); 
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// For Export Voucher Page
        /// </summary>
        public DataTable GetExportVoucher(string FromMonth, string ToMonth,
            string JVNames, string SalaryHeadNames, string EmployeesIds)
        {
            // The result has one row per voucher name. DepartmentName stays empty here; the
            // department-wise variant fills it. The earning and deduction totals go into
            // string-typed columns.
            DataTable dtbl = new DataTable();
            dtbl.Columns.Add("CompanyName", typeof(string));
            dtbl.Columns.Add("DepartmentName", typeof(string));
            dtbl.Columns.Add("Date", typeof(string));
            dtbl.Columns.Add("FromMonth", typeof(string));
            dtbl.Columns.Add("ToMonth", typeof(string));
            dtbl.Columns.Add("JVName", typeof(string));
            dtbl.Columns.Add("JVCode", typeof(string));
            dtbl.Columns.Add("IsShowInOtherExpense", typeof(bool));
            dtbl.Columns.Add("EarningHeadAmount", typeof(string));
            dtbl.Columns.Add("DeductionHeadAmount", typeof(string));
            string _JVNames = "";
            string _JVCodes = "";
            // FromMonth and ToMonth are parsed with Convert.ToDateTime, so they must be date text
            // the current culture accepts.
            DateTime dtpFromMonth = Convert.ToDateTime(FromMonth);
            DateTime dtpToMonth = Convert.ToDateTime(ToMonth);
            MasterCompanyManagement ObjMasterCompanyManagement = new MasterCompanyManagement();
            string _MasterCompanyName = ObjMasterCompanyManagement.GetMasterCompanyDetails().MasterCompanyName;
            // Working table that collects one row per earning or deduction per month. IsEarning
            // holds 1 for earnings and 0 for deductions, and every column is untyped.
            DataTable dtblSalaryHeadEarningAmount = new DataTable();
            dtblSalaryHeadEarningAmount.Columns.Add("JVName");
            dtblSalaryHeadEarningAmount.Columns.Add("JVCode");
            dtblSalaryHeadEarningAmount.Columns.Add("DepartmentSName");
            dtblSalaryHeadEarningAmount.Columns.Add("IsShowInOtherExpense");
            dtblSalaryHeadEarningAmount.Columns.Add("SalaryHeadName");
            dtblSalaryHeadEarningAmount.Columns.Add("SalaryHeadId");
            dtblSalaryHeadEarningAmount.Columns.Add("IsEarning");
            dtblSalaryHeadEarningAmount.Columns.Add("SalaryHeadAmount");
            dtblSalaryHeadEarningAmount.Columns.Add("SalaryMonthYear");
            // Steps one month at a time from FromMonth up to and including ToMonth, keeping
            // FromMonth's day of month. If FromMonth falls on the 15th and ToMonth on the 10th of
            // a later month, that last month is skipped, because its step lands after ToMonth.
            while (dtpFromMonth <= dtpToMonth)
            {
                EmployeeTheoriticalAndActualFixedSalaryHeadManagement ObjEmployeeTheoriticalAndActualFixedSalaryHeadManagement = new EmployeeTheoriticalAndActualFixedSalaryHeadManagement();
                // The month's figures come back as a pair of lists, earnings first and deductions
                // second, for the comma-separated EmployeesIds passed through.
                Tuple<List<Earning>, List<Deduction>> _ListTuple = ObjEmployeeTheoriticalAndActualFixedSalaryHeadManagement.GetEmployeeActualSalaryRateDetailsByEmployeeId(0, 0, dtpFromMonth, true, EmployeesIds);
                List<Earning> ListEarning = _ListTuple.Item1;
                List<Deduction> ListDeduction = _ListTuple.Item2;
                foreach (Earning objEarning in ListEarning)
                {
                    // Each earning is stored with IsEarning 1 and with the month as yyyy-MM-dd
                    // text.
                    dtblSalaryHeadEarningAmount.Rows.Add(objEarning.JVName, objEarning.JVCode, objEarning.DepartmentSName, objEarning.IsShowInOtherExpense, objEarning.EarningName, objEarning.EarningId, 1, objEarning.EarningAmount, dtpFromMonth.ToString("yyyy-MM-dd"));
                }
                foreach (Deduction objDeduction in ListDeduction)
                {
                    // Deductions never carry the other-expense flag, so false is written for them.
                    dtblSalaryHeadEarningAmount.Rows.Add(objDeduction.JVName, objDeduction.JVCode, objDeduction.DepartmentSName, false, objDeduction.DeductionName, objDeduction.DeductionId, 0, objDeduction.DeductionAmount, dtpFromMonth.ToString("yyyy-MM-dd"));
                }
                dtpFromMonth = dtpFromMonth.AddMonths(1);
            }
            // Voucher names are overridden before grouping, so the totals below use the reassigned
            // names and codes.
            NewVoucherAssign(JVNames, SalaryHeadNames, dtblSalaryHeadEarningAmount);
            // Groups by distinct JVName. Names that are null or blank after reassignment are not
            // exported.
            foreach (DataRow dr in dtblSalaryHeadEarningAmount.DefaultView.ToTable(true, new string[] { "JVName" }).Rows)
            {
                decimal EarningAmount=0.00M;
                decimal DeductionAmount=0.00M;
                string strJVName = dr["JVName"] == DBNull.Value ? "" : dr["JVName"].ToString();
                bool _IsShowInOtherExpense=false;
                if (!string.IsNullOrWhiteSpace(strJVName))
                {
                    // Sums every row of this voucher across all months and departments. Code and
                    // other-expense flag come from the last matching row. For example, earnings of
                    // 1000 and 500 plus a deduction of 200 give EarningAmount 1500 and
                    // DeductionAmount 200.
                    foreach (DataRow dr1 in dtblSalaryHeadEarningAmount.Select("JVName = '" + dr["JVName"].ToString() + "'"))
                    {
                        _JVNames = Convert.ToString(dr1["JVName"]);
                        _JVCodes = Convert.ToString(dr1["JVCode"]);
                        _IsShowInOtherExpense = dr1["IsShowInOtherExpense"] != DBNull.Value ? Convert.ToBoolean(dr1["IsShowInOtherExpense"]) : false;
                        if (Convert.ToInt16(dr1["IsEarning"]) == 1)
                        {
                            EarningAmount += Convert.ToDecimal(dr1["SalaryHeadAmount"]);
                        }
                        else
                        {
                            DeductionAmount += Convert.ToDecimal(dr1["SalaryHeadAmount"]);
                        }
                    }
                    // Date holds today's date as dd-MMM-yyyy. FromMonth and ToMonth are echoed
                    // back as the caller passed them.
                    dtbl.Rows.Add(_MasterCompanyName, "", DateTime.Now.ToString("dd-MMM-yyyy"), FromMonth, ToMonth, _JVNames, _JVCodes, _IsShowInOtherExpense, EarningAmount, DeductionAmount);
                }
            }
            return dtbl;
        }

        /// <summary>
        /// Collects data and reassigns vouchers exactly as GetExportVoucher does, but also splits
        /// the totals by department short name. This gives one row for each department and voucher
        /// pair that has matching rows.
        /// </summary>
        public DataTable GetExportVoucherDepartmentWise(string FromMonth, string ToMonth,
            string JVNames, string SalaryHeadNames, string EmployeesIds)
        {
            DataTable dtbl = new DataTable();
            dtbl.Columns.Add("CompanyName", typeof(string));
            dtbl.Columns.Add("DepartmentName", typeof(string));
            dtbl.Columns.Add("Date", typeof(string));
            dtbl.Columns.Add("FromMonth", typeof(string));
            dtbl.Columns.Add("ToMonth", typeof(string));
            dtbl.Columns.Add("JVName", typeof(string));
            dtbl.Columns.Add("JVCode", typeof(string));
            dtbl.Columns.Add("IsShowInOtherExpense", typeof(bool));
            dtbl.Columns.Add("EarningHeadAmount", typeof(string));
            dtbl.Columns.Add("DeductionHeadAmount", typeof(string));
            string _JVNames = "";
            string _JVCodes = "";
            DateTime dtpFromMonth = Convert.ToDateTime(FromMonth);
            DateTime dtpToMonth = Convert.ToDateTime(ToMonth);
            MasterCompanyManagement ObjMasterCompanyManagement = new MasterCompanyManagement();
            string _MasterCompanyName = ObjMasterCompanyManagement.GetMasterCompanyDetails().MasterCompanyName;
            DataTable dtblSalaryHeadEarningAmount = new DataTable();
            dtblSalaryHeadEarningAmount.Columns.Add("JVName");
            dtblSalaryHeadEarningAmount.Columns.Add("JVCode");
            dtblSalaryHeadEarningAmount.Columns.Add("DepartmentSName");
            dtblSalaryHeadEarningAmount.Columns.Add("IsShowInOtherExpense");
            dtblSalaryHeadEarningAmount.Columns.Add("SalaryHeadName");
            dtblSalaryHeadEarningAmount.Columns.Add("SalaryHeadId");
            dtblSalaryHeadEarningAmount.Columns.Add("IsEarning");
            dtblSalaryHeadEarningAmount.Columns.Add("SalaryHeadAmount");
            dtblSalaryHeadEarningAmount.Columns.Add("SalaryMonthYear");
            while (dtpFromMonth <= dtpToMonth)
            {
                EmployeeTheoriticalAndActualFixedSalaryHeadManagement ObjEmployeeTheoriticalAndActualFixedSalaryHeadManagement = new EmployeeTheoriticalAndActualFixedSalaryHeadManagement();
                Tuple<List<Earning>, List<Deduction>> _ListTuple = ObjEmployeeTheoriticalAndActualFixedSalaryHeadManagement.GetEmployeeActualSalaryRateDetailsByEmployeeId(0, 0, dtpFromMonth, true, EmployeesIds);
                List<Earning> ListEarning = _ListTuple.Item1;
                List<Deduction> ListDeduction = _ListTuple.Item2;
                foreach (Earning objEarning in ListEarning)
                {
                    dtblSalaryHeadEarningAmount.Rows.Add(objEarning.JVName, objEarning.JVCode, objEarning.DepartmentSName, objEarning.IsShowInOtherExpense, objEarning.EarningName, objEarning.EarningId, 1, objEarning.EarningAmount, dtpFromMonth.ToString("yyyy-MM-dd"));
                }
                foreach (Deduction objDeduction in ListDeduction)
                {
                    dtblSalaryHeadEarningAmount.Rows.Add(objDeduction.JVName, objDeduction.JVCode, objDeduction.DepartmentSName, false, objDeduction.DeductionName, objDeduction.DeductionId, 0, objDeduction.DeductionAmount, dtpFromMonth.ToString("yyyy-MM-dd"));
                }
                dtpFromMonth = dtpFromMonth.AddMonths(1);
            }
            NewVoucherAssign(JVNames, SalaryHeadNames, dtblSalaryHeadEarningAmount);
            // The distinct voucher names are computed once and reused for every department.
            DataTable dtblJV = dtblSalaryHeadEarningAmount.DefaultView.ToTable(true, new string[] { "JVName" });
            foreach (DataRow dr in dtblSalaryHeadEarningAmount.DefaultView.ToTable(true, new string[] { "DepartmentSName" }).Rows)
            {
                string strDepartmentSName = dr["DepartmentSName"].ToString();
                foreach (DataRow dr1 in dtblJV.Rows)
                {
                    decimal EarningAmount = 0.00M;
                    decimal DeductionAmount = 0.00M;
                    string strJVName = dr1["JVName"] == DBNull.Value ? "" : dr1["JVName"].ToString();
                    bool _IsShowInOtherExpense = false;
                    if (!string.IsNullOrWhiteSpace(strJVName))
                    {
                        // A department and voucher pair with no rows is skipped, so no zero-amount
                        // line appears for a voucher a department does not use.
                        DataRow[] rows = dtblSalaryHeadEarningAmount.Select("JVName = '" + dr1["JVName"].ToString() + "' and DepartmentSName='" + strDepartmentSName + "'");
                        if (rows != null && rows.Length > 0)
                        {
                            foreach (DataRow dr2 in rows)
                            {
                                _JVNames = Convert.ToString(dr2["JVName"]);
                                _JVCodes = Convert.ToString(dr2["JVCode"]);
                                _IsShowInOtherExpense = dr2["IsShowInOtherExpense"] != DBNull.Value ? Convert.ToBoolean(dr2["IsShowInOtherExpense"]) : false;
                                if (Convert.ToInt16(dr2["IsEarning"]) == 1)
                                {
                                    EarningAmount += Convert.ToDecimal(dr2["SalaryHeadAmount"]);
                                }
                                else
                                {
                                    DeductionAmount += Convert.ToDecimal(dr2["SalaryHeadAmount"]);
                                }
                            }
                            // DepartmentName receives the short name DepartmentSName. The Ramco
                            // export later groups on this column.
                            dtbl.Rows.Add(_MasterCompanyName, strDepartmentSName, DateTime.Now.ToString("dd-MMM-yyyy"), FromMonth, ToMonth, _JVNames, _JVCodes, _IsShowInOtherExpense, EarningAmount, DeductionAmount);
                        }
                    }
                }
            }
            return dtbl;
        }

        /// <summary>
        /// Assigns the given journal vouchers to the matching salary heads
        /// </summary>
        private void NewVoucherAssign(string JVNames, string SalaryHeadNames, DataTable ObjDataTable)
        {
            // JVNames and SalaryHeadNames are parallel comma-separated lists matched by position.
            // The i-th voucher name is applied to every row whose SalaryHeadName equals the i-th
            // salary head name. For example, JVNames Salary,,PF with SalaryHeadNames Basic,HRA,PF
            // Deduction gives Basic rows the Salary voucher, leaves HRA rows as they were and
            // gives PF Deduction rows the PF voucher.
            int i = 0;
            foreach (string _JVNames in JVNames.Split(','))
            {
                // i advances for every entry, blank ones included, so the two lists stay aligned
                // by position.
                string _SalaryHeadNames = SalaryHeadNames.Split(',')[i];
                if (!string.IsNullOrWhiteSpace(_JVNames))
                {
                    JVManagement ObjJVManagement = new JVManagement();
                    // The code is looked up by voucher name and written together with the name, so
                    // reassigned rows carry the new voucher's code.
                    string JVCode = ObjJVManagement.GetJVCodeByNameDetails(_JVNames);

                    foreach (DataRow dr in ObjDataTable.Select("SalaryHeadName = '" + _SalaryHeadNames + "'"))
                    {
                        dr["JVName"] = Convert.ToString(_JVNames);
                        dr["JVCode"] = Convert.ToString(JVCode);
                    }
                }
                i++;
            }
        }

        /// <summary>
        /// For Export Voucher Page
        /// </summary>
        public StringBuilder GetExportVoucher_Click(DataTable objDataTable, string CompanyName, string JvName, string FromMonth, string ToMonth, string DepartmentIds, string CompanyIds)
        {
            // The CompanyName argument is overwritten and rebuilt from CompanyIds. Each company
            // short name is followed by a hyphen, so two companies A and B give A-B-.
            CompanyName = "";
            StringBuilder stb = new StringBuilder();
            // The company line and its blank spacer are written only when ids are given.
            if (!string.IsNullOrWhiteSpace(CompanyIds))
            {
                foreach (string _CompanyId in CompanyIds.Split(','))
                {
                    var CompanyDAL = new pelteLin_Library.Data_Access_Layler.CompanyDAL();
                    CompanyName = CompanyName + CompanyDAL.getCompanySNameByCompanyId(_CompanyId) + "-";
                }
                stb.AppendLine("Company Name- " + CompanyName);
                stb.AppendLine("");
            }
            string str1 = "Date," + DateTime.Now.ToString("dd-MMM-yyyy") + "  ";
            string str2 = "FromMonth," + FromMonth + ",ToMonth," + ToMonth;
            string str3 = "JVName,JVCode,Debit,Credit";
            string DepartmentName = "";
            string DistinctDepatments = "";
            if (!string.IsNullOrWhiteSpace(DepartmentIds))
            {
                foreach (string DepartmentId in DepartmentIds.Split(','))
                {
                    // Wrapping both sides in commas makes the check match whole ids only. With
                    // DistinctDepatments holding 3,12, the id 2 is tested as ,2, against ,3,12,
                    // and is not found. Repeated ids are added and named only once.
                    if (!("," + DistinctDepatments).Contains("," + DepartmentId + ","))
                    {
                        DistinctDepatments = DistinctDepatments + DepartmentId + ",";
                        Department ObjDepartment = new pelteLin_Library.Data_Access_Layler.DepartmentManagement().GetDepartmentDetails(Convert.ToInt16(DepartmentId));
                        DepartmentName = DepartmentName + ObjDepartment.DepartmentFName + "-";
                    }
                }
                stb.AppendLine("Department Name- " + DepartmentName);
                stb.AppendLine("");
            }
            // Header order is the optional company and department lines, then the date, the month
            // range and the column titles, separated by blank lines.
            stb.AppendLine(str1);
            stb.AppendLine("");
            stb.AppendLine(str2);
            stb.AppendLine("");
            stb.AppendLine(str3);
            string strMetaData = "";
            decimal DeductionHeadAmountTotal = 0;
            decimal EarningHeadAmountTotal = 0;
            // Each summary row becomes JVName, JVCode, earnings as Debit and deductions as Credit.
            // The running totals feed the closing lines, and Convert.ToDecimal parses the string
            // amounts using the current culture.
            foreach (DataRow objDataRow in objDataTable.Rows)
            {
                strMetaData = objDataRow["JVName"].ToString() + "," + objDataRow["JVCode"].ToString() + "," + objDataRow["EarningHeadAmount"].ToString() + "," + objDataRow["DeductionHeadAmount"].ToString();
                EarningHeadAmountTotal = EarningHeadAmountTotal + Convert.ToDecimal(objDataRow["EarningHeadAmount"].ToString());
                DeductionHeadAmountTotal = DeductionHeadAmountTotal + Convert.ToDecimal(objDataRow["DeductionHeadAmount"].ToString());
                stb.AppendLine(strMetaData);
            }
            // Net payable is total debit minus total credit. For example, debit 1500 and credit
            // 200 print Net Payable 1300 in the fourth field, the Credit column.
            decimal NetEarning = EarningHeadAmountTotal - DeductionHeadAmountTotal;
            strMetaData = "Net Payable,,," + NetEarning.ToString();
            stb.AppendLine(strMetaData);
            //JV Total Start
            string strCreditTotal = "Total Credit," + DeductionHeadAmountTotal.ToString();
            // The two total lines put the amount in the second field, directly after the label.
            string strDebitTotal = "Total Debit," + EarningHeadAmountTotal.ToString();

            stb.AppendLine(strCreditTotal);
            stb.AppendLine(strDebitTotal);
            return stb;
        }

        /// <summary>
        /// For Smart ASAP Export Voucher Page
        /// </summary>
        public StringBuilder GetExportVoucherASAP_Click(System.Data.DataTable objDataTable)
        {
            // Writes two sections: regular rows followed by a net-payable line, then rows flagged
            // IsShowInOtherExpense under their own heading. If no voucher is marked
            // IsNetEarning=1, the net line has a blank code and name.
            StringBuilder stb = new StringBuilder();
            ///Except Other Expense
            string strHeaders = string.Empty;
            strHeaders = "JVCode,JVName,Debit ,Credit,Tax Code,Federal Tax ID,Tax Amount,Gross Value,Primary Form Item,Branch,Material Type,GST/CENVAT Component,Loc.,Payment Block,Block Reason,Payment Order Run,Receipt Number";
            stb.AppendLine(strHeaders);
            string strMetaData = "";
            decimal DeductionHeadAmountTotal = 0;
            decimal EarningHeadAmountTotal = 0;
            decimal NetEarning = 0;
            string NetPayableJV = "";
            string NetPayableJVCode = "";

            // Top 1 picks a single net-earning voucher even if several are flagged; without an
            // ORDER BY, which one comes back is up to the database.
            string strQuery = "Select Top 1 JVCode , JVName from Proll_journalvoucher where IsNetEarning=1";
            DataTable dtblNetEarning = new DataTable();
            SmartOfficePayroll_FillDataTable(strQuery, "", dtblNetEarning, "");
            if (dtblNetEarning.Rows.Count > 0)
            {
                NetPayableJV = Convert.ToString(dtblNetEarning.Rows[0]["JVName"]);
                NetPayableJVCode = Convert.ToString(dtblNetEarning.Rows[0]["JVCode"]);
            }
            foreach (DataRow objDataRow in objDataTable.Rows)
            {
                // Only rows outside other expense count toward the totals. Their amounts are
                // prefixed with the text INR with no separator.
                if (!System.Convert.ToBoolean(objDataRow["IsShowInOtherExpense"]))
                {
                    strMetaData = objDataRow["JVCode"].ToString() + "," + objDataRow["JVName"].ToString() + ",INR" + objDataRow["EarningHeadAmount"].ToString() + ",INR" + objDataRow["DeductionHeadAmount"].ToString();
                    EarningHeadAmountTotal = EarningHeadAmountTotal + Convert.ToDecimal(objDataRow["EarningHeadAmount"].ToString());
                    DeductionHeadAmountTotal = DeductionHeadAmountTotal + Convert.ToDecimal(objDataRow["DeductionHeadAmount"].ToString());
                    // NetEarning is recomputed on each included row. After the loop it equals
                    // earnings minus deductions of the included rows, or 0 when none were
                    // included.
                    NetEarning = EarningHeadAmountTotal - DeductionHeadAmountTotal;
                    stb.AppendLine(strMetaData);
                }
            }
            stb.AppendLine("");
            // The net line leaves Debit empty and puts INR plus NetEarning in the Credit column.
            strMetaData = NetPayableJVCode + "," + NetPayableJV + ",,INR" + NetEarning.ToString();
            stb.AppendLine(strMetaData);

            ///Other Expense
            System.Data.DataRow[] dr1 = objDataTable.Select("IsShowInOtherExpense=true");
            // The heading is added only when at least one other-expense row exists. The Select
            // filter works because both summary builders type IsShowInOtherExpense as bool.
            if (dr1.Length > 0)
            {
                stb.AppendLine("");
                stb.AppendLine(",Other Expenses on Employee");
            }
            foreach (DataRow objDataRow in dr1)
            {
                // Other-expense lines are written after the net line and are not added to any
                // total.
                strMetaData = objDataRow["JVCode"].ToString() + "," + objDataRow["JVName"].ToString() + "," + objDataRow["EarningHeadAmount"].ToString() + ",INR" + objDataRow["EarningHeadAmount"].ToString();
                stb.AppendLine(strMetaData);
            }

            return stb;
        }

        /// <summary>
        /// For Ramco ERP Export Voucher Page
        /// </summary>
        public StringBuilder GetExportVoucherRamcoERP_Click(System.Data.DataTable objDataTable)
        {
            // Groups rows by the DepartmentName column and writes the department as the cost
            // centre. With the plain summary, where DepartmentName is empty, all rows fall into
            // one group with a blank cost centre.
            StringBuilder stb = new StringBuilder();
            ///Except Other Expense
            string strHeaders = string.Empty;
            strHeaders = "JVCode,Group Earning,JVName,Cost centre,Debit,Credit,Tax Code,Federal Tax ID,Tax Amount,Gross Value,Primary Form Item,Branch,Material Type,GST/CENVAT Component\tLoc.,Payment Block,Block Reason,Payment Order Run,Receipt Number";
            stb.AppendLine(strHeaders);
            string strMetaData = "";
            decimal DeductionHeadAmountTotal = 0;
            decimal EarningHeadAmountTotal = 0;
            decimal NetEarning = 0;

            string strQuery = "Select Top 1 JVCode , JVName from Proll_journalvoucher where IsNetEarning=1";
            DataTable dtblNetEarning = new DataTable();
            SmartOfficePayroll_FillDataTable(strQuery, "", dtblNetEarning, "");
            string JVName = "", JVCode = "";
            if (dtblNetEarning.Rows.Count > 0)
            {
                JVName = Convert.ToString(dtblNetEarning.Rows[0]["JVName"]);
                JVCode = Convert.ToString(dtblNetEarning.Rows[0]["JVCode"]);
            }

            foreach (var item in objDataTable.DefaultView.ToTable(true, new string[] { "DepartmentName" }).Rows)
            {
                // Each distinct department is taken in turn, and its rows are selected by exact
                // name match.
                string DepartmentName = ((DataRow)item)["DepartmentName"].ToString();
                foreach (DataRow objDataRow in objDataTable.Select("DepartmentName='" + DepartmentName + "'"))
                {
                    if (!System.Convert.ToBoolean(objDataRow["IsShowInOtherExpense"]))
                    {
                        // The Group Earning column is chosen by a case-sensitive substring test on
                        // the voucher name: PF gives PF Payable, otherwise ESI gives ESI Payable,
                        // otherwise Salary. PF is tested first, so a name containing both is
                        // grouped under PF Payable.
                        if (objDataRow["JVName"].ToString().Contains("PF"))
                        {
                            strMetaData = objDataRow["JVCode"].ToString() + ",PF Payable," + objDataRow["JVName"].ToString() + "," + DepartmentName + "," + objDataRow["EarningHeadAmount"].ToString() + "," + objDataRow["DeductionHeadAmount"].ToString();
                        }
                        else if (objDataRow["JVName"].ToString().Contains("ESI"))
                        {
                            strMetaData = objDataRow["JVCode"].ToString() + ",ESI Payable," + objDataRow["JVName"].ToString() + "," + DepartmentName + "," + objDataRow["EarningHeadAmount"].ToString() + "," + objDataRow["DeductionHeadAmount"].ToString();
                        }
                        else
                        {
                            strMetaData = objDataRow["JVCode"].ToString() + ",Salary," + objDataRow["JVName"].ToString() + "," + DepartmentName + "," + objDataRow["EarningHeadAmount"].ToString() + "," + objDataRow["DeductionHeadAmount"].ToString();
                        }
                        // Totals accumulate across all departments, counting only rows outside
                        // other expense.
                        EarningHeadAmountTotal = EarningHeadAmountTotal + Convert.ToDecimal(objDataRow["EarningHeadAmount"].ToString());
                        DeductionHeadAmountTotal = DeductionHeadAmountTotal + Convert.ToDecimal(objDataRow["DeductionHeadAmount"].ToString());
                        NetEarning = EarningHeadAmountTotal - DeductionHeadAmountTotal;
                        stb.AppendLine(strMetaData);
                    }
                }
            }
            // The first closing line puts total debit and total credit under the Debit and Credit
            // columns. The Salary Payable line puts the net amount in the sixth field, the Credit
            // column.
            stb.AppendLine(",,,," + EarningHeadAmountTotal.ToString() + "," + DeductionHeadAmountTotal.ToString());
            stb.AppendLine(",Salary Payable,,,," + NetEarning.ToString());
            return stb;
        }
    }
}
