/*
 * Turns raw payroll query results into the typed report tables used for supplementary ESI
 * challans, yearly ESI summaries, gratuity payouts and employee advance listings. Each *_Click
 * method reads tables at fixed positions in a DataSet supplied by the caller, visits one employee
 * at a time, fills one typed Payroll table and returns it as the only item in a list. Some steps
 * send extra scalar queries through the inherited SmartOfficePayroll_ExecuteScalarDecimal, using
 * #...# date literals as in Access SQL. GetEmployeeAdvanceSummary loads its own data through
 * RepotManagement and returns a model object, and TDSCompuationReport hands off to
 * TDSBreakUpReport.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.ComponentModel.DataAnnotations;
using TorroTec.Models;
using System.Data.OleDb;
using ClosedXML.Excel;

namespace TorroTec.DataAccessLayer
{   
    public partial class ReportControllerManagement : DatabaseGlobal   
    {   
        /// <summary>
        /// Expects Tables[0] to hold one row per employee for the payroll month, Tables[1] ESI
        /// amounts, Tables[2] salary pay days and Tables[3] the company-to-ESI-group map, all
        /// matched on EmployeeId or CompanyId. drp_ESIGroup must parse as a short, or
        /// Convert.ToInt16 throws FormatException, and the value "0" turns the group filter off.
        /// </summary>
        public List<DataTable> ESISuppChallanReport_Click(DataSet objDataSet, string drp_ESIGroup)
        {
            List<DataTable> reportDataSets = new List<DataTable>();
            
            DataTable objDtblPayrollMonth = objDataSet.Tables[0];
            DataTable objDtblESIRecords = objDataSet.Tables[1];
            DataTable objDtblTDSRecords = objDataSet.Tables[2];
            DataTable objDtblESIGroup = objDataSet.Tables[3];

            EmployeeManagement objEmployeeManagement = new EmployeeManagement();

            Payroll.ESIChallanReportDataTable objESIChallanReportDataTable = new Payroll.ESIChallanReportDataTable();

            foreach (DataRow objDataRow in objDtblPayrollMonth.Rows)
            {
                // The filter runs only for a non-zero group, so with "0" every employee in
                // Tables[0] is a candidate for the challan.
                if (Convert.ToInt16(drp_ESIGroup) != 0)
                {
                    // Selected Group Code
                    var drFindESIGroup = objDtblESIGroup.Select("CompanyId=" + Convert.ToInt16(objDataRow["CompanyId"]) + " and ESIGroupId=" + Convert.ToInt16(drp_ESIGroup)).FirstOrDefault();
                    if (drFindESIGroup == null)
                    {
                        continue;
                    }
                }


                Payroll.ESIChallanReportRow objESIChallanReportDataSet = objESIChallanReportDataTable.NewESIChallanReportRow();
                // A DBNull ESI number becomes an empty string, so the IP number cell is never
                // null.
                objESIChallanReportDataSet.IPNumber = objDataRow["ESINo"]==DBNull.Value? "": objDataRow["ESINo"].ToString();
                objESIChallanReportDataSet.IPName = objDataRow["EmployeeName"].ToString();

                string EmployeeId = objDataRow["EmployeeId"].ToString();
                // Select returns an empty array when nothing matches, so FirstOrDefault yields
                // null. The ESI and TDS lookups can each be missing on their own, and the branches
                // below handle each case.
                DataRow drFindESIRecords = objDtblESIRecords.Select("EmployeeId=" + EmployeeId).FirstOrDefault();
                DataRow drFindTDSRecords = objDtblTDSRecords.Select("EmployeeId=" + EmployeeId).FirstOrDefault();

                string EmployeeStatus = objDataRow["Status"].ToString();
                // An employee who has left and has no ESI row for the month gets reason code "2"
                // and a last working day in dd-MM-yyyy form. A DBNull DOR gives the fixed text
                // "3000-01-01" instead.
                if (EmployeeStatus != "Working" && drFindESIRecords == null)
                {
                    objESIChallanReportDataSet.LastWorkingDay = objDataRow["DOR"] == DBNull.Value ? "3000-01-01" : Convert.ToDateTime(objDataRow["DOR"]).ToString("dd-MM-yyyy");
                    objESIChallanReportDataSet.ReasonCode = "2";
                }
                
                // A row is written only when there is an ESI record or the employee is not
                // "Working". A working employee with no ESI row for the month is left out of the
                // challan entirely.
                if (drFindESIRecords!=null ||EmployeeStatus!="Working")
                {
                    // PayMonthYear stays empty when there is no insurance record.
                    string PayMonthYear = "";
                    decimal ESIGrossAmount = 0;
                    decimal ArrearAmount = 0;

                    if (drFindESIRecords != null)
                    {
                        // SalaryMonthYear is turned into yyyy-MM-dd so that it can go inside the
                        // #...# date literal of the arrear query below.
                        PayMonthYear = Convert.ToDateTime(drFindESIRecords["SalaryMonthYear"]).ToString("yyyy-MM-dd");
                        ESIGrossAmount = drFindESIRecords["ESIGrossAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(drFindESIRecords["ESIGrossAmount"]);
                        // Convert.ToInt32 rounds to the nearest whole number, with halves going to
                        // the even number. So 112.5 gives "112" and 113.5 gives "114", and DBNull
                        // gives "0".
                        objESIChallanReportDataSet.SuppEmployeeESIAmount = drFindESIRecords["SuppEmployeeESIAmount"] == DBNull.Value ? "0" : Convert.ToInt32(drFindESIRecords["SuppEmployeeESIAmount"]).ToString();
                        objESIChallanReportDataSet.SuppEmployerESIAmount = drFindESIRecords["SuppEmployerESIAmount"] == DBNull.Value ? "0" : Convert.ToInt32(drFindESIRecords["SuppEmployerESIAmount"]).ToString();

                        // Adds up arrears recorded for the same employee and the same exact
                        // PayrollMonth date. The date must match the ESI row's SalaryMonthYear to
                        // the day.
                        string SqlString = "select sum(ArrearAmount) from PRoll_EmployeeArrearAmount where EmployeeId=" + EmployeeId + " and PayrollMonth=#" + PayMonthYear + "#";
                        ArrearAmount = SmartOfficePayroll_ExecuteScalarDecimal(SqlString, "");

                        // Gross is the ESI gross plus the arrears. For example, 15000 with 500 of
                        // arrears is written as "15500".
                        objESIChallanReportDataSet.ESIGross = (ESIGrossAmount + ArrearAmount).ToString();
                    }

                    try
                    {
                        if (drFindTDSRecords!=null)
                        {
                            // Only the exact text "0" starts the reason-code lookup. A DBNull
                            // pay-days value is turned into "0" first, so it also triggers the
                            // lookup.
                            objESIChallanReportDataSet.PayDays = drFindTDSRecords["SalaryPayDays"]==DBNull.Value? "0": drFindTDSRecords["SalaryPayDays"].ToString();
                            if (objESIChallanReportDataSet.PayDays == "0")
                            {
                                // The reason code for zero pay days comes from EmployeeManagement
                                // and is keyed by the TDS row's month in yyyy-MM-dd form and by
                                // the employee. It replaces any "2" set earlier for an employee
                                // who has left.
                                string ReasonCode = objEmployeeManagement.GetESIZeroPayDaysReasonCode(Convert.ToDateTime(drFindTDSRecords["SalaryMonthYear"]).ToString("yyyy-MM-dd"), EmployeeId);
                                objESIChallanReportDataSet.ReasonCode = ReasonCode;
                                if (EmployeeStatus != "Working")
                                {
                                    objESIChallanReportDataSet.ReasonCode = ReasonCode;
                                }
                            }
                        }
                        else
                        {
                            // With no TDS row, gross and pay days are set to "0". This replaces
                            // any ESIGross already worked out from the ESI record and arrears
                            // above.
                            objESIChallanReportDataSet.ESIGross = "0";
                            objESIChallanReportDataSet.PayDays = "0";
                        }

                        // Any exception raised inside the try block, including a failing
                        // reason-code lookup, goes on to the caller, as in the other reports.
                        objESIChallanReportDataTable.AddESIChallanReportRow(objESIChallanReportDataSet);
                    }
                    catch (Exception)
                    {
                        throw;
                    }

                }
            }

            // All rows that pass the filters go into one typed table, and the list holds only that
            // table.
            reportDataSets.Add(objESIChallanReportDataTable);
            return reportDataSets;
        }

        
        /// <summary>
        /// Tables[0] is expected to hold one row per employee per salary month. The output has one
        /// row per employee, with monthly ESI gross, employee share and employer share columns
        /// spread across the financial year of drESIinancialYear.
        /// </summary>
        public List<DataTable> ESIYearlyReport_Click(DataSet objDataSet, string drESIinancialYear)
        {
            List<DataTable> reportDataSets = new List<DataTable>();
            Payroll.ESIYearlyReportDataTable objESIyearlyReportDataSet = new Payroll.ESIYearlyReportDataTable();

            DataTable objDtblESIYearlyReport = objDataSet.Tables[0];
            DataTable dtFinal = new DataTable();
            if (objDtblESIYearlyReport.Rows.Count > 0)
            {
                // Keeps the first row of each EmployeeId so that the loop visits each employee
                // once. The Rows.Count check matters because CopyToDataTable throws
                // InvalidOperationException on an empty sequence; an empty input leaves dtFinal
                // with no rows, and the result is an empty table.
                dtFinal = objDtblESIYearlyReport.Select().GroupBy(objDataRow => objDataRow["EmployeeId"]).Select(x => x.First()).CopyToDataTable();
            }

            int intYear = Convert.ToInt16(drESIinancialYear);
            foreach (DataRow objDataRow in dtFinal.Rows)
            {
                // The begin date is worked out again for each employee because the month loop
                // below moves it forward. Without resetting it, the second employee would start
                // past the end date and get no monthly values.
                DateTime dtFinancialYearBeginDate = CommonFunction.GetFinancialYearBeginDateByYear_DateTime(intYear);
                DateTime dtFinancialYearEndDate = CommonFunction.GetFinancialYearEndDate_DateTime(intYear);

                // Collects all of this employee's monthly rows. The descriptive fields come from
                // the first of them.
                DataRow[] drArray = objDtblESIYearlyReport.Select("EmployeeId=" + (objDataRow["EmployeeId"] == null ? "" : objDataRow["EmployeeId"].ToString()));  

                if (drArray != null && drArray.Length != 0)
                {
                    Payroll.ESIYearlyReportRow objESIyearlyReportRow = objESIyearlyReportDataSet.NewESIYearlyReportRow();
                    objESIyearlyReportRow.EmployeeCode = drArray[0]["EmployeeCode"].ToString();
                    objESIyearlyReportRow.EmployeeName = drArray[0]["EmployeeName"].ToString();
                    objESIyearlyReportRow.DepartmentSName = drArray[0]["DepartmentSName"].ToString();
                    objESIyearlyReportRow.Grade = drArray[0]["Grade"].ToString();
                    objESIyearlyReportRow.Team = drArray[0]["Team"].ToString();
                    objESIyearlyReportRow.Location = drArray[0]["Location"].ToString();
                    objESIyearlyReportRow.CategorySName = drArray[0]["CategorySName"].ToString();
                    objESIyearlyReportRow.EmployementType = drArray[0]["EmployementType"].ToString();
                    objESIyearlyReportRow.Designation = drArray[0]["Designation"].ToString();
                    objESIyearlyReportRow.ESINumber = drArray[0]["ESINo"].ToString();

                    // Moves forward one month at a time, including the end date. A year whose
                    // begin and end dates cover twelve month starts therefore runs twelve times.
                    for (; dtFinancialYearBeginDate <= dtFinancialYearEndDate; dtFinancialYearBeginDate = dtFinancialYearBeginDate.AddMonths(1))
                    {
                        // Matches SalaryMonthYear to the loop date as a yyyy-MM-dd string. A
                        // source row is found only when its date falls on the same day of the
                        // month as the financial-year begin date.
                        DataRow dr = drArray.CopyToDataTable().Select("SalaryMonthYear='" + dtFinancialYearBeginDate.ToString("yyyy-MM-dd") + "'").FirstOrDefault();
                        if (dr != null)
                        {
                            // Column names are the month's short name under the current culture
                            // plus a suffix. Under English, an April row writes AprESIGross,
                            // AprESIEEContri and AprESIERContri, and months with no row are left
                            // unset.
                            objESIyearlyReportRow[dtFinancialYearBeginDate.ToString("MMM") + "ESIGross"] = dr["ESIGrossAmount"];
                            objESIyearlyReportRow[dtFinancialYearBeginDate.ToString("MMM") + "ESIEEContri"] = dr["EmployeeESIAmount"];
                            objESIyearlyReportRow[dtFinancialYearBeginDate.ToString("MMM") + "ESIERContri"] = dr["EmployerESIAmount"];
                        }
                    }
                    objESIyearlyReportDataSet.AddESIYearlyReportRow(objESIyearlyReportRow);
                }
            }
            reportDataSets.Add(objESIyearlyReportDataSet);
            return reportDataSets;
        }

        /// <summary>
        /// Builds the gratuity payout table from Tables[0], one row per source row: each employee is
        /// visited once and the inner loop takes that employee's rows.
        /// </summary>
        public List<DataTable> EmployeeGratuityReport_Click(DataSet objDataSet)
        {
            // Each output row needs DOR, DOJ and DateOfPayment to be non-null, because
            // Convert.ToDateTime on DBNull throws InvalidCastException.
            List<DataTable> reportDataSets = new List<DataTable>();
            Payroll.EmployeeGratuityDataTable objEmployeeGratuityDataSet = new Payroll.EmployeeGratuityDataTable();

            DataTable objDtblIndividualEmpReport = objDataSet.Tables[0];
            
            foreach (DataRow objDataRow in objDtblIndividualEmpReport.Select().GroupBy(objDataRow => objDataRow["EmployeeId"]).Select(x => x.First()))
            {
                foreach (DataRow drFindEmployee in objDtblIndividualEmpReport.Select("EmployeeId=" + (objDataRow["EmployeeId"] == null ? "" : objDataRow["EmployeeId"].ToString())))
                {
                    // The last drawn salary is the NetEarning stored for the date exactly one
                    // month before DOR, with the day of the month kept. A DOR on the 15th looks up
                    // the 15th of the month before, so PayrollMonth must hold that same day.
                    string sqlStr = "SELECT NetEarning from PRoll_EmployeeNetEarnings where EmployeeId =" + (objDataRow["EmployeeId"] == null ? "" : objDataRow["EmployeeId"].ToString()) +
                                " and PayrollMonth = #"+Convert.ToDateTime(drFindEmployee["DOR"]).AddMonths(-1).ToString("yyyy-MM-dd") +"#";
                    decimal decdrawSalary = SmartOfficePayroll_ExecuteScalarDecimal(sqlStr, "");

                    Payroll.EmployeeGratuityRow objEmployeeGratuityRow = objEmployeeGratuityDataSet.NewEmployeeGratuityRow();
                    objEmployeeGratuityRow.EmployeeCode = drFindEmployee["EmployeeCode"].ToString();
                    objEmployeeGratuityRow.EmployeeName = drFindEmployee["EmployeeName"].ToString();
                    objEmployeeGratuityRow.CompanyName = drFindEmployee["CompanyFName"].ToString();
                    objEmployeeGratuityRow.Designation = drFindEmployee["Designation"].ToString();
                    objEmployeeGratuityRow.DateOfPayment = Convert.ToDateTime(drFindEmployee["DateOfPayment"]).ToString("dd-MMM-yyyy");
                    objEmployeeGratuityRow.DOJ = Convert.ToDateTime(drFindEmployee["DOJ"]).ToString("dd-MMM-yyyy");
                    objEmployeeGratuityRow.DOR = Convert.ToDateTime(drFindEmployee["DOR"]).ToString("dd-MMM-yyyy");
                    objEmployeeGratuityRow.LastDrawnSalary = decdrawSalary;
                    objEmployeeGratuityRow.PaymentMode = (drFindEmployee["PaymentMode"]).ToString();
                    objEmployeeGratuityRow.NoOfYears = (drFindEmployee["NoOfYears"]).ToString();
                    // A DBNull gratuity amount is written as 0 so the decimal column stays filled.
                    objEmployeeGratuityRow.GratuityAmount = drFindEmployee["GratuityAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(drFindEmployee["GratuityAmount"]);
                    objEmployeeGratuityDataSet.AddEmployeeGratuityRow(objEmployeeGratuityRow);

                }
            }
            reportDataSets.Add(objEmployeeGratuityDataSet);
            return reportDataSets;
        }


        /// <summary>
        /// Tables[0] is expected to hold one row per advance, with employee details, and Tables[2]
        /// the monthly recovery rows keyed by EmployeeId and EmployeeAdvanceId. The output has one
        /// row per advance, with amounts paid, the number of installments and the closing balance.
        /// </summary>
        public List<DataTable> AdvanceReport_Click(DataSet objDataSet)
        {
            List<DataTable> reportDataSets = new List<DataTable>();
            EmployeeAdvanceManagement objEmployeeAdvanceManagement = new EmployeeAdvanceManagement();
            Payroll.EmployeeAdvanceDataTable objESIyearlyReportDataSet = new Payroll.EmployeeAdvanceDataTable();

            DataTable objDtblIndividualEmpReport = objDataSet.Tables[0];
            DataTable objDtblEmployeePayMonths = objDataSet.Tables[2];
            DataTable dtFinal = new DataTable();
            
            if (objDtblIndividualEmpReport.Rows.Count > 0)
            {
                // Same first-row-per-employee step as the yearly report, with the same guard
                // against CopyToDataTable throwing on an empty table.
                dtFinal = objDtblIndividualEmpReport.Select().GroupBy(objDataRow => objDataRow["EmployeeId"]).Select(x => x.First()).CopyToDataTable();
            }

            foreach (DataRow objDataRow in dtFinal.Rows)
            {
                foreach (DataRow drFindEmployee in objDtblIndividualEmpReport.Select("EmployeeId=" + (objDataRow["EmployeeId"] == null ? "" : objDataRow["EmployeeId"].ToString())))
                {
                    Payroll.EmployeeAdvanceRow objEmployeeAdvanceRow = objESIyearlyReportDataSet.NewEmployeeAdvanceRow();

                    // PrincipalAmount must be non-null here, since Convert.ToDecimal on DBNull
                    // throws. A missing EmployeeAdvanceId becomes 0 and is still used for the
                    // lookups below.
                    decimal decPrincipalAmount = Convert.ToDecimal(drFindEmployee["PrincipalAmount"]);
                    int intEmployeeAdvanceId = drFindEmployee["EmployeeAdvanceId"] == DBNull.Value ? 0 : Convert.ToInt32(drFindEmployee["EmployeeAdvanceId"]);

                    objEmployeeAdvanceRow.EmployeeCode = drFindEmployee["EmployeeCode"].ToString();
                    objEmployeeAdvanceRow.EmployeeName = drFindEmployee["EmployeeName"].ToString();
                    objEmployeeAdvanceRow.DepartmentSName = drFindEmployee["DepartmentSName"].ToString();
                    objEmployeeAdvanceRow.Grade = drFindEmployee["Grade"].ToString();
                    objEmployeeAdvanceRow.Team = drFindEmployee["Team"].ToString();
                    objEmployeeAdvanceRow.Location = drFindEmployee["Location"].ToString();
                    objEmployeeAdvanceRow.CategorySName = drFindEmployee["CategorySName"].ToString();
                    objEmployeeAdvanceRow.EmployementType = drFindEmployee["EmployementType"].ToString();
                    objEmployeeAdvanceRow.Designation = drFindEmployee["Designation"].ToString();
                    objEmployeeAdvanceRow.AdvanceName = drFindEmployee["AdvanceName"].ToString();
                    objEmployeeAdvanceRow.IssueDate = drFindEmployee["IssueDate"].ToString();
                    objEmployeeAdvanceRow.PrincipalAmount = decPrincipalAmount.ToString();
                    objEmployeeAdvanceRow.RateOfInterest = drFindEmployee["RateOfInterest"].ToString();
                    objEmployeeAdvanceRow.RecoverFrom = drFindEmployee["RecoverFrom"].ToString();
                    objEmployeeAdvanceRow.IsNoToRecover = drFindEmployee["IsNoToRecover"].ToString();
                    objEmployeeAdvanceRow.LumpSum = drFindEmployee["LumpSum"].ToString();
                    objEmployeeAdvanceRow.NoOfInstallement = drFindEmployee["NoOfInstallement"].ToString();
                    objEmployeeAdvanceRow.Remarks = drFindEmployee["Remarks"].ToString();

                    objEmployeeAdvanceRow.PrePayAmount = drFindEmployee["PrePayAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(drFindEmployee["PrePayAmount"]);
                    // A null prepay date is written as the fixed text "1900-01-01", while a null
                    // LastModifiedOn below is written as an empty string.
                    objEmployeeAdvanceRow.PrepayAmountUpdatedOn = drFindEmployee["PrepayAmountUpdatedOn"] == DBNull.Value ? "1900-01-01" : Convert.ToDateTime(drFindEmployee["PrepayAmountUpdatedOn"]).ToString("dd-MMM-yyyy");

                    objEmployeeAdvanceRow.LastModifiedOn = drFindEmployee["LastModifiedOn"] == DBNull.Value ? "" : Convert.ToDateTime(drFindEmployee["LastModifiedOn"]).ToString("dd-MMM-yyyy HH:mm:ss");
                    objEmployeeAdvanceRow.LastModifiedBy = drFindEmployee["LastModifiedBy"] == DBNull.Value ? "" : drFindEmployee["LastModifiedBy"].ToString();                                        

                    objEmployeeAdvanceRow.Remarks = drFindEmployee["Remarks"].ToString();
                    
                    double TotalInstallmentPaid = 0;
                    double InstallmentAmount = 0;
                    // Recovery rows for this advance only. Their order is whatever Select returns,
                    // which affects InstallmentAmount below.
                    DataRow[] drAdvanceAmountRecovered = objDtblEmployeePayMonths.Select("EmployeeId=" + objDataRow["EmployeeId"] + " and EmployeeAdvanceId=" + intEmployeeAdvanceId );
                    // The pending amount comes from EmployeeAdvanceManagement. The amount paid is
                    // the principal minus that pending amount, so 10000 with 4000 pending gives
                    // 6000, and 4000 becomes the closing balance.
                    decimal decPendingAdvancePremiumAmount = objEmployeeAdvanceManagement.GetPendingAdvancePremiumAmount(intEmployeeAdvanceId);
                    decimal TotalAmountPaid = decPrincipalAmount - decPendingAdvancePremiumAmount;
                    // Only months with a positive AmountToRecover count as installments. For
                    // amounts 0, 500 and 500 the count is 2 and the installment amount is 500,
                    // because the last positive value seen wins.
                    foreach (DataRow drSalMonths in drAdvanceAmountRecovered)
                    {
                        if (Convert.ToDouble(drSalMonths["AmountToRecover"]) > 0)
                        {
                            InstallmentAmount = Convert.ToDouble(drSalMonths["AmountToRecover"]);
                            TotalInstallmentPaid++;
                        }
                    }
                    if (Convert.ToDouble(drFindEmployee["RateOfInterest"]) > 0)
                    {
                        double decInterestAmt = Convert.ToDouble(drFindEmployee["PrincipalAmount"]) * Convert.ToDouble(drFindEmployee["RateOfInterest"]) / 100;
                        Int64 TotalLoanAmount = Convert.ToInt64(Convert.ToDouble(drFindEmployee["PrincipalAmount"]) + decInterestAmt);
                    }
                    else
                    {
                        Int64 TotalLoanAmount = Convert.ToInt64(drFindEmployee["LumpSum"]);
                    }

                    objEmployeeAdvanceRow.TotalAmountPaid = TotalAmountPaid.ToString();
                    objEmployeeAdvanceRow.TotalInstallmentPaid = TotalInstallmentPaid.ToString();
                    objEmployeeAdvanceRow.InstallmentAmount = InstallmentAmount.ToString();
                    objEmployeeAdvanceRow.ClosingBalance = decPendingAdvancePremiumAmount.ToString();

                    objESIyearlyReportDataSet.AddEmployeeAdvanceRow(objEmployeeAdvanceRow);
                }
            }
            reportDataSets.Add(objESIyearlyReportDataSet);
            return reportDataSets;
        }

        /// <summary>
        /// Reads the employee's advances in Tables[0] and their recoveries in Tables[1]. Each
        /// advance row writes into the same summary object, so the returned values are those of the
        /// last advance row in Tables[0]. With no advance rows, a summary with default values comes
        /// back.
        /// </summary>
        public TorroTec.Models.EmployeeAdvanceSummary GetEmployeeAdvanceSummary(int EmployeeId)
        {
            RepotManagement objRepotManagement = new RepotManagement();
            // Sends the employee id and an ordering clause to AdvanceSummaryReport, along with
            // wide date bounds so that the date range does not narrow the result.
            DataSet objDataset = objRepotManagement.AdvanceSummaryReport(EmployeeId.ToString(), "1900-01-01", "3000-01-01", " order by stringCode,NumericCode");

            DataTable objDataTable = objDataset.Tables[0];
            DataTable objDataTable_Advance = objDataset.Tables[1];
            DataTable objDataTable_Payroll = objDataset.Tables[2];

            TorroTec.Models.EmployeeAdvanceSummary objEmployeeAdvanceSummary = 
                new TorroTec.Models.EmployeeAdvanceSummary();

            foreach (DataRow drAdvance in objDataTable.Rows)
            {
                objEmployeeAdvanceSummary.IssueDate = Convert.ToDateTime(drAdvance["IssueDate"]).ToString("yyyy-MM");
                objEmployeeAdvanceSummary.PrincipalAmount = drAdvance["PrincipalAmount"].ToString();
                objEmployeeAdvanceSummary.RecoverFrom = drAdvance["RecoverFrom"].ToString();
                objEmployeeAdvanceSummary.NoOfInstallement = drAdvance["NoOfInstallement"].ToString();
                objEmployeeAdvanceSummary.Remarks = drAdvance["Remarks"].ToString();

                double TotalAmountPaid = 0;
                double TotalInstallmentPaid = 0;
                double ClosingBalance = 0;

                // Recovery rows are matched on both the employee and this row's AdvanceId, so the
                // totals below belong to one advance.
                DataRow[] drArray = objDataTable_Advance.Select("EmployeeId=" + EmployeeId.ToString() + " and AdvanceId=" + drAdvance["AdvanceId"]);

                var liAdvancePaymentDetails = new List<TorroTec.Models.EmployeeAdvancePaymentDetails>();
                foreach (DataRow drPayroll in drArray)
                {
                    // Months with zero or negative recovery are left out of both the payment list
                    // and the count of installments paid.
                    if (Convert.ToDouble(drPayroll["AmountRecovered"]) > 0)
                    {
                        TorroTec.Models.EmployeeAdvancePaymentDetails objEmployeeAdvancePaymentDetails =
                                new TorroTec.Models.EmployeeAdvancePaymentDetails();
                        double AmtRecover = Convert.ToDouble(drPayroll["AmountRecovered"]);
                        TotalAmountPaid = TotalAmountPaid + AmtRecover;
                        TotalInstallmentPaid = TotalInstallmentPaid + 1;
                        objEmployeeAdvancePaymentDetails.RecoverMontYear = Convert.ToDateTime(drPayroll["RecoverMontYear"]);
                        objEmployeeAdvancePaymentDetails.AmountToRecover = Convert.ToDecimal(drPayroll["AmountRecovered"]);
                        liAdvancePaymentDetails.Add(objEmployeeAdvancePaymentDetails);
                    }
                }
                Int64 Totalloan = 0;
                // With interest, the total loan is the principal plus one flat interest charge:
                // 10000 at a rate of 12 gives 10000 + 1200 = 11200. Without interest, LumpSum is
                // used directly.
                if (Convert.ToDouble(drAdvance["RateOfInterest"]) > 0)
                {
                    double decInterestAmt = Convert.ToDouble(drAdvance["PrincipalAmount"]) * Convert.ToDouble(drAdvance["RateOfInterest"]) / 100;
                    // Convert.ToInt64 rounds the double to the nearest whole number, with halves
                    // going to even, so fractional interest is not kept.
                    Totalloan = Convert.ToInt64(Convert.ToDouble(drAdvance["PrincipalAmount"]) + decInterestAmt);
                }
                else
                {
                    Totalloan = Convert.ToInt64(drAdvance["LumpSum"]);
                }

                // Closing balance is the total loan minus what has been recovered: 11200 with 3000
                // recovered leaves 8200.
                ClosingBalance = Convert.ToInt64(Totalloan - TotalAmountPaid);

                objEmployeeAdvanceSummary.objEmployeeAdvancePaymentDetails = liAdvancePaymentDetails;
                objEmployeeAdvanceSummary.TotalAmountPaid = TotalAmountPaid.ToString();
                objEmployeeAdvanceSummary.TotalInstallmentPaid = TotalInstallmentPaid.ToString();
                objEmployeeAdvanceSummary.ClosingBalance = ClosingBalance.ToString();

                // Remaining installments are the planned count minus the paid count: 12 planned
                // and 3 paid gives 9. NoOfInstallement must be numeric text, or Convert.ToInt16
                // throws FormatException.
                objEmployeeAdvanceSummary.RemainingInstallment = Convert.ToInt16(objEmployeeAdvanceSummary.NoOfInstallement) - Convert.ToInt16(objEmployeeAdvanceSummary.TotalInstallmentPaid);

            }
            return objEmployeeAdvanceSummary;

        }


        /// <summary>
        /// Passes the employee, salary structure and financial year to TDSBreakUpReport and returns
        /// its DataSet unchanged.
        /// </summary>
        public DataSet TDSCompuationReport(string EmployeeId, int SalaryStructureId, int FinancialYear)
        {
            ReportControllerManagement TDSBreakupmanager = new ReportControllerManagement();
            return TDSBreakupmanager.TDSBreakUpReport(EmployeeId, SalaryStructureId, FinancialYear);
        }        

        /// <summary>
        /// Tables[0] is expected to hold recovery transactions with employee details, and Tables[1]
        /// the advance master rows keyed by EmployeeAdvanceId. The output has one row per
        /// transaction that has a non-zero AdvanceId.
        /// </summary>
        public List<DataTable> AdvanceTransactionReport_Click(DataSet objDataSet)
        {
            List<DataTable> reportDataSets = new List<DataTable>();

            Payroll.EmployeeAdvanceTransactionDataTable objESIyearlyReportDataSet = new Payroll.EmployeeAdvanceTransactionDataTable();

            DataTable objDtblIndividualEmpReport = objDataSet.Tables[0];
            DataTable objEmployeeAdvance = objDataSet.Tables[1];
            DataTable dtFinal = new DataTable();

            if (objDtblIndividualEmpReport.Rows.Count > 0)
            {
                // First-row-per-employee step so that each employee's transactions are gathered
                // once. It is guarded because CopyToDataTable throws on an empty table.
                dtFinal = objDtblIndividualEmpReport.Select().GroupBy(objDataRow => objDataRow["EmployeeId"]).Select(x => x.First()).CopyToDataTable();
            }

            foreach (DataRow objDataRow in dtFinal.Rows)
            {
                DataRow[] drFindArray = objDtblIndividualEmpReport.Select("EmployeeId=" + (objDataRow["EmployeeId"] == null ? "" : objDataRow["EmployeeId"].ToString()));

                if (drFindArray != null && drFindArray.Length != 0)
                {
                    foreach (DataRow drFindEmployee in drFindArray)
                    {
                        Payroll.EmployeeAdvanceTransactionRow objEmployeeAdvanceTransaction = objESIyearlyReportDataSet.NewEmployeeAdvanceTransactionRow();
                        // A DBNull AdvanceId becomes 0, and such rows are left out of the output.
                        // Convert.ToInt16 throws OverflowException for ids above 32767.
                        int AdvanceId = drFindEmployee["AdvanceId"] == DBNull.Value ? 0 : Convert.ToInt16(drFindEmployee["AdvanceId"]);

                        if (AdvanceId != 0)
                        {
                            objEmployeeAdvanceTransaction.EmployeeCode = drFindEmployee["EmployeeCode"].ToString();
                            objEmployeeAdvanceTransaction.EmployeeName = drFindEmployee["EmployeeName"].ToString();
                            objEmployeeAdvanceTransaction.DepartmentSName = drFindEmployee["DepartmentSName"].ToString();
                            objEmployeeAdvanceTransaction.Grade = drFindEmployee["Grade"].ToString();
                            objEmployeeAdvanceTransaction.Team = drFindEmployee["Team"].ToString();
                            objEmployeeAdvanceTransaction.Location = drFindEmployee["Location"].ToString();
                            objEmployeeAdvanceTransaction.CategorySName = drFindEmployee["CategorySName"].ToString();
                            objEmployeeAdvanceTransaction.EmployementType = drFindEmployee["EmployementType"].ToString();
                            objEmployeeAdvanceTransaction.Designation = drFindEmployee["Designation"].ToString();
                            // PrePayAmount is filled from the AdjusteddAmountToRecover column, and
                            // DBNull becomes 0.
                            objEmployeeAdvanceTransaction.PrePayAmount = drFindEmployee["AdjusteddAmountToRecover"] == DBNull.Value ? 0 : Convert.ToDecimal(drFindEmployee["AdjusteddAmountToRecover"]);
                            objEmployeeAdvanceTransaction.AdvanceName = drFindEmployee["AdvanceName"].ToString();
                            
                            // The advance is looked up using the EmployeeAdvanceId of the current
                            // recovery row, so each transaction shows its own advance's issue
                            // date, principal and rate.
                            int intEmployeeAdvanceId = drFindEmployee["EmployeeAdvanceId"] == DBNull.Value ? 0 : Convert.ToInt32(drFindEmployee["EmployeeAdvanceId"]);
                            DataRow dr = objEmployeeAdvance.Select(" EmployeeAdvanceId=" + intEmployeeAdvanceId).FirstOrDefault();
                            // When no advance row matches, IssueDate, PrincipalAmount and
                            // RateOfInterest stay unset on this transaction row.
                            if (dr != null)
                            {
                                objEmployeeAdvanceTransaction.IssueDate = Convert.ToDateTime(dr["IssueDate"]).ToString("dd-MMM-yyyy");
                                objEmployeeAdvanceTransaction.PrincipalAmount = dr["PrincipalAmount"].ToString();
                                objEmployeeAdvanceTransaction.RateOfInterest = dr["RateOfInterest"].ToString();
                            }
                            // A missing recovery month or a missing last-modified date is written
                            // as the fixed text "1900-01-01".
                            objEmployeeAdvanceTransaction.RecoverMontYear = drFindEmployee["RecoverMontYear"] == DBNull.Value ? "1900-01-01" : Convert.ToDateTime(drFindEmployee["RecoverMontYear"]).ToString("dd-MMM-yyyy");
                            
                            objEmployeeAdvanceTransaction.AmountRecovered = drFindEmployee["AmountToRecover"].ToString();
                            objEmployeeAdvanceTransaction.LastModifiedDate = drFindEmployee["LastModifiedDate"]==DBNull.Value ? "1900-01-01" : Convert.ToDateTime(drFindEmployee["LastModifiedDate"]).ToString("dd-MMM-yyyy");                            

                            // A DBNull flag is shown as "False", and any other value goes through
                            // Convert.ToBoolean, which gives "True" or "False".
                            objEmployeeAdvanceTransaction.IsRecoveredInFullSettlement = drFindEmployee["IsRecoveredInFullSettlement"]==DBNull.Value? "False": Convert.ToBoolean(drFindEmployee["IsRecoveredInFullSettlement"]).ToString();
                            objESIyearlyReportDataSet.AddEmployeeAdvanceTransactionRow(objEmployeeAdvanceTransaction);
                        }                        
                    }
                }
                

            }
            // Only rows with a non-zero AdvanceId are added, so employees whose rows all lack one
            // do not appear in the table.
            reportDataSets.Add(objESIyearlyReportDataSet);
            return reportDataSets;
        }
    }
}
