/*
 * Keeps intermediate DataTables plus money, rate, day-count, flag and date values as instance
 * fields of a partial class derived from DatabaseGlobal, so the class's methods share them
 * directly instead of passing them as parameters. ResetAllDataTable returns all of this state to a
 * known start: empty tables, zeroed numbers, false flags and fixed default dates and strings.
 * Because the fields outlive any single call, a value written during one computation stays visible
 * to the next until ResetAllDataTable runs. Calling it before each new computation keeps results
 * from one run out of the next.
 */
using System;
using System.Web;

namespace TorroTec.DataAccessLayer
{
    public partial class TestManagement : DatabaseGlobal
    {
        /// <summary>
        /// Intermediate result sets shared between steps. None is created at declaration, so each
        /// field is null until a table is assigned to it, for example by ResetAllDataTable. Reading
        /// Rows or Columns before that throws NullReferenceException.
        /// </summary>
        private System.Data.DataTable objPRoll_MonthDataTable;
        private System.Data.DataTable objEmployeeDataTable;
        private System.Data.DataTable objPRoll_SalaryStructureDataTable;
        private System.Data.DataTable Local_AttendanceLogsDetails;
        private System.Data.DataTable tmpPRoll_EmployeeActualEarningSalaryHeadsWithAllComponent;
        private System.Data.DataTable objtmpPRoll_SalaryStructureHeadsForFBP;
        private System.Data.DataTable objPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetailsDataTable;
        private System.Data.DataTable objPRoll_EmployeeEarnedGrossTheoriticalDataTable;
        private System.Data.DataTable objtmpTheoriticalSalaryCurrentMonthWithAllSalaryHeadsIncludingFBP;
        private System.Data.DataTable objtmpTheoriticalSalaryCurrentMonthWithoutFBP;
        private System.Data.DataTable objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP;
        private System.Data.DataTable objFBPSalaryHeadDataTable;
        private System.Data.DataTable objPRoll_EmployeeFBPYearlyDataTable;
        private System.Data.DataTable objtmpPRoll_EmployeeActualDeductionSalaryHeads;
        private System.Data.DataTable objPRoll_EmployeeLoanPaymentDetailsDataTable;
        private System.Data.DataTable objcte_PRoll_EmployeeTheoriticalFixedDeductionRates;
        private System.Data.DataTable objPRoll_PF_ESICRatesDataTable;
        private System.Data.DataTable objtmpPRoll_EmployeesVolPF;
        private System.Data.DataTable objVolPFGrossDataTable;
        private System.Data.DataTable objtmpPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails1DataTable;
        private System.Data.DataTable cte_ESIDependedSalaryHeads1DataTable;
        private System.Data.DataTable objtmpPRoll_SalaryStructureHeadsDataTable;
        private System.Data.DataTable cte_ESIDependedSalaryHeadsDataTable;
        private System.Data.DataTable objPRoll_EmployeeESIApplicabilityDataTable;
        private System.Data.DataTable cte_GratuityDependedSalaryHeadsDataTable;
        private System.Data.DataTable cte_PTDependedSalaryHeadsDataTable;
        private System.Data.DataTable objPRoll_EmployeeArrearDataTable;
        private System.Data.DataTable objPRoll_EmployeeActualPresentDaysDataTable;
        private System.Data.DataTable PRoll_EmployeesVolPFDataTable;
        private System.Data.DataTable objBonusDataTable;
        private System.Data.DataTable objEmployeesGrossCTCDataTable;
        private System.Data.DataTable objPRoll_EmployeeOTAndLOPReversalDetailsDataTable;
        private System.Data.DataTable objtmpPRoll_SalaryStructureHeadsLOP;
        private System.Data.DataTable objtmpPRoll_SalaryStructureHeadsLOP2;
        private System.Data.DataTable objtmpPRoll_EmployeeActualEarningSalaryAsOf;
        private System.Data.DataTable objtmpPRoll_EmployeeArrearEarningSalaryAsOf;
        private System.Data.DataTable tmpPRoll_SalaryStructureHeads2;
        private System.Data.DataTable objPRoll_EmployeeActualEarningSalaryHeads2;
        private System.Data.DataTable objtmpPRoll_SalaryHeads;
        private System.Data.DataTable objPRoll_EmployeeActualEarningSalaryHeadsDataTable3;
        private System.Data.DataTable objPRoll_EmployeeActualEarningSalaryHeadsDataTable4;
        private System.Data.DataTable objtmpPRoll_LTASalaryHeadsDataTable;
        private System.Data.DataTable objPRoll_PreviousEmploymentIncomes;
        private System.Data.DataTable objPRoll_TDSExemption;
        private System.Data.DataTable objtmpEmployeeTDSExemptionDataTable;
        private System.Data.DataTable objPreviousEmploymentDataTable;
        private System.Data.DataTable objPRoll_TDSExemptionDataTable;
        private System.Data.DataTable objPRoll_ITSlab;
        private System.Data.DataTable objPRoll_TaxRebate;
        private System.Data.DataTable objtmpIndependentEmployeeAdditionalEarnings;
        private System.Data.DataTable objtmpIndependentSalaryHeads;
        private System.Data.DataTable objtmpPRoll_FBPEmployeeProfSubmissionDetails;

        /// <summary>
        /// Amounts, percentages and day counts are decimal, so a fractional value such as half a
        /// day (0.5) in PayDays is held exactly. Ids, years, months, hour counts and some flags are
        /// int. None of these has an initializer, so on a new instance they start at the language
        /// default (0 or false) until ResetAllDataTable gives them its values.
        /// </summary>
        private decimal PFGross;
        private decimal VolPFGross;
        private decimal ESIGross;
        private decimal PTGross;
        private int EmployeeAge;
        private decimal PFEmployeerPensionFundAmount;
        private decimal PF_EmployeePFAmount;
        private decimal PF_EmployeeVolPFAmount;
        private decimal PFEmployeerPFAmount;
        private decimal AccNo2Amount;
        private decimal AccNo21Amount;
        private decimal AccNo22Amount;
        private decimal EmployeeESIAmount;
        private decimal EmployerESIAmount;
        private decimal PTAmount;
        private int PTGroupRateId;
        private int SalaryStructureId;
        private decimal PayDays;
        private decimal DBPayDays;
        private decimal EmployeePFGross;
        private decimal EmployerPFGross;
        private decimal EmployerAcc1PFGrossAmount;
        private bool IsPFApplicable;
        private decimal PF_EmployeeCutOff;
        private bool IsRestrictEmployerShare;
        private bool IsRestrictEmployeeShare;
        private decimal PF_EmployeePercentage;
        /// <summary>
        /// IsRestrictEmployeerShare is a separate field from IsRestrictEmployerShare. Both exist,
        /// and ResetAllDataTable sets each to false independently, so code using one does not see
        /// changes made to the other.
        /// </summary>
        private bool IsRestrictEmployeerShare;
        private decimal PF_Employeer_PensionfundPercentage;
        private decimal PF_Employeer_RemainingPercentage;
        private decimal AccNo2Percentage;
        private decimal AccNo21Percentage;
        private decimal AccNo22Percentage;
        private decimal ESIC_CutOff;
        private decimal ESIC_EmployeePercentage;
        private decimal ESIC_EmployeerPercentage;
        private decimal Gratuity_CutOff;
        private decimal GratuityPercentage;
        private decimal VolPFPercentage;
        private decimal TotalExemptedAmount;
        private bool IsRestrictPFcontri;
        private bool IsEmployerPFRestrict;
        private bool IsZeroPension;
        private bool IsZeroPT;
        private bool IsZeroLWF;
        private bool IsPFNo;
        private bool IsESINo;
        private bool ISGratuity;
        /// <summary>
        /// IsMetro is an int rather than a bool, and ResetAllDataTable sets it to 0, not false.
        /// </summary>
        private int IsMetro;
        private int ESIGroupId;
        private int PFGroupId;
        private int PTGroupId;
        /// <summary>
        /// FinancialYear, SalaryCalculateMonth and SalaryCalculateYear are plain ints that reset to
        /// 0. Zero is not a valid month, so passing these to a DateTime constructor before real
        /// values are assigned would throw ArgumentOutOfRangeException.
        /// </summary>
        private int FinancialYear;
        private int SalaryCalculateMonth;
        private int SalaryCalculateYear;
        private decimal PTGrossHalfYearly;
        private decimal GratuityGross;
        private decimal GratuityDeducted;
        private decimal EmployeeContribution;
        private decimal EmployerContribution;
        private int StateId;
        private decimal SupplementaryEmployeePF;
        private decimal SupplementaryEmployerPF;
        private decimal SupplementaryEmployerPensionFundPFAmount;
        private decimal SupplementaryVOLPF;
        private decimal SupplementaryEmployeeESI;
        private decimal SupplementaryEmployerESI;
        private decimal TotalArrearAmount;
        private decimal TotalArrearPFGrossAmountForAllmonth;
        private decimal TotalArrearESIGrossAmountForAllmonth;
        private int IsShowPrint;
        private bool IsActualDaysPerMonth;
        private bool IsOnlyWorkingDays;
        private bool IsFixed30DaysInMonth;
        private bool IsEditableDaysInMonth;
        private bool IsMidOfMonth;
        private decimal SalaryCalendarDaysEditableDaysInMonth;
        private decimal DaysInMonth;
        private bool IsArrearApplicable;
        private bool IsGratuityApplicable;
        private bool IsLOPReversal1Applicable;
        private bool IsLOPReversal2Applicable;
        private bool IsLeaveEncashmentApplicable;
        private bool IsOTApplicable;
        private bool IsLateApplicable;
        private bool IsEarlyApplicable;
        private bool IsFullPresentBonusApplicable;
        private decimal SalaryCalendayDays;
        private bool IsAttendanceLocked;
        private int RoundLength;
        private int LTAId;
        private bool IsCalculateEarnedGross;
        private int CategoryId;
        private int EmployeeCompanyId;
        private bool IsFinalSettlementDone;
        private bool CheckPANForITCalculation;
        private decimal TotalBonusAmount;
        private int BonusId;
        private bool IsBonusTaxable;
        private decimal TotalBonusTaxableAmount;
        private bool IsBonusPercentageApplicable;
        private decimal TotalOTRate;
        private int TotalOTHours;
        private int FormulaId;
        private decimal TotalPresentCount;
        private decimal TotalAbsentCount;
        private decimal TotalLOPLeaveCount;
        private int TotalOTCount;
        private int TotalOT1Count;
        private int TotalOT2Count;
        /// <summary>
        /// These three are int while the other amounts are decimal. They can only hold whole
        /// numbers, so putting a decimal result into them needs an explicit conversion, which loses
        /// any fraction.
        /// </summary>
        private int TaxableFBPAmountAtEnd;
        private int TaxableFBPEntitlement;
        private int TaxableFBPProffSubmission;
        private decimal TotalannualIncomeas;
        private decimal TotalTaxableIncome;
        private int RemainingMonth;
        private decimal EligibleHRAExemption;
        private decimal AllchapterITExemptionExceptHRA;
        private decimal TDS;
        private decimal TotalTaxDeductedAsofITComputation;
        private decimal TotalTaxDeductedAsof;
        private decimal TotalRawTaxDeductedAsof;
        private decimal TotalEducationCessDeductedAsof;
        private decimal TaxToBePaidRawTax;
        private decimal TaxToBeDeducted;
        private decimal RawTaxToBeDeducted;
        private decimal EducationCessTaxToBeDeducted;
        private decimal RebateAmount;
        private decimal RebateMinTaxableAmount;
        private decimal RebateMaxTaxableAmount;
        private decimal EducationCessPercentage;
        private decimal EducationCessAmount;
        private decimal CurrentMonthTax;
        private decimal CurrentMonthRawTax;
        private decimal CurrentMonthEducationCess;
        private decimal CalculatedRawTax;
        private decimal OneTimeTax;
        private decimal PreviousEmploymentRawTax;
        private decimal PreviousEmploymentEducationCess;
        private decimal PreviousEmploymentSurCharge;
        private decimal RawTax;
        private decimal EducationCess;
        private decimal SurCharge;
        private decimal ProvidentFund;
        private decimal ProfessionalTax;
        private decimal PreviousIncomeTax;
        private decimal GrossSalaryAandC;
        private bool IsTaxable;
        private bool IsOnetimeTax;
        private bool IsFullyExempted;
        private decimal NonTaxableUpperLimit;
        private int SalaryStructureHeadsId;
        private int SalaryHeadIdForAnnualIncome;
        private int TDSExemptionReferenceId;
        private decimal OneTimeTaxableAmount;
        private bool NonTaxableUpperLimitYearly;
        private bool IsCalculateTax;
        private decimal IncomeAfterGLessH;
        private decimal IncomeAfterIPlusJ;
        private decimal PFWithVOLPFAmountDeductedAsOf;
        private decimal VolPFGrossAmountForFuture;
        private decimal OtherIncomeTotal;
        private decimal IncomeAfterExemptionDLessEPlusF;
        private decimal TotalPTDeduction;
        private decimal TotalIncomePreviousEmployment;
        private decimal TotalPFPreviousEmployment;
        private decimal TotalPTPreviousEmployment;

        /// <summary>
        /// Returns the object to its starting state. It replaces each of the DataTable fields
        /// declared above with a new, empty table. It sets numeric fields to zero apart from a few
        /// fixed defaults, sets flags to false apart from two set to true, sets date fields to
        /// fixed early or far-future dates and string fields to empty or fixed text, and creates a
        /// new StringBuilder. It reads no input and makes no database call. The order of the
        /// assignments matters in only one place: SalaryMonthEndDay is built from
        /// SalaryMonthDateTime, so that field must be assigned first.
        /// </summary>
        private void ResetAllDataTable()
        {
            // Each new DataTable has no columns and no rows. Any later code that reads a column by
            // name must fill or define the table again first. Because the fields are reassigned
            // rather than cleared, a reference taken earlier to one of the old tables still holds
            // the old data. Only these fields point to the new empty tables.
            objPRoll_MonthDataTable = new System.Data.DataTable();
            objEmployeeDataTable = new System.Data.DataTable();
            objPRoll_SalaryStructureDataTable = new System.Data.DataTable();
            Local_AttendanceLogsDetails = new System.Data.DataTable();
            tmpPRoll_EmployeeActualEarningSalaryHeadsWithAllComponent = new System.Data.DataTable();
            objtmpPRoll_SalaryStructureHeadsForFBP = new System.Data.DataTable();
            objPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetailsDataTable = new System.Data.DataTable();
            objPRoll_EmployeeEarnedGrossTheoriticalDataTable = new System.Data.DataTable();
            objtmpTheoriticalSalaryCurrentMonthWithAllSalaryHeadsIncludingFBP = new System.Data.DataTable();
            objtmpTheoriticalSalaryCurrentMonthWithoutFBP = new System.Data.DataTable();
            objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP = new System.Data.DataTable();
            objFBPSalaryHeadDataTable = new System.Data.DataTable();
            objPRoll_EmployeeFBPYearlyDataTable = new System.Data.DataTable();
            objtmpPRoll_EmployeeActualDeductionSalaryHeads = new System.Data.DataTable();
            objPRoll_EmployeeLoanPaymentDetailsDataTable = new System.Data.DataTable();
            objcte_PRoll_EmployeeTheoriticalFixedDeductionRates = new System.Data.DataTable();
            objPRoll_PF_ESICRatesDataTable = new System.Data.DataTable();
            objtmpPRoll_EmployeesVolPF = new System.Data.DataTable();
            objVolPFGrossDataTable = new System.Data.DataTable();
            objtmpPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails1DataTable = new System.Data.DataTable();
            cte_ESIDependedSalaryHeads1DataTable = new System.Data.DataTable();
            objtmpPRoll_SalaryStructureHeadsDataTable = new System.Data.DataTable();
            cte_ESIDependedSalaryHeadsDataTable = new System.Data.DataTable();
            objPRoll_EmployeeESIApplicabilityDataTable = new System.Data.DataTable();
            cte_GratuityDependedSalaryHeadsDataTable = new System.Data.DataTable();
            cte_PTDependedSalaryHeadsDataTable = new System.Data.DataTable();
            objPRoll_EmployeeArrearDataTable = new System.Data.DataTable();
            objPRoll_EmployeeActualPresentDaysDataTable = new System.Data.DataTable();
            PRoll_EmployeesVolPFDataTable = new System.Data.DataTable();
            objBonusDataTable = new System.Data.DataTable();
            objEmployeesGrossCTCDataTable = new System.Data.DataTable();
            objPRoll_EmployeeOTAndLOPReversalDetailsDataTable = new System.Data.DataTable();
            objtmpPRoll_SalaryStructureHeadsLOP = new System.Data.DataTable();
            objtmpPRoll_SalaryStructureHeadsLOP2 = new System.Data.DataTable();
            objtmpPRoll_EmployeeActualEarningSalaryAsOf = new System.Data.DataTable();
            objtmpPRoll_EmployeeArrearEarningSalaryAsOf = new System.Data.DataTable();
            tmpPRoll_SalaryStructureHeads2 = new System.Data.DataTable();
            objPRoll_EmployeeActualEarningSalaryHeads2 = new System.Data.DataTable();
            objtmpPRoll_SalaryHeads = new System.Data.DataTable();
            objPRoll_EmployeeActualEarningSalaryHeadsDataTable3 = new System.Data.DataTable();
            objPRoll_EmployeeActualEarningSalaryHeadsDataTable4 = new System.Data.DataTable();
            objtmpPRoll_LTASalaryHeadsDataTable = new System.Data.DataTable();
            objPRoll_PreviousEmploymentIncomes = new System.Data.DataTable();
            objPRoll_TDSExemption = new System.Data.DataTable();
            objtmpEmployeeTDSExemptionDataTable = new System.Data.DataTable();
            objPreviousEmploymentDataTable = new System.Data.DataTable();
            objPRoll_TDSExemptionDataTable = new System.Data.DataTable();
            objPRoll_ITSlab = new System.Data.DataTable();
            objPRoll_TaxRebate = new System.Data.DataTable();
            objtmpIndependentEmployeeAdditionalEarnings = new System.Data.DataTable();
            objtmpIndependentSalaryHeads = new System.Data.DataTable();
            objtmpPRoll_FBPEmployeeProfSubmissionDetails = new System.Data.DataTable();

            // Gross bases, contribution amounts and computed shares go back to 0, so a new
            // computation does not add onto the previous employee's figures.
            PFGross = 0; VolPFGross = 0; ESIGross = 0; PTGross = 0;
            EmployeeAge = 0;
            PFEmployeerPensionFundAmount = 0;
            PF_EmployeePFAmount = 0;
            PF_EmployeeVolPFAmount = 0;
            PFEmployeerPFAmount = 0;
            AccNo2Amount = 0; AccNo21Amount = 0; AccNo22Amount = 0;
            EmployeeESIAmount = 0; EmployerESIAmount = 0; PTAmount = 0;
            PTGroupRateId = 0;
            SalaryStructureId = 0;
            // PayDays and DBPayDays both restart at 0, so until they are set again any amount
            // computed per pay day from them is 0, and dividing by them throws
            // DivideByZeroException for decimal.
            PayDays = 0; DBPayDays = 0;
            EmployeePFGross = 0; EmployerPFGross = 0;
            EmployerAcc1PFGrossAmount = 0;
            IsPFApplicable = false; PF_EmployeeCutOff = 0; IsRestrictEmployerShare = false;
            IsRestrictEmployeeShare = false;
            // The percentages, cut-offs and restriction flags in this group all restart at zero or
            // false. Until rates are loaded again, a share computed as gross times one of these
            // percentages comes out as 0.
            PF_EmployeePercentage = 0; IsRestrictEmployeerShare = false; PF_Employeer_PensionfundPercentage = 0; PF_Employeer_RemainingPercentage = 0;
            AccNo2Percentage = 0; AccNo21Percentage = 0; AccNo22Percentage = 0;
            ESIC_CutOff = 0; ESIC_EmployeePercentage = 0; ESIC_EmployeerPercentage = 0;
            Gratuity_CutOff = 0; GratuityPercentage = 0; VolPFPercentage = 0;
            // MaxEPSContri is one of the few numeric fields given a non-zero start, 1250. Unless
            // later code sets it again, this value is what the computation uses.
            MaxEPSContri = 1250;
            IsRestrictPFcontri = false;
            IsEmployerPFRestrict = false;
      
            IsZeroPension = false;
            IsZeroLWF = false;
            IsZeroPT = false; IsPFNo = false; IsESINo = false;
            ISGratuity = false;
            IsMetro = 0;
            ESIGroupId = 0; PFGroupId = 0; PTGroupId = 0;
           // Gender starts as "Male" and PFPercentage as 12, not empty or zero. Code that runs
           // before employee or rate data is loaded therefore sees these values rather than
           // blanks.
           Gender = "Male"; PFPercentage = 12; FinancialYear = 0; SalaryCalculateMonth = 0; SalaryCalculateYear = 0;
            // SalaryMonthDateTime must be assigned before SalaryMonthEndDay further down, because
            // that string is built from this field. If the two were swapped, SalaryMonthEndDay
            // would be built from whatever month was left from the previous run.
            SalaryMonthDateTime = DateTime.MinValue;
            PTGrossHalfYearly = 0; GratuityGross = 0; GratuityDeducted = 0; EmployeeContribution = 0; EmployerContribution = 0;
            // Convert.ToDateTime parses these yyyy-MM-dd strings under the current culture and
            // gives midnight on 1 January 1900. All three contribution periods start at that same
            // date.
            ContributionPeroid1 = Convert.ToDateTime("1900-01-01");
            ContributionPeroid2 = Convert.ToDateTime("1900-01-01"); ContributionPeroid3 = Convert.ToDateTime("1900-01-01");
            StateId = 0;
            SupplementaryEmployeePF = 0; SupplementaryEmployerPF = 0; SupplementaryEmployerPensionFundPFAmount = 0; SupplementaryVOLPF = 0; SupplementaryEmployeeESI = 0; SupplementaryEmployerESI = 0;
            // The arrear totals for all months restart at 0. They are running sums, so skipping
            // this reset would carry one run's arrears into the next.
            TotalArrearAmount = 0;
            TotalArrearPFGrossAmountForAllmonth = 0;
            TotalArrearESIGrossAmountForAllmonth = 0;
            //Attendance Payroll Management Variable
            IsActualDaysPerMonth = false; IsOnlyWorkingDays = false; IsFixed30DaysInMonth = false; IsEditableDaysInMonth = false; IsMidOfMonth = false;
            // The day-mode flags on the line above all restart at false, so no day-count mode is
            // selected until settings are loaded again. DaysInMonth and
            // SalaryCalendarDaysEditableDaysInMonth restart at 0 alongside them.
            SalaryCalendarDaysEditableDaysInMonth = 0; DaysInMonth = 0; IsArrearApplicable = false;
            IsGratuityApplicable = false; IsLOPReversal1Applicable = false; IsLOPReversal2Applicable = false;
            IsLeaveEncashmentApplicable = false; IsOTApplicable = false; IsLateApplicable = false; IsEarlyApplicable = false;
            
            IsFullPresentBonusApplicable = false;
            // PayrollMonthFrom, SalaryCalculateFrom and SalaryCalculateTo start at 1 January 1900,
            // the same early date as the contribution periods.
            SalaryCalendayDays = 0; PayrollMonthFrom = Convert.ToDateTime("1900-01-01"); 
            SalaryCalculateFrom = Convert.ToDateTime("1900-01-01"); SalaryCalculateTo = Convert.ToDateTime("1900-01-01");
            // DOR, TentativeLeavingDate, DOJ, DOB, ResignationSubmittedOn and
            // FinalSettlementSalaryHoldFrom all start at 1 January 3000. This is the opposite end
            // from the 1900 dates above. Before real dates are loaded, each of them compares as
            // later than any 1900 or current-month date: for example DOR > SalaryCalculateTo is
            // true, because 3000-01-01 > 1900-01-01.
            DOR = Convert.ToDateTime("3000-01-01");
            TentativeLeavingDate = Convert.ToDateTime("3000-01-01"); ITCalculation = "";
            // Builds the last day of the salary month as text. Here SalaryMonthDateTime is
            // DateTime.MinValue, so ToString("yyyy-MM") gives "0001-01", and
            // DateTime.DaysInMonth(1, 1) returns 31, giving "0001-01-31". For a month such as
            // February 2024 the same expression would give "2024-02-29". DaysInMonth is always
            // between 28 and 31, so the day part is always two digits.
            SalaryMonthEndDay = SalaryMonthDateTime.ToString("yyyy-MM") + "-" + System.DateTime.DaysInMonth(SalaryMonthDateTime.Year, SalaryMonthDateTime.Month).ToString();
            DOJ = Convert.ToDateTime("3000-01-01"); DOB = Convert.ToDateTime("3000-01-01"); ResignationSubmittedOn = Convert.ToDateTime("3000-01-01"); FinalSettlementSalaryHoldFrom = Convert.ToDateTime("3000-01-01");
            // Code and PAN strings restart empty, and Status restarts as the text "Working". Ids
            // and RoundLength restart at 0.
            IsAttendanceLocked = false; RoundLength = 0; LTAId = 0; EmployeeCode = ""; PANNo = ""; CategoryId = 0; EmployeeCompanyId = 0; Status = "Working";
            // FromDate and ToDate are strings here and restart as empty text, unlike the DateTime
            // fields above, which restart at fixed dates.
            IsFinalSettlementDone = false; CheckPANForITCalculation = false; FromDate = ""; ToDate = ""; TotalBonusAmount = 0; BonusId = 0; IsBonusTaxable = false;
            IsCalculateEarnedGross = false;
            // BonusPercentage restarts at 1, not 0 like the bonus totals around it. A product with
            // it therefore leaves the other factor unchanged until a real percentage is set, while
            // IsBonusPercentageApplicable stays false.
            TotalBonusTaxableAmount = 0; BonusPercentage = 1; IsBonusPercentageApplicable = false;
            // Expression restarts as an empty string and FormulaId as 0. OT totals and counts
            // start from zero for the new computation.
            TotalOTRate = 0; TotalOTHours = 0; FormulaId = 0; Expression = "";
            TotalPresentCount = 0; TotalAbsentCount = 0; TotalLOPLeaveCount = 0; TotalOTCount = 0; TotalOT1Count = 0; TotalOT2Count = 0;
            // FBPCheckMonth restarts as the comma-wrapped text ",3,", not empty like
            // SalaryMonthVarchar and the financial-year month strings next to it. The TaxableFBP
            // fields reset on the same line are ints.
            TaxableFBPAmountAtEnd = 0; TaxableFBPEntitlement = 0; TaxableFBPProffSubmission = 0; FBPCheckMonth = ",3,"; SalaryMonthVarchar = ""; FinalcialYearBeginMonth = "";
            FinalcialYearEndMonth = ""; TotalannualIncomeas = 0; TotalTaxableIncome = 0; RemainingMonth = 0;
            EligibleHRAExemption = 0; AllchapterITExemptionExceptHRA = 0;
            // All TDS and "deducted as of" running totals restart at 0. A new employee's tax
            // totals start from nothing instead of adding onto the previous figures.
            TDS = 0; TotalTaxDeductedAsofITComputation = 0; TotalTaxDeductedAsof = 0; TotalRawTaxDeductedAsof = 0; TotalEducationCessDeductedAsof = 0; TaxToBePaidRawTax = 0; TaxToBeDeducted = 0; RawTaxToBeDeducted = 0; EducationCessTaxToBeDeducted = 0;
            // IsPanAvailable restarts as true, while CheckPANForITCalculation, reset further up,
            // restarts as false. These are two of the bool fields this method does not reset to
            // false.
            RebateAmount = 0; RebateMinTaxableAmount = 0; RebateMaxTaxableAmount = 0; EducationCessPercentage = 0; IsPanAvailable = true; EducationCessAmount = 0;
            CurrentMonthTax = 0; CurrentMonthRawTax = 0; CurrentMonthEducationCess = 0;
            CalculatedRawTax = 0; OneTimeTax = 0;
            // Previous-employment tax components restart at 0, so an employee with no
            // previous-employment data keeps these at zero.
            PreviousEmploymentRawTax = 0; PreviousEmploymentEducationCess = 0; PreviousEmploymentSurCharge = 0; PreviousIncomeTax = 0;
            RawTax = 0; EducationCess = 0; SurCharge = 0; ProvidentFund = 0; ProfessionalTax = 0;
            GrossSalaryAandC = 0; IsTaxable = false; IsOnetimeTax = false; IsFullyExempted = false; NonTaxableUpperLimit = 0;
            SalaryStructureHeadsId = 0; SalaryHeadIdForAnnualIncome = 0; TDSExemptionReferenceId = 0; OneTimeTaxableAmount = 0;
            NonTaxableUpperLimitYearly = false; IsCalculateTax = false; IncomeAfterGLessH = 0; IncomeAfterIPlusJ = 0;
            // IsCalculateHRAMonthly restarts as true. It is the second flag this method sets to
            // true rather than false.
            PFWithVOLPFAmountDeductedAsOf = 0; VolPFGrossAmountForFuture = 0; IsCalculateHRAMonthly = true; OtherIncomeTotal = 0;
            IncomeAfterExemptionDLessEPlusF = 0; TotalPTDeduction = 0;
            // The previous-employment income, PF and PT totals and TotalExemptedAmount restart at
            // 0 with the other tax totals.
            TotalIncomePreviousEmployment = 0; TotalPFPreviousEmployment = 0; TotalPTPreviousEmployment = 0; TotalExemptedAmount = 0;
            // A new StringBuilder drops any text built during an earlier run. Because the field is
            // reassigned rather than cleared with Clear, a reference taken earlier still holds the
            // old text.
            objStringBuilder = new System.Text.StringBuilder();
        }

    }
}
