/*
 * Computes statutory payroll figures and builds monthly statutory report data from the payroll
 * database through the SmartOfficePayroll_* query helpers of the base class. CalculatePT and
 * CalculatePTForITProj add up the PT-relevant heads of a salary-structure table and look up the
 * matching slab rate in PRoll_PTGroupRate. For half-yearly groups they adjust the charge, and the
 * projection variant then scales one period's charge over the rest of the financial year.
 * EmployeeHRAForProjection walks a range of months and adds up, for each month, the lowest of
 * three HRA amounts. The report methods open a connection, fill DataTables in a fixed order into a
 * DataSet and close the connection in finally, while ToIdList and CheckSortBy normalise the id
 * list and check the sort clause before they are spliced into SQL text.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Text.RegularExpressions;

using TorroTec.Models;
using TorroTec.Common;

namespace TorroTec.DataAccessLayer
{
    public partial class RepotManagement : DatabaseGlobal
    {
        #region CalculatePT
        /// <summary>
        /// Returns (PT amount, LastMonth, LastMonthAmount). When IsZeroPT is true or PTGroupId is
        /// not positive, no query runs and all three values are zero. LastMonth and LastMonthAmount
        /// are returned as read from the matching rate row even when they did not change the
        /// amount. A MonthMultiply other than 1 turns off the special-month override.
        /// </summary>
        public Tuple<decimal, int, decimal> CalculatePT(string SalaryMonth, string EmployeeId,
            DataTable objSalaryStructureHeadsDataTable, bool IsZeroPT, int PTGroupId, string Gender
            , int MonthMultiply = 1)
        {
            decimal TotalAmount = 0;
            decimal PTAmount = 0;
            int LastMonth = 0;
            decimal LastMonthAmount = 0;
            if (IsZeroPT)
            {
                PTAmount = 0;
                TotalAmount = 0;
            }
            else if (!IsZeroPT && PTGroupId > 0)
            {
                // Doubles single quotes so the gender can sit inside the quoted SQL literal below.
                // A null gender stays null, and string concatenation then splices it in as empty
                // text.
                Gender = Gender?.Replace("'", "''");
                // Normalises the month to yyyy-MM-dd for the #-delimited date literals.
                // Convert.ToDateTime throws FormatException on text it cannot parse, so a bad
                // month fails before any query runs.
                SalaryMonth = Convert.ToDateTime(SalaryMonth).ToString("yyyy-MM-dd");
                // PT gross is the sum of SalaryHeadAmount over the heads flagged IsPTDependOn=1.
                // Each flagged row adds the amount of the first row with its SalaryHeadId, which
                // is its own amount as long as head ids are unique in the table. Example: flagged
                // Basic 15000 and DA 5000 give a gross of 20000, and an empty or unflagged table
                // gives 0.
                foreach (DataRow dr in objSalaryStructureHeadsDataTable.Select("IsPTDependOn=1"))
                {
                    DataRow itm = objSalaryStructureHeadsDataTable.Select("SalaryHeadId=" + dr["SalaryHeadId"]?.ToString()).FirstOrDefault();
                    if (itm != null)
                    {
                        TotalAmount = TotalAmount + Convert.ToDecimal(itm["SalaryHeadAmount"]);
                    }
                }
                string PTPeriod = "";
                // ReturnPeriod decides the half-yearly branch further down, and only the exact
                // text "Half Yearly" takes it.
                PTPeriod = SmartOfficePayroll_ExecuteScalarString("select ReturnPeriod from PRoll_PTGroup where PTGroupId=" + PTGroupId.ToString(), "");
                // Among the rates for this group and gender whose EffectiveFrom is on or before
                // the salary month and whose MiniumSlab to MaxiumSlab range contains the gross,
                // the row with the newest EffectiveFrom supplies PTRate. If an April row and a row
                // from the previous year both cover a 20000 gross, the April row wins.
                PTAmount = SmartOfficePayroll_ExecuteScalarDecimal("select top 1 PTRate from PRoll_PTGroupRate where PTGroupId=" + PTGroupId.ToString()
                    + " and #" + SalaryMonth + "#>=EffectiveFrom and " + TotalAmount.ToString() + " between MiniumSlab and MaxiumSlab and Gender='" + Gender + "' order by EffectiveFrom desc", "");
                SmartOfficePayroll_ExecuteScalarInt("select top 1 PTGroupRateId from PRoll_PTGroupRate where PTGroupId=" + PTGroupId.ToString()
                    + " and #" + SalaryMonth + "#>=EffectiveFrom and " + TotalAmount.ToString() + " between MiniumSlab and MaxiumSlab and Gender='" + Gender + "' order by EffectiveFrom desc", "");

                int PTGroupRateId = 0;
                // LastMonth and LastMonthAmount are read with the same filter and order as the
                // rate, so they come from the same matching row and let one calendar month carry a
                // different amount.
                LastMonth = SmartOfficePayroll_ExecuteScalarInt("select top 1 LastMonth from PRoll_PTGroupRate where PTGroupId=" + PTGroupId.ToString()
                    + " and #" + SalaryMonth + "#>=EffectiveFrom  and " + TotalAmount.ToString() + " between MiniumSlab and MaxiumSlab and Gender='" + Gender + "' order by EffectiveFrom desc", "");

                LastMonthAmount = SmartOfficePayroll_ExecuteScalarInt("select top 1 LastMonthAmount from PRoll_PTGroupRate where PTGroupId=" + PTGroupId.ToString()
                 + " and #" + SalaryMonth + "#>=EffectiveFrom  and " + TotalAmount.ToString() + " between MiniumSlab and MaxiumSlab and Gender='" + Gender + "' order by EffectiveFrom desc", "");


                PTGroupRateId = SmartOfficePayroll_ExecuteScalarInt("select top 1 PTGroupRateId from PRoll_PTGroupRate where PTGroupId=" + PTGroupId.ToString()
                 + " and #" + SalaryMonth + "#>=EffectiveFrom  and " + TotalAmount.ToString() + " between MiniumSlab and MaxiumSlab and Gender='" + Gender + "' order by EffectiveFrom desc", "");


                // The override applies only when the salary month's calendar month equals
                // LastMonth and MonthMultiply is 1. Example: LastMonth 2 with a February salary
                // month replaces the rate by LastMonthAmount.
                if (LastMonth > 0 && MonthMultiply == 1)
                {
                    if (Convert.ToDateTime(SalaryMonth).Month == LastMonth)
                    {
                        PTAmount = LastMonthAmount;
                    }
                }


                string SalaryYearFrom = "";
                string SalaryYearTo = "";

                int MonthFrom = 0;
                int YearFrom = 0;


                // The calendar month and year of the salary month anchor the half-year windows
                // below.
                MonthFrom = Convert.ToDateTime(SalaryMonth).Month;
                YearFrom = Convert.ToDateTime(SalaryMonth).Year;
                int ActualYearsFrom = 0;
                decimal TakenGrossAmount = 0;


                // For half-yearly groups the monthly rate is dropped. PT is charged only in
                // September and March, on the gross of the whole half year, and every other month
                // returns 0. This also discards any LastMonth override made above.
                if (PTPeriod == "Half Yearly")
                {
                    PTAmount = 0;
                    // The stored PTGrossAmount of months dated 1 April to 1 August is summed, the
                    // current month's gross is added, and the rate is looked up on that total.
                    // Example: five stored months of 20000 plus a current 20000 give 120000, and
                    // the slab containing 120000 supplies the PT.
                    if (Convert.ToDateTime(SalaryMonth).Month == 9)//Month of September last half years are 5months(April onwards)
                    {
                        if (MonthFrom <= 3)
                        {
                            ActualYearsFrom = YearFrom - 1;
                        }
                        else
                        {
                            ActualYearsFrom = YearFrom;
                        }

                        SalaryYearFrom = ActualYearsFrom.ToString() + "-04-01";
                        SalaryYearTo = ActualYearsFrom.ToString() + "-08-01";

                        // BETWEEN is inclusive at both #-dated ends, so the window runs from 1
                        // April to 1 August of ActualYearsFrom for every employee id in the
                        // normalised list.
                        TakenGrossAmount = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(PTGrossAmount) from PRoll_ActualEmployeePF_ESI_PT_Deductions " +
                            " where EmployeeId=" + ToIdList(EmployeeId) + " and SalaryMonthYear between #" + SalaryYearFrom + "# and #" + SalaryYearTo + "#", "");
                        TakenGrossAmount = TakenGrossAmount + TotalAmount;

                        PTAmount = SmartOfficePayroll_ExecuteScalarDecimal("select top 1 PTRate from PRoll_PTGroupRate where PTGroupId=" + PTGroupId.ToString()
                    + " and  #" + SalaryMonth + "#>=EffectiveFrom and " + TakenGrossAmount.ToString() + " between MiniumSlab and MaxiumSlab  and Gender='" + Gender + "' order by EffectiveFrom desc", "");


                    }
                    else if (Convert.ToDateTime(SalaryMonth).Month == 3)//Month of March last half years are 5months(October onwards)
                    {
                        // March sums stored months dated from 1 October of the previous year to 1
                        // February of this year, adds the current month's gross and looks the rate
                        // up on the total. For a salary month of 2024-03-01 the window is
                        // 2023-10-01 to 2024-02-01.
                        string SalaryYearFrom1 = "";
                        string SalaryYearTo1 = "";
                        ActualYearsFrom = YearFrom;

                        SalaryYearFrom1 = (ActualYearsFrom - 1).ToString() + "-10-01";
                        SalaryYearTo1 = ActualYearsFrom.ToString() + "-02-01";

                        TakenGrossAmount = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(PTGrossAmount) from PRoll_ActualEmployeePF_ESI_PT_Deductions  " +
                            " where EmployeeId=" + ToIdList(EmployeeId) + " and SalaryMonthYear between #" + SalaryYearFrom1 + "# and #" + SalaryYearTo1 + "#", "");
                        TakenGrossAmount = TakenGrossAmount + TotalAmount;

                        PTAmount = SmartOfficePayroll_ExecuteScalarDecimal("select top 1 PTRate from PRoll_PTGroupRate where PTGroupId=" + PTGroupId.ToString()
                   + " and  #" + SalaryMonth + "#>=EffectiveFrom and " + TakenGrossAmount.ToString() + " between MiniumSlab and MaxiumSlab and Gender='" + Gender + "' order by EffectiveFrom desc", "");


                    }

                }

            }
            // The tuple order is fixed: Item1 is the PT amount, Item2 the LastMonth value and
            // Item3 its amount.
            return Tuple.Create(PTAmount, LastMonth, LastMonthAmount);
        }
        #endregion

        /// <summary>
        /// Returns (rent paid, exempt HRA, HRA received, rent minus 10% of base, percentage of
        /// base), each summed over BeginMonth to EndMonth. Employee and company details are loaded
        /// first. Rent and metro status are read per month from Proll_EmployeeMonthlyRentPaid, and
        /// salary and arrear amounts come from the given table and the database.
        /// </summary>
        public Tuple<decimal, decimal, decimal, decimal, decimal> EmployeeHRAForProjection(bool IsZeroHRA, int EmployeeId, DateTime BeginMonth, DateTime EndMonth, int FinancialYear
          , DataTable objPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetailsDataTable)
        {
            int IsItNotTheWholeYearRentAllowance = 1;

            EmployeeManagement objEmployeeManagement = new EmployeeManagement();
            Employee objEmployee = objEmployeeManagement.GetEmployeeDetails(EmployeeId);

            CompanyManagement objCompanyManagement = new CompanyManagement();
            Company objCompanyModel =
                objCompanyManagement.GetCompanyDetails(objEmployee.CompanyId);


            DateTime fromDateEmployee = objEmployee.DOJ;
            DateTime toDateEmployee = objEmployee.DOR;

            bool ISEmployeeMetro = true;
            decimal TotalHRA = 0;
            decimal HRADeclaredAmount = 0;
            decimal TotalTakenHRAamount = 0;
            decimal TotalTakenRentAmount = 0;
            decimal AdjHRAAmount = 0;
            StringBuilder HRALogString = new System.Text.StringBuilder();
            #region for new tax regime
            if (IsItNotTheWholeYearRentAllowance == 0)//for new tax regime
            {

                //Either of the below three amounts i.e. actual/minimum HRA amount

                DateTime RentCalculationFromDate = BeginMonth;
                DateTime RentCalculationToDate = EndMonth;
                decimal TotalHRA1 = 0;
                decimal ActualHRAReceived = 0;
                foreach (DataRow dr in objPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetailsDataTable.Select("TDSExemptionReferenceId=" + (int)TDSReference.HRA))
                {
                    ActualHRAReceived += Convert.ToDecimal(dr["SalaryHeadAmount"]);
                }
                DateTime FinancialYearLastDate = Convert.ToDateTime((FinancialYear + 1).ToString() + "-03-31");
                int DateDiffForFirstLastPaidDays = 30;
                if (fromDateEmployee.Year != 1900)
                {
                    DateDiffForFirstLastPaidDays = Math.Abs(CommonFunction.DateDiff_int(DateInterval.Day, fromDateEmployee, FinancialYearLastDate));
                }

                if (toDateEmployee < FinancialYearLastDate && fromDateEmployee.Year != 1900)
                {
                    DateDiffForFirstLastPaidDays = Math.Abs(CommonFunction.DateDiff_int(DateInterval.Day, fromDateEmployee, toDateEmployee));

                }
                string FinStr = "Select Top 1 DeclaredAmount from proll_EmployeeTDSExemption where FinancialYear=" + FinancialYear.ToString() + " and TDSExemptionId=1 and EmployeeId=" + EmployeeId.ToString();


                HRADeclaredAmount = SmartOfficePayroll_ExecuteScalarDecimal(FinStr, "");
                foreach (DataRow dr in objPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetailsDataTable.Select("TDSExemptionReferenceId in(2,12)"
                    + " and SalaryMonthYear >= '" + RentCalculationFromDate.ToString("yyyy-MM-dd") + "' and SalaryMonthYear<='" + RentCalculationToDate.ToString("yyyy-MM-dd") + "'"))
                {
                    TotalHRA1 += Convert.ToDecimal(dr["SalaryHeadAmount"]);
                }

                decimal HRAAmount1 = HRADeclaredAmount - (TotalHRA1 * Convert.ToDecimal(0.1));

                decimal HRAAmount2 = 0;
                if (ISEmployeeMetro == false)
                {
                    HRAAmount2 = (TotalHRA1 * Convert.ToDecimal(0.4));
                }
                else if (ISEmployeeMetro == true)
                {
                    HRAAmount2 = (TotalHRA1 * Convert.ToDecimal(0.5));
                }
                decimal HRAAmount = 0;
                decimal HRAAmount_3 = 0;
                if (ActualHRAReceived > HRAAmount1)
                {
                    HRAAmount = HRAAmount1;
                }
                else
                {
                    HRAAmount = ActualHRAReceived;
                }
                if (HRAAmount > HRAAmount2)
                {
                    HRAAmount_3 = HRAAmount2;
                }
                else
                {
                    HRAAmount_3 = HRAAmount;
                }
                TotalHRA = HRAAmount_3;
                if (TotalHRA < 0)
                {
                    TotalHRA = 0;
                }
                return Tuple.Create(HRADeclaredAmount, TotalHRA, ActualHRAReceived, HRAAmount1, HRAAmount2);
            }
            #endregion
            #region for old tax regime
            else
            {
                //Either of the below three amounts i.e. actual/minimum HRA amount

                DateTime RentCalculationFromDate = BeginMonth;
                DateTime RentCalculationToDate = EndMonth;
                decimal HouseRentActualReceivedPerMonth1 = 0;
                decimal TotalHRA1 = 0;
                decimal ActualHRAReceivedTheoritical1 = 0;
                decimal ActualHRAReceivedTheoritical2 = 0;

                ISEmployeeMetro = SmartOfficePayroll_ExecuteScalarBool("select IsMetro from Proll_EmployeeMonthlyRentPaid where RentPaidMonth=#" + RentCalculationFromDate.ToString("yyyy-MM-dd") + "# and EmployeeId=" + EmployeeId.ToString(), "");
                // Steps forward one month at a time with AddMonths(1), so BeginMonth's day of
                // month is kept. That day must match the day stored in SalaryMonthYear and
                // RentPaidMonth for the equality filters below to find rows. EndMonth is
                // inclusive, and if BeginMonth is after EndMonth the loop is skipped and every
                // total stays zero.
                while (RentCalculationFromDate <= RentCalculationToDate)
                {
                    // Metro status is read for each month and chooses between 50% (metro) and 40%
                    // of the base further down.
                    ISEmployeeMetro = SmartOfficePayroll_ExecuteScalarBool("select IsMetro from Proll_EmployeeMonthlyRentPaid where RentPaidMonth=#" + RentCalculationFromDate.ToString("yyyy-MM-dd") + "# and EmployeeId=" + EmployeeId.ToString(), "");
                    decimal HouseRentActualReceivedPerMonth = 0;

                    #region ActualHRAReceivedTheoritical
                    // HRA received for the month is the SalaryHeadAmount of rows with TDSRefId 3
                    // in the passed table, plus each head's arrear from PRoll_EmployeeArrearAmount
                    // for the same earned month.
                    DataRow[] drs = objPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetailsDataTable.Select("TDSRefId=3 and SalaryMonthYear='" + RentCalculationFromDate.ToString("yyyy-MM-dd") + "'");
                    // With no HRA row for this month, the carried amount is
                    // HouseRentActualReceivedPerMonth1. That is the stored amount of the last HRA
                    // head read in an earlier month, without arrears, and it is 0 before any month
                    // that had rows.
                    if (drs.Length == 0)
                    {
                        HouseRentActualReceivedPerMonth = HouseRentActualReceivedPerMonth1;
                    }
                    else
                    {
                        HouseRentActualReceivedPerMonth1 = 0;
                        foreach (DataRow dr in drs)
                        {
                            HouseRentActualReceivedPerMonth = HouseRentActualReceivedPerMonth + Convert.ToDecimal(dr["SalaryHeadAmount"]);

                            string SalaryHeadId = dr["SalaryHeadId"].ToString();
                            string perodicstr = "select SalaryHeadAmount from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails where employeeid=" + EmployeeId + " and SalaryMonthYear=#" + RentCalculationFromDate.ToString("yyyy-MM-dd") + "# and SalaryHeadId=" + SalaryHeadId + "";
                            // This value is overwritten for each head, so after the loop it holds
                            // only the last head's stored amount, kept for reuse in a later month
                            // that has no rows.
                            HouseRentActualReceivedPerMonth1 = SmartOfficePayroll_ExecuteScalarDecimal(perodicstr, "");
                            string perodicstr1 = "select ArrearAmount from PRoll_EmployeeArrearAmount where employeeid=" + EmployeeId + " and ArrearEarnedMonth=#" + RentCalculationFromDate.ToString("yyyy-MM-dd") + "# and SalaryHeadId=" + SalaryHeadId + "";
                            decimal ArrearAmount = SmartOfficePayroll_ExecuteScalarDecimal(perodicstr1, "");
                            HouseRentActualReceivedPerMonth = HouseRentActualReceivedPerMonth + ArrearAmount;



                        }

                    }
                    HRALogString.AppendLine("ActualHRAReceivedTheoritical - " + HouseRentActualReceivedPerMonth.ToString() + " Month - " + RentCalculationFromDate.ToString("dd-MMM-yyyy"));

                    ActualHRAReceivedTheoritical1 = ActualHRAReceivedTheoritical1 + HouseRentActualReceivedPerMonth;
                    #endregion

                    #region RentpaidActual-10%OfBasic 
                    //RentpaidActual
                    decimal RentPaidInRespectMonth = SmartOfficePayroll_ExecuteScalarDecimal("select RentPaidAmount from Proll_EmployeeMonthlyRentPaid where RentPaidMonth=#" + RentCalculationFromDate.ToString("yyyy-MM-dd") + "# and EmployeeId=" + EmployeeId.ToString(), "");
                    decimal PeriodicAmount21 = 0;
                    //10%OfBasicTheoritical
                    drs = objPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetailsDataTable.Select("TDSRefId in (2,12) and SalaryMonthYear='" + RentCalculationFromDate.ToString("yyyy-MM-dd") + "'");
                    if (drs.Length == 0)
                    {
                        PeriodicAmount21 = PeriodicAmount21 + TotalHRA1;
                    }
                    else
                    {
                        TotalHRA1 = 0;
                        foreach (DataRow dr in drs)
                        {
                            PeriodicAmount21 = PeriodicAmount21 + Convert.ToDecimal(dr["SalaryHeadAmount"]);

                            string SalaryHeadId = dr["SalaryHeadId"].ToString();
                            string perodicstr = "select SalaryHeadAmount from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails where employeeid=" + EmployeeId + " and SalaryMonthYear=#" + RentCalculationFromDate.ToString("yyyy-MM-dd") + "# and SalaryHeadId=" + SalaryHeadId + "";
                            TotalHRA1 = TotalHRA1 + SmartOfficePayroll_ExecuteScalarDecimal(perodicstr, "");
                            string perodicstr1 = "select ArrearAmount from PRoll_EmployeeArrearAmount where employeeid=" + EmployeeId + " and ArrearEarnedMonth=#" + RentCalculationFromDate.ToString("yyyy-MM-dd") + "# and SalaryHeadId=" + SalaryHeadId + "";
                            decimal ArrearAmount = SmartOfficePayroll_ExecuteScalarDecimal(perodicstr1, "");
                            PeriodicAmount21 = PeriodicAmount21 + ArrearAmount;

                        }
                   

                    }
                    // Rent paid is summed before the 10% rule is applied, so the first returned
                    // value is the raw rent total.
                    ActualHRAReceivedTheoritical2 = ActualHRAReceivedTheoritical2 + RentPaidInRespectMonth;
                   
                    //RentpaidActual-10%OfBasic

                    decimal ActualHRAReceivedTheoritical4 = RentPaidInRespectMonth - (PeriodicAmount21 * Convert.ToDecimal(0.1));

                    HRALogString.AppendLine("RentPaid-10%(Basic+DA - " + ActualHRAReceivedTheoritical4.ToString() + " Month - " + RentCalculationFromDate.ToString("dd-MMM-yyyy"));


                    if (ActualHRAReceivedTheoritical4 < 0)
                    {
                        ActualHRAReceivedTheoritical4 = 0;
                    }
                    TotalTakenHRAamount = TotalTakenHRAamount + ActualHRAReceivedTheoritical4;
                    #endregion

                    #region  40% of Basic+DA-40%*MetrO/Non-Metro
                    // The third candidate is 50% of the base for a metro month and 40% otherwise.
                    // With a base of 30000 that gives 15000 or 12000.
                    decimal ActualHRAReceivedTheoritical5 = 0;

                    if (ISEmployeeMetro == false)
                    {
                        ActualHRAReceivedTheoritical5 = PeriodicAmount21 * Convert.ToDecimal(0.4);
                    }
                    else if (ISEmployeeMetro == true)
                    {
                        ActualHRAReceivedTheoritical5 = PeriodicAmount21 * Convert.ToDecimal(0.5);
                    }
                    HRALogString.AppendLine("40% Basic+DA  - " + ActualHRAReceivedTheoritical5.ToString() + " Month - " + RentCalculationFromDate.ToString("dd-MMM-yyyy"));
                    TotalTakenRentAmount = TotalTakenRentAmount + ActualHRAReceivedTheoritical5;

                    // The month's exemption is the smallest of HRA received, rent minus 10%, and
                    // the percentage of base, floored at 0. With HRA 10000 and candidates of 9000
                    // and 15000, the month adds 9000 to TotalHRA.
                    decimal[] TotalAmountsArray =
                    {

                       HouseRentActualReceivedPerMonth,
                     ActualHRAReceivedTheoritical4,
                     ActualHRAReceivedTheoritical5

                    };
                    if (TotalHRA < 0)
                    {
                        TotalHRA = 0;
                    }
                    AdjHRAAmount = TotalAmountsArray.Min();
                    if (AdjHRAAmount < 0)
                    {
                        AdjHRAAmount = 0;
                    }

                    HRALogString.AppendLine("LowestOfThree  - " + AdjHRAAmount.ToString() + " Month - " + RentCalculationFromDate.ToString("dd-MMM-yyyy"));
                    TotalHRA = TotalHRA + AdjHRAAmount;
                    #endregion

                    RentCalculationFromDate = RentCalculationFromDate.AddMonths(1);
                }

                if (TotalHRA < 0)
                {
                    TotalHRA = 0;
                }
                // IsZeroHRA runs only after the full loop. It zeroes rent paid, both candidate
                // totals and the exemption, but leaves the HRA-received total as computed.
                if (IsZeroHRA)
                {
                    TotalTakenRentAmount = 0;
                    TotalTakenHRAamount = 0;
                    TotalHRA = 0;
                    ActualHRAReceivedTheoritical2 = 0;
                }
                // The item order differs from the variable names: Item1 is total rent paid, Item2
                // the exemption, Item3 HRA received, Item4 the rent-minus-10% total and Item5 the
                // percentage-of-base total.
                return Tuple.Create(ActualHRAReceivedTheoritical2, TotalHRA, ActualHRAReceivedTheoritical1, TotalTakenHRAamount, TotalTakenRentAmount);
            }
            #endregion
        }

        /// <summary>
        /// Works out one month's PT for the projection and multiplies it by the number of months
        /// left in the financial year, or by the September and March months left for a
        /// half-yearly group.
        /// </summary>
        public decimal CalculatePTForITProj(string SalaryMonth, string EmployeeId, DataTable objSalaryStructureHeadsDataTable, bool IsZeroPT, int PTGroupId, string Gender,
            int FinancialYears, DateTime BeginMonth, DateTime EndMonth)
        {
            bool IsHalfYearly = false;
            decimal TotalAmount = 0;
            decimal PTAmount = 0;
            if (IsZeroPT)
            {
                PTAmount = 0;
                TotalAmount = 0;
            }
            else if (!IsZeroPT && PTGroupId > 0)
            {
                Gender = Gender?.Replace("'", "''");
                SalaryMonth = Convert.ToDateTime(SalaryMonth).ToString("yyyy-MM-dd");
                // This is the same gross and rate lookup as CalculatePT: the sum of the
                // IsPTDependOn heads selects the newest effective slab for the group and gender.
                foreach (DataRow dr in objSalaryStructureHeadsDataTable.Select("IsPTDependOn=1"))
                {
                    DataRow itm = objSalaryStructureHeadsDataTable.Select("SalaryHeadId=" + dr["SalaryHeadId"]?.ToString()).FirstOrDefault();
                    if (itm != null)
                    {
                        TotalAmount = TotalAmount + Convert.ToDecimal(itm["SalaryHeadAmount"]);
                    }
                }
                string PTPeriod = SmartOfficePayroll_ExecuteScalarString("select ReturnPeriod from PRoll_PTGroup where PTGroupId=" + PTGroupId.ToString(), "");
                PTAmount = SmartOfficePayroll_ExecuteScalarDecimal("select top 1 PTRate from PRoll_PTGroupRate where PTGroupId=" + PTGroupId.ToString()
                    + " and #" + SalaryMonth + "#>=EffectiveFrom and " + TotalAmount.ToString() + " between MiniumSlab and MaxiumSlab and Gender='" + Gender + "' order by EffectiveFrom desc", "");
                SmartOfficePayroll_ExecuteScalarInt("select top 1 PTGroupRateId from PRoll_PTGroupRate where PTGroupId=" + PTGroupId.ToString()
                    + " and #" + SalaryMonth + "#>=EffectiveFrom and " + TotalAmount.ToString() + " between MiniumSlab and MaxiumSlab and Gender='" + Gender + "' order by EffectiveFrom desc", "");

                int LastMonth = SmartOfficePayroll_ExecuteScalarInt("select top 1 LastMonth from PRoll_PTGroupRate where PTGroupId=" + PTGroupId.ToString()
                    + " and #" + SalaryMonth + "#>=EffectiveFrom  and " + TotalAmount.ToString() + " between MiniumSlab and MaxiumSlab and Gender='" + Gender + "' order by EffectiveFrom desc", "");

                decimal LastMonthAmount = SmartOfficePayroll_ExecuteScalarInt("select top 1 LastMonthAmount from PRoll_PTGroupRate where PTGroupId=" + PTGroupId.ToString()
                    + " and #" + SalaryMonth + "#>=EffectiveFrom  and " + TotalAmount.ToString() + " between MiniumSlab and MaxiumSlab and Gender='" + Gender + "' order by EffectiveFrom desc", "");

                SmartOfficePayroll_ExecuteScalarInt("select top 1 PTGroupRateId from PRoll_PTGroupRate where PTGroupId=" + PTGroupId.ToString()
                    + " and #" + SalaryMonth + "#>=EffectiveFrom  and " + TotalAmount.ToString() + " between MiniumSlab and MaxiumSlab and Gender='" + Gender + "' order by EffectiveFrom desc", "");

                // Here the LastMonth override has no multiplier condition. When the start month is
                // LastMonth, that single month's amount, rather than the normal rate, is
                // multiplied across all remaining months.
                if (LastMonth > 0)
                {
                    if (Convert.ToDateTime(SalaryMonth).Month == LastMonth)
                    {
                        PTAmount = LastMonthAmount;
                    }
                }

                if (PTPeriod == "Half Yearly")
                {
                    PTAmount = 0;
                    // IsHalfYearly switches the multiplier below from every remaining month to the
                    // count of Septembers and Marches.
                    IsHalfYearly = true;
                    // In a half-yearly group the rate is looked up for any start month and charged
                    // once per September and March left. Here
                    // the rate is looked up on the month's gross alone, not on the half-year sum.
                    if (Convert.ToDateTime(SalaryMonth).Month == 9)
                    {
                        PTAmount = SmartOfficePayroll_ExecuteScalarDecimal("select top 1 PTRate from PRoll_PTGroupRate where PTGroupId=" + PTGroupId.ToString()
                            + " and  #" + SalaryMonth + "#>=EffectiveFrom and " + TotalAmount.ToString() + " between MiniumSlab and MaxiumSlab  and Gender='" + Gender + "' order by EffectiveFrom desc", "");
                    }
                    else
                    {
                        PTAmount = SmartOfficePayroll_ExecuteScalarDecimal("select top 1 PTRate from PRoll_PTGroupRate where PTGroupId=" + PTGroupId.ToString()
                            + " and  #" + SalaryMonth + "#>=EffectiveFrom and " + TotalAmount.ToString() + " between MiniumSlab and MaxiumSlab and Gender='" + Gender + "' order by EffectiveFrom desc", "");
                    }
                }
            }

            // The projection starts at the employee's earliest SalaryMonthYear row between
            // BeginMonth and EndMonth in PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails,
            // not at SalaryMonth.
            DateTime FirstSalaryMonth = SmartOfficePayroll_ExecuteScalarDateTime("Select Top 1 SalaryMonthYear from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails where EmployeeId = " + ToIdList(EmployeeId)
                + " and SalaryMonthYear between #" + BeginMonth.ToString("yyyy-MM-dd") + "# and #" + EndMonth.ToString("yyyy-MM-dd") + "#  order by SalaryMonthYear asc", "");
            // Counts the months from that first month up to 1 March following the financial year's
            // start year, as measured by CommonFunction.DateDiff_int. For FinancialYears 2024 the
            // end point is 2025-03-01.
            int RemainingMonths = CommonFunction.DateDiff_int(DateInterval.Month, FirstSalaryMonth, Convert.ToDateTime((FinancialYears + 1).ToString() + "-03-01"));
            if (IsHalfYearly)
            {
                int HalfYearMonths = 0;
                // Counts Septembers and Marches among the RemainingMonths months starting at
                // FirstSalaryMonth; the month at offset RemainingMonths itself is not visited.
                // Example: starting in June with RemainingMonths 9, the loop visits June to
                // February and counts one September.
                for (int i = 0; i < RemainingMonths; i++)
                {
                    int ProjMonth = FirstSalaryMonth.AddMonths(i).Month;
                    if (ProjMonth == 9 || ProjMonth == 3)
                    {
                        HalfYearMonths++;
                    }
                }
                RemainingMonths = HalfYearMonths;
            }
            // The result is one period's PT times the month count, so a zero rate or zero months
            // gives 0.
            PTAmount = PTAmount * RemainingMonths;
            return PTAmount;
        }

        /// <summary>
        /// Builds a DataSet of four tables in this order: master company details, ESI rows for the
        /// selected employees and month, their pay and present days, and every company with its ESI
        /// group number.
        /// </summary>
        public DataSet ESIMonthlyReport(string EmployeeIds, string SalaryMonth, string SortBy = " order by stringCode,NumericCode")
        {
            // Each id is reparsed as a number and the sort clause is checked before either is
            // spliced into SQL. Bad ids throw FormatException and a bad sort clause throws
            // ArgumentException, both before the connection opens.
            EmployeeIds = ToIdList(EmployeeIds);
            SortBy = CheckSortBy(SortBy);
            DataSet objDataSet = new DataSet();
            try
            {
                // One connection stays open for all the fills. The finally block closes it even
                // when a query throws, in which case the exception propagates and no DataSet is
                // returned.
                OpenConnection();
                string strQuery = "select ResponsiblePerosnName,MasterCompanyAddress,MasterCompanyName,MasterCompanyCode,MasterCompanyGroupCode from PRoll_MasterCompany";
                DataTable objMasterCompanyDataTable = new DataTable();
                SmartOfficePayroll_FillDataTable(strQuery, "", objMasterCompanyDataTable, "");

                // Only that month's deduction rows for employees with IsESINo=1 are listed. The
                // inner joins drop employees whose company has no matching ESI group, and a null
                // ESI gross reads as 0.
                strQuery = "SELECT Employees.EmployeeId, Employees.EmployeeCode, Employees.EmployeeName, Employees.ESINo, Employees.ESIDispensary, Employees.CompanyId, PRoll_ESIGroup.ESINumber as CompanyESINumber, "
                    + "isnull(PRoll_ActualEmployeePF_ESI_PT_Deductions.ESIGrossAmount , 0) as ESIGrossAmount  , PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeESIAmount, PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployerESIAmount, "
                    + "Companies.CompanySName, PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear as SalaryMonth "
                    + "FROM ((Employees INNER JOIN PRoll_ActualEmployeePF_ESI_PT_Deductions ON Employees.EmployeeId = PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId) "
                    + "INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN PRoll_ESIGroup ON Companies.ESIGroupId = PRoll_ESIGroup.ESIGroupId "
                    + "where PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId in (" + EmployeeIds + ") and PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear=#"
                    + Convert.ToDateTime(SalaryMonth).ToString("yyyy-MM-dd") + "# and IsESINo=1 " + SortBy;
                DataTable objESIDataTable = new DataTable();
                SmartOfficePayroll_FillDataTable(strQuery, "", objESIDataTable, "");

                // The same SortBy text is appended here too, so any column it names must resolve
                // in both queries.
                strQuery = "SELECT PRoll_EmployeeActualPresentDays.SalaryPayDays as PayDays, PRoll_EmployeeActualPresentDays.PresentDays as PresentCount, PRoll_EmployeeActualPresentDays.EmployeeId "
                    + "FROM PRoll_EmployeeActualPresentDays INNER JOIN Employees ON PRoll_EmployeeActualPresentDays.EmployeeId = Employees.EmployeeId "
                    + "where PRoll_EmployeeActualPresentDays.EmployeeId in (" + EmployeeIds + ") and PRoll_EmployeeActualPresentDays.SalaryMonthYear=#"
                    + Convert.ToDateTime(SalaryMonth).ToString("yyyy-MM-dd") + "# " + SortBy;
                DataTable objPresentDaysDataTable = new DataTable();
                SmartOfficePayroll_FillDataTable(strQuery, "", objPresentDaysDataTable, "");

                // This query is not filtered by the selected employees, so every company that has
                // an ESI group is returned.
                strQuery = "select Companies.*,ESINumber from Companies inner join PRoll_ESIGroup on Companies.ESIGroupId=PRoll_ESIGroup.ESIGroupId";
                DataTable objCompaniesDataTable = new DataTable();
                SmartOfficePayroll_FillDataTable(strQuery, "", objCompaniesDataTable, "");

                objDataSet.Tables.Add(objMasterCompanyDataTable);
                objDataSet.Tables.Add(objESIDataTable);
                objDataSet.Tables.Add(objPresentDaysDataTable);
                objDataSet.Tables.Add(objCompaniesDataTable);
            }
            finally
            {
                CloseConnection();
            }
            return objDataSet;
        }

        /// <summary>
        /// Uses the same four-table layout as ESIMonthlyReport, but takes the employee and employer
        /// ESI columns from the supplementary amounts under the regular column names. Both DataSets
        /// therefore expose the same columns, and only rows with a positive supplementary employee
        /// ESI amount appear.
        /// </summary>
        public DataSet SupplementaryESIMonthlyReport(string EmployeeIds, string SalaryMonth, string SortBy = " order by stringCode,NumericCode")
        {
            EmployeeIds = ToIdList(EmployeeIds);
            SortBy = CheckSortBy(SortBy);
            DataSet objDataSet = new DataSet();
            try
            {
                OpenConnection();
                string strQuery = "select ResponsiblePerosnName,MasterCompanyAddress,MasterCompanyName,MasterCompanyCode,MasterCompanyGroupCode from PRoll_MasterCompany";
                DataTable objMasterCompanyDataTable = new DataTable();
                SmartOfficePayroll_FillDataTable(strQuery, "", objMasterCompanyDataTable, "");

                strQuery = "SELECT Employees.EmployeeId, Employees.EmployeeCode, Employees.EmployeeName, Employees.ESINo, Employees.ESIDispensary, Employees.CompanyId, PRoll_ESIGroup.ESINumber as CompanyESINumber, "
                    + "isnull(PRoll_ActualEmployeePF_ESI_PT_Deductions.ESIGrossAmount , 0) as ESIGrossAmount  , PRoll_ActualEmployeePF_ESI_PT_Deductions.SupplementaryEmployeeESIAmount as EmployeeESIAmount, "
                    + "PRoll_ActualEmployeePF_ESI_PT_Deductions.SupplementaryEmployerESIAmount as EmployerESIAmount, Companies.CompanySName, PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear as SalaryMonth "
                    + "FROM ((Employees INNER JOIN PRoll_ActualEmployeePF_ESI_PT_Deductions ON Employees.EmployeeId = PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId) "
                    + "INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN PRoll_ESIGroup ON Companies.ESIGroupId = PRoll_ESIGroup.ESIGroupId "
                    + "where SupplementaryEmployeeESIAmount>0 and PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId in (" + EmployeeIds + ") and PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear=#"
                    + Convert.ToDateTime(SalaryMonth).ToString("yyyy-MM-dd") + "# and IsESINo=1 " + SortBy;
                DataTable objESIDataTable = new DataTable();
                SmartOfficePayroll_FillDataTable(strQuery, "", objESIDataTable, "");

                strQuery = "SELECT PRoll_EmployeeActualPresentDays.SalaryPayDays as PayDays, PRoll_EmployeeActualPresentDays.PresentDays as PresentCount, PRoll_EmployeeActualPresentDays.EmployeeId "
                    + "FROM PRoll_EmployeeActualPresentDays INNER JOIN Employees ON PRoll_EmployeeActualPresentDays.EmployeeId = Employees.EmployeeId "
                    + "where PRoll_EmployeeActualPresentDays.EmployeeId in (" + EmployeeIds + ") and PRoll_EmployeeActualPresentDays.SalaryMonthYear=#"
                    + Convert.ToDateTime(SalaryMonth).ToString("yyyy-MM-dd") + "# " + SortBy;
                DataTable objPresentDaysDataTable = new DataTable();
                SmartOfficePayroll_FillDataTable(strQuery, "", objPresentDaysDataTable, "");

                strQuery = "select Companies.*,ESINumber from Companies inner join PRoll_ESIGroup on Companies.ESIGroupId=PRoll_ESIGroup.ESIGroupId";
                DataTable objCompaniesDataTable = new DataTable();
                SmartOfficePayroll_FillDataTable(strQuery, "", objCompaniesDataTable, "");

                objDataSet.Tables.Add(objMasterCompanyDataTable);
                objDataSet.Tables.Add(objESIDataTable);
                objDataSet.Tables.Add(objPresentDaysDataTable);
                objDataSet.Tables.Add(objCompaniesDataTable);
            }
            finally
            {
                CloseConnection();
            }
            return objDataSet;
        }

        /// <summary>
        /// Builds three tables: master company details, LWF contributions with ESI gross, grade,
        /// team and designation, and pay and present days. There is no IsESINo filter here, but the
        /// inner join to PRoll_ESIGroup still drops employees whose company has no matching ESI
        /// group.
        /// </summary>
        public DataSet LWFMonthlyReport(string EmployeeIds, string SalaryMonth, string SortBy = " order by stringCode,NumericCode")
        {
            EmployeeIds = ToIdList(EmployeeIds);
            SortBy = CheckSortBy(SortBy);
            DataSet objDataSet = new DataSet();
            try
            {
                OpenConnection();
                string strQuery = "select ResponsiblePerosnName,MasterCompanyAddress,MasterCompanyName,MasterCompanyCode,MasterCompanyGroupCode from PRoll_MasterCompany";
                DataTable objMasterCompanyDataTable = new DataTable();
                SmartOfficePayroll_FillDataTable(strQuery, "", objMasterCompanyDataTable, "");

                strQuery = "SELECT Employees.EmployeeId, Employees.EmployeeCode, Employees.EmployeeName,Grade,Team,Designation,  Employees.CompanyId,  ESIGrossAmount , LWFEmployeeContri, LWFEmployerContri, "
                    + "Companies.CompanySName, PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear as SalaryMonth "
                    + "FROM ((Employees INNER JOIN PRoll_ActualEmployeePF_ESI_PT_Deductions ON Employees.EmployeeId = PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId) "
                    + "INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN PRoll_ESIGroup ON Companies.ESIGroupId = PRoll_ESIGroup.ESIGroupId "
                    + "where PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId in (" + EmployeeIds + ") and PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear=#"
                    + Convert.ToDateTime(SalaryMonth).ToString("yyyy-MM-dd") + "# " + SortBy;
                DataTable objLWFDataTable = new DataTable();
                SmartOfficePayroll_FillDataTable(strQuery, "", objLWFDataTable, "");

                strQuery = "SELECT PRoll_EmployeeActualPresentDays.SalaryPayDays as PayDays, PRoll_EmployeeActualPresentDays.PresentDays as PresentCount, PRoll_EmployeeActualPresentDays.EmployeeId "
                    + "FROM PRoll_EmployeeActualPresentDays INNER JOIN Employees ON PRoll_EmployeeActualPresentDays.EmployeeId = Employees.EmployeeId "
                    + "where PRoll_EmployeeActualPresentDays.EmployeeId in (" + EmployeeIds + ") and PRoll_EmployeeActualPresentDays.SalaryMonthYear=#"
                    + Convert.ToDateTime(SalaryMonth).ToString("yyyy-MM-dd") + "# " + SortBy;
                DataTable objPresentDaysDataTable = new DataTable();
                SmartOfficePayroll_FillDataTable(strQuery, "", objPresentDaysDataTable, "");

                objDataSet.Tables.Add(objMasterCompanyDataTable);
                objDataSet.Tables.Add(objLWFDataTable);
                objDataSet.Tables.Add(objPresentDaysDataTable);
            }
            finally
            {
                CloseConnection();
            }
            return objDataSet;
        }

        /// <summary>
        /// Splits on commas, trims each item and reparses it as Int64, so " 12, 7" becomes "12,7".
        /// An empty item, as in "12,,7" or "", or any non-numeric text throws FormatException, and
        /// a null list throws NullReferenceException.
        /// </summary>
        private static string ToIdList(string ids)
        {
            return string.Join(",", ids.Split(',').Select(id => Convert.ToInt64(id.Trim()).ToString()));
        }

        /// <summary>
        /// A null or whitespace clause passes unchanged and adds nothing to the query. Otherwise
        /// the text must be "order by" followed by comma-separated names made of letters, digits,
        /// underscores, dots or brackets, each optionally followed by asc or desc, matched
        /// case-insensitively. The default " order by stringCode,NumericCode" passes, while "order
        /// by len(name)" throws ArgumentException.
        /// </summary>
        private static string CheckSortBy(string sortBy)
        {
            if (!string.IsNullOrWhiteSpace(sortBy)
                && !Regex.IsMatch(sortBy, @"^\s*order\s+by\s+[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*\s*$", RegexOptions.IgnoreCase))
            {
                throw new ArgumentException("Invalid sort order.", nameof(sortBy));
            }
            return sortBy;
        }
    }
}
