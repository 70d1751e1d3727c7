/*
 * Builds a salary register as a DataTable with one row per employee per month between
 * SalaryMonthYear and ToMonthYear. A single GetEmployeeActualFixedSalaryRateDetailsDataSet call
 * supplies every table used, and the code reads them by position. Typed lists built from those
 * tables yield the distinct employee IDs and head names, and each distinct name becomes a decimal
 * column. A month-by-employee loop then filters each table for that pair and fills the row's
 * columns. The row's totals are read from the stored net-earnings record for that employee and
 * month.
 */
using pelteLin_Library.ClassObj;
using pelteLin_Library.Data_Access_Layler;
using TorroTec.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;

namespace TorroTec.DataAccessLayer
{
    public partial class EmployeeTheoriticalAndActualFixedSalaryHeadManagement:DatabaseGlobal
    {

        /// <summary>
        /// FilterExpression is passed unchanged to the dataset call. The returned table has fixed
        /// identity columns, then the dynamic head columns, then the statutory columns. When the
        /// earnings table (index 4) has no rows, the result has its columns but no rows.
        /// </summary>
        public DataTable GetEmployeeEarnedFixedSalaryRateDetailsDataTable(int SalaryStructureId, DateTime SalaryMonthYear, DateTime ToMonthYear, string FilterExpression)
        {
            // The gratuity head is found through the company master settings, and its display name
            // is then read from the salary head records. That name is used only to add one more
            // decimal column.
            MasterCompanyManagement mstdl = new MasterCompanyManagement();
            int GratuitySalaryHeadId = Convert.ToInt32(mstdl.GetMasterCompanyDetails().GratuitySalaryHeadId);
            SalaryHeadManagement shmdl = new SalaryHeadManagement();
            string gratuityColName = shmdl.GetSalaryHeadNameBySalaryHeadId(GratuitySalaryHeadId);
            DataSet dsEmp = new DataSet();
            List<EmployeeEarnedEarningSalaryRates> GetEmployeeEarnedEarningSalaryRatesList = new List<EmployeeEarnedEarningSalaryRates>();
            List<EmployeeEarnedEarningSalaryRates> GetEmployeeEarnedDeductionSalaryRatesList = new List<EmployeeEarnedEarningSalaryRates>();
            List<EmployeeAdditionalEarning> GetEmployeeAdditionalEarningList = new List<EmployeeAdditionalEarning>();
            List<EmployeeAdditionalDeduction> GetEmployeeAdditionalDeductionList = new List<EmployeeAdditionalDeduction>();
            List<EmployeeAdvancePaymentDetails> GetEmployeeAdvancePaymentDetailsList = new List<EmployeeAdvancePaymentDetails>();
            DataTable dt = new DataTable();
            dt.Columns.Add("EmployeeFixedEarningSalaryRateDetailsId", typeof(int));
            dt.Columns.Add("EmployeeId", typeof(int));
            dt.Columns.Add("CompanyId", typeof(int));
            dt.Columns.Add("DepartmentId", typeof(int));
            dt.Columns.Add("SalaryHeadId", typeof(int));
            dt.Columns.Add("EmployeeCode", typeof(string));
            dt.Columns.Add("EmployeeName", typeof(string));
            dt.Columns.Add("StringCode", typeof(string));
            dt.Columns.Add("NumericCode", typeof(long));
            dt.Columns.Add("SalaryStructureName", typeof(string));
            dt.Columns.Add("CompanySName", typeof(string));
            dt.Columns.Add("DepartmentSName", typeof(string));
            dt.Columns.Add("IFSCCode", typeof(string));
            dt.Columns.Add("AccountHolder", typeof(string));
            dt.Columns.Add("BankAccountNumber", typeof(string));
            dt.Columns.Add("DOJ", typeof(DateTime));
            dt.Columns.Add("JoiningDate", typeof(string));
            dt.Columns.Add("SalaryMonthYear", typeof(DateTime));
            dt.Columns.Add("PayDays", typeof(decimal));
            dt.Columns.Add("TotalEarning", typeof(decimal));
            dt.Columns.Add("DeductionTotal", typeof(decimal));
            dt.Columns.Add("NetTotal", typeof(decimal));
            // The filter loop below advances SalaryMonthYear itself, so these copies keep the
            // range for the later month loop.
            DateTime startMonthYear = SalaryMonthYear;
            DateTime lastMonthYear = ToMonthYear;


            // filterDates becomes a comma-separated list of quoted yyyy-MM-dd months, which is
            // passed as text to the dataset call.
            string filterDates = "";
            // Days are compared, not whole timestamps. Equal start and end days take the else
            // branch and give one quoted date.
            if (SalaryMonthYear.Date != ToMonthYear.Date)
            {
                // For a start and end three months apart, this runs four times and gives four
                // quoted dates, each followed by a comma. AddMonths keeps the day of month where
                // it can, so a start on the 31st moves to the last day of shorter months and stays
                // on that earlier day afterwards.
                while (SalaryMonthYear <= ToMonthYear)
                {
                    filterDates += "'" + SalaryMonthYear.ToString("yyyy-MM-dd") + "',";
                    SalaryMonthYear = SalaryMonthYear.AddMonths(1);
                }
                // This drops the trailing comma. ToMonthYear must be on or after SalaryMonthYear:
                // otherwise the loop never runs, LastIndexOf returns -1, and Remove throws
                // ArgumentOutOfRangeException.
                filterDates = filterDates.Remove((filterDates.LastIndexOf(",")));
            }
            else
            {
                filterDates = "'" + SalaryMonthYear.ToString("yyyy-MM-dd") + "'";
            }
            // The result set is positional: tables 4 to 8, 10, 11 and 14 are read below. Changing
            // the order of result sets in the dataset method would silently read the wrong data
            // here.
            dsEmp = GetEmployeeActualFixedSalaryRateDetailsDataSet(SalaryStructureId, filterDates, FilterExpression, true, true);
            // The typed lists are used only to collect distinct IDs and names. The later per-row
            // lookups run against the raw DataTables for the same indexes.
            GetEmployeeEarnedEarningSalaryRatesList = CommonFunction.ConvertDataTable<EmployeeEarnedEarningSalaryRates>(dsEmp.Tables[4]);
            GetEmployeeEarnedDeductionSalaryRatesList = CommonFunction.ConvertDataTable<EmployeeEarnedEarningSalaryRates>(dsEmp.Tables[5]);
            GetEmployeeAdditionalEarningList = CommonFunction.ConvertDataTable<EmployeeAdditionalEarning>(dsEmp.Tables[6]);
            GetEmployeeAdditionalDeductionList = CommonFunction.ConvertDataTable<EmployeeAdditionalDeduction>(dsEmp.Tables[7]);
            GetEmployeeAdvancePaymentDetailsList = CommonFunction.ConvertDataTable<EmployeeAdvancePaymentDetails>(dsEmp.Tables[8]);


            #region bind Columns Dynamically
            DataTable EmployeeEarningSalaryHeadDistinctDt = dsEmp.Tables[4];
            DataTable EmployeeDeductionSalaryHeadDistinctDt = dsEmp.Tables[5];
            DataTable EmployeeAdditionalEarningDistinctDt = dsEmp.Tables[6];
            DataTable EmployeeAdditionalDeductionDistinctDt = dsEmp.Tables[7];
            DataTable EmployeeAdvancePaymentDt = dsEmp.Tables[8];
            DataTable EmployeeNetEarningsTdt = dsEmp.Tables[10];
            DataTable EmployeeSalaryMonthEarningDeductionSettingDt = dsEmp.Tables[11];
            DataTable EmployeeActualFixedSalaryRateWithProofDt = dsEmp.Tables[14];
            // Employee IDs come only from the earnings table, so an employee with additional
            // earnings, deductions or advances but no earning-head rows never gets a row.
            string EmployeeIds = string.Join(",", GetEmployeeEarnedEarningSalaryRatesList.Select(p => p.EmployeeId).Distinct());
            // Spaces are stripped from head names so they can be used as column names. Every
            // lookup below strips spaces the same way before comparing, so "Basic Pay" and
            // "BasicPay" fall into one column.
            string EarningHead = string.Join(",", GetEmployeeEarnedEarningSalaryRatesList.Select(p => p.SalaryHeadName.Replace(" ", "")).Distinct());
            string DeductionHead = string.Join(",", GetEmployeeEarnedDeductionSalaryRatesList.Select(p => p.SalaryHeadName.Replace(" ", "")).Distinct());
            string AdditionalEarningHead = string.Join(",", GetEmployeeAdditionalEarningList.Select(p => p.AdditionalEarningName.Replace(" ", "")).Distinct());
            string AdditionalDeductionHead = string.Join(",", GetEmployeeAdditionalDeductionList.Select(p => p.AdditionalDeductionName.Replace(" ", "")).Distinct());
            string AdvancePaymentHead = string.Join(",", GetEmployeeAdvancePaymentDetailsList.Select(p => p.AdvanceName.Replace(" ", "")).Distinct());

            // Splitting an empty joined string yields one empty item, which the Trim check skips.
            // IndexOf keeps each column unique, so a name shared by two categories gets only one
            // column. In that case the category written later in the row loop decides the value.
            foreach (var item in EarningHead.Split(','))
            {
                if (item.Trim() != "")
                    if (dt.Columns.IndexOf(item) < 0)
                    {
                        dt.Columns.Add(item, typeof(decimal));
                    }
            }

            // Additional earnings are added after the earning heads, so their columns follow the
            // earning heads in column order.
            foreach (var item in AdditionalEarningHead.Split(','))
            {
                if (item.Trim() != "")
                    if (dt.Columns.IndexOf(item) < 0)
                    {
                        dt.Columns.Add(item, typeof(decimal));
                    }
            }

            // Deduction head columns come after all earning columns, which keeps earnings and
            // deductions grouped in the output.
            foreach (var item in DeductionHead.Split(','))
            {
                if (item.Trim() != "")
                    if (dt.Columns.IndexOf(item) < 0)
                    {
                        dt.Columns.Add(item, typeof(decimal));
                    }

            }

            // Additional deduction names follow the deduction heads and use the same rules: spaces
            // removed, blanks skipped, no duplicates.
            foreach (var item in AdditionalDeductionHead.Split(','))
            {
                if (item.Trim() != "")
                    if (dt.Columns.IndexOf(item) < 0)
                    {
                        dt.Columns.Add(item, typeof(decimal));
                    }

            }

            // Each distinct advance name gets its own column, which later holds the sum of that
            // advance's recoveries for the month.
            foreach (var item in AdvancePaymentHead.Split(','))
            {
                if (item.Trim() != "")
                    if (dt.Columns.IndexOf(item) < 0)
                    {
                        dt.Columns.Add(item, typeof(decimal));
                    }

            }

            // A blank gratuity name adds no column. A name that matches an existing head column is
            // not added a second time.
            if (!string.IsNullOrWhiteSpace(gratuityColName))
                if (dt.Columns.IndexOf(gratuityColName.Replace(" ", "")) < 0)
                {
                    dt.Columns.Add(gratuityColName.Replace(" ", ""), typeof(decimal));

                }

            // The statutory columns are always added last, after all dynamic columns. A head whose
            // space-stripped name equals one of these names makes this Add throw a
            // DuplicateNameException.
            dt.Columns.Add("PF", typeof(decimal));
            dt.Columns.Add("Vol_PF", typeof(decimal));
            dt.Columns.Add("ESI", typeof(decimal));
            dt.Columns.Add("PT", typeof(decimal));
            dt.Columns.Add("TDS", typeof(decimal));
            dt.Columns.Add("SUP_PF", typeof(decimal));
            dt.Columns.Add("SUP_ESI", typeof(decimal));
            dt.Columns.Add("SUP_VOL_PF", typeof(decimal));
            dt.Columns.Add("LWFEmployeeContri", typeof(decimal));


            #endregion

            SalaryStructureManagement ssmdl = new SalaryStructureManagement();

            if (EmployeeEarningSalaryHeadDistinctDt.Rows.Count > 0)
            {

                // This reuses startMonthYear, so the rows cover the same months that went into
                // filterDates, ordered by month first and then by employee.
                for (; startMonthYear <= lastMonthYear; startMonthYear = startMonthYear.AddMonths(1))
                {
                    string FilterDate = startMonthYear.ToString("yyyy-MM-dd");

                    // Employee IDs arrive in the order they first appear in the earnings table.
                    foreach (var EmpIds in EmployeeIds.Split(','))
                    {
                        #region bind Header 
                        // The month is assigned as text, and the DateTime column converts it on
                        // assignment.
                        DataRow drR = dt.NewRow();
                        drR["SalaryMonthYear"] = FilterDate;
                        // Each Select narrows one source table to this employee and month. The
                        // filters quote the ID, so the DataTable expression compares it as text
                        // against the column's type.
                        DataRow[] drrEarning = EmployeeEarningSalaryHeadDistinctDt.Select("EmployeeId='" + EmpIds + "' and SalaryMonthYear='" + FilterDate + "'");
                        DataRow[] drrEarningNet = EmployeeSalaryMonthEarningDeductionSettingDt.Select("EmployeeId='" + EmpIds + "' and SalaryMonthYear='" + FilterDate + "'");
                        DataRow[] drrDeduction = EmployeeDeductionSalaryHeadDistinctDt.Select("EmployeeId='" + EmpIds + "' and SalaryMonthYear='" + FilterDate + "'");
                        DataRow[] drrAdditionalEarning = EmployeeAdditionalEarningDistinctDt.Select("EmployeeId='" + EmpIds + "' and SalaryMonthYear='" + FilterDate + "'");
                        DataRow[] drrAdditionalDeduction = EmployeeAdditionalDeductionDistinctDt.Select("EmployeeId='" + EmpIds + "' and SalaryMonthYear='" + FilterDate + "'");
                        // Advances are matched on their recovery month and proof amounts on the
                        // month they are paid in, not on SalaryMonthYear.
                        DataRow[] drrAdvancePayment = EmployeeAdvancePaymentDt.Select("EmployeeId='" + EmpIds + "' and RecoverMontYear='" + FilterDate + "'");
                        DataRow[] drrFConfigureAmountBySubmitedProff = EmployeeActualFixedSalaryRateWithProofDt.Select("EmployeeId='" + EmpIds + "' and PaidInMonth='" + FilterDate + "'");
                        EmployeeDAL empdl = new EmployeeDAL();
                        // A row is added only when the employee has both earning rows and a month
                        // settings row (table 11). Otherwise the new row is discarded, and nothing
                        // is written for that employee and month.
                        if (drrEarningNet.Length > 0 && drrEarning.Length > 0)
                        {
                            // Employee, bank and structure details are taken from the first
                            // matching earning row. All earning rows for one employee and month
                            // are assumed to carry the same values.
                            string EmployeeCode = drrEarning[0]["EmployeeCode"].ToString();
                            string EmployeeName = drrEarning[0]["EmployeeName"].ToString();
                            string CompanySName = drrEarning[0]["CompanySName"].ToString();
                            string DepartmentSName = drrEarning[0]["DepartmentSName"].ToString();
                            string IFSCCode = drrEarning[0]["IFSCCode"].ToString();
                            string AccountHolder = drrEarning[0]["AccountHolder"].ToString();
                            string BankAccountNumber = drrEarning[0]["BankAccountNumber"].ToString();
                            string PayDays = drrEarningNet[0]["SalaryPayDays"].ToString();
                            string EmpSalaryStructureId = drrEarning[0]["SalaryStructureId"].ToString();
                            string SalaryStructureName = ssmdl.GetSalaryStructuresNameById(EmpSalaryStructureId);
                            // For a transferred employee, a Staff record with a non-blank
                            // StaffCode replaces the company and department short names with those
                            // valid for this month. The code expects a non-null Staff object.
                            Staff objStaff = empdl.GetTransferedEmployeeByEmployeeCode(EmployeeCode, startMonthYear);
                            // The returned text holds the string code and numeric code separated
                            // by '$'. Part 1 must be a whole number, because the NumericCode
                            // column is typed as long.
                            string StringCodeNumericCode = empdl.GetStringCodeNumericCodeByEmployeeId(EmpIds);
                            if (!string.IsNullOrWhiteSpace(objStaff.StaffCode))
                            {
                                CompanySName = objStaff.CompanySName;
                                DepartmentSName = objStaff.DepartmentSName;

                            }
                            DateTime DOJ = Convert.ToDateTime(drrEarning[0]["DOJ"]);
                            int EmployeeId = Convert.ToInt32(drrEarning[0]["EmployeeId"]);
                            int CompanyId = Convert.ToInt32(drrEarning[0]["CompanyId"]);
                            int DepartmentId = Convert.ToInt32(drrEarning[0]["DepartmentId"]);
                            int SalaryHeadId = Convert.ToInt32(drrEarning[0]["SalaryHeadId"]);
                            drR["EmployeeCode"] = EmployeeCode;
                            drR["EmployeeName"] = EmployeeName;
                            // Text without a '$' makes index 1 out of range at the next line and
                            // throws.
                            drR["StringCode"] = StringCodeNumericCode.Split('$')[0].ToString();
                            drR["NumericCode"] = StringCodeNumericCode.Split('$')[1].ToString();
                            drR["CompanySName"] = CompanySName;
                            drR["DepartmentSName"] = DepartmentSName;
                            drR["IFSCCode"] = IFSCCode;
                            drR["AccountHolder"] = AccountHolder;
                            drR["BankAccountNumber"] = BankAccountNumber;
                            // PayDays comes from the settings row as text, and the decimal column
                            // converts it.
                            drR["PayDays"] = PayDays;
                            drR["DOJ"] = DOJ;
                            drR["JoiningDate"] = DOJ.ToString("dd-MMM-yyyy");
                            drR["SalaryStructureName"] = SalaryStructureName;
                            drR["EmployeeId"] = EmployeeId;
                            drR["CompanyId"] = CompanyId;
                            drR["DepartmentId"] = DepartmentId;
                            drR["SalaryHeadId"] = SalaryHeadId;
                            // These running totals start at zero for every row, because they are
                            // declared inside the per-row block.
                            decimal EarningTotal = 0.00M;
                            decimal GrossTotal = 0.00M;
                            decimal DeductionTotal = 0.00M;
                            #endregion

                            // Every earning head column gets a value in every row. Heads the
                            // employee lacks this month are written as 0, not left null.
                            if (!string.IsNullOrWhiteSpace(EarningHead))
                            {
                                foreach (var SalaryHeadName in EarningHead.Split(','))

                                {
                                    DataRow ddr = drrEarning.Where(obj => obj["SalaryHeadName"].ToString().Replace(" ", "").Equals(SalaryHeadName)).FirstOrDefault();

                                    // A proof row may add an amount for the same head that depends
                                    // on submitted proof for this paid-in month.
                                    DataRow ddr122 = drrFConfigureAmountBySubmitedProff.Where(obj => obj["SalaryHeadName"].ToString().Replace(" ", "").Equals(SalaryHeadName)).FirstOrDefault();
                                    string SalaryHeadAmount = "0";
                                    if (ddr != null)
                                    {
                                        SalaryHeadAmount = ddr["SalaryHeadAmount"].ToString();
                                    }
                                    // With a proof row: a configured amount of 1000 and a proof
                                    // amount of 250 give 1250. A configured amount of 0 gives just
                                    // the proof's 250, which replaces the zero.
                                    if (ddr122 != null)
                                    {
                                        if (Convert.ToDecimal(SalaryHeadAmount) > 0)
                                        {
                                            SalaryHeadAmount = (Convert.ToDecimal(SalaryHeadAmount) + Convert.ToDecimal(ddr122["SubmittedProffAmount"])).ToString();
                                        }
                                        else
                                            SalaryHeadAmount = ddr122["SubmittedProffAmount"].ToString();
                                    }
                                    // The value must parse as a decimal. A database null in
                                    // SalaryHeadAmount turns into an empty string through
                                    // ToString, and Convert.ToDecimal then throws.
                                    drR[SalaryHeadName.ToString().Replace(" ", "")] = Convert.ToDecimal(SalaryHeadAmount);
                                    EarningTotal += Convert.ToDecimal(SalaryHeadAmount);

                                }
                            }
                            // Additional earnings also default to 0 when absent and are added to
                            // the same running earning total as the salary heads.
                            if (!string.IsNullOrWhiteSpace(AdditionalEarningHead))
                            {
                                foreach (var AdditionalEarningName in AdditionalEarningHead.Split(','))

                                {
                                    DataRow ddr = drrAdditionalEarning.Where(obj => obj["AdditionalEarningName"].ToString().Replace(" ", "").Equals(AdditionalEarningName)).FirstOrDefault();
                                    string Amount = "0";
                                    if (ddr != null)
                                    {
                                        Amount = ddr["Amount"].ToString();
                                    }

                                    drR[AdditionalEarningName.ToString().Replace(" ", "")] = Convert.ToDecimal(Amount);

                                    EarningTotal += Convert.ToDecimal(Amount);


                                }

                            }
                            if (!string.IsNullOrWhiteSpace(DeductionHead))
                            {
                                foreach (var SalaryHeadName in DeductionHead.Split(','))

                                {
                                    // The original spaced name from the matched row is kept so the
                                    // salary head details can be looked up by their stored name.
                                    DataRow ddr = drrDeduction.Where(obj => obj["SalaryHeadName"].ToString().Replace(" ", "").Equals(SalaryHeadName)).FirstOrDefault();
                                    string SalaryHeadAmount = "0";
                                    string SalaryHeadName222 = "";
                                    if (ddr != null)
                                    {
                                        SalaryHeadAmount = ddr["SalaryHeadAmount"].ToString();
                                        SalaryHeadName222 = ddr["SalaryHeadName"].ToString();

                                    }

                                    // The amount is always written to its column. It counts toward
                                    // DeductionTotal only when the head is flagged
                                    // IsShowInTotalDeduction, so display-only deductions appear
                                    // without changing the total.
                                    SalaryHead ObjSalaryHead = shmdl.GetSalaryHeadDetailsByName(SalaryHeadName222);
                                    drR[SalaryHeadName.ToString().Replace(" ", "")] = Convert.ToDecimal(SalaryHeadAmount);
                                    if (ObjSalaryHead.IsShowInTotalDeduction == true)
                                    {
                                        DeductionTotal += Convert.ToDecimal(SalaryHeadAmount);
                                    }
                                }
                            }
                            if (!string.IsNullOrWhiteSpace(AdditionalDeductionHead))
                            {
                                foreach (var AdditionalDeductionName in AdditionalDeductionHead.Split(','))

                                {
                                    // Additional deductions always count toward the deduction
                                    // total and default to 0 when absent.
                                    DataRow ddr = drrAdditionalDeduction.Where(obj => obj["AdditionalDeductionName"].ToString().Replace(" ", "").Equals(AdditionalDeductionName)).FirstOrDefault();
                                    string Amount = "0";
                                    if (ddr != null)
                                    {
                                        Amount = ddr["Amount"].ToString();
                                    }

                                    drR[AdditionalDeductionName.ToString().Replace(" ", "")] = Convert.ToDecimal(Amount);
                                    DeductionTotal += Convert.ToDecimal(Amount);
                                }

                            }

                            if (!string.IsNullOrWhiteSpace(AdvancePaymentHead))
                            {
                                foreach (var AdvancePaymentName in AdvancePaymentHead.Split(','))
                                {
                                    // An advance can have several recovery rows in one month, and
                                    // all of them are summed. For example, recoveries of 500 and
                                    // 300 give 800, and a null AmountRecovered counts as 0.
                                    var getAdvanceRecords = drrAdvancePayment.Where(obj => obj["AdvanceName"].ToString().Replace(" ", "").Equals(AdvancePaymentName));
                                    decimal AmountAdvanceRecovered = 0;
                                    foreach (var ddr in getAdvanceRecords)
                                    {
                                        decimal Amount = ddr["AmountRecovered"] == DBNull.Value ? 0 : Convert.ToDecimal(ddr["AmountRecovered"]);
                                        AmountAdvanceRecovered += Amount;

                                    }

                                    drR[AdvancePaymentName.ToString().Replace(" ", "")] = AmountAdvanceRecovered;
                                    DeductionTotal += AmountAdvanceRecovered;
                                }

                            }
                            // This lookup leaves the ID unquoted and so compares it numerically,
                            // unlike the quoted filters above.
                            DataRow drrPFData = EmployeeNetEarningsTdt.Select("EmployeeId=" + EmpIds + " and SalaryMonthYear='" + FilterDate + "'").FirstOrDefault();
                            // Without a net-earnings row, all nine statutory columns stay DBNull
                            // and nothing is added to DeductionTotal. Null fields inside a found
                            // row are written as 0.
                            if (drrPFData != null)
                            {
                                drR["PF"] = drrPFData["PF_EmployeePFAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(drrPFData["PF_EmployeePFAmount"]);
                                drR["Vol_PF"] = drrPFData["PF_EmployeeVolPFAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(drrPFData["PF_EmployeeVolPFAmount"]);
                                drR["ESI"] = drrPFData["EmployeeESIAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(drrPFData["EmployeeESIAmount"]);
                                drR["PT"] = drrPFData["PTAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(drrPFData["PTAmount"]);
                                drR["TDS"] = drrPFData["TotalTaxDeducted"] == DBNull.Value ? 0 : Convert.ToDecimal(drrPFData["TotalTaxDeducted"]);
                                drR["SUP_PF"] = drrPFData["SupplementaryEmployeePFAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(drrPFData["SupplementaryEmployeePFAmount"]);
                                drR["SUP_ESI"] = drrPFData["SupplementaryEmployeeESIAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(drrPFData["SupplementaryEmployeeESIAmount"]);
                                drR["SUP_VOL_PF"] = drrPFData["SupplementaryVOLPF"] == DBNull.Value ? 0 : Convert.ToDecimal(drrPFData["SupplementaryVOLPF"]);
                                drR["LWFEmployeeContri"] = drrPFData["LWFEmployeeContri"] == DBNull.Value ? 0 : Convert.ToDecimal(drrPFData["LWFEmployeeContri"]);

                                // All nine statutory amounts written above go into DeductionTotal,
                                // each with the same null-as-zero rule.
                                DeductionTotal += (drrPFData["PF_EmployeePFAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(drrPFData["PF_EmployeePFAmount"])) + (drrPFData["PF_EmployeeVolPFAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(drrPFData["PF_EmployeeVolPFAmount"])) + (drrPFData["EmployeeESIAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(drrPFData["EmployeeESIAmount"])) + (drrPFData["LWFEmployeeContri"] == DBNull.Value ? 0 : Convert.ToDecimal(drrPFData["LWFEmployeeContri"])) + (drrPFData["PTAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(drrPFData["PTAmount"])) + (drrPFData["TotalTaxDeducted"] == DBNull.Value ? 0 : Convert.ToDecimal(drrPFData["TotalTaxDeducted"])) + (drrPFData["SupplementaryEmployeePFAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(drrPFData["SupplementaryEmployeePFAmount"])) + (drrPFData["SupplementaryEmployeeESIAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(drrPFData["SupplementaryEmployeeESIAmount"])) + (drrPFData["SupplementaryVOLPF"] == DBNull.Value ? 0 : Convert.ToDecimal(drrPFData["SupplementaryVOLPF"]));
                            }
                            GrossTotal = EarningTotal - DeductionTotal;

                            // The three queries read the stored GrossTotal, TotalDeduction and
                            // NetEarning for this employee and payroll month, one value per call.
                            // The #yyyy-MM-dd# text is the date literal passed to
                            // SmartOfficePayroll_ExecuteScalarDecimal.
                            string strQueryA = "select GrossTotal from PRoll_EmployeeNetEarnings where EmployeeId=" + EmpIds + " and PayrollMonth=#" + startMonthYear.ToString("yyyy-MM-dd") + "#";
                           EarningTotal = SmartOfficePayroll_ExecuteScalarDecimal(strQueryA, "");

                            strQueryA = "select TotalDeduction from PRoll_EmployeeNetEarnings where EmployeeId=" + EmpIds + " and PayrollMonth=#" + startMonthYear.ToString("yyyy-MM-dd") + "#";
                            DeductionTotal = SmartOfficePayroll_ExecuteScalarDecimal(strQueryA, "");

                            strQueryA = "select NetEarning from PRoll_EmployeeNetEarnings where EmployeeId=" + EmpIds + " and PayrollMonth=#" + startMonthYear.ToString("yyyy-MM-dd") + "#";
                            GrossTotal = SmartOfficePayroll_ExecuteScalarDecimal(strQueryA, "");


                            // The row's totals hold the three stored values, in order: stored
                            // gross as TotalEarning, stored total deduction, and stored net
                            // earning as NetTotal.
                            drR["TotalEarning"] = EarningTotal;
                            drR["DeductionTotal"] = DeductionTotal;
                            drR["NetTotal"] = GrossTotal;
                            // The row is added only here, inside the check for both earning and
                            // settings rows, so every returned row has its header fields filled.
                            dt.Rows.Add(drR);
                        }
                    }
                }


            }
            // The source dataset is disposed only after every row has been built, because the
            // filtered DataRow arrays read from its tables until this point.
            dsEmp.Dispose();
            GetEmployeeEarnedEarningSalaryRatesList = null;
            return dt;
        }

    }
}
