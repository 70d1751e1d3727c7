/*
 * Provides year-to-date payroll totals and single-month lookups for one employee by building
 * hash-delimited SQL text and running it through the inherited SmartOfficePayroll helpers. Each
 * public method first passes its string inputs through YtdNumericIdLiteral and YtdDateLiteral,
 * then splices the returned text into the query. Most methods return one scalar sum.
 * GetEmployeeDeductionYTD instead fills a table and adds up several columns row by row. The two
 * helpers are stateless, so the methods keep no shared state and can be called in any order.
 */
using pelteLin_Library;
using System;
using System.Data;
using System.Globalization;
using System.Linq;

namespace TorroTec.DataAccessLayer
{
    public partial class EmployeeTheoriticalAndActualFixedSalaryHeadManagement : DatabaseGlobal
    {
      /// <summary>
      /// Rewrites an identifier in canonical invariant-culture form, so the query gets only digits
      /// and an optional sign. For example, " 0042" becomes "42" and "-5" stays "-5". Null, "12a",
      /// a decimal point or a value outside the long range all throw ArgumentException.
      /// </summary>
      private static string YtdNumericIdLiteral(string value)
      {
          long id;
          if (!long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
              throw new ArgumentException("Value is not a numeric identifier.", "value");
          return id.ToString(CultureInfo.InvariantCulture);
      }

      /// <summary>
      /// Rejects any text that contains '#', since the queries wrap dates in '#' delimiters. No
      /// other format check is made, and null is returned unchanged.
      /// </summary>
      private static string YtdDateLiteral(string value)
      {
          if (value != null && value.IndexOf('#') >= 0)
              throw new ArgumentException("Value is not a valid date.", "value");
          return value;
      }

      /// <summary>
      /// Adds the actual earning for the salary head to its arrears over the same range. For
      /// example, 1000 in actual earnings plus 200 in arrears returns 1200.
      /// </summary>
      public decimal GetEmployeeEarningYTDActualEarning(string EmployeeId, string SalaryHeadId, string FromDate, string ToDate)
        {
            EmployeeId = YtdNumericIdLiteral(EmployeeId);
            SalaryHeadId = YtdNumericIdLiteral(SalaryHeadId);
            FromDate = YtdDateLiteral(FromDate);
            ToDate = YtdDateLiteral(ToDate);
            string Query = "Select sum(SalaryHeadAmount) from PRoll_EmployeeActualEarningSalaryHeads where EmployeeId=" + EmployeeId + " and SalaryHeadId=" + SalaryHeadId
                + " and SalaryMonthYear between #" + FromDate + "# and #" + ToDate + "#";
            decimal Amount = 0;
            // The earnings table is filtered on SalaryMonthYear, while the arrear query below
            // filters on PayrollMonth.
            Amount += SmartOfficePayroll_ExecuteScalarDecimal(Query, "");


            Query = "Select sum(ArrearAmount) from PRoll_EmployeeArrearAmount where EmployeeId=" + EmployeeId + " and SalaryHeadId=" + SalaryHeadId
              + " and PayrollMonth between #" + FromDate + "# and #" + ToDate + "#";
            decimal ArrearAmount = 0;
            ArrearAmount += SmartOfficePayroll_ExecuteScalarDecimal(Query, "");

            Amount += ArrearAmount;
            return Amount;

        }

      /// <summary>
      /// Sums ArrearAmount from the actual-earning salary-head table, filtering on PayrollMonth
      /// rather than SalaryMonthYear.
      /// </summary>
      public decimal GetEmployeeArrearEarningYTDActualEarning(string EmployeeId, string SalaryHeadId, string FromDate, string ToDate)
      {
          EmployeeId = YtdNumericIdLiteral(EmployeeId);
          SalaryHeadId = YtdNumericIdLiteral(SalaryHeadId);
          FromDate = YtdDateLiteral(FromDate);
          ToDate = YtdDateLiteral(ToDate);
          string Query = "Select sum(ArrearAmount) from PRoll_EmployeeActualEarningSalaryHeads where EmployeeId=" + EmployeeId + " and SalaryHeadId=" + SalaryHeadId
              + " and PayrollMonth between #" + FromDate + "# and #" + ToDate + "#";
          decimal Amount = SmartOfficePayroll_ExecuteScalarDecimal(Query, "");
          return Amount;
      }

        /// <summary>
        /// The SalaryHeadId argument is matched against AdditionalEarningId, so callers pass an
        /// additional-earning id here.
        /// </summary>
        public decimal GetEmployeeEarningYTDActualAdditionalEarning(string EmployeeId, string SalaryHeadId, string FromDate, string ToDate)
        {
            EmployeeId = YtdNumericIdLiteral(EmployeeId);
            SalaryHeadId = YtdNumericIdLiteral(SalaryHeadId);
            FromDate = YtdDateLiteral(FromDate);
            ToDate = YtdDateLiteral(ToDate);
            string Query = "Select sum(Amount) from PRoll_ActualEmployeeAdditionalEarning where EmployeeId=" + EmployeeId + " and AdditionalEarningId=" + SalaryHeadId
                + " and SalaryMonthYear between #" + FromDate + "# and #" + ToDate + "#";
            decimal Amount = SmartOfficePayroll_ExecuteScalarDecimal(Query, "");

            return Amount;

        }

        /// <summary>
        /// Sums proof amounts, counting only rows where IsApproved=1.
        /// </summary>
        public decimal GetEmployeeEarningYTDFBPEarning(string EmployeeId, string SalaryHeadId, string FromDate, string ToDate)
        {
            EmployeeId = YtdNumericIdLiteral(EmployeeId);
            SalaryHeadId = YtdNumericIdLiteral(SalaryHeadId);
            FromDate = YtdDateLiteral(FromDate);
            ToDate = YtdDateLiteral(ToDate);
            string Query = "Select sum(SubmittedProffAmount) from PRoll_FBPEmployeeProfSubmissionDetails where EmployeeId=" + EmployeeId + " and SalaryHeadId=" + SalaryHeadId + " and PaidInMonth between #" + FromDate + "# and #" + ToDate + "# and IsApproved=1";

            // The Replace swaps the table name before execution, so the sum is actually read from
            // PRoll_FBPMonthlyPaidProofDetails with the same filters.
            decimal Amount = SmartOfficePayroll_ExecuteScalarDecimal(Query.Replace("PRoll_FBPEmployeeProfSubmissionDetails", "PRoll_FBPMonthlyPaidProofDetails"), "");
            return Amount;

        }

        public decimal GetEmployeeActualDeductionYTD(string EmployeeId, string SalaryHeadId, string FromDate, string ToDate)
        {
            EmployeeId = YtdNumericIdLiteral(EmployeeId);
            SalaryHeadId = YtdNumericIdLiteral(SalaryHeadId);
            FromDate = YtdDateLiteral(FromDate);
            ToDate = YtdDateLiteral(ToDate);
            string Query = "Select sum(SalaryHeadAmount) from PRoll_EmployeeActualDeductionSalaryHeads where EmployeeId=" + EmployeeId + " and SalaryHeadId=" + SalaryHeadId
                + " and SalaryMonthYear between #" + FromDate + "# and #" + ToDate + "#";
            decimal Amount = SmartOfficePayroll_ExecuteScalarDecimal(Query, "");


            return Amount;
        }

        /// <summary>
        /// As with additional earnings, SalaryHeadId is compared with AdditionalDeductionId.
        /// </summary>
        public decimal GetEmployeeAdditionalDeductionDeductionYTD(string EmployeeId, string SalaryHeadId, string FromDate, string ToDate)
        {
            EmployeeId = YtdNumericIdLiteral(EmployeeId);
            SalaryHeadId = YtdNumericIdLiteral(SalaryHeadId);
            FromDate = YtdDateLiteral(FromDate);
            ToDate = YtdDateLiteral(ToDate);
            string Query = "Select sum(Amount) from PRoll_ActualEmployeeAdditionalDeduction where EmployeeId=" + EmployeeId + " and AdditionalDeductionId=" + SalaryHeadId
                + " and SalaryMonthYear between #" + FromDate + "# and #" + ToDate + "#";
            decimal Amount = SmartOfficePayroll_ExecuteScalarDecimal(Query, "");

            return Amount;

        }
      /// <summary>
      /// Sums recovery amounts for one advance, matching SalaryHeadId against AdvanceId. Only rows
      /// with IsRecovered=1 whose RecoverMontYear falls in the range are counted.
      /// </summary>
      public decimal GetEmployeeAdvanceDeductionDeductionYTD(string EmployeeId, string SalaryHeadId, string FromDate, string ToDate)
      {
          EmployeeId = YtdNumericIdLiteral(EmployeeId);
          SalaryHeadId = YtdNumericIdLiteral(SalaryHeadId);
          FromDate = YtdDateLiteral(FromDate);
          ToDate = YtdDateLiteral(ToDate);
          string Query = "Select sum(AmountToRecover) from PRoll_EmployeeAdvancePaymentDetails where EmployeeId=" + EmployeeId + " and AdvanceId=" + SalaryHeadId
              + " and RecoverMontYear between #" + FromDate + "# and #" + ToDate + "# and IsRecovered=1";
          decimal Amount = SmartOfficePayroll_ExecuteScalarDecimal(Query, "");

          return Amount;

      }

      /// <summary>
      /// Reads every statutory-deduction row in the range and returns the totals in this order:
      /// employee PF, voluntary PF, employee ESI, professional tax, employer PF, employer ESI, and
      /// tax. Callers rely on this position order, so it must not be rearranged. SalaryHeadId is
      /// neither validated nor used by the query. If no rows are found, all seven values are zero.
      /// </summary>
      public Tuple<decimal, decimal, decimal, decimal, decimal, decimal, decimal> GetEmployeeDeductionYTD(string EmployeeId, string SalaryHeadId, string FromDate, string ToDate)
        {
            EmployeeId = YtdNumericIdLiteral(EmployeeId);
            FromDate = YtdDateLiteral(FromDate);
            ToDate = YtdDateLiteral(ToDate);

            string Query = "Select CurentMonthRawTax,CurentMonthEducationCess,PF_EmployeePFAmount,PF_EmployeeVolPFAmount,PFEmployeerPensionFundAmount,EmprPFContri,EPF_EPS_DiffContri," +
                "EmployeeESIAmount,EmployerESIAmount,PTAmount,LWFEmployeeContri from PRoll_ActualEmployeePF_ESI_PT_Deductions where EmployeeId=" + EmployeeId + " and SalaryMonthYear between #" + FromDate + "# and #" + ToDate + "#";
            

            DataTable DT = new DataTable();
            SmartOfficePayroll_FillDataTable(Query, "", DT, "");
            decimal EmployeePF = 0;
            decimal EmployerPF = 0;
            decimal EmployeeVPF = 0;
            decimal EmployeeESI = 0;
            decimal Tax = 0;
            decimal Other_EmployeeESI = 0;
            decimal ProfTax = 0;
            decimal LWF = 0;

            // Each row adds to every running total, so the result is the sum across all months in
            // the range.
            foreach (DataRow DR in DT.Rows)
            {
                // These two PF columns, like the rest, count as zero when null.
                EmployeePF += (DR["PF_EmployeePFAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(DR["PF_EmployeePFAmount"]));
                EmployeeVPF += (DR["PF_EmployeeVolPFAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(DR["PF_EmployeeVolPFAmount"]));
                // Tax includes the education cess. For example, a raw tax of 500 and a cess of 20
                // add 520.
                Tax += (DR["CurentMonthRawTax"] == DBNull.Value ? 0 : Convert.ToDecimal(DR["CurentMonthRawTax"])) + (DR["CurentMonthEducationCess"] == DBNull.Value ? 0 : Convert.ToDecimal(DR["CurentMonthEducationCess"]));
                // Employer PF combines three columns. For example, a pension fund of 1000, an
                // employer contribution of 500 and a null difference add 1500.
                EmployerPF += (DR["PFEmployeerPensionFundAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(DR["PFEmployeerPensionFundAmount"])) + (DR["EmprPFContri"] == DBNull.Value ? 0 : Convert.ToDecimal(DR["EmprPFContri"])) + (DR["EPF_EPS_DiffContri"] == DBNull.Value ? 0 : Convert.ToDecimal(DR["EPF_EPS_DiffContri"]));
                EmployeeESI += (DR["EmployeeESIAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(DR["EmployeeESIAmount"]));
                // This total holds the employer ESI column despite its name, and it is returned as
                // the sixth item.
                Other_EmployeeESI += (DR["EmployerESIAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(DR["EmployerESIAmount"]));
                ProfTax += (DR["PTAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(DR["PTAmount"]));
                LWF += (DR["LWFEmployeeContri"] == DBNull.Value ? 0 : Convert.ToDecimal(DR["LWFEmployeeContri"]));


            }
            // Tuple.Create fixes the item order. Item7 is Tax and Item5 is employer PF.
            return Tuple.Create(EmployeePF, EmployeeVPF, EmployeeESI, ProfTax, EmployerPF, Other_EmployeeESI, Tax);

        }


      /// <summary>
      /// Looks up the salary structure recorded for an exact payroll month, matched by equality
      /// rather than a range.
      /// </summary>
      public int   GetEmployeeSalarySalaryStructureId_NetEarning(string EmployeeId, string PayrollMonth)
      {
          EmployeeId = YtdNumericIdLiteral(EmployeeId);
          PayrollMonth = YtdDateLiteral(PayrollMonth);
          string Query = "select SalaryStructureId from PRoll_EmployeeNetEarnings where EmployeeId=" + EmployeeId + " and PayrollMonth=#" + PayrollMonth + "#";
          return SmartOfficePayroll_ExecuteScalarInt(Query, "");
      }

      /// <summary>
      /// Returns a description of the overridden TDS for one month, or an empty string when there
      /// is no row or the override flag is false or null.
      /// </summary>
      public string TDSOverridedAmount(int EmployeeId, DateTime SalaryMonthYear)
      {
          string TDSInfo = "";
          string _storeprocedure = "select IsOverrideTDS,TotalTaxDeducted from PRoll_ActualEmployeePF_ESI_PT_Deductions where employeeid=" +
             EmployeeId.ToString() + " and SalaryMonthYear=#" + SalaryMonthYear.ToString("yyyy-MM-dd") + "#";
          DataTable dt_selectsalaryheaddetails = SmartOfficePayroll_ReturnDataTable(_storeprocedure, "");
          if (dt_selectsalaryheaddetails.Rows.Count > 0)
          {

              // Only the first returned row is examined. A null flag counts as no override.
              bool _TDSOverride = dt_selectsalaryheaddetails.Rows[0]["IsOverrideTDS"] != DBNull.Value && Convert.ToBoolean(dt_selectsalaryheaddetails.Rows[0]["IsOverrideTDS"]);


              decimal _TDSAmount = dt_selectsalaryheaddetails.Rows[0]["TotalTaxDeducted"] == DBNull.Value ? 0 : Convert.ToDecimal(dt_selectsalaryheaddetails.Rows[0]["TotalTaxDeducted"]);

              if (_TDSOverride)
              {
                  // The amount is joined using the decimal's default string form. For example, an
                  // amount of 2500 gives "TDS Override Amount - 2500".
                  TDSInfo = "TDS Override Amount - " + _TDSAmount;
              }

          }

          return TDSInfo;
      }

    }
}
