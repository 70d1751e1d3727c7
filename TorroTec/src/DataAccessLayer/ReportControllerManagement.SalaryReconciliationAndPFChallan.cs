/*
 * Builds two payroll reports from data sets the caller has already loaded: a salary reconciliation
 * between a month and the month before, and a monthly PF challan text. SalaryReconciliation_Click
 * splits earnings and deductions into current and previous month. It then sorts each employee/head
 * amount into three typed tables: heads only in the current month, heads only in the previous
 * month, and month-to-month differences. PFChallanReport_Click checks each employee, fills one
 * challan row from the attendance amounts, and writes the rows as "#~#"-delimited text or as CSV.
 * In CSV mode it appends account totals computed from a rate record for the month.
 */
using pelteLin_Library;
using TorroTec.DataAccessLayer;
using TorroTec.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace TorroTec.DataAccessLayer
{
    public partial class ReportControllerManagement : DatabaseGlobal
    {
        /// <summary>
        /// Expects objDataSet.Tables[0] to hold earnings rows and Tables[1] to list salary heads
        /// with SalaryHeadId, SalaryHeadName and IsEarning. objDataSetDeduction.Tables[0] holds
        /// deduction rows. Earning and deduction rows both need EmployeeId, SalaryHeadId,
        /// SalaryHeadName, SalaryHeadAmount, SalaryMonthYear and the employee display columns.
        /// </summary>
        public List<DataTable> SalaryReconciliation_Click(DataSet objDataSet, DataSet objDataSetDeduction, string drpToSalaryMonth)
        {
            // The month is parsed with the current culture and rewritten as yyyy-MM-dd, the text
            // form the SalaryMonthYear filters below compare against.
            drpToSalaryMonth = Convert.ToDateTime(drpToSalaryMonth).ToString("yyyy-MM-dd");
            Payroll.EmployeeEarningsDetailsDataTable dtv1 = new Payroll.EmployeeEarningsDetailsDataTable();
            Payroll.EmployeeDeductionDetailsDataTable dtv2 = new Payroll.EmployeeDeductionDetailsDataTable();
            // Variable names do not match contents: dtToSalaryMonth gets current earnings,
            // dtFrmSalaryMonth current deductions, dtFrmPerSalaryMonth previous earnings and
            // dtFrmDeductionSalaryMonth previous deductions.
            DataTable dtToEmpEarning = objDataSet.Tables[0];
            DataTable dtToEmpDeduction = objDataSetDeduction.Tables[0];
            DataTable dtToSalaryMonth = new DataTable();
            DataTable dtFrmSalaryMonth = new DataTable();
            DataTable dtFrmPerSalaryMonth = new DataTable();
            DataTable dtFrmDeductionSalaryMonth = new DataTable();
            DataRow[] drToSalaryMonth = dtToEmpEarning.Select("SalaryMonthYear='" + drpToSalaryMonth + "'");
            DataRow[] drFrmDeductionSalaryMonth = dtToEmpDeduction.Select("SalaryMonthYear='" + drpToSalaryMonth + "'");
            // The previous month is the normalised month minus one calendar month, so a month
            // given as the 1st compares against the 1st of the month before.
            DataRow[] drFrmPerSalaryMonth = dtToEmpEarning.Select("SalaryMonthYear='" + Convert.ToDateTime(drpToSalaryMonth).AddMonths(-1).ToString("yyyy-MM-dd") + "'");
            DataRow[] drFrmPerDeductionSalaryMonth = dtToEmpDeduction.Select("SalaryMonthYear='" + Convert.ToDateTime(drpToSalaryMonth).AddMonths(-1).ToString("yyyy-MM-dd") + "'");
            // The heads table drives every match below, and it also supplies the display name and
            // the IsEarning flag for each output row. Source rows whose head name is absent from
            // it produce no output in the first two loops, or in the "employee absent" branches of
            // the last two.
            DataTable dtEmpShessions = objDataSet.Tables[1];

            // CopyToDataTable throws on an empty row set, so each copy is guarded. When nothing
            // matches, the table stays new and column-less, which is why later Select calls first
            // check Rows.Count.
            if (drToSalaryMonth.Length > 0)
                dtToSalaryMonth = drToSalaryMonth.CopyToDataTable();
            if (drFrmDeductionSalaryMonth.Length > 0)
                dtFrmSalaryMonth = drFrmDeductionSalaryMonth.CopyToDataTable();
            if (drFrmPerSalaryMonth.Length > 0)
                dtFrmPerSalaryMonth = drFrmPerSalaryMonth.CopyToDataTable();
            if (drFrmPerDeductionSalaryMonth.Length > 0)
                dtFrmDeductionSalaryMonth = drFrmPerDeductionSalaryMonth.CopyToDataTable();
            // The three result tables share one schema. In order they hold heads of employees seen
            // only in the current month, heads of employees seen only in the previous month, and
            // differences for employees seen in both.
            DataTable dtFilteredEarningSalaryMonth =
                new DataTable();

            dtFilteredEarningSalaryMonth.Columns.Add("EmployeeCode", typeof(string));
            dtFilteredEarningSalaryMonth.Columns.Add("EmployeeName", typeof(string));
            dtFilteredEarningSalaryMonth.Columns.Add("CompanySName", typeof(string));
            dtFilteredEarningSalaryMonth.Columns.Add("DepartmentSName", typeof(string));
            dtFilteredEarningSalaryMonth.Columns.Add("SalaryHeadName", typeof(string));
            dtFilteredEarningSalaryMonth.Columns.Add("IsEarning", typeof(bool));
            dtFilteredEarningSalaryMonth.Columns.Add("SalaryHeadAmount", typeof(decimal));

            DataTable dtFilteredDeductionSalaryMonth =
                new DataTable();

            dtFilteredDeductionSalaryMonth.Columns.Add("EmployeeCode", typeof(string));
            dtFilteredDeductionSalaryMonth.Columns.Add("EmployeeName", typeof(string));
            dtFilteredDeductionSalaryMonth.Columns.Add("CompanySName", typeof(string));
            dtFilteredDeductionSalaryMonth.Columns.Add("DepartmentSName", typeof(string));
            dtFilteredDeductionSalaryMonth.Columns.Add("SalaryHeadName", typeof(string));
            dtFilteredDeductionSalaryMonth.Columns.Add("IsEarning", typeof(bool));
            dtFilteredDeductionSalaryMonth.Columns.Add("SalaryHeadAmount", typeof(decimal));

            // Only this difference table gets rows from all four loops below, including negative
            // amounts.
            DataTable dtFilteredDeductionEarningSalMonth = new DataTable();
            dtFilteredDeductionEarningSalMonth.Columns.Add("EmployeeCode", typeof(string));
            dtFilteredDeductionEarningSalMonth.Columns.Add("EmployeeName", typeof(string));
            dtFilteredDeductionEarningSalMonth.Columns.Add("CompanySName", typeof(string));
            dtFilteredDeductionEarningSalMonth.Columns.Add("DepartmentSName", typeof(string));
            dtFilteredDeductionEarningSalMonth.Columns.Add("SalaryHeadName", typeof(string));
            dtFilteredDeductionEarningSalMonth.Columns.Add("IsEarning", typeof(bool));
            dtFilteredDeductionEarningSalMonth.Columns.Add("SalaryHeadAmount", typeof(decimal));

            // First pass: current-month earnings compared with previous-month earnings of the same
            // employee.
            foreach (DataRow dr in dtToSalaryMonth.Rows)
            {
                int EmployeeId = Convert.ToInt32(dr["EmployeeId"]);
                string SalaryHeadName = Convert.ToString(dr["SalaryHeadName"]);

                string EmployeeCode = Convert.ToString(dr["EmployeeCode"]);
                string EmployeeName = Convert.ToString(dr["EmployeeName"]);
                string CompanySName = Convert.ToString(dr["CompanySName"]);
                string DepartmentSName = Convert.ToString(dr["DepartmentSName"]);

                // Presence in the previous month is decided per employee, not per head. An
                // employee with any previous earning row goes down the difference path for every
                // head.
                DataRow drFrmPerSalaryEmployee = null;
                if (dtFrmPerSalaryMonth.Rows.Count > 0)
                {
                    drFrmPerSalaryEmployee = (dtFrmPerSalaryMonth.Select("EmployeeId=" + EmployeeId.ToString())).FirstOrDefault();
                }

                // Heads are matched by name. If the heads table repeats a name, the row is emitted
                // once per matching entry.
                foreach (DataRow drEmpSession in dtEmpShessions.Rows)
                {
                    int SalaryHeadId = Convert.ToInt32(drEmpSession["SalaryHeadId"]);
                    string SalaryHeadNameSes = Convert.ToString(drEmpSession["SalaryHeadName"]);

                    if (SalaryHeadName == SalaryHeadNameSes)
                    {
                        string SalaryHeadNameDisp = Convert.ToString(drEmpSession["SalaryHeadName"]);
                        decimal SalaryHeadAmount = Convert.ToDecimal(dr["SalaryHeadAmount"]);
                        bool IsEarning = Convert.ToBoolean(drEmpSession["IsEarning"]);

                        // Example: Basic 12000 this month and 11000 last month gives a difference
                        // row of +1000. A head with no previous row counts its previous amount as
                        // 0, so the full current amount appears as the difference.
                        if (drFrmPerSalaryEmployee != null)
                        {
                            // The previous amount is looked up by the SalaryHeadId from the heads
                            // table, not by the id on the current row. FirstOrDefault takes the
                            // first row if several match.
                            DataRow drFrmPerSalaryMonthObj = (dtFrmPerSalaryMonth.Select("EmployeeId=" + EmployeeId.ToString() + " and SalaryHeadId=" + SalaryHeadId.ToString())).FirstOrDefault();
                            decimal SalaryHeadAmountLast = Convert.ToDecimal(drFrmPerSalaryMonthObj == null ? 0 : drFrmPerSalaryMonthObj["SalaryHeadAmount"]);

                            decimal FilteredValue = SalaryHeadAmount - SalaryHeadAmountLast;
                            dtFilteredDeductionEarningSalMonth.Rows.Add(EmployeeCode, EmployeeName, CompanySName, DepartmentSName, SalaryHeadNameDisp, IsEarning, FilteredValue);
                        }
                        else
                        {
                            // An employee with no previous-month earnings is treated as new, and
                            // the full current amount is listed in the current-only table.
                            dtFilteredEarningSalaryMonth.Rows.Add(EmployeeCode, EmployeeName, CompanySName, DepartmentSName, SalaryHeadNameDisp, IsEarning, SalaryHeadAmount);
                        }
                    }

                }
            }

            // Second pass: the same comparison for deductions. Its "new employee" rows also land
            // in the first table, and they are told apart only by IsEarning from the heads table.
            foreach (DataRow dr in dtFrmSalaryMonth.Rows)
            {
                int EmployeeId = Convert.ToInt32(dr["EmployeeId"]);
                int SalaryHeadIdRow = Convert.ToInt32(dr["SalaryHeadId"]);
                string SalaryHeadName = Convert.ToString(dr["SalaryHeadName"]);

                string EmployeeCode = Convert.ToString(dr["EmployeeCode"]);
                string EmployeeName = Convert.ToString(dr["EmployeeName"]);
                string CompanySName = Convert.ToString(dr["CompanySName"]);
                string DepartmentSName = Convert.ToString(dr["DepartmentSName"]);

                // As with earnings, the employee check looks at any previous-month deduction row
                // for that EmployeeId.
                DataRow drFrmDeductionEmployee = null;
                if (dtFrmDeductionSalaryMonth.Rows.Count > 0)
                {
                    drFrmDeductionEmployee = (dtFrmDeductionSalaryMonth.Select("EmployeeId=" + EmployeeId.ToString())).FirstOrDefault();
                }

                foreach (DataRow drEmpSession in dtEmpShessions.Rows)
                {
                    int SalaryHeadId = Convert.ToInt32(drEmpSession["SalaryHeadId"]);
                    string SalaryHeadNameSes = Convert.ToString(drEmpSession["SalaryHeadName"]);

                    if (SalaryHeadName == SalaryHeadNameSes)
                    {
                        string SalaryHeadNameDisp = Convert.ToString(drEmpSession["SalaryHeadName"]);
                        // A DBNull deduction amount counts as zero here, unlike the earnings pass,
                        // which converts the value directly.
                        decimal SalaryHeadAmount = dr["SalaryHeadAmount"] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(dr["SalaryHeadAmount"]);
                        bool IsEarning = Convert.ToBoolean(drEmpSession["IsEarning"]);

                        if (drFrmDeductionEmployee != null)
                        {
                            DataRow drFrmDeductionHead = null;
                            if (dtFrmDeductionSalaryMonth.Rows.Count > 0)
                            {
                                drFrmDeductionHead = (dtFrmDeductionSalaryMonth.Select("EmployeeId=" + EmployeeId.ToString() + " and SalaryHeadId=" + SalaryHeadId.ToString())).FirstOrDefault();
                            }

                            // For deductions, as for earnings, a head missing from the previous
                            // month is counted as 0.
                            if (drFrmDeductionHead != null)
                            {
                                decimal SalaryHeadAmountLast = drFrmDeductionHead["SalaryHeadAmount"] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(drFrmDeductionHead["SalaryHeadAmount"]);

                                decimal FilteredValue = SalaryHeadAmount - SalaryHeadAmountLast;
                                dtFilteredDeductionEarningSalMonth.Rows.Add(EmployeeCode, EmployeeName, CompanySName, DepartmentSName, SalaryHeadNameDisp, IsEarning, FilteredValue);
                            }
                            else
                            {
                                // With no previous row for this head, the current amount is listed
                                // unchanged in the difference table, which has the same effect as
                                // subtracting zero.
                                dtFilteredDeductionEarningSalMonth.Rows.Add(EmployeeCode, EmployeeName, CompanySName, DepartmentSName, SalaryHeadNameDisp, IsEarning, SalaryHeadAmount);
                            }
                        }
                        else
                        {
                            // The employee had no previous-month deductions at all, so the
                            // deduction is listed as current-only.
                            dtFilteredEarningSalaryMonth.Rows.Add(EmployeeCode, EmployeeName, CompanySName, DepartmentSName, SalaryHeadNameDisp, IsEarning, SalaryHeadAmount);
                        }
                    }

                }
            }

            // Third pass walks previous-month earnings to catch what disappeared: whole employees,
            // or single heads of employees still present.
            foreach (DataRow dr in dtFrmPerSalaryMonth.Rows)
            {
                int EmployeeId = Convert.ToInt32(dr["EmployeeId"]);
                int SalaryHeadId = Convert.ToInt32(dr["SalaryHeadId"]);
                string SalaryHeadName = Convert.ToString(dr["SalaryHeadName"]);

                string EmployeeCode = Convert.ToString(dr["EmployeeCode"]);
                string EmployeeName = Convert.ToString(dr["EmployeeName"]);
                string CompanySName = Convert.ToString(dr["CompanySName"]);
                string DepartmentSName = Convert.ToString(dr["DepartmentSName"]);

                // Both lookups search current earnings. The first finds the employee, the second
                // the exact head.
                DataRow drFrmPerSalaryMonthObj = null;
                if (dtToSalaryMonth.Rows.Count > 0)
                {
                    drFrmPerSalaryMonthObj = (dtToSalaryMonth.Select("EmployeeId=" + EmployeeId.ToString())).FirstOrDefault();
                }


                DataRow drFrmPerSalaryHead = null;
                if (dtToSalaryMonth.Rows.Count > 0)
                {
                    drFrmPerSalaryHead = (dtToSalaryMonth.Select("EmployeeId=" + EmployeeId.ToString() + " and SalaryHeadId=" + SalaryHeadId.ToString())).FirstOrDefault();
                }


                // The employee has no current earnings, so each previous head whose name is in the
                // heads table goes to the previous-only table at its previous amount.
                if (drFrmPerSalaryMonthObj == null)
                {
                    foreach (DataRow drEmpSession in dtEmpShessions.Rows)
                    {
                        int SalaryHeadIds = Convert.ToInt32(drEmpSession["SalaryHeadId"]);
                        string SalaryHeadNameSes = Convert.ToString(drEmpSession["SalaryHeadName"]);

                        if (SalaryHeadName == SalaryHeadNameSes)
                        {
                            bool IsEarnings = Convert.ToBoolean(drEmpSession["IsEarning"]);
                            string SalaryHeadNameDisps = Convert.ToString(drEmpSession["SalaryHeadName"]);
                            decimal SalaryHeadAmounts = dr["SalaryHeadAmount"] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(dr["SalaryHeadAmount"]);

                            dtFilteredDeductionSalaryMonth.Rows.Add(EmployeeCode, EmployeeName, CompanySName, DepartmentSName, SalaryHeadNameDisps, IsEarnings, SalaryHeadAmounts);
                        }

                    }
                }
                else
                {
                    // The employee is still paid but this head has stopped. Example: a previous
                    // Bonus of 2000 with no current Bonus row adds -2000.
                    if (drFrmPerSalaryHead == null)
                    {
                        decimal SalaryHeadAmount = dr["SalaryHeadAmount"] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(dr["SalaryHeadAmount"]);

                        // The name comes from the source row and IsEarning is fixed to true, so
                        // this branch does not consult the heads table.
                        decimal FilteredValue = decimal.Zero - SalaryHeadAmount;
                        dtFilteredDeductionEarningSalMonth.Rows.Add(EmployeeCode, EmployeeName, CompanySName, DepartmentSName, SalaryHeadName, true, FilteredValue);
                    }
                }
            }
            // Fourth pass mirrors the third for deductions, comparing previous-month deduction
            // rows with current-month deductions.
            foreach (DataRow dr in dtFrmDeductionSalaryMonth.Rows)
            {
                int EmployeeId = Convert.ToInt32(dr["EmployeeId"]);
                int SalaryHeadId = Convert.ToInt32(dr["SalaryHeadId"]);
                string SalaryHeadName = Convert.ToString(dr["SalaryHeadName"]);

                string EmployeeCode = Convert.ToString(dr["EmployeeCode"]);
                string EmployeeName = Convert.ToString(dr["EmployeeName"]);
                string CompanySName = Convert.ToString(dr["CompanySName"]);
                string DepartmentSName = Convert.ToString(dr["DepartmentSName"]);
                string SalaryHeadNameDisps = Convert.ToString(dr["SalaryHeadName"]);


                DataRow drFrmPerSalaryMonthObj = null;
                if (dtFrmSalaryMonth.Rows.Count > 0)
                {
                    drFrmPerSalaryMonthObj = (dtFrmSalaryMonth.Select("EmployeeId=" + EmployeeId.ToString())).FirstOrDefault();
                }

                DataRow drFrmPerSalaryHead = null;
                if (dtFrmSalaryMonth.Rows.Count > 0)
                {
                    drFrmPerSalaryHead = (dtFrmSalaryMonth.Select("EmployeeId=" + EmployeeId.ToString() + " and SalaryHeadId=" + SalaryHeadId.ToString())).FirstOrDefault();
                }

                // No current deductions for the employee means each matched previous deduction is
                // listed in the previous-only table.
                if (drFrmPerSalaryMonthObj == null)
                {
                    foreach (DataRow drEmpSession in dtEmpShessions.Rows)
                    {
                        int SalaryHeadIds = Convert.ToInt32(drEmpSession["SalaryHeadId"]);
                        string SalaryHeadNameSes = Convert.ToString(drEmpSession["SalaryHeadName"]);

                        if (SalaryHeadName == SalaryHeadNameSes)
                        {
                            bool IsEarnings = Convert.ToBoolean(drEmpSession["IsEarning"]);
                            string SalaryHeadNameDisp = Convert.ToString(drEmpSession["SalaryHeadName"]);
                            decimal SalaryHeadAmounts = dr["SalaryHeadAmount"] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(dr["SalaryHeadAmount"]);

                            dtFilteredDeductionSalaryMonth.Rows.Add(EmployeeCode, EmployeeName, CompanySName, DepartmentSName, SalaryHeadNameDisp, IsEarnings, SalaryHeadAmounts);
                        }

                    }
                }
                else
                {
                    // A deduction head that stopped this month is listed as its negated previous
                    // amount, with IsEarning fixed to false.
                    if (drFrmPerSalaryHead == null)
                    {
                        decimal SalaryHeadAmount = dr["SalaryHeadAmount"] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(dr["SalaryHeadAmount"]);

                        decimal FilteredValue =decimal.Zero-SalaryHeadAmount;
                        dtFilteredDeductionEarningSalMonth.Rows.Add(EmployeeCode, EmployeeName, CompanySName, DepartmentSName, SalaryHeadNameDisps, false, FilteredValue);
                    }
                }
            }

            // Each working table is copied into a typed EmployeeEarningsDetails table. There,
            // SalaryHeadName maps to SalaryHadName and SalaryHeadAmount to SalaryHeadamount.
            Payroll.EmployeeEarningsDetailsDataTable PFChallanReportDataTable = new Payroll.EmployeeEarningsDetailsDataTable();
            foreach (DataRow drSalary0 in dtFilteredEarningSalaryMonth.Rows)
            {
                Payroll.EmployeeEarningsDetailsRow PFChallanReportRow = PFChallanReportDataTable.NewEmployeeEarningsDetailsRow();
                PFChallanReportRow.EmployeeCode = drSalary0["EmployeeCode"].ToString();
                PFChallanReportRow.EmployeeName = drSalary0["EmployeeName"].ToString();
                PFChallanReportRow.CompanySName = drSalary0["CompanySName"].ToString();
                PFChallanReportRow.DepartmentSName = drSalary0["DepartmentSName"].ToString();
                PFChallanReportRow.SalaryHadName = drSalary0["SalaryHeadName"].ToString();
                PFChallanReportRow.SalaryHeadamount = Convert.ToDecimal(drSalary0["SalaryHeadAmount"]);
                PFChallanReportRow.IsEarning = Convert.ToBoolean(drSalary0["IsEarning"]);
                PFChallanReportDataTable.AddEmployeeEarningsDetailsRow(PFChallanReportRow);
            }

            // The previous-only rows become the second returned table.
            Payroll.EmployeeEarningsDetailsDataTable PFChallanReportDataTable0 = new Payroll.EmployeeEarningsDetailsDataTable();
            foreach (DataRow drDedution0 in dtFilteredDeductionSalaryMonth.Rows)
            {
                Payroll.EmployeeEarningsDetailsRow PFChallanReportRow0 = PFChallanReportDataTable0.NewEmployeeEarningsDetailsRow();
                PFChallanReportRow0.EmployeeCode = drDedution0["EmployeeCode"].ToString();
                PFChallanReportRow0.EmployeeName = drDedution0["EmployeeName"].ToString();
                PFChallanReportRow0.CompanySName = drDedution0["CompanySName"].ToString();
                PFChallanReportRow0.DepartmentSName = drDedution0["DepartmentSName"].ToString();
                PFChallanReportRow0.SalaryHadName = drDedution0["SalaryHeadName"].ToString();
                PFChallanReportRow0.SalaryHeadamount = Convert.ToDecimal(drDedution0["SalaryHeadAmount"]);
                PFChallanReportRow0.IsEarning = Convert.ToBoolean(drDedution0["IsEarning"]);
                PFChallanReportDataTable0.AddEmployeeEarningsDetailsRow(PFChallanReportRow0);
            }

            // The difference rows become the third returned table.
            Payroll.EmployeeEarningsDetailsDataTable PFChallanReportDataTable1 = new Payroll.EmployeeEarningsDetailsDataTable();
            foreach (DataRow drDedution0 in dtFilteredDeductionEarningSalMonth.Rows)
            {
                Payroll.EmployeeEarningsDetailsRow PFChallanReportRow0 = PFChallanReportDataTable1.NewEmployeeEarningsDetailsRow();
                PFChallanReportRow0.EmployeeCode = drDedution0["EmployeeCode"].ToString();
                PFChallanReportRow0.EmployeeName = drDedution0["EmployeeName"].ToString();
                PFChallanReportRow0.CompanySName = drDedution0["CompanySName"].ToString();
                PFChallanReportRow0.DepartmentSName = drDedution0["DepartmentSName"].ToString();
                PFChallanReportRow0.SalaryHadName = drDedution0["SalaryHeadName"].ToString();
                PFChallanReportRow0.SalaryHeadamount = Convert.ToDecimal(drDedution0["SalaryHeadAmount"]);
                PFChallanReportRow0.IsEarning = Convert.ToBoolean(drDedution0["IsEarning"]);
                PFChallanReportDataTable1.AddEmployeeEarningsDetailsRow(PFChallanReportRow0);
            }

            // Callers get the tables by position: [0] current-only, [1] previous-only, [2]
            // differences.
            return new List<DataTable>() { PFChallanReportDataTable, PFChallanReportDataTable0, PFChallanReportDataTable1 };
        }

        /// <summary>
        /// Expects objDataSet tables in this order: employees, attendance amounts, attendance
        /// summary, and PF group settings. The month string is parsed with the current culture.
        /// When IsCSVFile is false, only "#~#"-delimited member rows are returned, with no header
        /// or totals.
        /// </summary>
        public StringBuilder PFChallanReport_Click(DataSet objDataSet, string drp_PFGroup, string drpSalaryMonth, bool IsCSVFile)
        {
            drpSalaryMonth = Convert.ToDateTime(drpSalaryMonth).ToString("yyyy-MM-dd");
            StringBuilder objStringBuilder = new StringBuilder();

            DataTable dtEmployee;
            DataTable dtAttendance;
            DataTable dtAttendanceSummary;
            DataTable dtPFGroup;
            // With no tables at all, the result is a single line beginning "Error-". Every failure
            // in this method is reported through that prefix instead of an exception.
            if (objDataSet.Tables.Count == 0)
            {
                objStringBuilder.AppendLine("Error-No Employee Exists");
                return objStringBuilder;
            }
            else
            {
                dtEmployee = objDataSet.Tables[0];
                dtAttendance = objDataSet.Tables[1];
                dtAttendanceSummary = objDataSet.Tables[2];
                dtPFGroup = objDataSet.Tables[3];
            }

            string ErrorMsg = "";
            DateTime dtCurrentMonth = Convert.ToDateTime(drpSalaryMonth);
            Payroll.PFChallanReportDataTable PFChallanReportDataTable = new Payroll.PFChallanReportDataTable();

            // Employees are processed in table order, and validation can end the method part-way
            // through. A later employee is never reached once an error is recorded.
            foreach (DataRow drEmployee in dtEmployee.Rows)
            {
                // A group value of 0 means no filter. Otherwise, employees whose CompanyId has no
                // row for that PFGroupId are skipped. The value is parsed as Int16.
                if (Convert.ToInt16(drp_PFGroup) != 0)
                {
                    int CompanyId = Convert.ToInt16(drEmployee["CompanyId"]);
                    int PFGroupId = Convert.ToInt16(drp_PFGroup);
                    DataRow drResSetting = dtPFGroup.Select("CompanyId=" + CompanyId.ToString() + " and PFGroupId=" + PFGroupId.ToString()).FirstOrDefault();
                    if (drResSetting == null) continue;
                }
                Payroll.PFChallanReportRow PFChallanReportRow = PFChallanReportDataTable.NewPFChallanReportRow();

                // The PF number splits on a backslash first, then a slash, then a dash, and
                // MemberID is the last segment. "AB/123/7" gives "7", and a number with no
                // separator is kept whole.
                string[] PFNoArr;
                string PFNos = drEmployee["PFNo"].ToString();
                if (PFNos.Contains("\\"))
                {
                    PFNoArr = PFNos.Split('\\');
                }
                else if (PFNos.Contains("/"))
                {
                    PFNoArr = PFNos.Split('/');
                }
                else
                {
                    PFNoArr = PFNos.Split('-');
                }
                string UANNo = drEmployee["UANNo"].ToString();
                string UANNos = UANNo;
                string EmployeeCode = drEmployee["EmployeeCode"].ToString();

                PFChallanReportRow.MemberID = PFNoArr[PFNoArr.Length - 1];
                PFChallanReportRow.UANNo = UANNo;
                PFChallanReportRow.MemberName = drEmployee["EmployeeName"].ToString();
                // A missing IsInternationalWorker value counts as false. The flag changes only the
                // wage caps further down.
                bool IsInternationalWorker = drEmployee["IsInternationalWorker"] != DBNull.Value && Convert.ToBoolean(drEmployee["IsInternationalWorker"]);
                bool HasCommonSpecialChars = false;
                HasCommonSpecialChars = ContainsSpecialChars(PFChallanReportRow.MemberName);

                // Only one of these two checks can fire: a blank or whitespace UAN is reported
                // before any special-character check on the name.
                if (UANNos.Trim() == "")
                {
                    ErrorMsg = ErrorMsg + "UAN Number is not available for EmployeeCode-" + EmployeeCode + "." + Environment.NewLine;
                }
                else if (HasCommonSpecialChars)
                {
                    ErrorMsg = ErrorMsg + "Name should not contains Special Character for EmployeeCode-" + EmployeeCode + "." + Environment.NewLine;
                }

                // This check runs before the row is filled. An error from this employee, or a
                // joining-date error left by the previous employee, ends the method here with
                // everything accumulated so far.
                if (!string.IsNullOrWhiteSpace(ErrorMsg))
                {
                    objStringBuilder.AppendLine("Error-" + ErrorMsg);
                    return objStringBuilder;
                }

                // DOB, DOJ and DOR are converted directly, so each employee needs real dates in
                // these columns. Convert.ToDateTime throws on DBNull.
                string EmployeeId = drEmployee["EmployeeId"].ToString();
                DateTime DOB = Convert.ToDateTime(drEmployee["DOB"]);

                DateTime DOJ = Convert.ToDateTime(drEmployee["DOJ"]);
                DateTime DOR = Convert.ToDateTime(drEmployee["DOR"]);
                string Status = drEmployee["Status"].ToString();

                // Joining fields are filled only for working employees who joined in the report
                // month. For everyone else they stay unset.
                if (Status == "Working" && DOJ.Month == dtCurrentMonth.Month && DOJ.Year == dtCurrentMonth.Year)
                {

                    PFChallanReportRow.DateOfJoiningEPF = drEmployee["DateOfJoiningPF"] == DBNull.Value ? "" : Convert.ToDateTime(drEmployee["DateOfJoiningPF"]).ToShortDateString();
                    // Any Gender value other than exactly "Male" is written as "F", and the
                    // father's or husband's name and the relation code follow from that letter.
                    PFChallanReportRow.Gender = Convert.ToString(drEmployee["Gender"]) == "Male" ? "M" : "F";
                    PFChallanReportRow.FatherHusbandName = PFChallanReportRow.Gender == "M" ? Convert.ToString(drEmployee["FatherName"]) : Convert.ToString(drEmployee["HusbandName"]);
                    PFChallanReportRow.RelationWithMember = PFChallanReportRow.Gender == "M" ? "F" : "S";
                    PFChallanReportRow.DOB = Convert.ToDateTime(drEmployee["DOB"]).ToString("dd/MM/yyyy");

                    HasCommonSpecialChars = false;
                    HasCommonSpecialChars = ContainsSpecialChars(PFChallanReportRow.FatherHusbandName);

                    // DateOfJoiningPF is stored as a short-date string in the current culture. If
                    // it is blank or MinValue, the DOJ in dd/MM/yyyy is used instead. Otherwise
                    // the string is parsed back to get the date for the checks below.
                    DateTime JoiningEPFDate = DOJ;
                    if (PFChallanReportRow.DateOfJoiningEPF == "")
                    {
                        PFChallanReportRow.DateOfJoiningEPF = DOJ.ToString("dd/MM/yyyy");
                    }
                    else if (Convert.ToDateTime(PFChallanReportRow.DateOfJoiningEPF) == DateTime.MinValue)
                    {
                        PFChallanReportRow.DateOfJoiningEPF = DOJ.ToString("dd/MM/yyyy");
                    }
                    else
                    {
                        JoiningEPFDate = Convert.ToDateTime(PFChallanReportRow.DateOfJoiningEPF);
                    }

                    PFChallanReportRow.DateOfJoiningEPS = PFChallanReportRow.DateOfJoiningEPF;
                    // Errors here are only appended to ErrorMsg and do not return at once, so this
                    // employee's row is still built. The limit is one month after the parsed
                    // report date: for a month given as the 1st, it is the 1st of the next month.
                    if (HasCommonSpecialChars)
                    {
                        ErrorMsg = ErrorMsg + "Father/Husband Name should not contains Special Character for EmployeeCode-" + EmployeeCode + "." + Environment.NewLine;
                    }
                    else if (JoiningEPFDate > Convert.ToDateTime(drpSalaryMonth).AddMonths(1))
                    {
                        ErrorMsg = ErrorMsg + "DateOfJoiningEPF should not be greater than ECR Month for EmployeeCode-" + EmployeeCode + "." + Environment.NewLine;
                    }
                    else if (JoiningEPFDate > Convert.ToDateTime(drpSalaryMonth).AddMonths(1))
                    {
                        ErrorMsg = ErrorMsg + "DateOfJoiningEPS should not be greater than ECR Month for EmployeeCode-" + EmployeeCode + "." + Environment.NewLine;
                    }
                }

                // Exit fields are filled only for resigned employees whose DOR falls in the report
                // month. ReasonForLeaving keeps only its first character, and a blank value
                // becomes "".
                if (Status == "Resigned" && DOR.Month == dtCurrentMonth.Month && DOR.Year == dtCurrentMonth.Year)
                {
                    PFChallanReportRow.DateOfExitingEPF = drEmployee["DateOfExitPF"] == DBNull.Value ? "" : Convert.ToDateTime(drEmployee["DateOfExitPF"]).ToString("dd/MM/yyyy");
                    PFChallanReportRow.DateOfExitingEPS = drEmployee["DateOfExitPF"] == DBNull.Value ? "" : Convert.ToDateTime(drEmployee["DateOfExitPF"]).ToString("dd/MM/yyyy");
                    PFChallanReportRow.ReasonForLeaving = drEmployee["ReasonForLeaving"] == DBNull.Value ? "" :
                        Convert.ToString(drEmployee["ReasonForLeaving"]).Trim() == "" ? "" : Convert.ToString(drEmployee["ReasonForLeaving"]).Substring(0, 1);
                    // Parsing the dd/MM/yyyy exit string can fail under some cultures. The
                    // exception is swallowed, and the exit date keeps the value read from
                    // DateOfExitPF.
                    try
                    {
                        if (PFChallanReportRow.DateOfExitingEPF == "")
                        {
                            PFChallanReportRow.DateOfExitingEPF = DOR.ToString("dd/MM/yyyy");
                        }
                        else if (Convert.ToDateTime(PFChallanReportRow.DateOfExitingEPF) == DateTime.MinValue)
                        {
                            PFChallanReportRow.DateOfExitingEPF = DOR.ToString("dd/MM/yyyy");
                        }
                    }
                    catch (Exception)
                    {

                    }

                }

                // Employees with no attendance row are left out of the report without an error,
                // even after passing validation. Only this branch adds the row to the table.
                DataRow dr = dtAttendance.Select("EmployeeId=" + drEmployee["EmployeeId"] + "").FirstOrDefault();
                if (dr != null)
                {
                    PFChallanReportRow.EPFWage = dr["PFGrossAmount"] == DBNull.Value ? 0 : Convert.ToInt32(dr["PFGrossAmount"]);
                    // Convert.ToInt32 rounds to the nearest even integer, so 1234.5 becomes 1234.
                    // EPS and EDLI wages start as the same employer gross value.
                    PFChallanReportRow.EPSWage = PFChallanReportRow.EDLIWage = dr["EmployerPFGross"] == DBNull.Value ? 0 : Convert.ToInt32(dr["EmployerPFGross"]);
                    // Example with an employer gross of 18000: a normal worker gets EPS 15000 and
                    // EDLI 15000, while an international worker keeps EPS 18000 and gets EDLI
                    // 15000.
                    if (PFChallanReportRow.EPSWage > 15000 && !IsInternationalWorker)
                    {
                        PFChallanReportRow.EPSWage = PFChallanReportRow.EDLIWage = 15000;
                    }
                    else if (PFChallanReportRow.EPSWage > 15000 && IsInternationalWorker)
                    {
                        PFChallanReportRow.EDLIWage = 15000;
                    }
                    PFChallanReportRow.EPFContriRemitt = dr["PF_EmployeePFAmount"] == DBNull.Value ? 0 : Convert.ToInt32(dr["PF_EmployeePFAmount"]);
                    PFChallanReportRow.EPSContriRemitt = dr["PFEmployeerPensionFundAmount"] == DBNull.Value ? 0 : Convert.ToInt32(dr["PFEmployeerPensionFundAmount"]);
                    // A zero EPS contribution also zeroes the EPS wage. The EDLI wage is left as
                    // it is.
                    if (PFChallanReportRow.EPSContriRemitt == 0)
                    {
                        PFChallanReportRow.EPSWage = 0;
                    }

                    PFChallanReportRow.VolPFContri = dr["PF_EmployeeVolPFAmount"] == DBNull.Value ? 0 : Convert.ToInt32(dr["PF_EmployeeVolPFAmount"]);
                    PFChallanReportRow.GrossSalaryChallan = dr["GrossSalaryChallan"] == DBNull.Value ? 0 : Convert.ToInt32(dr["GrossSalaryChallan"]);
                    PFChallanReportRow.EPF_EPS_DiffContri = dr["EPF_EPS_DiffContri"] == DBNull.Value ? 0 : Convert.ToInt32(dr["EPF_EPS_DiffContri"]);
                    PFChallanReportRow.EmprPFContri = dr["EmprPFContri"] == DBNull.Value ? 0 : Convert.ToInt32(dr["EmprPFContri"]);
                    PFChallanReportRow.AccNo21Amount = dr["AccNo21Amount"] == DBNull.Value ? 0 : Convert.ToInt32(dr["AccNo21Amount"]);
                    // The due and remitted employer amounts both come from the PFEmployeerPFAmount
                    // column, so they are always equal.
                    PFChallanReportRow.EmployerEPFContriDue = dr["PFEmployeerPFAmount"] == DBNull.Value ? 0 : Convert.ToInt32(dr["PFEmployeerPFAmount"]);
                    PFChallanReportRow.EmployerEPFContriRemitt = dr["PFEmployeerPFAmount"] == DBNull.Value ? 0 : Convert.ToInt32(dr["PFEmployeerPFAmount"]);
                    DataRow drAtSum = dtAttendanceSummary.Select("EmployeeId=" + EmployeeId + "").FirstOrDefault();
                    if (drAtSum != null)
                    {
                        // NCP days are calendar days minus pay days, rounded to even by
                        // Convert.ToInt16. For example, 30 minus 27.5 gives 2.5, which becomes 2.
                        // With no summary row the value is 0.
                        PFChallanReportRow.NCPDays = Convert.ToInt16(Convert.ToDecimal(drAtSum["SalaryCalendarDays"]) - Convert.ToDecimal(drAtSum["SalaryPayDays"]));
                    }
                    else
                    {
                        PFChallanReportRow.NCPDays = 0;
                    }
                    PFChallanReportRow.RefundOfAdvance = dr["RefundOfAdvance"] == DBNull.Value ? 0 : Convert.ToInt32(dr["RefundOfAdvance"]);

                    PFChallanReportRow.ArrearEPFWage = dr["ArrearEPFWage"] == DBNull.Value ? 0 : Convert.ToInt32(dr["ArrearEPFWage"]);
                    PFChallanReportRow.ArrearEPFEEShare = dr["ArrearEPFEEShare"] == DBNull.Value ? 0 : Convert.ToInt32(dr["ArrearEPFEEShare"]);
                    PFChallanReportRow.ArrearEPFERShare = dr["ArrearEPFERShare"] == DBNull.Value ? 0 : Convert.ToInt32(dr["ArrearEPFERShare"]);
                    PFChallanReportRow.ArrearEPSShare = dr["ArrearEPSShare"] == DBNull.Value ? 0 : Convert.ToInt32(dr["ArrearEPSShare"]);

                    PFChallanReportDataTable.AddPFChallanReportRow(PFChallanReportRow);
                }


            }

            // This catches errors from the last processed employee, which no later loop pass would
            // report.
            if (!string.IsNullOrWhiteSpace(ErrorMsg))
            {
                objStringBuilder.AppendLine("Error-" + ErrorMsg);
                return objStringBuilder;
            }

            // The header has eleven columns and is written only in CSV mode, matching the eleven
            // fields built for each row.
            string strHeader = "UAN,Member Name,Gross Wages,EPF Wages,EPS WAGES,EDLI WAGES,EPF CONTRI REMITTED,EPS CONTRI REMITTED,EPF EPS DIFF REMITTED,NCP DAYS,REFUND OF ADVANCES";

            if (IsCSVFile)
            {
                objStringBuilder.AppendLine(strHeader);
            }

            foreach (DataRow dr in PFChallanReportDataTable.Rows)
            {
                // "#~#" separates fields so that commas stay literal in non-CSV output. The
                // seventh field adds voluntary PF to the EPF contribution, and the ninth adds the
                // employer contribution to the EPF/EPS difference.
                string strRow = dr["UANNo"].ToString() + "#~#" +
                    dr["MemberName"].ToString() + "#~#" +
                    dr["GrossSalaryChallan"].ToString() + "#~#" +
                    dr["EPFWage"].ToString() + "#~#" +
                    dr["EPSWage"].ToString() + "#~#" +
                    dr["EDLIWage"].ToString() + "#~#" +
                    (Convert.ToInt64(dr["EPFContriRemitt"]) + Convert.ToInt64(dr["VolPFContri"])).ToString() + "#~#" +
                    Convert.ToInt64(dr["EPSContriRemitt"]).ToString() + "#~#" +
                    (Convert.ToDecimal(dr["EmprPFContri"]) + Convert.ToDecimal(dr["EPF_EPS_DiffContri"])).ToString() + "#~#" +
                    dr["NCPDays"].ToString() + "#~#" +
                    dr["RefundOfAdvance"].ToString();
                // The CSV conversion is a plain text replace, so a value that itself contains a
                // comma adds an extra CSV column.
                if (IsCSVFile)
                {
                    strRow = strRow.Replace("#~#", ",");
                }
                objStringBuilder.AppendLine(strRow);
            }


            // The totals below are computed only in CSV mode, but the rate record is fetched in
            // either mode.
            decimal TotalEpfEmpGrossAmount = 0;
            decimal TotalEpsEmpGrossAmount = 0;
            decimal TotalEmpCombineAmount = 0;
            decimal Account2Amount = 0, Account2Amount2 = 0;
            decimal Account21Amount = 0;
            decimal Account22Amount = 0;

            float Account2Percentage = 0f;
            float Account21Percentage = 0f;
            float Account22Percentage = 0f;
            float Account2MinCharges = 0f;
            float Account22MinCharges = 0f;
            float Account21MinCharges = 0f;

            // The rate record returned for the report-month date supplies the percentage and
            // minimum charge for each account. They arrive as float and are converted to decimal
            // only at the point of use.
            PFESIRateManagement objPFESIRate = new PFESIRateManagement();
            PF_ESICRate objPF_ESICRate = objPFESIRate.GePFESIRateDetailsByEffectiveFrom(Convert.ToDateTime(drpSalaryMonth).ToString("yyyy-MM-dd"));
            Account2Percentage = objPF_ESICRate.AccNo2Percentage;
            Account21Percentage = objPF_ESICRate.AccNo21Percentage;
            Account22Percentage = objPF_ESICRate.AccNo22Percentage;
            Account2MinCharges = objPF_ESICRate.AccNo2MinCharges;
            Account22MinCharges = objPF_ESICRate.AccNo22MinCharges;
            Account21MinCharges = objPF_ESICRate.AccNo21MinCharges;

            // Null wage and contribution values are skipped in the sums. EPSContriRemitt and
            // AccNo21Amount are converted directly.
            if (IsCSVFile)
            {
                foreach (DataRow dr in PFChallanReportDataTable.Rows)
                {
                    if (dr["EPSWage"] != DBNull.Value)
                    {
                        TotalEpsEmpGrossAmount = TotalEpsEmpGrossAmount + Convert.ToDecimal(dr["EPSWage"]);
                    }
                    if (dr["EPFWage"] != DBNull.Value)
                    {
                        TotalEpfEmpGrossAmount = TotalEpfEmpGrossAmount + Convert.ToDecimal(dr["EPFWage"]);
                    }
                    if (dr["EmprPFContri"] != DBNull.Value)
                    {
                        TotalEmpCombineAmount = TotalEmpCombineAmount + Convert.ToDecimal(dr["EmprPFContri"]);
                    }

                    if (dr["EPF_EPS_DiffContri"] != DBNull.Value)
                    {
                        TotalEmpCombineAmount = TotalEmpCombineAmount + Convert.ToDecimal(dr["EPF_EPS_DiffContri"]);
                    }

                    if (dr["VolPFContri"] != DBNull.Value)
                    {
                        TotalEmpCombineAmount = TotalEmpCombineAmount + Convert.ToDecimal(dr["VolPFContri"]);
                    }
                    if (dr["EPFContriRemitt"] != DBNull.Value)
                    {
                        TotalEmpCombineAmount = TotalEmpCombineAmount + Convert.ToDecimal(dr["EPFContriRemitt"]);
                    }

                    // Account22Amount is the sum of EPS contributions, and it is printed under the
                    // Account10Amount label.
                    Account22Amount = Account22Amount + Convert.ToDecimal(dr["EPSContriRemitt"]);
                    Account21Amount = Account21Amount + Convert.ToDecimal(dr["AccNo21Amount"]);
                }

                // Each account amount is a wage total times its percentage over 100. For example,
                // an EPF total of 200000 at 0.5 gives 1000. Account2Amount2 and Account21Amount
                // both use the EPS wage total.
                Account2Amount = TotalEpfEmpGrossAmount * Convert.ToDecimal(Account2Percentage / 100);
                Account2Amount2 = TotalEpsEmpGrossAmount * Convert.ToDecimal(Account22Percentage / 100);
                Account21Amount = Account21Amount = TotalEpsEmpGrossAmount * Convert.ToDecimal(Account21Percentage / 100);
                // Minimum charges are applied as floors to the two Account2 amounts only. If the
                // computed amount is below the minimum, the minimum is used.
                if (Account2Amount < Convert.ToDecimal(Account2MinCharges))
                {
                    Account2Amount = Convert.ToDecimal(Account2MinCharges);
                }
                if (Account2Amount2 < Convert.ToDecimal(Account22MinCharges))
                {
                    Account2Amount2 = Convert.ToDecimal(Account22MinCharges);
                }

                objStringBuilder.AppendLine("");
                objStringBuilder.AppendLine("");
                objStringBuilder.AppendLine("");
                objStringBuilder.AppendLine("");
                objStringBuilder.AppendLine("");
                // Five blank lines separate the member rows from a single label,value totals line.
                // Account22Amount in that line is Account2Amount2, and Account10Amount is the EPS
                // contribution sum.
                objStringBuilder.AppendLine("TotalPFGross," + TotalEpfEmpGrossAmount.ToString() + ",Account1Amount," + TotalEmpCombineAmount.ToString() + ",Account10Amount," + Account22Amount.ToString() + ",Account2Amount," + Account2Amount.ToString() + ",Account21Amount," + Account21Amount.ToString() + ",Account22Amount," + Account2Amount2.ToString());
            }

            // Depending on the path taken, the builder holds an "Error-" message, delimited rows,
            // or CSV rows followed by totals.
            return objStringBuilder;
        }
    }
}
