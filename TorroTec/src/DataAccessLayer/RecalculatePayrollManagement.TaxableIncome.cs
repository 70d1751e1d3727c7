using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System.Data.SqlTypes;
using ClosedXML.Excel;
using System.Web;
using System.Security.Cryptography;
using NCalc;
using System.Device.Location;
using TorroTec.Common;

namespace TorroTec.DataAccessLayer
{
    public partial class RecalculatePayrollManagement : TorroTec.DatabaseGlobal
    {
        /// <summary>
        /// Applies the rent-paid deduction for employees who earned no HRA in the year. It reads
        /// and then lowers TotalTaxableIncome, so that field must already hold the taxable income
        /// before this method is called.
        /// </summary>
        private void Calculate80GG(string SalaryMonth, string EmployeeId, DataTable objSalaryStructureHeadsDataTable)
        {
            string Query;
            // Round-tripping through Int64 makes the id a plain number before it is concatenated
            // into SQL; a non-numeric id throws here instead of reaching the database.
            EmployeeId = Convert.ToInt64(EmployeeId).ToString();
            // The 80GG exemption is found by its exact stored name within the current financial
            // year.
            Query = "Select TDSExemptionId from PRoll_TDSExemption where ExemptionName='80GG - Deduction for Rent Paid' and EffectiveFinancialYear=" + this.FinancialYear.ToString();
            int TDSExemptionId = SmartOfficePayroll_ExecuteScalarInt(Query, "");

            // Any earlier 80GG row for this employee and year is deleted first, so a rerun never
            // leaves a stale or duplicate row, and a new-regime or ineligible employee ends with
            // no row at all.
            Query = "delete from PRoll_EmployeeTDSExemption where EmployeeId=" + EmployeeId + " and FinancialYear=" + this.FinancialYear.ToString() + " and TDSExemptionId=" + TDSExemptionId.ToString();
            SmartOfficePayroll_ExecuteNonQuery(Query, "");
            if (IsNewTaxRegime == false)
            {

                Query = "select top 1 IsZeroHRA from Employees where EmployeeId=" + EmployeeId + "";
                bool IsZeroHRA = SmartOfficePayroll_ExecuteScalarBool(Query, "");
                // Walks every month from the financial-year start to its end, one month per pass,
                // inclusive of both ends.
                DateTime BeginSalaryMonth = Convert.ToDateTime(FinalcialYearBeginMonth);
                DateTime EndSalaryMonth = Convert.ToDateTime(FinalcialYearEndMonth);
                decimal TotalRentPaid = 0;
                // Each month with rent adds 5000 to the monthly cap total, so 8 rent months give a
                // cap of 40000.
                int TotalRentPaidLimit = 5000;
                decimal TotalRentPaidLimit1 = 0;
                decimal TotalIncomeAmount = 0;
                for (; BeginSalaryMonth <= EndSalaryMonth; BeginSalaryMonth = BeginSalaryMonth.AddMonths(1))
                {

                    Query = "select 1 from PRoll_EmployeeActualEarningSalaryHeads where SalaryMonthYear=#" + BeginSalaryMonth.ToString("yyyy-MM-dd") + "# and EmployeeId=" + EmployeeId + "";
                    bool IsActualSalaryExecuted = SmartOfficePayroll_ExecuteScalarBool(Query, "");

                    Query = "select 1 from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails where SalaryMonthYear=#" + BeginSalaryMonth.ToString("yyyy-MM-dd") + "# and EmployeeId=" + EmployeeId + "";
                    bool IsTheoriticalSalaryExecuted = SmartOfficePayroll_ExecuteScalarBool(Query, "");


                    Query = "select RentPaidAmount from Proll_EmployeeMonthlyRentPaid where RentPaidMonth=#" + BeginSalaryMonth.ToString("yyyy-MM-dd") + "# and EmployeeId=" + EmployeeId + "";
                    decimal RentPaidAmount = SmartOfficePayroll_ExecuteScalarDecimal(Query, "");
                    // Months with no rent row add zero to the rent total and do not raise the cap.
                    TotalRentPaid += RentPaidAmount;
                    if (RentPaidAmount > 0)
                    {
                        TotalRentPaidLimit1 += TotalRentPaidLimit;
                    }

                    // Months up to the month being processed take HRA from the actual-earnings
                    // table for that exact month; later months take it from the projection table.
                    if (BeginSalaryMonth <= SalaryMonthDateTime)
                    {

                        foreach (DataRow dr in objtmpPRoll_EmployeeActualEarningSalaryAsOf.Select("TDSExemptionReferenceId=" + (int)TDSReference.HRA + " and SalaryMonthYear='" + BeginSalaryMonth.ToString("yyyy-MM-dd") + "'"))
                        {
                            TotalIncomeAmount += Convert.ToDecimal(dr["SalaryHeadAmount"]);
                        }

                    }
                    else
                    {
                        // The projection table is not filtered by month, so all of its HRA rows
                        // are added once for every remaining month of the year.
                        foreach (DataRow dr in objPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetailsProjectionStatuoryDataTable.Select("TDSExemptionReferenceId=" + (int)TDSReference.HRA))
                        {
                            TotalIncomeAmount += Convert.ToDecimal(dr["SalaryHeadAmount"]);
                        }
                    }
                }
                // The deduction only applies when no HRA was earned or projected for the whole
                // year and some rent was recorded.
                if (TotalIncomeAmount == 0 && TotalRentPaid > 0)
                {
                    writelog("<-----Started 80GG Calculation------>");
                    writelog("TotalTaxableIncome-" + TotalTaxableIncome.ToString());
                    writelog("Total Rent Paid-" + TotalRentPaid.ToString());
                    // First limit is rent paid less 10% of taxable income, floored at zero.
                    decimal TotalRentPaidLimit2 = TotalRentPaid - (TotalTaxableIncome * Convert.ToDecimal(0.1));
                    if (TotalRentPaidLimit2 < 0)
                    {
                        TotalRentPaidLimit2 = 0;
                    }
                    writelog("1. Actual Rent paid minus 10 % Taxable income-" + TotalRentPaidLimit2.ToString());
                    writelog("2. Total Rental Limit-" + TotalRentPaidLimit1.ToString());
                    decimal TotalRentPaidLimit3 = TotalTaxableIncome * Convert.ToDecimal(0.25);
                    writelog("3. 25% Total Income-" + TotalRentPaidLimit3.ToString());
                    // The deduction is the smallest of the three limits; for example, rent 120000
                    // over 12 months with taxable income 600000 gives 60000, 60000 and 150000, so
                    // 60000 is deducted.
                    decimal FinalExemptedAmount = new decimal[] { TotalRentPaidLimit2, TotalRentPaidLimit1, TotalRentPaidLimit3 }.Min();
                    if (FinalExemptedAmount < 0)
                    {
                        FinalExemptedAmount = 0;
                    }
                    writelog("Final 80GG Exempted Amount-" + FinalExemptedAmount.ToString());
                    // The shared taxable income is lowered in place, so calling this method twice
                    // would deduct twice.
                    TotalTaxableIncome -= FinalExemptedAmount;
                    // The new row stores the same figure as declared, actual and deductible
                    // amount, and marks the proof as submitted.
                    Query = " insert into PRoll_EmployeeTDSExemption(EmployeeId,FinancialYear,TDSExemptionId,DeclaredAmount,ActualAmount,IsProofSubmitted,LanlordName,LanlordAddress,LanlordPANNumber,DeductibleAmount) select " + EmployeeId + "," + this.FinancialYear.ToString() + "," + TDSExemptionId.ToString() + "," + FinalExemptedAmount.ToString() + "," + FinalExemptedAmount.ToString() + ",'true','','',''," + FinalExemptedAmount.ToString() + "";
                    SmartOfficePayroll_ExecuteNonQuery(Query, "");
                }
            }
        }

        /// <summary>
        /// Fills TotalTaxableIncome for the employee and year. The old regime deducts chapter VI-A
        /// categories, house property and the standard deduction, and then 80G; the new regime
        /// deducts only employer NPS and the new-regime standard deduction.
        /// </summary>
        void CalculateTaxableIncome(string SalaryMonth, string EmployeeId)
        {
            string Query;
            // Forces a numeric id before the id is concatenated into the queries below.
            EmployeeId = Convert.ToInt64(EmployeeId).ToString();
            Query = "select IsCarryForwardLastYearSettings from PRoll_MasterCompany";
            bool IsCarryForwardLastYearSettings = SmartOfficePayroll_ExecuteScalarBool(Query, "");
            int CurrentYear = FinancialYear;
            if (IsNewTaxRegime == false)
            {

                // Loads every non-80G exemption for the year into the shared master table. The
                // loop below consumes this table by deleting rows from it, and the 80G rows are
                // handled separately after the taxable income is known.
                Query = "select * from PRoll_TDSExemption where EffectiveFinancialYear=" + CurrentYear.ToString() + " and ExemptionName Not  like '%80G-%'";
                SmartOfficePayroll_FillDataTable(Query, "", objPRoll_TDSExemptionDataTable, "");
                // The guard matters because the loop would otherwise read Rows[0] of an empty
                // table on its first pass.
                if (objPRoll_TDSExemptionDataTable.Rows.Count > 0)
                {
                    // The index is reset to 0 inside the body and the current category's rows are
                    // removed at the end of each pass, so every pass handles whatever row is now
                    // first. Once the table is empty, the incremented index of 1 exceeds
                    // Rows.Count of 0 and the loop ends.
                    for (int ExemptionIndex = 0; ExemptionIndex <= objPRoll_TDSExemptionDataTable.Rows.Count; ExemptionIndex++)
                    {

                        ExemptionIndex = 0;

                        // Row 0 names the category handled in this pass, together with its overall
                        // category limit.
                        DataRow objSourceDataRow = objPRoll_TDSExemptionDataTable.Rows[ExemptionIndex];
                        string tmpExemptionCategory = "";
                        string tmpMaxExemptionLimit = "";
                        tmpExemptionCategory = Convert.ToString(objSourceDataRow["ExemptionCategory"]);
                        // A NULL category needs an IS NULL filter, because an equality test would
                        // match nothing; quotes are doubled so that names containing apostrophes
                        // still form a valid filter expression.
                        string tmpCategoryFilter = objSourceDataRow["ExemptionCategory"] == DBNull.Value ? "ExemptionCategory IS NULL" : "ExemptionCategory='" + tmpExemptionCategory.Replace("'", "''") + "'";
                        tmpMaxExemptionLimit = Convert.ToString(objSourceDataRow["MaxExemptionLimit"]);
                        int tmpTDSExemptionId = Convert.ToInt16(objSourceDataRow["TDSExemptionId"]);

                        // Visits every exemption of this category except exemption id 1.
                        foreach (DataRow dr in objPRoll_TDSExemptionDataTable.Select("TDSExemptionId<>" + 1 + " and " + tmpCategoryFilter))
                        {
                            int TDSExemptionId = 0;
                            decimal SeprateExemptionLimit = 0;
                            string ExemptionName = "";
                            TDSExemptionId = Convert.ToInt16(dr["TDSExemptionId"]);
                            // A missing per-exemption limit becomes 99999.
                            SeprateExemptionLimit = dr["SeprateExemptionLimit"] == System.DBNull.Value ? 99999 : Convert.ToDecimal(dr["SeprateExemptionLimit"]);
                            ExemptionName = Convert.ToString(dr["ExemptionName"]);
                            if (dr["MaxExemptionOfGross"] != DBNull.Value)
                            {
                                decimal MaxExemptionOfGross = Convert.ToDecimal(dr["MaxExemptionOfGross"]);

                            }
                            if (dr["DeductionPercentage"] != DBNull.Value)
                            {
                                decimal DeductionPercentage = Convert.ToDecimal(dr["DeductionPercentage"]);

                            }
                            decimal ActualAmount = 0;
                            decimal DeclaredAmount = 0;
                            // Only exemptions the employee has a row for are processed; the rest
                            // contribute nothing.
                            DataRow objmpEmployeeTDSExemptionDataRow = objtmpEmployeeTDSExemptionDataTable.Select("TDSExemptionId=" + TDSExemptionId.ToString()).FirstOrDefault();
                            if (objmpEmployeeTDSExemptionDataRow != null)
                            {
                                ActualAmount = Convert.ToDecimal(objmpEmployeeTDSExemptionDataRow["ActualAmount"]);
                                DeclaredAmount = Convert.ToDecimal(objmpEmployeeTDSExemptionDataRow["DeclaredAmount"]);
                                // The actual amount never counts above what was declared; for
                                // example, actual 60000 against declared 50000 counts as 50000.
                                if (ActualAmount > DeclaredAmount)
                                {
                                    ActualAmount = DeclaredAmount;
                                }
                                // The capped amount is written to the database and then mirrored
                                // into the in-memory row, so the category totals later in this
                                // method see the same value.
                                Query = "update Proll_EmployeeTDSExemption set DeductibleAmount=" + ActualAmount.ToString() + " where TDSExemptionId=" + TDSExemptionId.ToString() + " and EmployeeId=" + EmployeeId + " and FinancialYear=" + FinancialYear.ToString() + "";
                                SmartOfficePayroll_ExecuteNonQuery(Query, "");
                                DataRow objmpEmployeeTDSExemptionDataRow2 = objtmpEmployeeTDSExemptionDataTable.Select("TDSExemptionId=" + TDSExemptionId.ToString() + " and EmployeeId=" + EmployeeId + " and FinancialYear=" + FinancialYear.ToString()).FirstOrDefault();
                                if (objmpEmployeeTDSExemptionDataRow2 != null)
                                {

                                    objmpEmployeeTDSExemptionDataRow2["DeductibleAmount"] = ActualAmount;
                                }
                                // If the capped amount still exceeds the exemption's own limit,
                                // both actual and deductible are cut to that limit, in memory and
                                // in the database.
                                if (ActualAmount > SeprateExemptionLimit)
                                {
                                    writelog("SeprateExemptionLimit - " + SeprateExemptionLimit.ToString() + "");
                                    DataRow objmpEmployeeTDSExemptionDataRow1 = objtmpEmployeeTDSExemptionDataTable.Select("TDSExemptionId=" + TDSExemptionId.ToString() + "").FirstOrDefault();
                                    if (objmpEmployeeTDSExemptionDataRow1 != null)
                                    {

                                        objmpEmployeeTDSExemptionDataRow1["ActualAmount"] = SeprateExemptionLimit;
                                        objmpEmployeeTDSExemptionDataRow1["DeductibleAmount"] = SeprateExemptionLimit;
                                    }
                                    Query = "update Proll_EmployeeTDSExemption set ActualAmount=" + SeprateExemptionLimit.ToString() + ",DeductibleAmount=" + SeprateExemptionLimit.ToString() + " where TDSExemptionId=" + TDSExemptionId.ToString() + " and EmployeeId=" + EmployeeId + " and FinancialYear=" + FinancialYear.ToString() + "";
                                    SmartOfficePayroll_ExecuteNonQuery(Query, "");
                                }

                                writelog(ExemptionName + " ExemptionActualAmount - " + ActualAmount.ToString() + " SeprateExemptionLimit - " + SeprateExemptionLimit.ToString() + "");

                            }
                        }

                        // Snapshot of the running total before this category is added; for the
                        // medical category the difference gives the Section 80D total.
                        decimal TotalEmployeeTDSExemtionAmount = 0;
                        TotalEmployeeTDSExemtionAmount = AllchapterITExemptionExceptHRA;
                        // The medical category is totalled by its own bucket rules instead of by
                        // summing deductible amounts.
                        if (tmpExemptionCategory == "E. Medical Inurance Premium")
                        {
                            decimal DeclaredAmount;
                            DeclaredAmount = 0;
                            // First, the two preventive health check categories are summed by
                            // declared amount.
                            foreach (DataRow dr in objtmpEmployeeTDSExemptionDataTable.Select("TDSExemptionId<>" + 1 + " and  ExcelExemptionCategory in ('80D_PreventiveHealthCareIndividualAbove60Years','80D_PreventiveHealthCareDependantParents')"))
                            {
                                decimal tmpDeclaredAmount = (dr["DeclaredAmount"] == System.DBNull.Value ? 0 : Convert.ToDecimal(dr["DeclaredAmount"]));
                                DeclaredAmount += tmpDeclaredAmount;
                            }
                            if (DeclaredAmount > 5000)
                            {
                                // When the combined declared amount exceeds 5000, the first row
                                // that can absorb the excess has its actual amount reduced by it.
                                // For example, 3000 and 4000 give an excess of 2000, so the 3000
                                // row's actual becomes 1000; if no single row covers the excess,
                                // nothing changes.
                                decimal ExceedLimitAmout = DeclaredAmount - 5000;
                                foreach (DataRow dr in objtmpEmployeeTDSExemptionDataTable.Select("TDSExemptionId<>" + 1 + " and  ExcelExemptionCategory in ('80D_PreventiveHealthCareIndividualAbove60Years','80D_PreventiveHealthCareDependantParents')"))
                                {
                                    decimal tmpDeclaredAmount = (dr["DeclaredAmount"] == System.DBNull.Value ? 0 : Convert.ToDecimal(dr["DeclaredAmount"]));
                                    if (tmpDeclaredAmount >= ExceedLimitAmout)
                                    {
                                        dr["ActualAmount"] = tmpDeclaredAmount - ExceedLimitAmout;
                                        break;
                                    }

                                }
                            }
                            decimal ActualAmount;
                            ActualAmount = 0;
                            decimal IndividualMedicalInsurancePremiumBelow60ExemptedAmount;
                            // Caps are 25000 for self below 60, 50000 for self at 60 or above, and
                            // the same two figures for dependants or parents.
                            IndividualMedicalInsurancePremiumBelow60ExemptedAmount = 25000;
                            decimal IndividualMedicalInsurancePremiumAbove60ExemptedAmount;
                            IndividualMedicalInsurancePremiumAbove60ExemptedAmount = 50000;
                            decimal IndividualMedicalInsurancePremiumBelow60ParderExemptedAmount;
                            IndividualMedicalInsurancePremiumBelow60ParderExemptedAmount = 25000;
                            decimal IndividualMedicalInsurancePremiumAbove60ParderExemptedAmount;
                            IndividualMedicalInsurancePremiumAbove60ParderExemptedAmount = 50000;
                            decimal TotalIndividualMedicalInsurancePremiumBelow60ActualAmount;
                            TotalIndividualMedicalInsurancePremiumBelow60ActualAmount = 0;
                            decimal TotalIndividualMedicalInsurancePremiumAbove60ActualAmount;
                            TotalIndividualMedicalInsurancePremiumAbove60ActualAmount = 0;
                            decimal TotalIndividualMedicalInsurancePremiumPaderBelow60ActualAmount;
                            TotalIndividualMedicalInsurancePremiumPaderBelow60ActualAmount = 0;
                            decimal TotalIndividualMedicalInsurancePremiumPaderAbove60ActualAmount;
                            TotalIndividualMedicalInsurancePremiumPaderAbove60ActualAmount = 0;
                            // Actual amounts are summed into four buckets by category. Some
                            // preventive health check categories fall into more than one bucket.
                            foreach (DataRow dr in objtmpEmployeeTDSExemptionDataTable.Select("ExcelExemptionCategory in ('80D_MedicalInsurancePremium','80D_PreventiveHealthCareIndividualAbove60Years')"))
                            {
                                TotalIndividualMedicalInsurancePremiumBelow60ActualAmount += (dr["ActualAmount"] == System.DBNull.Value ? 0 : Convert.ToDecimal(dr["ActualAmount"]));
                            }
                            foreach (DataRow dr in objtmpEmployeeTDSExemptionDataTable.Select("ExcelExemptionCategory in ('80D_MedicalInsurancePremiumforIndividualAbove60','80D_PreventiveHealthCareIndividualAbove60Years','80D_MedicalBillsSeniorCitizenIndividual')"))
                            {
                                TotalIndividualMedicalInsurancePremiumAbove60ActualAmount += (dr["ActualAmount"] == System.DBNull.Value ? 0 : Convert.ToDecimal(dr["ActualAmount"]));
                            }
                            foreach (DataRow dr in objtmpEmployeeTDSExemptionDataTable.Select("ExcelExemptionCategory in ('80D_MedicalInsurancePremiumforDependents','80D_PreventiveHealthCareDependantParents')"))
                            {
                                TotalIndividualMedicalInsurancePremiumPaderBelow60ActualAmount += (dr["ActualAmount"] == System.DBNull.Value ? 0 : Convert.ToDecimal(dr["ActualAmount"]));
                            }
                            foreach (DataRow dr in objtmpEmployeeTDSExemptionDataTable.Select("ExcelExemptionCategory in ('80D_MedicalInsurancePremiumforDependentsAbove60','80D_PreventiveHealthCareDependantParents','80D_MedicalBillsVerySeniorCitizen')"))
                            {
                                TotalIndividualMedicalInsurancePremiumPaderAbove60ActualAmount += (dr["ActualAmount"] == System.DBNull.Value ? 0 : Convert.ToDecimal(dr["ActualAmount"]));
                            }
                            // The self cap matches the employee's age: below 60 the below-60
                            // bucket is capped at 25000, otherwise the 60-and-above bucket at
                            // 50000. For example, age 45 with 30000 in premiums counts 25000.
                            if (TotalIndividualMedicalInsurancePremiumBelow60ActualAmount > IndividualMedicalInsurancePremiumBelow60ExemptedAmount && EmployeeAge < 60)
                            {
                                TotalIndividualMedicalInsurancePremiumBelow60ActualAmount = IndividualMedicalInsurancePremiumBelow60ExemptedAmount;
                            }
                            else if (TotalIndividualMedicalInsurancePremiumAbove60ActualAmount > IndividualMedicalInsurancePremiumAbove60ExemptedAmount && EmployeeAge >= 60)
                            {
                                TotalIndividualMedicalInsurancePremiumAbove60ActualAmount = IndividualMedicalInsurancePremiumAbove60ExemptedAmount;
                            }
                            // The dependant buckets are capped without any age test.
                            if (TotalIndividualMedicalInsurancePremiumPaderBelow60ActualAmount > IndividualMedicalInsurancePremiumBelow60ParderExemptedAmount)
                            {
                                TotalIndividualMedicalInsurancePremiumPaderBelow60ActualAmount = IndividualMedicalInsurancePremiumBelow60ParderExemptedAmount;
                            }
                            else if (TotalIndividualMedicalInsurancePremiumPaderAbove60ActualAmount > IndividualMedicalInsurancePremiumAbove60ParderExemptedAmount)
                            {
                                TotalIndividualMedicalInsurancePremiumPaderAbove60ActualAmount = IndividualMedicalInsurancePremiumAbove60ParderExemptedAmount;
                            }
                            // If the below-60 bucket has anything, the 60-and-above bucket is
                            // dropped, so only one of each pair reaches the total.
                            if (TotalIndividualMedicalInsurancePremiumBelow60ActualAmount > 0)
                            {
                                TotalIndividualMedicalInsurancePremiumAbove60ActualAmount = 0;
                            }
                            if (TotalIndividualMedicalInsurancePremiumPaderBelow60ActualAmount > 0)
                            {
                                TotalIndividualMedicalInsurancePremiumPaderAbove60ActualAmount = 0;
                            }
                            // The medical deduction is the sum of the surviving buckets and goes
                            // straight into the running total.
                            ActualAmount = (TotalIndividualMedicalInsurancePremiumBelow60ActualAmount + TotalIndividualMedicalInsurancePremiumAbove60ActualAmount + TotalIndividualMedicalInsurancePremiumPaderBelow60ActualAmount + TotalIndividualMedicalInsurancePremiumPaderAbove60ActualAmount);
                            AllchapterITExemptionExceptHRA += ActualAmount;
                            // The medical rows' in-memory deductible amounts are zeroed so the
                            // category sum below does not count them a second time.
                            foreach (DataRow dr in objtmpEmployeeTDSExemptionDataTable.Select("ExcelExemptionCategory in ('80D_MedicalInsurancePremium','80D_PreventiveHealthCareIndividualAbove60Years')"))
                            {
                                dr["DeductibleAmount"] = 0;
                            }
                            foreach (DataRow dr in objtmpEmployeeTDSExemptionDataTable.Select("ExcelExemptionCategory in ('80D_MedicalInsurancePremiumforIndividualAbove60','80D_PreventiveHealthCareIndividualAbove60Years','80D_MedicalBillsSeniorCitizenIndividual')"))
                            {
                                dr["DeductibleAmount"] = 0;
                            }
                            foreach (DataRow dr in objtmpEmployeeTDSExemptionDataTable.Select("ExcelExemptionCategory in ('80D_MedicalInsurancePremiumforDependents','80D_PreventiveHealthCareDependantParents')"))
                            {
                                dr["DeductibleAmount"] = 0;
                            }
                            foreach (DataRow dr in objtmpEmployeeTDSExemptionDataTable.Select("ExcelExemptionCategory in ('80D_MedicalInsurancePremiumforDependentsAbove60','80D_PreventiveHealthCareDependantParents','80D_MedicalBillsVerySeniorCitizen')"))
                            {
                                dr["DeductibleAmount"] = 0;
                            }
                        }
                        // For the employer NPS category, the contribution is first capped by
                        // GetNPSEmployerContrDeductibleAmount, which writes the capped value into
                        // the in-memory row that the category sum then reads.
                        if (tmpExemptionCategory == "L. 80CCD(2)-Contributions made by the employer towards NPS")
                        {
                            DataRow objmpEmployeeTDSExemptionDataRow = objtmpEmployeeTDSExemptionDataTable.Select("ExcelExemptionCategory = '80CCD(2)_EmployerNPSContribution'").FirstOrDefault();
                            GetNPSEmployerContrDeductibleAmount(objmpEmployeeTDSExemptionDataRow, EmployeeId, SalaryMonth, "L. 80CCD(2)-Contributions made by the employer towards NPS");
                        }
                        decimal tmpQuliFayLimit = 0;
                        // The category total is the sum of the deductible amounts of its employee
                        // rows, with nulls counting as zero.
                        foreach (DataRow dr in objtmpEmployeeTDSExemptionDataTable.Select("TDSExemptionId<>" + 1 + " and " + tmpCategoryFilter))
                        {
                            tmpQuliFayLimit += (dr["DeductibleAmount"] == System.DBNull.Value ? 0 : Convert.ToDecimal(dr["DeductibleAmount"]));
                        }
                        // The category total is capped by the category's maximum limit, when one is
                        // stored.
                        if (tmpMaxExemptionLimit != "" && tmpQuliFayLimit > Convert.ToDecimal(tmpMaxExemptionLimit))
                        {
                            writelog(tmpExemptionCategory + " - Qualify Limit " + tmpQuliFayLimit.ToString() + " - MaxExemptionLimit " + tmpMaxExemptionLimit + "");
                            tmpQuliFayLimit = Convert.ToDecimal(tmpMaxExemptionLimit);
                        }
                        writelog(tmpExemptionCategory + " - Qualify Limit " + tmpQuliFayLimit.ToString() + "");
                        AllchapterITExemptionExceptHRA += tmpQuliFayLimit;
                        // Removing all of this category's master rows is what moves the loop
                        // forward; they also match the filter, so the row just read is removed as
                        // well.
                        foreach (DataRow dr in objPRoll_TDSExemptionDataTable.Select(tmpCategoryFilter))
                        {
                            objPRoll_TDSExemptionDataTable.Rows.Remove(dr);
                        }

                        ExemptionIndex = 0;
                        if (tmpExemptionCategory == "E. Medical Inurance Premium")
                        {
                            // Records the medical category's contribution alone, measured as the
                            // change in the running total during this pass.
                            Section80DTotalDeducitibleAmount = AllchapterITExemptionExceptHRA - TotalEmployeeTDSExemtionAmount;
                        }

                    }
                }

                // Chapter VI-A deductions are fixed here before the house-property adjustments
                // change the running total.
                TotalExemptedAmount = AllchapterITExemptionExceptHRA;
                decimal TotalOtherIncomeAmounntExempted = 0;
                decimal OtherIncomeAmounntExempted = 0;
                // House-property figures only apply when the lookup returns 0 rather than the 1 a
                // matching row yields, that is, when no Section 24 exemption row with a positive
                // actual amount exists.
                if (SmartOfficePayroll_ExecuteScalarInt("select 1 from PRoll_EmployeeTDSExemption inner join PRoll_TDSExemption on PRoll_EmployeeTDSExemption.TDSExemptionId=PRoll_TDSExemption.TDSExemptionId where EmployeeId=" + EmployeeId + " and FinancialYear=" + FinancialYear.ToString() + " and ExemptionCategory like '%Deduction Under Section 24%' and ActualAmount>0", "") == 0)
                {
                    OtherIncomeAmounntExempted = SmartOfficePayroll_ExecuteScalarDecimal("select ITDeductionAmount from PRoll_EmployeeLetOutHouseProperty where EmployeeId=" + EmployeeId + " and FinancialYear=" + FinancialYear.ToString(), "");
                    // A let-out loss is kept as a negative figure and limited to
                    // MaxLossOnPropertyAmount; for example, -250000 against a limit of 200000
                    // becomes -200000.
                    if (-OtherIncomeAmounntExempted > MaxLossOnPropertyAmount)
                    {
                        OtherIncomeAmounntExempted = -1 * MaxLossOnPropertyAmount;
                    }
                    TotalOtherIncomeAmounntExempted = SmartOfficePayroll_ExecuteScalarDecimal("select TotalEligibleDeduction from PRoll_EmployeeSelfOccupiedHouseProperty where EmployeeId=" + EmployeeId + " and FinancialYear=" + FinancialYear.ToString(), "");
                    // The self-occupied deduction and any let-out loss both reduce income and
                    // raise the deduction total. With a let-out figure of -200000 and a
                    // self-occupied deduction of 0, the deductions grow by 200000.
                    IncomeAfterIPlusJ = IncomeAfterIPlusJ - TotalOtherIncomeAmounntExempted + OtherIncomeAmounntExempted;
                    AllchapterITExemptionExceptHRA = AllchapterITExemptionExceptHRA + TotalOtherIncomeAmounntExempted - OtherIncomeAmounntExempted;
                }




                writelog(" DeductionUnderChapter6A  - " + TotalExemptedAmount.ToString() + "");
                writelog(" DeductionUnderSection24LetOut -  " + OtherIncomeAmounntExempted.ToString() + "");
                writelog(" DeductionUnderSection24SelfOccupied -  " + TotalOtherIncomeAmounntExempted.ToString() + "");
                writelog(" AllchapterITExemptionExceptHRA except 80G - " + AllchapterITExemptionExceptHRA.ToString() + "");
                // Taxable income equals annual income less all deductions so far and the year's
                // standard deduction, floored at zero before 80G is applied.
                TotalTaxableIncome = TotalannualIncomeas - AllchapterITExemptionExceptHRA;
                Query = "Select DeductionAmount from PRoll_TDSStanderedDeduction where EffectiveFinancialYear=" + CurrentYear.ToString();
                StanderedDeductionAmount = SmartOfficePayroll_ExecuteScalarDecimal(Query, "");
                TotalTaxableIncome = TotalTaxableIncome - StanderedDeductionAmount;
                writelog(" Taxable Income for 80G - " + TotalTaxableIncome.ToString() + "");
                if (TotalTaxableIncome < 0)
                {
                    TotalTaxableIncome = 0;
                }
                DataTable objPRoll_TDSExemptionDataTable1 = new DataTable();
                // The 80G rows are loaded into a separate table because their limits depend on the
                // taxable income just computed.
                Query = "select * from PRoll_TDSExemption where EffectiveFinancialYear=" + CurrentYear.ToString() + " and ExemptionName   like '%80G-%'";
                SmartOfficePayroll_FillDataTable(Query, "", objPRoll_TDSExemptionDataTable1, "");

                decimal QulifyExemtiionAmount = 0;


                foreach (DataRow objRow in objPRoll_TDSExemptionDataTable1.Rows)
                {
                    // A missing 80G limit becomes 999999, and a missing percentage or gross share
                    // becomes 0.
                    decimal MaxExemptionLimit = (objRow["MaxExemptionLimit"] == System.DBNull.Value ? 999999 : Convert.ToDecimal(objRow["MaxExemptionLimit"]));
                    decimal DeductionPercentage = (objRow["DeductionPercentage"] == System.DBNull.Value ? 0 : Convert.ToDecimal(objRow["DeductionPercentage"]));
                    decimal MaxExemptionOfGross = (objRow["MaxExemptionOfGross"] == System.DBNull.Value ? 0 : Convert.ToDecimal(objRow["MaxExemptionOfGross"]));
                    string ExemptionName = Convert.ToString(objRow["ExemptionName"]);
                    int TDSExemptionId = Convert.ToInt16(objRow["TDSExemptionId"]);
                    if (MaxExemptionOfGross > 0)
                    {
                        // A gross share turns the limit into a percentage of taxable income,
                        // halved for the 50% donation type. For example, 800000 at 10% gives
                        // 80000, halved to 40000.
                        MaxExemptionLimit = TotalTaxableIncome * MaxExemptionOfGross / 100;
                        if (ExemptionName.Contains("50% deduction subject to 10% of adjusted gross total income"))
                        {
                            MaxExemptionLimit = MaxExemptionLimit / 2;
                        }
                    }
                    DataRow objmpEmployeeTDSExemptionDataRow = objtmpEmployeeTDSExemptionDataTable.Select("TDSExemptionId=" + TDSExemptionId.ToString()).FirstOrDefault();
                    if (objmpEmployeeTDSExemptionDataRow != null)
                    {
                        // Null amounts count as zero, and the actual amount is capped at the
                        // declared one as in the chapter VI-A step.
                        decimal ActualAmount = (objmpEmployeeTDSExemptionDataRow["ActualAmount"] == System.DBNull.Value ? 0 : Convert.ToDecimal(objmpEmployeeTDSExemptionDataRow["ActualAmount"]));
                        decimal DeclaredAmount = (objmpEmployeeTDSExemptionDataRow["DeclaredAmount"] == System.DBNull.Value ? 0 : Convert.ToDecimal(objmpEmployeeTDSExemptionDataRow["DeclaredAmount"]));
                        if (ActualAmount > DeclaredAmount)
                        {
                            ActualAmount = DeclaredAmount;
                        }
                        decimal ExemptedAmount = ActualAmount;
                        // A deduction percentage scales the amount before the limit applies; for
                        // example, 100000 at 50% gives 50000, which a 40000 limit cuts to 40000.
                        if (DeductionPercentage > 0)
                        {
                            ExemptedAmount = ExemptedAmount * DeductionPercentage / 100;
                        }
                        if (ExemptedAmount > MaxExemptionLimit)
                        {
                            ExemptedAmount = MaxExemptionLimit;
                        }
                        writelog(ExemptionName + " - Actual Amount -" + ActualAmount.ToString() + " and MaxExemptionLimit - " + MaxExemptionLimit.ToString() + " and Exempted Amount " + ExemptedAmount.ToString() + "");
                        // Each 80G row's deductible amount is written back individually, while the
                        // sum is accumulated for the totals.
                        Query = "update Proll_EmployeeTDSExemption set DeductibleAmount=" + ExemptedAmount.ToString() + " where TDSExemptionId=" + TDSExemptionId.ToString() + " and EmployeeId=" + EmployeeId + " and FinancialYear=" + FinancialYear.ToString() + "";
                        SmartOfficePayroll_ExecuteNonQuery(Query, "");
                        QulifyExemtiionAmount += ExemptedAmount;
                    }
                }
                // 80G is added to the exemption total and taken off the taxable income, which is
                // again floored at zero.
                TotalExemptedAmount += QulifyExemtiionAmount;
                writelog("ITExemption for 80G - " + QulifyExemtiionAmount.ToString() + "");
                TotalTaxableIncome -= QulifyExemtiionAmount;
                if (TotalTaxableIncome < 0)
                {
                    TotalTaxableIncome = 0;
                    return;
                }
            }
            else
            {
                // Under the new regime, only the employer NPS deduction applies; passing null
                // makes the helper find the employee's NPS row itself.
                decimal NPSCCD2EmployerContrDeductibleAmount = GetNPSEmployerContrDeductibleAmount(null, EmployeeId, SalaryMonth, "L. 80CCD(2)-Contributions made by the employer towards NPS");
                TotalExemptedAmount = NPSCCD2EmployerContrDeductibleAmount;
                writelog("NPSEmployerDeductionAmount-->" + (NPSCCD2EmployerContrDeductibleAmount).ToString());
                Query = "Select DeductionAmount from PRoll_TDSStanderedDeduction_NewRegime where EffectiveFinancialYear=" + CurrentYear.ToString();
                StanderedDeductionAmount = SmartOfficePayroll_ExecuteScalarDecimal(Query, "");
                // Taxable income here is annual income less the NPS deduction and the new-regime
                // standard deduction.
                TotalTaxableIncome = TotalannualIncomeas - NPSCCD2EmployerContrDeductibleAmount - StanderedDeductionAmount;
            }
        }
        /// <summary>
        /// Returns the employer NPS contribution, capped at a percentage of projected yearly Basic
        /// plus DA, and stores that capped figure as the row's deductible amount in memory and in
        /// the database. It returns 0 when the employee has no such row.
        /// </summary>
        public decimal GetNPSEmployerContrDeductibleAmount(DataRow NPSCCD2_EmployerContri, string EmployeeId, string SalaryMonth, string ExemptionCategory)
        {
            long NPSCCD2ContriDeductionAmount = 0;
            // When no row is passed in, it is looked up by its ExcelExemptionCategory in the
            // employee exemption table.
            if (NPSCCD2_EmployerContri == null)
            {
                NPSCCD2_EmployerContri = objtmpEmployeeTDSExemptionDataTable.Select("ExcelExemptionCategory = '80CCD(2)_EmployerNPSContribution'").FirstOrDefault();
            }
            decimal DeductibleAmount = 0;
            if (NPSCCD2_EmployerContri != null)
            {
                // The actual contribution is converted to a whole number before being compared.
                NPSCCD2ContriDeductionAmount = Convert.ToInt64(NPSCCD2_EmployerContri["ActualAmount"]);
                DeductibleAmount = NPSCCD2ContriDeductionAmount;
                string Query = "";
                EmployeeId = Convert.ToInt64(EmployeeId).ToString();
                SalaryMonth = SalaryMonth.Replace("'", "''");
                // Sums the Basic and DA heads actually paid from the year start up to the given
                // month, limited to heads of the employee's salary structure valid from the year
                // start.
                Query = string.Format("Select sum(SalaryHeadAmount) from PRoll_EmployeeActualEarningSalaryHeads where SalaryHeadId in (Select SalaryHeadId from PRoll_SalaryStructureHeads where TDSExemptionReferenceId in (select TDSRefId from PRoll_TDSRef where TDSRef in ('Tax - Basic', 'Tax - DA')) and ValidTo>= '{0}' and SalaryStructureId = {1}) and SalaryMonthYear between '{2}' and '{3}' and EmployeeId = {4} and SalaryMonthYear<='{5}'", FinalcialYearBeginMonth, SalaryStructureId.ToString(), FinalcialYearBeginMonth, FinalcialYearEndMonth, EmployeeId, SalaryMonth);
                decimal TotalBasicDAEarnedAmountTiilNow = SmartOfficePayroll_ExecuteScalarDecimal(Query, "");
                // Reads the theoretical Basic and DA for the given month only, which serves as the
                // monthly rate for the rest of the year.
                Query = string.Format("Select sum(SalaryHeadAmount) from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails where SalaryHeadId in (Select SalaryHeadId from PRoll_SalaryStructureHeads where TDSExemptionReferenceId in (select TDSRefId from PRoll_TDSRef where TDSRef in ('Tax - Basic', 'Tax - DA')) and ValidTo>= '{0}' and SalaryStructureId = {1}) and SalaryMonthYear between '{2}' and '{3}' and EmployeeId = {4} and SalaryMonthYear='{5}'", FinalcialYearBeginMonth, SalaryStructureId.ToString(), FinalcialYearBeginMonth, FinalcialYearEndMonth, EmployeeId, SalaryMonth);
                decimal TotalBasicDATheoriticalAmount = SmartOfficePayroll_ExecuteScalarDecimal(Query, "");
                // Projected yearly Basic plus DA is the earned amount plus the monthly rate times
                // RemainingMonth; for example, 300000 plus 50000 × 6 gives 600000.
                decimal TotalBasicDAMonthConsider = TotalBasicDATheoriticalAmount * (decimal)RemainingMonth;
                decimal TotalBasicDAAmountFinancialYearAmount = TotalBasicDAEarnedAmountTiilNow + TotalBasicDAMonthConsider;
                Query = "Select MasterCompanyType from PRoll_MasterCompany";
                string MasterCompanyType = SmartOfficePayroll_ExecuteScalarString(Query, "");

                Query = "Select NPSPrivatePercentage from proll_NPS80CCDLimit where EffectiveFinancialYear=" + FinancialYear.ToString();
                decimal NPSPercentage = SmartOfficePayroll_ExecuteScalarDecimal(Query, "");
                // Percentages are stored as whole numbers and divided by 100; for example, 10
                // becomes 0.1, giving an eligible amount of 60000 on 600000.
                NPSPercentage = NPSPercentage / 100;
                decimal TotalEligible80CCd2Amount = TotalBasicDAAmountFinancialYearAmount * Convert.ToDecimal(NPSPercentage);
                // A company typed exactly "Government" uses the government percentage instead,
                // stored and turned into a fraction the same way.
                if (MasterCompanyType == "Government")
                {
                    Query = "Select NPSGovermentPercentage from proll_NPS80CCDLimit where EffectiveFinancialYear=" + FinancialYear.ToString();
                    decimal NPSGovermentPercentage = SmartOfficePayroll_ExecuteScalarDecimal(Query, "");
                    NPSGovermentPercentage = NPSGovermentPercentage / 100;
                    TotalEligible80CCd2Amount = TotalBasicDAAmountFinancialYearAmount * Convert.ToDecimal(NPSGovermentPercentage);
                }
                // The deduction is the smaller of the contribution and the eligible amount; for
                // example, 72000 against 60000 yields 60000.
                if (DeductibleAmount > TotalEligible80CCd2Amount)
                {
                    DeductibleAmount = TotalEligible80CCd2Amount;
                }
                writelog(string.Format("NPSCCD2Contri Declared Amount {0} and TotalBasicDAEarnedAmountTiilNow {1} ", NPSCCD2ContriDeductionAmount, TotalBasicDAEarnedAmountTiilNow) + string.Format("and TotalBasicDATheoriticalAmount {0} and RemainingMonth {1} ", TotalBasicDATheoriticalAmount, RemainingMonth) + string.Format("and TotalBasicDAAmountFinancialYearAmount {0} and TotalEligible80CCd2Amount {1}", TotalBasicDAAmountFinancialYearAmount, TotalEligible80CCd2Amount) + string.Format(" and Total80CCD2DeductibleAmount {0}", DeductibleAmount));
                // The in-memory row updated here is found by exemption category name, so the
                // category sums in CalculateTaxableIncome pick up the capped value.
                DataRow objmpEmployeeTDSExemptionDataRow1 = objtmpEmployeeTDSExemptionDataTable.Select("TDSExemptionId<>" + 1 + " and ExemptionCategory='" + ExemptionCategory + "'").FirstOrDefault();
                objmpEmployeeTDSExemptionDataRow1["DeductibleAmount"] = DeductibleAmount;
                // The same capped figure is persisted against the NPS row's exemption id for this
                // employee and year.
                Query = "update Proll_EmployeeTDSExemption set DeductibleAmount=" + DeductibleAmount.ToString() + " where TDSExemptionId=" + NPSCCD2_EmployerContri["TDSExemptionId"].ToString() + " and EmployeeId=" + EmployeeId + " and FinancialYear=" + FinancialYear.ToString() + "";
                SmartOfficePayroll_ExecuteNonQuery(Query, "");
            }
            return DeductibleAmount;
        }
    }
}
