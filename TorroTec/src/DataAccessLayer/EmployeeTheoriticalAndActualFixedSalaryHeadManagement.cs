/*
 * Loads one customized payroll report definition into a caller's report model, and builds a credit
 * journal voucher table for a payroll month from several payroll tables.
 * GetCreditJournalVoucherAmount first cleans its text inputs with SqlText and SqlIdList, then
 * splices them into six query passes: advances, net earnings, PF, PT, ESI and income tax. Each
 * pass appends one row per returned employee, and only the pass's first row carries the pass
 * total. All database reads go through inherited DatabaseGlobal helpers, so the class keeps no
 * state of its own between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using TorroTec;
using TorroTec.Models;

namespace TorroTec.DataAccessLayer
{
    public partial class EmployeeTheoriticalAndActualFixedSalaryHeadManagement : DatabaseGlobal
    {
        /// <summary>
        /// Fills the caller's model through the ref parameter only when a matching row exists. With
        /// no match the model is left exactly as passed, including any earlier lstGroupByFields.
        /// </summary>
        public void GetCustomizeFieldNameById(int CustomizePayrollReportId, ref  ReportModel objReportModel)
        {
            #region Read Customize Field Name

            DataTable custFieldName = new DataTable();
            // The id is an int, so the concatenated filter is always a plain number.
            string strQuery = "select * From PRoll_CustomizePayrollReport where CustomizePayrollReportId=" + CustomizePayrollReportId;

            this.SmartOfficePayroll_FillDataTable(strQuery, "", custFieldName, "");

            // Only the first returned row is read; any further rows with the same id are ignored.
            if (custFieldName.Rows.Count > 0)
            {
                objReportModel.CustomizePayrollReportId = Convert.ToInt32(custFieldName.Rows[0]["CustomizePayrollReportId"]);
                objReportModel.CustomizeFormatName = custFieldName.Rows[0]["CustomizeFormatName"].ToString();
                // A NULL flag becomes false. Otherwise the value's text is parsed by
                // Convert.ToBoolean, which accepts "True" or "False" in any casing.
                objReportModel.IsVerticalReport = (custFieldName.Rows[0]["IsVerticalReport"] == DBNull.Value ? false : Convert.ToBoolean(custFieldName.Rows[0]["IsVerticalReport"].ToString()));
                objReportModel.IsShowDetailedEmployee = (custFieldName.Rows[0]["IsShowDetailedEmployee"] == DBNull.Value ? false : Convert.ToBoolean(custFieldName.Rows[0]["IsShowDetailedEmployee"].ToString()));
                objReportModel.GroupByFields = (custFieldName.Rows[0]["GroupByFields"] == DBNull.Value ? "" : Convert.ToString(custFieldName.Rows[0]["GroupByFields"].ToString()));
                objReportModel.lstGroupByFields = new List<string>();
                // Splits the comma list and drops empty or whitespace-only entries without
                // trimming the rest. For example, "Dept,,Grade, " gives ["Dept", "Grade"], while
                // "Dept, Grade" keeps " Grade" with its leading space.
                if (!string.IsNullOrWhiteSpace(objReportModel.GroupByFields))
                {
                    foreach (string grpField in objReportModel.GroupByFields.Split(','))
                    {
                        if (!string.IsNullOrWhiteSpace(grpField))
                        {
                            objReportModel.lstGroupByFields.Add(grpField);
                        }
                    }
                }

            }

            #endregion
        }

        /// <summary>
        /// Returns a table with ledger rows grouped by section in a fixed order. Within each
        /// section, rows follow the order the query returns them.
        /// </summary>
        public DataTable GetCreditJournalVoucherAmount(string EmployeeIds, string PayrollMonth)
        {
            #region Credit Journal Voucher

            // Both inputs must be cleaned before any query text is built, because each pass
            // concatenates them directly into SQL.
            PayrollMonth = SqlText(PayrollMonth);
            EmployeeIds = SqlIdList(EmployeeIds);

            DataTable dtCreditJV = new DataTable();
            // The brackets are part of the column names themselves, so readers must index with
            // "[Cr Amount]" and not "Cr Amount".
            dtCreditJV.Columns.Add("[Cr Ledger Name]", typeof(string));
            dtCreditJV.Columns.Add("[Cr Amount]", typeof(string));
            dtCreditJV.Columns.Add("[Cr Reference No.]", typeof(string));
            dtCreditJV.Columns.Add("[Cr Reference Amount]", typeof(decimal));
            dtCreditJV.Columns.Add("[Cr Cost center]", typeof(string));
            dtCreditJV.Columns.Add("[Cr Cost center Amt]", typeof(decimal));

            #region Advance

            // Selects advances marked recovered in the given month. The inner joins drop any
            // advance whose advance record, voucher or employee row is missing.
            string strSqlQuery = "select EmployeeCode, EmployeeName, AmountToRecover, JVName from PRoll_EmployeeAdvancePaymentDetails " +
                                    "inner join PRoll_Advance on PRoll_EmployeeAdvancePaymentDetails.AdvanceId = PRoll_Advance.AdvanceId " +
                                    "inner  join Proll_journalvoucher on PRoll_Advance.JVId = Proll_journalvoucher.JVID " +
                                    "inner  join Employees on PRoll_EmployeeAdvancePaymentDetails.EmployeeId = Employees.EmployeeId " +
                                    "where PRoll_EmployeeAdvancePaymentDetails.RecoverMontYear = '" + PayrollMonth + "' " +
                                    "and PRoll_EmployeeAdvancePaymentDetails.EmployeeId in (" + EmployeeIds + ") and IsRecovered = 1";
            DataTable dtEmployeePayments = this.SmartOfficePayroll_ReturnDataTable(strSqlQuery, "");
            // SUM over an empty table yields DBNull, which Convert.ToDecimal cannot convert, so
            // the row-count check supplies 0 instead.
            decimal dTotalAdvanceAmt = dtEmployeePayments.Rows.Count == 0 ? 0 : Convert.ToDecimal(dtEmployeePayments.Compute("SUM(AmountToRecover)", string.Empty));
            int i = 0;
            foreach (DataRow employeePayment in dtEmployeePayments.Rows)
            {
                DataRow newPayroll = dtCreditJV.NewRow();
                newPayroll["[Cr Ledger Name]"] = employeePayment["JVName"].ToString();
                // Puts the section total on the first row only. For example, recoveries of 500 and
                // 300 give a first row with [Cr Amount] 800 and cost-center amount 500, then a
                // second row with no [Cr Amount] and 300.
                if (i == 0)
                    newPayroll["[Cr Amount]"] = dTotalAdvanceAmt;
                newPayroll["[Cr Cost center]"] = employeePayment["EmployeeName"].ToString();
                newPayroll["[Cr Cost center Amt]"] = Convert.ToDecimal(employeePayment["AmountToRecover"]);
                dtCreditJV.Rows.Add(newPayroll);
                i++;
            }

            #endregion

            #region Net Earning

            // The ledger name comes from a scalar subquery, so every net earning row shares the
            // first voucher flagged IsNetEarning. If no voucher has that flag, the name is NULL
            // and ToString yields an empty string.
            strSqlQuery = "select EmployeeCode,EmployeeName,NetEarning,(select top 1 JVName from Proll_journalvoucher where IsNetEarning = 1) as JVName from PRoll_EmployeeNetEarnings " +
                                    "inner join Employees on PRoll_EmployeeNetEarnings.EmployeeId = Employees.EmployeeId " +
                                    "where PRoll_EmployeeNetEarnings.PayrollMonth = '" + PayrollMonth + "' and PRoll_EmployeeNetEarnings.EmployeeId in (" + EmployeeIds + ")";
            DataTable dtEmployeeNetEarnings = this.SmartOfficePayroll_ReturnDataTable(strSqlQuery, "");
            decimal dTotalAmt = dtEmployeeNetEarnings.Rows.Count == 0 ? 0 : Convert.ToDecimal(dtEmployeeNetEarnings.Compute("SUM(NetEarning)", string.Empty));
            // The counter is reset so that this section's first row again receives its own total.
            i = 0;
            foreach (DataRow employeePayment in dtEmployeeNetEarnings.Rows)
            {
                DataRow newPayroll = dtCreditJV.NewRow();
                newPayroll["[Cr Ledger Name]"] = employeePayment["JVName"].ToString();
                if (i == 0)
                    newPayroll["[Cr Amount]"] = dTotalAmt;
                newPayroll["[Cr Cost center]"] = employeePayment["EmployeeName"].ToString();
                newPayroll["[Cr Cost center Amt]"] = Convert.ToDecimal(employeePayment["NetEarning"]);
                dtCreditJV.Rows.Add(newPayroll);
                i++;
            }

            #endregion

            #region PF
            // The PF, PT, ESI and income tax passes all read the same monthly deductions table.
            // They differ only in the amount column and in the salary head id used to look up the
            // ledger name, here 4.
            strSqlQuery = "select EmployeeCode,EmployeeName,PF_EmployeePFAmount,(select top 1 JVName from PRoll_SalaryHeads inner join Proll_journalvoucher on PRoll_SalaryHeads.JVID = Proll_journalvoucher.JVID " +
                                    "where SalaryHeadId = 4) as JVName from PRoll_ActualEmployeePF_ESI_PT_Deductions " +
                                    "inner join Employees on PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId = Employees.EmployeeId " +
                                    "where PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear = '" + PayrollMonth + "' and PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId in (" + EmployeeIds + ")";
            DataTable dtEmployeePF = this.SmartOfficePayroll_ReturnDataTable(strSqlQuery, "");
            // A month with deduction rows but a NULL in every PF_EmployeePFAmount also makes SUM
            // return DBNull, because the row-count check tests rows and not values.
            dTotalAmt = dtEmployeePF.Rows.Count == 0 ? 0 : Convert.ToDecimal(dtEmployeePF.Compute("SUM(PF_EmployeePFAmount)", string.Empty));
            i = 0;
            foreach (DataRow employeeH in dtEmployeePF.Rows)
            {
                DataRow newPayroll = dtCreditJV.NewRow();
                newPayroll["[Cr Ledger Name]"] = employeeH["JVName"].ToString();
                if (i == 0)
                    newPayroll["[Cr Amount]"] = dTotalAmt;
                newPayroll["[Cr Cost center]"] = employeeH["EmployeeName"].ToString();
                newPayroll["[Cr Cost center Amt]"] = Convert.ToDecimal(employeeH["PF_EmployeePFAmount"]);
                dtCreditJV.Rows.Add(newPayroll);
                i++;
            }

            #endregion

            #region PT

            // Uses the same deductions rows as the PF pass, summing PTAmount and taking its ledger
            // from salary head 5.
            strSqlQuery = "select EmployeeCode,EmployeeName,PTAmount,(select top 1 JVName from PRoll_SalaryHeads inner join Proll_journalvoucher on PRoll_SalaryHeads.JVID = Proll_journalvoucher.JVID " +
                                   "where SalaryHeadId = 5) as JVName from PRoll_ActualEmployeePF_ESI_PT_Deductions " +
                                   "inner join Employees on PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId = Employees.EmployeeId " +
                                   "where PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear = '" + PayrollMonth + "' and PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId in (" + EmployeeIds + ")";
            DataTable employeePT = this.SmartOfficePayroll_ReturnDataTable(strSqlQuery, "");
            dTotalAmt = employeePT.Rows.Count == 0 ? 0 : Convert.ToDecimal(employeePT.Compute("SUM(PTAmount)", string.Empty));
            i = 0;
            foreach (DataRow employeePF in employeePT.Rows)
            {
                DataRow newPayroll = dtCreditJV.NewRow();
                newPayroll["[Cr Ledger Name]"] = employeePF["JVName"].ToString();
                if (i == 0)
                    newPayroll["[Cr Amount]"] = dTotalAmt;
                newPayroll["[Cr Cost center]"] = employeePF["EmployeeName"].ToString();
                newPayroll["[Cr Cost center Amt]"] = Convert.ToDecimal(employeePF["PTAmount"]);
                dtCreditJV.Rows.Add(newPayroll);
                i++;
            }

            #endregion

            #region ESI

            // Same pattern with EmployeeESIAmount and salary head 6. An employee with a deductions
            // row appears once in each of these four passes, even when the amount is zero.
            strSqlQuery = "select EmployeeCode,EmployeeName,EmployeeESIAmount,(select top 1 JVName from PRoll_SalaryHeads inner join Proll_journalvoucher on PRoll_SalaryHeads.JVID = Proll_journalvoucher.JVID " +
                                "where SalaryHeadId = 6) as JVName from PRoll_ActualEmployeePF_ESI_PT_Deductions " +
                                "inner join Employees on PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId = Employees.EmployeeId " +
                                "where PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear = '" + PayrollMonth + "' and PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId in (" + EmployeeIds + ")";
            DataTable employeeESI = this.SmartOfficePayroll_ReturnDataTable(strSqlQuery, "");
            dTotalAmt = employeeESI.Rows.Count == 0 ? 0 : Convert.ToDecimal(employeeESI.Compute("SUM(EmployeeESIAmount)", string.Empty));
            i = 0;
            foreach (DataRow employeeESItemp in employeeESI.Rows)
            {
                DataRow newPayroll = dtCreditJV.NewRow();
                newPayroll["[Cr Ledger Name]"] = employeeESItemp["JVName"].ToString();
                if (i == 0)
                    newPayroll["[Cr Amount]"] = dTotalAmt;
                newPayroll["[Cr Cost center]"] = employeeESItemp["EmployeeName"].ToString();
                newPayroll["[Cr Cost center Amt]"] = Convert.ToDecimal(employeeESItemp["EmployeeESIAmount"]);
                dtCreditJV.Rows.Add(newPayroll);
                i++;
            }
            #endregion

            #region IncomeTax

            // Same pattern with TotalTaxDeducted and salary head 8.
            strSqlQuery = "select EmployeeCode,EmployeeName,TotalTaxDeducted,(select top 1 JVName from PRoll_SalaryHeads inner join Proll_journalvoucher on PRoll_SalaryHeads.JVID = Proll_journalvoucher.JVID " +
                                "where SalaryHeadId = 8) as JVName from PRoll_ActualEmployeePF_ESI_PT_Deductions " +
                                "inner join Employees on PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId = Employees.EmployeeId " +
                                "where PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear = '" + PayrollMonth + "' and PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId in (" + EmployeeIds + ")";
            DataTable employeeIncomeTax = this.SmartOfficePayroll_ReturnDataTable(strSqlQuery, "");
            dTotalAmt = employeeIncomeTax.Rows.Count == 0 ? 0 : Convert.ToDecimal(employeeIncomeTax.Compute("SUM(TotalTaxDeducted)", string.Empty));
            i = 0;
            foreach (DataRow employeeTax in employeeIncomeTax.Rows)
            {
                DataRow newPayroll = dtCreditJV.NewRow();
                newPayroll["[Cr Ledger Name]"] = employeeTax["JVName"].ToString();
                if (i == 0)
                    newPayroll["[Cr Amount]"] = dTotalAmt;
                newPayroll["[Cr Cost center]"] = employeeTax["EmployeeName"].ToString();
                newPayroll["[Cr Cost center Amt]"] = Convert.ToDecimal(employeeTax["TotalTaxDeducted"]);
                dtCreditJV.Rows.Add(newPayroll);
                i++;
            }
            #endregion

            #endregion

            // Section totals sit only on each section's first row, so a consumer summing [Cr
            // Amount] across the table gets the grand total once per section.
            return dtCreditJV;
        }

        /// <summary>
        /// Doubles every single quote so the value stays inside one quoted SQL literal; for
        /// example, ab'c becomes ab''c. A null input stays null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Splits on commas, trims each entry and keeps only those long.TryParse accepts, then
        /// rejoins them with commas. For example, " 12, x, 7 ,,-3" becomes "12,7,-3". A null input
        /// returns null.
        /// </summary>
        private static string SqlIdList(string ids)
        {
            if (ids == null)
                return null;
            return string.Join(",", ids.Split(',').Select(id => id.Trim()).Where(id =>
            {
                long number;
                // TryParse with the default integer style accepts an optional leading sign. It
                // rejects decimals, thousands separators and values outside the long range.
                return long.TryParse(id, out number);
            }));
        }
    }
}
