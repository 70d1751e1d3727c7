/*
 * Reads one employee's monthly PF deduction rows for a financial year, adds them up into yearly
 * totals and builds a month-by-month breakdown. The query result fills a DataTable. Each row's
 * five amounts are read as decimals and added both to running totals and to a new monthly entry.
 * Yearly totals keep their decimal values, while monthly figures are converted to whole numbers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;

using System.Data.SqlClient;
using TorroTec.Models;


namespace TorroTec.DataAccessLayer
{
    public partial class EmployeeTheoriticalAndActualFixedSalaryHeadManagement : DatabaseGlobal
    {
        public EmployeePFEarning GetEmployeePFEarning(int FinancialYear, int EmployeeId)
        {
            #region Get PF Earning 
            EmployeePFEarning objEmployeePFEarning = new EmployeePFEarning();

            List<EmployeePFEarningMonthWise> lstEmployeePFEarningMonthWiseDetails = new List<EmployeePFEarningMonthWise>();

            // The year's begin and end dates bound the query's date range. Ordering by
            // SalaryMonthYear makes the monthly list come out in calendar order.
            string fromDate = CommonFunction.GetFinancialYearBeginDateByYear(FinancialYear);
            string toDate = CommonFunction.GetFinancialYearEndDateByYear(FinancialYear);

            string sqlQueryPFEarning = "Select SalaryMonthYear,PF_EmployeeVolPFAmount,PF_EmployeePFAmount,PFEmployeerPensionFundAmount,EmprPFContri,EPF_EPS_DiffContri from " +
                                        "PRoll_ActualEmployeePF_ESI_PT_Deductions where EmployeeId=" + EmployeeId + " and SalaryMonthYear between #" + fromDate + "# and #" + toDate + "# order by SalaryMonthYear";

            DataTable dtEmployeePF = new DataTable();
            SmartOfficePayroll_FillDataTable(sqlQueryPFEarning, "", dtEmployeePF, "");


            decimal TotEmpPF = 0;
            decimal TotEmprPF = 0;
            decimal EmplPensAmt = 0;
            decimal TotPFSavingAmt = 0;

            // If no rows come back, all four totals stay at zero and the monthly list is empty but
            // not null.
            foreach (DataRow drEmpPf in dtEmployeePF.Rows)
            {
                // A database null counts as zero, so a month with a missing amount adds nothing to
                // any total.
                decimal EmployeePFAmount = ((drEmpPf["PF_EmployeePFAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(drEmpPf["PF_EmployeePFAmount"])));
                decimal EmployeeVolPFAmount = ((drEmpPf["PF_EmployeeVolPFAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(drEmpPf["PF_EmployeeVolPFAmount"])));
                decimal EmployeePensAmount = ((drEmpPf["PFEmployeerPensionFundAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(drEmpPf["PFEmployeerPensionFundAmount"])));
                decimal EmployerVolPFAmount = ((drEmpPf["EmprPFContri"] == DBNull.Value ? 0 : Convert.ToDecimal(drEmpPf["EmprPFContri"])));
                decimal EmployerPFAmount = ((drEmpPf["EPF_EPS_DiffContri"] == DBNull.Value ? 0 : Convert.ToDecimal(drEmpPf["EPF_EPS_DiffContri"])));

                // The month label uses a three-letter month name and a four-digit year, joined by
                // a hyphen.
                string SalaryMonthYear = Convert.ToDateTime(drEmpPf["SalaryMonthYear"]).ToString("MMM-yyyy");

                // TotPFSavingAmt adds up the same five amounts as the other three totals, so it
                // always equals their sum.
                TotEmpPF = TotEmpPF + EmployeePFAmount + EmployeeVolPFAmount;
                TotEmprPF = TotEmprPF + EmployerVolPFAmount + EmployerPFAmount;
                EmplPensAmt = EmplPensAmt + EmployeePensAmount;
                TotPFSavingAmt = TotPFSavingAmt + EmployeeVolPFAmount + EmployeePFAmount + EmployeePensAmount + EmployerVolPFAmount + EmployerPFAmount;



                // Convert.ToInt32 rounds a decimal to the nearest integer, with halves going to
                // the even number: 10.5 becomes 10 and 11.5 becomes 12. Because of this, the
                // monthly integers may not add up exactly to the decimal totals.
                lstEmployeePFEarningMonthWiseDetails.Add(new EmployeePFEarningMonthWise()
                {
                    SalaryMonthYear = SalaryMonthYear,
                    EmployeePFAmount = Convert.ToInt32(EmployeePFAmount + EmployeeVolPFAmount),
                    EmployerPFAmount = Convert.ToInt32(EmployerVolPFAmount + EmployerPFAmount),
                    EmployerPensionFundAmount = Convert.ToInt32(EmployeePensAmount),
                    PFSaving = Convert.ToInt32(EmployeePFAmount + EmployeePensAmount + EmployerVolPFAmount + EmployerPFAmount + EmployeeVolPFAmount)
                });

            }

            // These totals come from unrounded decimals, unlike the monthly entries.
            objEmployeePFEarning.TotalEmployeePFAmount = TotEmpPF;
            objEmployeePFEarning.TotalEmployerPFAmount = TotEmprPF;
            objEmployeePFEarning.TotalEmployerPensionFundAmount = EmplPensAmt;
            objEmployeePFEarning.TotalPFSaving = TotPFSavingAmt;
            objEmployeePFEarning.objEmployeePFEarningMonthWise = lstEmployeePFEarningMonthWiseDetails;

            return objEmployeePFEarning;

            #endregion
        }
       
    }

}
