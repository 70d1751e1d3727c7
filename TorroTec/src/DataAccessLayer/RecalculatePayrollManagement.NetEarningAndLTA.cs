/*
 * Computes one employee's net pay for a salary month from the earning and deduction tables and
 * tax, PF and ESI figures held in this class's fields, then persists the results.
 * CalculatePostITCalculation totals earnings and deductions, writes the tax computation and IT
 * summary rows, rebuilds the independent (paid-outside-salary) earnings rows, settles advance
 * recovery against the net, and writes the net earnings row with its stop and hold flags. Most
 * tables are cleared for the employee and month before being written, so a rerun replaces rows
 * rather than adding more. writelog appends timestamped lines to the shared
 * ITCalculationStringBuilder. CalculateEarnedLTAAmount runs CalculatePayDays and then stores a
 * prorated monthly amount for one salary head.
 */
using DocumentFormat.OpenXml.Office2010.ExcelAc;
using MoreLinq.Extensions;
using System;
using System.Data;
using System.Data.Common;
using System.Device.Location;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace TorroTec.DataAccessLayer
{
    public partial class RecalculatePayrollManagement : DatabaseGlobal
    {
        /// <summary>
        /// Hour-and-minute totals are kept as strings with "0" as their starting value.
        /// </summary>
        string HourMins = "0";
        string HourMinsOT1 = "0";
        string HourMinsOT2 = "0";
        string HourMinsOT3 = "0";
        decimal MaxEPSContri = 1250;
        decimal MaxEPSContriWage = 15000;
        decimal MaxEDLIContri = 75;
        decimal MaxLossOnPropertyAmount = 200000;
        decimal Max80EEAmount = 50000;
        string Gender = "Male";
        string ShiftType = "Single Shift in a Day";
        string ModeOfSalaryCalculation = "Monthly";
        decimal PFPercentage = 12;
        /// <summary>
        /// Used to format the payroll month as yyyy-MM-dd for the tax computation row and the
        /// advance recovery delete.
        /// </summary>
        DateTime SalaryMonthDateTime = DateTime.MinValue;
        /// <summary>
        /// DateTime is a value type, so the unset dates use fixed sentinels instead of null:
        /// 1900-01-01 lies before any payroll month and 3000-01-01 lies after one.
        /// </summary>
        DateTime ContributionPeroid1 = Convert.ToDateTime("1900-01-01");
        DateTime ContributionPeroid2 = Convert.ToDateTime("1900-01-01");
        DateTime ContributionPeroid3 = Convert.ToDateTime("1900-01-01");
        string Grade = "";
        string Team = "";
        string Designation = "";
        string EmployementType = "";
        bool IsCalculateHRAMonthly = true;
        DateTime PayrollMonthFrom = Convert.ToDateTime("1900-01-01");
        DateTime SalaryCalculateFrom = Convert.ToDateTime("1900-01-01");
        DateTime SalaryCalculateTo = Convert.ToDateTime("1900-01-01");
        DateTime DOR = Convert.ToDateTime("3000-01-01");
        DateTime TentativeLeavingDate = Convert.ToDateTime("3000-01-01");
        /// <summary>
        /// Receives every writelog entry, so it accumulates the calculation trace for as long as
        /// this instance lives.
        /// </summary>
        StringBuilder ITCalculationStringBuilder = new StringBuilder();
        string SalaryMonthEndDay = "";
        DateTime DOJ = Convert.ToDateTime("3000-01-01");
        DateTime DOB = Convert.ToDateTime("3000-01-01");
        DateTime ResignationSubmittedOn = Convert.ToDateTime("3000-01-01");
        DateTime FinalSettlementSalaryHoldFrom = Convert.ToDateTime("3000-01-01");
        string EmployeeCode = "";
        string EmployeeCodeInDevice = "";
        string EmployeeName = "";
        string PANNo = "";
        string Status = "Working";
        string FromDate = "";
        string ToDate = "";
        decimal BonusPercentage = 1;
        string Expression = "";
        string FBPCheckMonth = ",3,";
        string SalaryMonthVarchar = "";
        string FinalcialYearBeginMonth = "";
        string FinalcialYearEndMonth = "";
        bool IsPanAvailable = true;
        bool IsCalculateESIRoundOff = true;
        bool IsCalculateEmployerESIRoundOff = true;
        bool IsCalculatePFRoundUp = true;
        /// <summary>
        /// When true, each earning amount is rounded to a whole number before it is summed into
        /// EarningssAmount for the advance comparison.
        /// </summary>
        bool IsRoundFigureAmount_Earned = true;
        /// <summary>
        /// Lower bound of the year-to-date tax sums, compared as a date literal against
        /// SalaryMonthYear.
        /// </summary>
        string FinancialYearBeginMonthCheck = "";
        string FinancialYearEndMonthCheck = "";
        /// <summary>
        /// Overwritten by each condition that sets it, so only the last message set in a run
        /// remains.
        /// </summary>
        string ReturnMessage = "";

        /// <summary>
        /// Reads the earning and deduction tables and the tax, PF, ESI, PT and gratuity figures
        /// from class fields, so those fields must already hold this employee's values for
        /// SalaryMonth. SalaryMonth and EmployeeId are placed directly into SQL text, with
        /// SalaryMonth inside #...# date delimiters. objSalaryStructureHeadsDataTable is used only
        /// to find heads flagged as open components.
        /// </summary>
        void CalculatePostITCalculation(string SalaryMonth, string EmployeeId, DataTable objSalaryStructureHeadsDataTable)
        {
            decimal EarningAmountTotal = 0;
            decimal EarningAmountTotal_NetEarningOnly = 0;
            decimal DeductionAmountTotal = 0;
            decimal AdditionalEarningTotal = 0;
            decimal AdditionalDeductionTotal = 0;
            decimal LoantotalAmount, AdvanceAmount, EarningssAmount;
            if (objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP != null && objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Rows.Count > 0)
            {
                // A null IsPayInSalaryPayslip counts as payable in the payslip, so only heads
                // explicitly set to 0 stay out of the gross.
                foreach (DataRow objtmpPRoll_EmployeeActualEarningSalaryHeadsRow in objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Select("IsPayInSalaryPayslip=1 or IsPayInSalaryPayslip is null"))
                {
                    EarningAmountTotal += Convert.ToDecimal(objtmpPRoll_EmployeeActualEarningSalaryHeadsRow["ActualEarningAmount"]);

                }
                // Net-earning-only heads are kept separate from the gross and are added straight
                // to the net at the end.
                foreach (DataRow objtmpPRoll_EmployeeActualEarningSalaryHeadsRow in objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Select("IsShowInNetEarningOnly=1"))
                {
                    EarningAmountTotal_NetEarningOnly += Convert.ToDecimal(objtmpPRoll_EmployeeActualEarningSalaryHeadsRow["ActualEarningAmount"]);

                }
                // Deductions are summed only inside this block, so when the earning table is null
                // or empty DeductionAmountTotal stays 0.
                foreach (DataRow objtmpPRoll_EmployeeActualDeductionSalaryHeadsRow in objtmpPRoll_EmployeeActualDeductionSalaryHeads.Rows)
                {
                    int SalaryHeadId = Convert.ToInt32(objtmpPRoll_EmployeeActualDeductionSalaryHeadsRow["SalaryHeadId"]);
                    DataRow dataRow = objSalaryStructureHeadsDataTable.Select("SalaryHeadId=" + SalaryHeadId).FirstOrDefault();
                    bool IsOpenComponentSalaryHead = false;
                    // A head missing from the structure table is treated as not open, so its
                    // deduction still counts.
                    if (dataRow != null)
                    {
                        IsOpenComponentSalaryHead = dataRow["IsOpenComponent"] != DBNull.Value && Convert.ToBoolean(dataRow["IsOpenComponent"]);
                    }
                    // A deduction counts only when IsShowInTotalDeduction is set and not null and
                    // the head is not an open component.
                    if (objtmpPRoll_EmployeeActualDeductionSalaryHeadsRow["IsShowInTotalDeduction"] != DBNull.Value && Convert.ToBoolean(objtmpPRoll_EmployeeActualDeductionSalaryHeadsRow["IsShowInTotalDeduction"]) && IsOpenComponentSalaryHead == false)
                    {

                        DeductionAmountTotal += Convert.ToDecimal(objtmpPRoll_EmployeeActualDeductionSalaryHeadsRow["ActualDeductionAmount"]);


                    }
                }
            }
            // Month totals of additional earnings and deductions, loan recoveries and planned
            // advance recoveries, each read with one aggregate query.
            AdditionalEarningTotal = SmartOfficePayroll_ExecuteScalarDecimal("select sum(Amount) from PRoll_ActualEmployeeAdditionalEarning where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonth + "#", "");
            AdditionalDeductionTotal = SmartOfficePayroll_ExecuteScalarDecimal("select sum(Amount) from PRoll_ActualEmployeeAdditionalDeduction where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonth + "#", "");
            LoantotalAmount = SmartOfficePayroll_ExecuteScalarDecimal("select sum(AmountRecovered)  from PRoll_ActualEmployeeLoanPaymentDetails where EmployeeId=" + EmployeeId + " and RecoverMontYear=#" + SalaryMonth + "#", "");
            AdvanceAmount = SmartOfficePayroll_ExecuteScalarDecimal("select sum(AmountToRecover)  from PRoll_EmployeeAdvancePaymentDetails where EmployeeId=" + EmployeeId + " and RecoverMontYear=#" + SalaryMonth + "#", "");
            EarningssAmount = 0;
            // Sums every earning row, whatever its payslip flag. Convert.ToInt64 rounds to the
            // nearest whole number with ties to even, so 1234.6 gives 1235 and 2.5 gives 2.
            if (IsRoundFigureAmount_Earned)
            {
                foreach (DataRow dtRow in objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Rows)
                {
                    EarningssAmount = EarningssAmount + (decimal)Convert.ToInt64(dtRow["ActualEarningAmount"]);
                }
            }
            else
            {
                foreach (DataRow dtRow in objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Rows)
                {
                    EarningssAmount = EarningssAmount + Convert.ToDecimal(dtRow["ActualEarningAmount"]);
                }
            }
            // EarningssAmount is used only to test whether the month's earnings can cover the
            // advance and voluntary PF; it is not the gross.
            EarningssAmount += CutrentMonthAdditionalEarning;
            decimal EmployeeAdvance = 0;
            string sql = "";
            sql = "Select * from PRoll_EmployeeAdvancePaymentDetails where RecoverMontYear=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId;
            DataTable dtEmployeeAdvance = new DataTable();
            this.SmartOfficePayroll_FillDataTable(sql, "", dtEmployeeAdvance, "");
            // EmployeeAdvance sums the same rows as AdvanceAmount, but each row is rounded first,
            // and it is what gets compared with earnings and logged.
            foreach (DataRow dtr in dtEmployeeAdvance.Rows)
            {
                EmployeeAdvance = EmployeeAdvance + (decimal)Convert.ToInt64(dtr["AmountToRecover"]);
            }
            writelog("EmployeeEarningAmount is - " + EarningssAmount.ToString() + " and AdvancePremiumamount is " + EmployeeAdvance.ToString());
            bool IsAdvanceDebit = true;
            // Clears any negative-salary row for this employee and month so that a rerun leaves
            // only what this pass records.
            string DeleteNegativeSalary = "delete from Proll_EmployeeNegativeSalary where EmployeeId=" + EmployeeId + " and PayrollMonth=#" + SalaryMonth + "#";
            this.SmartOfficePayroll_ExecuteNonQuery(DeleteNegativeSalary, "");
            /*IF THE EMPLOYEE EARNING IS LESS THEN ADVANCE AMOUNT THEN DEDUCT THE ADVANCEPREMIUMAMOUNT = 0
            * INSERT THE ADVANCEPREMIUMAMOUNT VALUE IN NEGATIVE SALARY TABLE..
            */
            if (EarningssAmount < EmployeeAdvance)
            {
                DeleteNegativeSalary = "Insert into Proll_EmployeeNegativeSalary (EmployeeId,PayrollMonth,EmployeeEarningAmount,AdvancePremiumamount) values(" + EmployeeId + ",'" + SalaryMonth + "','" + EarningssAmount.ToString() + "','" + EmployeeAdvance.ToString() + "')";
                this.SmartOfficePayroll_ExecuteNonQuery(DeleteNegativeSalary, "");
                ReturnMessage = "Employee Earning is less than Employee Advance";
                AdvanceAmount = 0;
                IsAdvanceDebit = false;
            }
            // Voluntary PF larger than the month's earnings is dropped, not deducted in part.
            if (EarningssAmount < PF_EmployeeVolPFAmount)
            {
                PF_EmployeeVolPFAmount = 0;
            }
            decimal NetEarning;
            decimal GrossTotal, TotalDeduction;
            GrossTotal = EarningAmountTotal + AdditionalEarningTotal;
            // PF, supplementary PF, voluntary PF and both ESI amounts are each rounded to whole
            // numbers before summing; tax, PT, gratuity, loans and advances are added as they are.
            TotalDeduction = DeductionAmountTotal + AdditionalDeductionTotal + LoantotalAmount + AdvanceAmount + CurrentMonthTax + OneTimeTax + (decimal)Convert.ToInt64(PF_EmployeePFAmount) + (decimal)Convert.ToInt64(SupplementaryEmployeePF) + (decimal)Convert.ToInt64(PF_EmployeeVolPFAmount) + (decimal)Convert.ToInt64(SupplementaryEmployeeESI) + (decimal)Convert.ToInt64(EmployeeESIAmount) + PTAmount + GratuityDeducted + EmployeeContribution;
            decimal TotalDeductionEmployerPF_Emp_Tax = TotalDeduction - CurrentMonthTax;
            // Employer PF and pension are added to the deductions only when salary head 9 is
            // marked to show in total deduction and its IsPayInSalaryPayslip value reads as true.
            sql = "Select IsPayInSalaryPayslip from proll_salaryheads where SalaryHeadId=9 and IsShowInTotalDeduction=1";
            if (this.SmartOfficePayroll_ExecuteScalarBool(sql, ""))
            {
                TotalDeduction += PFEmployeerPFAmount + PFEmployeerPensionFundAmount;
                TotalDeductionEmployerPF_Emp_Tax += PFEmployeerPFAmount + PFEmployeerPensionFundAmount;
            }
            // Employer ESI gets the same treatment, keyed on salary head 10.
            sql = "Select IsPayInSalaryPayslip from proll_salaryheads where SalaryHeadId=10 and IsShowInTotalDeduction=1";
            if (this.SmartOfficePayroll_ExecuteScalarBool(sql, ""))
            {
                TotalDeduction += EmployerESIAmount;
                TotalDeductionEmployerPF_Emp_Tax += EmployerESIAmount;
            }
            // Example: gross 30000, deductions 4000 and net-earning-only heads 500 give a net of
            // 26500.
            NetEarning = GrossTotal - TotalDeduction + EarningAmountTotal_NetEarningOnly;
            // A negative net replaces any row written above, so the negative-salary row then holds
            // the net rather than the earnings figure.
            if (NetEarning < 0)
            {
                DeleteNegativeSalary = "delete from Proll_EmployeeNegativeSalary where EmployeeId=" + EmployeeId + " and PayrollMonth=#" + SalaryMonth + "#";
                this.SmartOfficePayroll_ExecuteNonQuery(DeleteNegativeSalary, "");
                DeleteNegativeSalary = "Insert into Proll_EmployeeNegativeSalary (EmployeeId,PayrollMonth,EmployeeEarningAmount,AdvancePremiumamount) values(" + EmployeeId + ",'" + SalaryMonth + "','" + NetEarning.ToString() + "','" + EmployeeAdvance.ToString() + "')";
                this.SmartOfficePayroll_ExecuteNonQuery(DeleteNegativeSalary, "");
            }
            writelog(string.Format("GrossTotal - {0} , TotalDeduction - {1}, NetEarning - {2}", GrossTotal, TotalDeduction, NetEarning));
            // Year-to-date sums run from FinancialYearBeginMonthCheck through this salary month
            // inclusive, covering tax deducted, raw tax, surcharge, cess and one-time tax.
            TotalTaxDeductedAsof = this.SmartOfficePayroll_ExecuteScalarDecimal("select sum(TotalTaxDeducted) from PRoll_ActualEmployeePF_ESI_PT_Deductions  where SalaryMonthYear>= #" + FinancialYearBeginMonthCheck + "# and  SalaryMonthYear<=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId, "");
            TotalTaxDeductedAsofITComputation = this.SmartOfficePayroll_ExecuteScalarDecimal("select SUM(CurentMonthRawTax) from PRoll_ActualEmployeePF_ESI_PT_Deductions   where SalaryMonthYear>= #" + FinancialYearBeginMonthCheck + "# and  SalaryMonthYear<=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId, "");
            SurCharge = this.SmartOfficePayroll_ExecuteScalarDecimal("select sum(CurrentMonthSurcharge) from PRoll_ActualEmployeePF_ESI_PT_Deductions  where SalaryMonthYear>= #" + FinancialYearBeginMonthCheck + "# and  SalaryMonthYear<=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId, "");
            EducationCess = this.SmartOfficePayroll_ExecuteScalarDecimal("select sum(CurentMonthEducationCess) from PRoll_ActualEmployeePF_ESI_PT_Deductions  where SalaryMonthYear>= #" + FinancialYearBeginMonthCheck + "# and  SalaryMonthYear<=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId, "");
            decimal _OneTimeTax = this.SmartOfficePayroll_ExecuteScalarDecimal("select SUM(OneTimeTax) from PRoll_ActualEmployeePF_ESI_PT_Deductions   where SalaryMonthYear>= #" + FinancialYearBeginMonthCheck + "# and  SalaryMonthYear<=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId, "");
            decimal st = TotalTaxDeductedAsof;
            decimal et;
            decimal totalDeducted;
            et = EducationCess;
            totalDeducted = SurCharge;
            decimal FinalTaxPaidTillDate = st + _OneTimeTax;
            // Column order in the insert list must match the order of the values appended below.
            // This table is not cleared first in this method.
            sql = "insert into PRoll_EmployeeTaxComputation(EmployeeId,PayrollMonth, TaxableIncome, CalculatedRawTax, RebateAmount, TaxToBePaid, TaxToBePaidRawTax, TaxToBePaidSurcharge,TaxToBePaidEduCess,TaxPaidTillDateEduCess, TaxPaidTillDateRawTax,TaxPaidTillDateRawTaxPreviousEmployment, TaxPaidTillDateSurChargePreEmployment,TaxPaidTillDateEducationCessPreEmployment,";
            sql += "BalancePayableRawTax, OtherIncomeTotal, IncomeAfterExemptionDLessEPlusF, GrossSalaryAandC, TotalEmploymentTaxDeductedAsOf,";
            sql += "IncomeAfterGLessH,IncomeAfterIPlusJ,TotalPTDeduction,TotalIncomePreviousEmployment,TotalPFPreviousEmployment,TotalPTPreviousEmployment,";
            sql += "TotalExemptedAmount,PreviousEmploymentRawTax,PreviousEmploymentIncomeTax,PreviousEmploymentEducationCess,";
            sql += "TotalTaxRefundableAmount,StanderedDeductionAmount,Section80DTotalDeducitibleAmount,TaxPaidTillDateSurCharge)";
            // The year-to-date cess (et) fills TaxPaidTillDateEduCess and the year-to-date raw tax
            // fills TaxPaidTillDateRawTax. Decimal ToString uses the current culture's number
            // format inside the SQL text.
            sql += "select " + EmployeeId + ",'" + SalaryMonthDateTime.ToString("yyyy-MM-dd") + "'," + TotalTaxableIncome.ToString() + "," + CalculatedRawTax.ToString() + "," + RebateAmount.ToString() + "," + TDS.ToString() + "," + TaxToBePaidRawTax.ToString() + "," + TaxToBePaidSurcharge.ToString() + "," + EducationCessAmount.ToString() + "," + et.ToString() + "," + TotalTaxDeductedAsofITComputation.ToString() + "," + PreviousEmploymentRawTax.ToString() + "," + PreviousEmploymentSurCharge.ToString() + "," + PreviousEmploymentEducationCess.ToString() + ",";
            sql += "" + TaxToBeDeducted.ToString() + ",";
            sql += "" + OtherIncomeTotal.ToString() + "," + IncomeAfterExemptionDLessEPlusF.ToString() + "," + GrossSalaryAandC.ToString() + "," + TotalPTDeduction.ToString() + ",";
            sql += "" + IncomeAfterGLessH.ToString() + "," + IncomeAfterIPlusJ.ToString() + "," + TotalPTDeduction.ToString() + "," + TotalIncomePreviousEmployment.ToString() + "," + TotalPFPreviousEmployment.ToString() + "," + TotalPTPreviousEmployment.ToString() + ",";
            sql += "" + TotalExemptedAmount.ToString() + "," + PreviousEmploymentRawTax.ToString() + "," + PreviousIncomeTax.ToString() + "," + PreviousEmploymentEducationCess.ToString() + ",";
            sql += "" + TotalTaxRefundableAmount.ToString() + "," + StanderedDeductionAmount.ToString() + "," + Section80DTotalDeducitibleAmount.ToString() + "," + totalDeducted.ToString();
            this.SmartOfficePayroll_ExecuteNonQuery(sql, "");
            // The floor at zero is applied after the tax computation insert, so only the IT
            // summary row below sees it.
            if (TotalTaxDeductedAsof < 0)
            {
                TotalTaxDeductedAsof = 0;
            }
            // Keeps one IT summary row per employee and financial year, replaced on each run.
            sql = "Delete from PRoll_EmployeeITSummary where EmployeeId=" + EmployeeId + " and FinancialYear=" + FinancialYear;
            this.SmartOfficePayroll_ExecuteNonQuery(sql, "");
            sql = "insert into  PRoll_EmployeeITSummary(EmployeeId,FinancialYear,TotalTaxableIncome,TotalPayableTax,TotalTaxDeductedAsof) select " + EmployeeId + "," + FinancialYear + "," + TotalTaxableIncome.ToString() + "," + TDS.ToString() + "," + TotalTaxDeductedAsof.ToString();
            this.SmartOfficePayroll_ExecuteNonQuery(sql, "");
            decimal FinalNetEarning, AdditionalEarningFinalTotal, AdditionalDeductionFinalTotal;
            decimal FinalNetEarningWithoutAdvancePremiumAmount;
            decimal CashAdvance, IndependentEarnings;
            // Independent earnings for the month are removed and rebuilt from additional earnings,
            // expense claims, cash advances outside payroll and salary heads not paid in salary.
            string DeleteIndependentEarnings = " delete from Proll_EmployeeIndependentEarnings where EmployeeId=" + EmployeeId + " and PayrollMonth=#" + SalaryMonth + "#";
            this.SmartOfficePayroll_ExecuteNonQuery(DeleteIndependentEarnings, "");
            // CashAdvance holds the total of earning salary heads with IsPaidInSalary=0 and is
            // later stored as IndependentGrossTotalSalaryHead.
            CashAdvance = this.SmartOfficePayroll_ExecuteScalarDecimal("select SUM(SalaryHeadAmount) from PRoll_EmployeeActualEarningSalaryHeads  inner join PRoll_SalaryHeads on PRoll_EmployeeActualEarningSalaryHeads.SalaryHeadId=PRoll_SalaryHeads.SalaryHeadId  where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonth + "# and IsPaidInSalary=0", "");
            // Additional earnings not paid in salary are subtracted from the gross when the final
            // totals are formed.
            IndependentEarnings = this.SmartOfficePayroll_ExecuteScalarDecimal("select SUM(Amount) from PRoll_ActualEmployeeAdditionalEarning  inner join PRoll_AdditionalEarning on PRoll_ActualEmployeeAdditionalEarning.AdditionalEarningId=PRoll_AdditionalEarning.AdditionalEarningId   where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonth + "# and IsPaidInSalary=0", "");
            sql = "select PRoll_ActualEmployeeAdditionalEarning.*,ModeOfPayment  from PRoll_ActualEmployeeAdditionalEarning  inner join PRoll_AdditionalEarning on PRoll_ActualEmployeeAdditionalEarning.AdditionalEarningId=PRoll_AdditionalEarning.AdditionalEarningId   where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonth + "# and IsPaidInSalary=0";
            this.SmartOfficePayroll_FillDataTable(sql, "", objtmpIndependentEmployeeAdditionalEarnings, "");
            foreach (DataRow drt in objtmpIndependentEmployeeAdditionalEarnings.Rows)
            {
                decimal Amt = 0;
                int Ref = 0;
                string ModeOfPayment = "";
                // Convert.ToInt32 rounds to whole units with ties to even, so 1500.6 is stored as
                // 1501 and 1500.5 as 1500. Convert.ToInt16 throws OverflowException for ids above
                // 32767.
                Amt = (decimal)Convert.ToInt32(drt["Amount"]);
                Ref = Convert.ToInt16(drt["AdditionalEarningId"]);
                ModeOfPayment = Convert.ToString(drt["ModeOfPayment"]);
                sql = "insert into Proll_EmployeeIndependentEarnings(EmployeeId, PayrollMonth, Amount, IndependentType, IndependentId,ModeOfPayment)";
                // Values go in as quoted literals, and single quotes in the mode of payment are
                // doubled so the SQL string literal stays intact.
                sql += "select '" + EmployeeId + "','" + SalaryMonth + "','" + Amt.ToString() + "','AdditionalEarning','" + Ref.ToString() + "','" + ModeOfPayment.Replace("'", "''") + "'";
                this.SmartOfficePayroll_ExecuteNonQuery(sql, "");
            }
            DataTable dttmpExpenseClaims = new DataTable();
            // Only approved claims whose subcategory is not paid in salary are included; the month
            // is normalised to yyyy-MM-dd first.
            sql = "select PRoll_EmployeeExpenseClaim.*,PRoll_ExpenseSubCategory.IsPaidInSalary from PRoll_EmployeeExpenseClaim inner join PRoll_ExpenseSubCategory on PRoll_EmployeeExpenseClaim.ExpenseSubCategoryId=PRoll_ExpenseSubCategory.ExpenseSubCategoryId  where  EmployeeId in (" + EmployeeId + ") and PayrollMonth= #" + Convert.ToDateTime(SalaryMonth).ToString("yyyy-MM-dd") + "# and IsPaidInSalary=0 and IsApproved='true'";
            SmartOfficePayroll_FillDataTable(sql, "", dttmpExpenseClaims, "");
            foreach (DataRow drt in dttmpExpenseClaims.Rows)
            {
                decimal Amt = (decimal)Convert.ToInt32(drt["Amount"]);
                int Ref = Convert.ToInt16(drt["ExpenseSubCategoryId"]);
                // A null mode of payment becomes an empty string before quoting.
                string modeofpay = drt["ModeOfPayment"] == DBNull.Value ? "" : Convert.ToString(drt["ModeOfPayment"]);

                sql = "insert into Proll_EmployeeIndependentEarnings(EmployeeId, PayrollMonth, Amount, IndependentType, IndependentId,ModeOfPayment)";
                sql += "select '" + EmployeeId + "','" + SalaryMonth + "','" + Amt.ToString() + "','ExpenseClaim','" + Ref.ToString() + "','" + modeofpay.Replace("'", "''") + "'";
                this.SmartOfficePayroll_ExecuteNonQuery(sql, "");
            }

            // Sums approved cash advances paid outside the payroll for the month. One CashAdvance
            // row with IndependentId 0 is then inserted on every run, whatever that sum comes to.
            sql = "select sum(Amount) from PRoll_EmployeeExpenseAdvance  WHERE AdvanceType='Cash' and EmployeeId=" + EmployeeId + " and ModeOfPayment='Outside the payroll' and IsApproved=1 AND PayrollMonth=#" + Convert.ToDateTime(SalaryMonth).ToString("yyyy-MM-dd") + "#";
            decimal IndependentPaidAmount = SmartOfficePayroll_ExecuteScalarDecimal(sql, "");
            sql = "insert into Proll_EmployeeIndependentEarnings(EmployeeId, PayrollMonth, Amount, IndependentType, IndependentId,ModeOfPayment)";
            sql += "select '" + EmployeeId + "','" + SalaryMonth + "','" + IndependentPaidAmount + "','CashAdvance','0','Outside the payroll'";
            this.SmartOfficePayroll_ExecuteNonQuery(sql, "");


            sql = "select PRoll_EmployeeActualEarningSalaryHeads.*,ModeOfPayment  from PRoll_EmployeeActualEarningSalaryHeads  inner join PRoll_SalaryHeads on PRoll_EmployeeActualEarningSalaryHeads.SalaryHeadId=PRoll_SalaryHeads.SalaryHeadId  where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonth + "# and IsPaidInSalary=0";
            this.SmartOfficePayroll_FillDataTable(sql, "", objtmpIndependentSalaryHeads, "");

            // Each salary-head earning not paid in salary becomes a SalaryHeadEarning row, its
            // amount rounded to whole units as above.
            foreach (DataRow dtRow in objtmpIndependentSalaryHeads.Rows)
            {
                decimal Amt = 0;
                int Ref = 0;
                string modeofpay = "";
                long ActualSalaryHeadId = Convert.ToInt64(dtRow["ActualEarningSalaryHeadId"]);
                Amt = (decimal)Convert.ToInt32(dtRow["SalaryHeadAmount"]);
                Ref = Convert.ToInt16(dtRow["SalaryHeadId"]);
                modeofpay = Convert.ToString(dtRow["ModeOfPayment"]);
                sql = "insert into Proll_EmployeeIndependentEarnings(EmployeeId, PayrollMonth, Amount, IndependentType, IndependentId,ModeOfPayment)";
                sql += " select " + EmployeeId + ",'" + SalaryMonth + "'," + Amt.ToString() + ",'SalaryHeadEarning'," + Ref.ToString() + ",'" + modeofpay.Replace("'", "''") + "'";
                this.SmartOfficePayroll_ExecuteNonQuery(sql, "");
            }


            // Gross and independent earnings are each rounded before subtracting, so 30000.40
            // minus 2000 gives 28000. The deduction total is rounded the same way.
            AdditionalEarningFinalTotal = (decimal)(Convert.ToInt64(GrossTotal) - Convert.ToInt64(IndependentEarnings));
            AdditionalDeductionFinalTotal = (decimal)Convert.ToInt64(TotalDeduction);
            FinalNetEarning = AdditionalEarningFinalTotal - AdditionalDeductionFinalTotal + EarningAmountTotal_NetEarningOnly;
            // Adds the rounded advance back, using the net as it stands before the negative-net
            // adjustment further down.
            FinalNetEarningWithoutAdvancePremiumAmount = FinalNetEarning + EmployeeAdvance;

            writelog("FinalNetEarning is - " + FinalNetEarning.ToString() + " and AdvancePremiumamount is " + EmployeeAdvance.ToString());
            // Existing recovery rows are removed and every planned advance for the month is reset
            // to not recovered, so recovery is rebuilt from scratch below.
            sql = "delete from PRoll_ActualEmployeeAdvancePaymentDetails where RecoverMontYear=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId;
            this.SmartOfficePayroll_ExecuteNonQuery(sql, "");
            sql = "update PRoll_EmployeeAdvancePaymentDetails set IsRecovered='false'  where RecoverMontYear=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId;
            this.SmartOfficePayroll_ExecuteNonQuery(sql, "");

            // Recovery is booked only when the final net is not negative and the advance was not
            // skipped for exceeding earnings.
            if (FinalNetEarning >= 0 && IsAdvanceDebit == true)
            {
                // The reset just above clears IsRecovered on these same rows, so this count finds
                // none unless the rows change between the two statements.
                sql = "select count(*) from PRoll_EmployeeAdvancePaymentDetails where IsRecovered='true' and  RecoverMontYear=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId;
                if (this.SmartOfficePayroll_ExecuteScalarInt(sql, "") == 0)
                {
                    // Copies each planned advance into the actual recovery table with
                    // AmountToRecover rounded to RoundLength decimals, then marks the plan
                    // recovered.
                    sql = "insert into PRoll_ActualEmployeeAdvancePaymentDetails(EmployeeId,AdvanceId,RecoverMontYear,AmountRecovered,LastModifiedDate) " +
                                        "  select EmployeeId,AdvanceId,RecoverMontYear,ROUND(AmountToRecover,RoundLength),'" + DateTime.Now.ToString("yyyy-MM-dd") + "' from PRoll_EmployeeAdvancePaymentDetails where RecoverMontYear=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId;
                    // RoundLength is a placeholder word in the SQL text, swapped for the field's
                    // value here.
                    sql = sql.Replace("RoundLength", RoundLength.ToString());
                    this.SmartOfficePayroll_ExecuteNonQuery(sql, "");
                    sql = "update PRoll_EmployeeAdvancePaymentDetails set IsRecovered='true'  where RecoverMontYear=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId;
                    this.SmartOfficePayroll_ExecuteNonQuery(sql, "");
                }
            }
            // AdvanceAmount is already 0 when the advance exceeded earnings, so this branch covers
            // a net that turns negative for other reasons. Example: a net of -500 with a 2000
            // advance becomes 1500, deductions drop by 2000, and the recovery rows are undone.
            if (FinalNetEarning < (decimal)0 & AdvanceAmount > 0)
            {
                AdditionalDeductionFinalTotal -= AdvanceAmount;
                FinalNetEarning += AdvanceAmount;
                sql = "Delete from PRoll_ActualEmployeeAdvancePaymentDetails where EmployeeId=" + EmployeeId + " and RecoverMontYear=#" + SalaryMonthDateTime.ToString("yyyy-MM-dd") + "# ";
                this.SmartOfficePayroll_ExecuteNonQuery(sql, "");
                sql = "update PRoll_EmployeeAdvancePaymentDetails set IsRecovered='false'  where RecoverMontYear=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId;
                this.SmartOfficePayroll_ExecuteNonQuery(sql, "");
                this.ReturnMessage = "AdvancePremiumamount is Greater than EmployeeEarningAmount";
            }

            // Keeps one net earnings row per employee and month. Its GrossTotal column gets the
            // gross minus independent earnings, and its TotalDeduction column gets the rounded
            // deduction total.
            sql = "delete from PRoll_EmployeeNetEarnings where EmployeeId=" + EmployeeId + " and PayrollMonth=#" + SalaryMonth + "#";
            this.SmartOfficePayroll_ExecuteNonQuery(sql, "");
            sql = "insert into PRoll_EmployeeNetEarnings(EmployeeId,PayrollMonth,NetEarning,GrossTotal,TotalDeduction,IsPayOut,IsPaidByCash,IsPaidByBankTransfer,IsSalaryOnStop,IsPaidByCheque,IndependentGrossTotalSalaryHead,IndependentGrossTotalAdditionalEarning,LastModifiedDate,SalaryStructureId,FinalNetEarningWithoutAdvance)";
            sql += "select " + EmployeeId + ",'" + SalaryMonth + "'," + FinalNetEarning.ToString() + "," + AdditionalEarningFinalTotal.ToString() + "," + AdditionalDeductionFinalTotal.ToString() + ",1,0,0,0," + IsSalaryOnStop.ToString() + "," + CashAdvance.ToString() + "," + IndependentEarnings.ToString() + ",'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm") + "'," + SalaryStructureId.ToString() + "," + FinalNetEarningWithoutAdvancePremiumAmount.ToString();
            this.SmartOfficePayroll_ExecuteNonQuery(sql, "");
            // Any stop record dated on or before this month sets the stop flag, so a stop keeps
            // applying to later months.
            sql = "Select count(*) from PRoll_StopEmployeeSalary where EmployeeId=" + EmployeeId + " and PayrollMonth<=#" + SalaryMonth + "#";
            if (this.SmartOfficePayroll_ExecuteScalarInt(sql, "") > 0)
            {
                string sStopSalary = "update PRoll_EmployeeNetEarnings set IsSalaryOnStop=1 where EmployeeId=" + EmployeeId + " and PayrollMonth=#" + SalaryMonth + "#";
                this.SmartOfficePayroll_ExecuteNonQuery(sStopSalary, "");
            }
            // A hold applies only to this exact month, and only while ReleaseMode is null, empty
            // or whitespace.
            sql = "Select Count(*) from PRoll_HoldEmployeesSalary where EmployeeId=" + EmployeeId + " and HoldPayrollMonth=#" + SalaryMonth + "#";
            if (this.SmartOfficePayroll_ExecuteScalarInt(sql, "") > 0)
            {
                sql = "Select ReleaseMode from PRoll_HoldEmployeesSalary where EmployeeId=" + EmployeeId + " and HoldPayrollMonth=#" + SalaryMonth + "#";
                if (String.IsNullOrWhiteSpace(this.SmartOfficePayroll_ExecuteScalarString(sql, "")))
                {
                    string sHoldSalary = "update PRoll_EmployeeNetEarnings set IsHoldSalary=1 where EmployeeId=" + EmployeeId + " and PayrollMonth=#" + SalaryMonth + "#";
                    this.SmartOfficePayroll_ExecuteNonQuery(sHoldSalary, "");
                }
            }
        }

        /// <summary>
        /// Prefixes each entry with a braced dd-MMM-yyyy HH:mm:ss timestamp. AppendLine after an
        /// added NewLine leaves a blank line between entries.
        /// </summary>
        void writelog(string strMessage)
        {
            strMessage = "{" + DateTime.Now.ToString("dd-MMM-yyyy HH:mm:ss") + "}-" + strMessage;
            ITCalculationStringBuilder.AppendLine(strMessage + System.Environment.NewLine);
        }

        /// <summary>
        /// Only a C# null yields the default; DBNull.Value is returned unchanged.
        /// </summary>
        object ISNULL(object objval, object defaultvalue)
        {
            if (objval == null)
            {
                return defaultvalue;
            }
            else
            {
                return objval;
            }

        }
        /// <summary>
        /// CalculatePayDays runs first; the proration below reads the PayDays and
        /// SalaryCalendayDays fields.
        /// </summary>
        public void CalculateEarnedLTAAmount(string EmployeeId, string SalaryMonthYear)
        {
            CalculatePayDays(EmployeeId, SalaryMonthYear, 0);
            int SalaryHeadid = 0;
            // Takes the salary head with TDSExemptionReferenceId 15 that has the latest ValidFrom;
            // this query has no employee filter.
            string sql = "Select top 1 SalaryHeadId from proll_salarystructureheads where TDSExemptionReferenceId=15 order by ValidFrom desc";
            SalaryHeadid = this.SmartOfficePayroll_ExecuteScalarInt(sql, "");
            // Reads that head's theoretical fixed amount for the month, again without an
            // EmployeeId condition.
            sql = "Select SalaryHeadAmount from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails where SalaryHeadId =" + SalaryHeadid + " and SalaryMonthYear=#" + SalaryMonthYear + "#";
            decimal FBP = this.SmartOfficePayroll_ExecuteScalarDecimal(sql, "");
            decimal EarnedFBP = 0;
            string CalcBasis = "";
            sql = "Select top 1 CalcBasis from proll_salarystructureheads where TDSExemptionReferenceId=15 order by ValidFrom desc";
            CalcBasis = this.SmartOfficePayroll_ExecuteScalarString(sql, "");
            // Example: an amount of 3000 over 30 calendar days with 20 pay days gives 2000. A zero
            // SalaryCalendayDays throws DivideByZeroException. Any CalcBasis other than "PayDays",
            // including an empty one, leaves EarnedFBP at 0.
            if (CalcBasis == "PayDays")
            {
                EarnedFBP = (FBP / SalaryCalendayDays) * PayDays;
            }
            else if (CalcBasis == "PayDays")
            {
                EarnedFBP = FBP;
            }
            // Delete before insert keeps one row per employee, month and head; the decimal goes
            // into the SQL text at full precision.
            sql = "Delete from PRoll_EmployeeEarnedFBPMonthWise where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonthYear + "# and SalaryHeadId=" + SalaryHeadid;
            this.SmartOfficePayroll_ExecuteNonQuery(sql, "");
            sql = "Insert into PRoll_EmployeeEarnedFBPMonthWise(EmployeeId,SalaryMonthYear,SalaryHeadId,FBPAmount) values(" + EmployeeId + ",'" + SalaryMonthYear + "'," + SalaryHeadid + "," + EarnedFBP + ")";
            this.SmartOfficePayroll_ExecuteNonQuery(sql, "");
        }
    }
}
