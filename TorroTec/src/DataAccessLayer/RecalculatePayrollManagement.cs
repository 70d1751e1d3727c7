/*
 * Recomputes one employee's payroll for a given salary month and keeps every intermediate result
 * in instance fields of this partial class. RecalculatePayroll is the entry point. It opens the
 * database connection, then calls ResetAllDataTable, which gives the working DataTables fresh
 * empty instances and returns the scalars to their starting values. It then stores the log-print
 * flag and passes the employee id and month to ProcessEmployeePayroll, returning that method's
 * string. Because the class's methods share all state through fields, the reset must run before
 * processing, so that figures from an earlier employee or month do not carry into this one.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlTypes;



using System.Web.Security;
using System.Web.Configuration;
using System.Web.UI.WebControls.WebParts;

using pelteLin_Library;
using DocumentFormat.OpenXml.Math;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml;
using NCalc;
using System.Data.Common;
using System.ComponentModel.DataAnnotations;
using MoreLinq;


namespace TorroTec.DataAccessLayer
{
  public partial class RecalculatePayrollManagement :DatabaseGlobal
    {
        /// <summary>
        /// Working tables that processing fills during one recalculation. ResetAllDataTable
        /// replaces each table it names with a new empty DataTable, so those tables start every
        /// call with no rows and no columns.
        /// </summary>
        DataTable objPRoll_MonthDataTable;  
         DataTable objEmployeeDataTable ; 
         DataTable objPRoll_SalaryStructureDataTable ;
         DataTable Local_AttendanceLogsDetails;
         DataTable Local_NoPayDaysDetails;
         DataTable tmpPRoll_EmployeeActualEarningSalaryHeadsWithAllComponent;
         DataTable objtmpPRoll_SalaryStructureHeadsForFBP;
         DataTable objPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetailsDataTable;
         DataTable objPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetailsProjectionStatuoryDataTable;
         DataTable objPRoll_EmployeeEarnedGrossTheoriticalDataTable ;
         DataTable  objtmpTheoriticalSalaryCurrentMonthWithAllSalaryHeadsIncludingFBP ;
         DataTable objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP;
         DataTable objFBPSalaryHeadDataTable ;
         DataTable objPRoll_EmployeeFBPYearlyDataTable ;
         DataTable objtmpPRoll_EmployeeActualDeductionSalaryHeads ;
         DataTable objPRoll_EmployeeLoanPaymentDetailsDataTable ;
         DataTable objcte_PRoll_EmployeeTheoriticalFixedDeductionRates ;
         DataTable objPRoll_PF_ESICRatesDataTable ;
         DataTable objtmpPRoll_EmployeesVolPF;
         DataTable objVolPFGrossDataTable ;
         DataTable objtmpPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails1DataTable ;
         DataTable cte_ESIDependedSalaryHeads1DataTable ;
         DataTable objtmpPRoll_SalaryStructureHeadsDataTable ;
         DataTable cte_ESIDependedSalaryHeadsDataTable;
         DataTable objPRoll_EmployeeESIApplicabilityDataTable ;
         DataTable cte_GratuityDependedSalaryHeadsDataTable;
         DataTable cte_PTDependedSalaryHeadsDataTable ;
         DataTable objPRoll_EmployeeArrearDataTable ;
         DataTable objPRoll_EmployeeActualPresentDaysDataTable;
         DataTable PRoll_EmployeesVolPFDataTable ;
         DataTable objBonusDataTable ;
         DataTable objEmployeesGrossCTCDataTable ;
         DataTable objPRoll_EmployeeOTAndLOPReversalDetailsDataTable;
         DataTable objtmpPRoll_SalaryStructureHeadsLOP ;
         DataTable objtmpPRoll_SalaryStructureHeadsLOP2;
         DataTable objtmpPRoll_EmployeeActualEarningSalaryAsOf;
         DataTable objtmpPRoll_EmployeeArrearEarningSalaryAsOf;
         DataTable tmpPRoll_SalaryStructureHeads2 ;
         DataTable objPRoll_EmployeeActualEarningSalaryHeads2;
    DataTable objtmpPRoll_SalaryHeads ;
         DataTable objPRoll_EmployeeActualEarningSalaryHeadsDataTable3 ;
         DataTable objPRoll_EmployeeActualEarningSalaryHeadsDataTable4 ;
         DataTable objtmpPRoll_LTASalaryHeadsDataTable ;
         DataTable objPRoll_PreviousEmploymentIncomes;
         DataTable objPRoll_TDSExemption ;
         DataTable objtmpEmployeeTDSExemptionDataTable ;
         DataTable objPreviousEmploymentDataTable ;
         DataTable objPRoll_TDSExemptionDataTable ;            
         DataTable objPRoll_ITSlab ;
         DataTable objPRoll_TaxRebate ;
         DataTable objtmpIndependentEmployeeAdditionalEarnings;
         DataTable objtmpIndependentSalaryHeads;
        DataTable objtmpPRoll_FBPEmployeeProfSubmissionDetails ;
        DataTable objProcessedCalOnPayrollProcess;
        /// <summary>
        /// Gross bases for the statutory deductions, kept as decimals so fractional rupee amounts
        /// are not truncated before the percentages are applied.
        /// </summary>
        decimal PFGross=0, VolPFGross=0, ESIGross=0, PTGross=0, LWFGross=0;
        int EmployeeAge=0;
        double dbl_EmployeeAge=0;
        /// <summary>
        /// Provident fund split between the employee share, the voluntary share, the employer's
        /// pension-fund part and the employer's remaining part, along with the challan-side
        /// figures. ResetAllDataTable zeroes each of them except EPSWage.
        /// </summary>
        decimal  PFEmployeerPensionFundAmount=0, PF_EmployeePFAmount=0, PF_EmployeeVolPFAmount=0, PFEmployeerPFAmount=0,
                AccNo2Amount=0, AccNo21EDLIAmount=0, EPSWage = 0,
                GrossSalaryChallan = 0,
                EmprPFContri = 0, EPF_EPS_DiffContri = 0;
        decimal EmployeeESIAmount=0, EmployerESIAmount=0;
        decimal PTAmount=0;
        bool IsShowZeroTheoriticalInPayslip = false;
        int PTGroupRateId=0;
        int SalaryStructureId=0 ;
        /// <summary>
        /// PayDays and DBPayDays are both decimal, so half days and other fractional pay days
        /// survive arithmetic on them.
        /// </summary>
        decimal PayDays=0 ,DBPayDays=0 , TheoriticalPTAmount=0;
        bool IsDayWiseIncrementExists=false;
        int FullPayMultiShiftId=0;
        /// <summary>
        /// Worked duration appears both as a decimal hour total and as separate whole hour and
        /// minute parts. The Daily variants hold the same split for a single day.
        /// </summary>
        decimal TotalDurationWorkedHours = 0, DurationWorkedHours = 0;
        int TotalDurationWorkedHourPart = 0, TotalDurationWorkedMinutePart = 0, DurationWorkedHourPart = 0, DurationWorkedMinutePart = 0;
        int DailyTotalDurationWorkedHourPart = 0, DailyTotalDurationWorkedMinutePart = 0, DailyDurationWorkedHourPart = 0, DailyDurationWorkedMinutePart = 0;
        decimal EmployeePFGross=0,EmployerPFGross=0,EmployerAcc1PFGrossAmount=0;
/// <summary>
/// Provident fund settings for the current employee: the cut-off, the employee percentage, the
/// employer's pension-fund and remaining percentages, the EDLI percentage, and flags that restrict
/// either share.
/// </summary>
bool IsPFApplicable=false;
   decimal PF_EmployeeCutOff=0;
   bool IsRestrictEmployeeShare = false;
   decimal PF_EmployeePercentage=0;
   bool IsRestrictEmployeerShare = false;
   decimal PF_Employeer_PensionfundPercentage=0;
   decimal PF_Employeer_RemainingPercentage=0;
   decimal EDLIPercentage=0;
    /// <summary>
    /// ESI cut-off and the employee and employer percentages used against ESIGross.
    /// </summary>
    decimal ESIC_CutOff=0;
    decimal ESIC_EmployeePercentage=0;
    decimal ESIC_EmployeerPercentage=0;
    /// <summary>
    /// Gratuity cut-off and percentage used against GratuityGross.
    /// </summary>
    decimal Gratuity_CutOff=0;
    decimal GratuityPercentage=0;
    decimal VolPFPercentage=0;
    /// <summary>
    /// Surcharge bookkeeping. The three SetOff amounts record how much surcharge is offset against
    /// total tax, education cess and raw tax respectively.
    /// </summary>
    decimal TotalExemptedAmount=0;
    decimal TotalSurchargeDeductedAsOf=0;
    decimal SetOffSurchargeAmountAgainstTotalTax=0;
    decimal SetOffSurchargeAmountAgainstEducationCess=0;
    decimal SetOffSurchargeAmountAgainstRawTax=0;
    bool IsSurChargeApplicable=false;

    decimal StanderedDeductionAmount=0;
    decimal Section80DTotalDeducitibleAmount=0;

    /// <summary>
    /// Per-employee switches that zero or override individual statutory components such as pension,
    /// LWF, PT, PF, ESI and gratuity, plus the tax-regime choice.
    /// </summary>
    bool IsRestrictEmployeePFContri_EmployeeWindow = false;
    bool IsOverridePFSetting=false;
    bool IsRestrictEmployerPFContri_EmployeeWindow = false;
    bool IsInternationalWorker = false;
    bool IsZeroPension = false;
    bool IsZeroLWF  = false;
    bool IsZeroPT=false;
    bool IsPFNo = false;
    bool IsESINo = false;
    bool ISGratuity = false;
    bool IsNewTaxRegime =false;
    bool IsTDSNotApplicable=false;
    bool IsEmpMetro = false;
    
    /// <summary>
    /// IsMetro is an int while IsEmpMetro is a bool; each keeps the type it is declared with.
    /// </summary>
    int IsMetro=0;
    int ESIGroupId=0;
    int ShiftRosterWeeklyOff=0;
    int ShiftRotationMasterId=0;
    int ShiftRosterWeeklyOffSalaryCalendayDays=0;
    int PFGroupId = 0;
    int PTGroupId = 0;
    int MonthlyGraceTime = 0;
    /// <summary>
    /// Manual overrides for the current month's TDS parts. They only take part when IsOverrideTDS
    /// is set, and ResetAllDataTable returns all of them to zero or false.
    /// </summary>
    decimal OverrideCurentMonthRawTax = 0;
    decimal OverrideCurentMonthEducationCess = 0;
    decimal OverrideCurrentMonthSurcharge = 0;
    decimal OverrideTotalTaxDeducted = 0;
    bool IsOverrideTDS = false;

    /// <summary>
    /// Financial year and the calculated month and year; each is reset to zero before a run.
    /// </summary>
    int FinancialYear = 0;
     int SalaryCalculateMonth=0;
         int SalaryCalculateYear=0;
    int FullPresentBonusSalaryHeadId = 0;

    /// <summary>
    /// PT, gratuity and contribution totals, with the formula ids that choose how the employee and
    /// employer contributions are derived.
    /// </summary>
    decimal PTGrossHalfYearly=0, TheoriticalPTGross=0,GratuityGross=0,GratuityDeducted = 0,
         EmployeeContribution=0,EmployerContribution=0;
         int EmployeeContriFormula=0,EmployerContriFormula=0;
    int StateId=0;

    /// <summary>
    /// Supplementary PF and ESI amounts, held apart from the regular PF and ESI amount fields
    /// above.
    /// </summary>
    decimal SupplementaryEmployeePF=0;
         decimal SupplementaryEmployerPF=0;
         decimal SupplementaryEmployerPensionFundPFAmount=0;
         decimal SupplementaryVOLPF=0;

         decimal SupplementaryEmployeeESI=0;
         decimal SupplementaryEmployerESI=0;

         /// <summary>
         /// Arrear totals summed across all arrear months, kept separately for the PF and ESI gross
         /// bases.
         /// </summary>
         decimal TotalArrearAmount=0;
         decimal TotalArrearPFGrossAmountForAllmonth=0;
         decimal TotalArrearESIGrossAmountForAllmonth=0;


    
    /// <summary>
    /// Copied from RecalculatePayroll's IsShowLogPrint argument; 0 is the default.
    /// </summary>
    int IsShowPrint=0;
    /// <summary>
    /// Salary-calendar mode flags choosing how DaysInMonth is counted: actual days, working days
    /// only, a fixed 30, an editable value or mid-month. SalaryCalendarDaysEditableDaysInMonth
    /// holds the editable figure.
    /// </summary>
    bool IsActualDaysPerMonth=false;
    bool IsOnlyWorkingDays=false;
    bool IsFixed30DaysInMonth=false;
    bool IsEditableDaysInMonth=false;
    bool IsMidOfMonth=false;
    bool IsOverrideValue=false;
    decimal SalaryCalendarDaysEditableDaysInMonth=0;
    decimal DaysInMonth=0;
    int SalaryStructure_FormulaId=0;
    int SalaryStructure_SalaryCalendarFormulaId=0;
    /// <summary>
    /// Feature switches for the salary structure (arrears, gratuity, both LOP reversals, leave
    /// encashment, OT, late, early and full-present bonus), all cleared on reset.
    /// </summary>
    bool IsArrearApplicable=false;
    bool IsGratuityApplicable=false;
    bool IsLOPReversal1Applicable=false;
    bool IsLOPReversal2Applicable=false;
    bool IsLeaveEncashmentApplicable=false;
         bool IsOTApplicable=false;
         bool IsLateApplicable=false;
         bool IsEarlyApplicable=false;
    bool IsFullPresentBonusApplicable = false;
    int PT_AdditionalDeductionId=0;
    bool IsZeroSection10Exemption=false;


    /// <summary>
    /// SalaryCalendayDays and DailyHours are decimals so that partial days and hours are kept.
    /// </summary>
    bool IsSalaryOnStop=false;
    decimal SalaryCalendayDays=0;
    decimal DailyHours = 0;

         /// <summary>
         /// RoundLength, like the other ints here, starts at zero.
         /// </summary>
         bool IsAttendanceLocked = false;
         int RoundLength = 0;
         int LTAId = 0;


         int CategoryId = 0;
         int EmployeeCompanyId = 0;
    
         /// <summary>
         /// Bonus settings: the total, its id, and whether it is taxable, percentage-based and
         /// subject to PT.
         /// </summary>
         bool IsFinalSettlementDone = false;
         bool CheckPANForITCalculation = false;
         decimal TotalBonusAmount = 0;
         int BonusId = 0;
         bool IsBonusTaxable=false;
    bool IsBonusPercentageApplicable = false;
    bool IsPTApplicableOnBonus =false;
         /// <summary>
         /// Attendance counters. Day counts that can be halves use decimal or double, while minute
         /// and occurrence counts are int.
         /// </summary>
         decimal TotalOTRate=0;
         int TotalOTHours = 0;
         int FormulaId=0;
         decimal TotalPresentCount=0;
         decimal TotalPenaltyCount = 0;
         decimal TotalAbsentCount = 0;
         decimal TotalLOPLeaveCount = 0;
    decimal TotalLeaveCount = 0;
         int TotalLateCountAfterGraceTime = 0;
         int TotalLateByMins = 0;
         int TotalEarlyByMins = 0;
         int TotalMissedPunchCount = 0;
         int TotalOTCount = 0;
         int TotalOTDays = 0;
         int TotalOT1Count = 0;
         int TotalOT2Count = 0;
         int TotalOT3Count = 0;
         decimal TotalPayLeaveWeekOffHoliday=0;
         decimal TotalWeekOffCount = 0;
         decimal TotalPaidHolidaysCount = 0;
         decimal PLCount = 0;
         decimal CLCount = 0;
         decimal SLCount = 0;
         decimal OtherLeaveCount = 0;
         decimal TotalWeekOffwithoutPaidLeaveCount = 0;
         decimal TotalHolidayWithoutPaidLeaveCount = 0;
         /// <summary>
         /// The WithPresent and WithoutPresent pairs split week-off and holiday days by whether the
         /// employee also worked on them.
         /// </summary>
         double TotalWeekOffPresentCount = 0;
         double TotalWeekOffWithoutPresentCount = 0;
         double TotalPresentWithoutWOPCount = 0;
         double TotalPaidHolidaysWithPresentCount = 0;
         double TotalPaidHolidaysWithoutPresentCount = 0;
    int TotalHolidayGroupHolidayCount = 0;
    int TotalHolidayGroupHolidayCountSalaryCalendar = 0;
    bool IsIncludeWOAInAbsent = false;

    /// <summary>
    /// FBP taxable figures held as int, so they carry whole amounts only.
    /// </summary>
    int TaxableFBPAmountAtEnd = 0, TaxableFBPEntitlement = 0, TaxableFBPProffSubmission = 0;

    /// <summary>
    /// Income-tax computation state. It covers annual and taxable income, the months left in the
    /// year, exemptions, the tax already deducted, this month's raw tax, education cess and
    /// surcharge, rebate bounds and previous-employment tax.
    /// </summary>
    decimal TotalannualIncomeas = 0, TotalTaxableIncome = 0;
    int RemainingMonth = 0;
    decimal EligibleHRAExemption = 0, AllchapterITExemptionExceptHRA = 0,
        TDS = 0, TotalTaxDeductedAsofITComputation = 0, TotalTaxDeductedAsof = 0, TotalTaxRefundableAmount = 0,
        TotalRawTaxDeductedAsof = 0, TotalEducationCessDeductedAsof = 0, TaxToBePaidRawTax = 0,
        TaxToBeDeducted = 0, RawTaxToBeDeducted = 0, EducationCessTaxToBeDeducted = 0, SurChargeToBeDeducted = 0,
        RebateAmount = 0, RebateMinTaxableAmount = 0, RebateMaxTaxableAmount = 0,
        EducationCessPercentage = 0, EducationCessAmount=0, TaxToBePaidSurcharge = 0,
        CurrentMonthTax = 0, CurrentMonthRawTax = 0, CurrentMonthEducationCess = 0, CurrentMonthSurcharge = 0,
        CalculatedRawTax = 0, OneTimeTax = 0, PreviousEmploymentRawTax = 0, PreviousEmploymentEducationCess = 0,
        PreviousEmploymentSurCharge = 0, PreviousIncomeTax = 0;



    /// <summary>
    /// Raw tax, education cess and surcharge, held as three separate figures.
    /// </summary>
    decimal RawTax = 0, EducationCess = 0, SurCharge = 0;
    
    
    decimal ProvidentFund = 0, ProfessionalTax = 0;
    decimal GrossSalaryAandC = 0;
/// <summary>
/// Taxability flags for the salary head being examined: taxable, taxed one time, or fully exempted.
/// </summary>
bool IsTaxable=false, IsOnetimeTax=false, IsFullyExempted=false;

    /// <summary>
    /// Per-head exemption limit; NonTaxableUpperLimitYearly tells whether the limit is yearly.
    /// </summary>
    decimal NonTaxableUpperLimit = 0;
    int SalaryStructureHeadsId = 0,SalaryHeadIdForAnnualIncome=0,TDSExemptionReferenceId=0;
    decimal OneTimeTaxableAmountCurrentMonth = 0;
    bool NonTaxableUpperLimitYearly = false, IsCalculateTax = false;

    /// <summary>
    /// Intermediate income lines of the tax computation, along with the PF and PT totals from this
    /// and previous employment that reduce taxable income.
    /// </summary>
    decimal IncomeAfterGLessH = 0, IncomeAfterIPlusJ = 0,
        PFWithVOLPFAmountDeductedAsOf = 0, VolPFGrossAmountForFuture = 0,
        OtherIncomeTotal = 0, IncomeAfterExemptionDLessEPlusF = 0,
        TotalPTDeduction = 0, TotalIncomePreviousEmployment=0,
        TotalPFPreviousEmployment = 0, TotalPTPreviousEmployment = 0;

    /// <summary>
    /// IsCalculateESIRoundUp is reset to false together with the ESI round-off flags near the end
    /// of ResetAllDataTable.
    /// </summary>
    bool IsCalculateESIRoundUp = false;

    decimal CutrentMonthAdditionalEarning = 0;
    /// <summary>
    /// Recalculates one employee's payroll for SalaryMonth and returns the message string produced
    /// by ProcessEmployeePayroll. IsShowLogPrint defaults to 0.
    /// </summary>
    public string RecalculatePayroll(string EmployeeId,string SalaryMonth,int IsShowLogPrint = 0)
         {
                     // The connection is opened before the reset and before processing. It is not
                     // closed in this method.
                     this.OpenConnection();
                     // State is cleared before every run, so reusing an instance for another
                     // employee or month starts from the reset defaults.
                     this.ResetAllDataTable();
                     // ResetAllDataTable does not touch IsShowPrint, so the value stored here
                     // stays in place while processing runs.
                     this.IsShowPrint = IsShowLogPrint;
                     // The flag is passed as an argument and also kept in the field, so methods
                     // can read it either way.
                     return this.ProcessEmployeePayroll(EmployeeId,SalaryMonth,IsShowPrint);
         }
        
     /// <summary>
     /// Returns the run's state to its starting values. Each table it names becomes a new empty
     /// DataTable, and each scalar it names gets a fixed default. A field that must not carry over
     /// between runs needs an assignment here.
     /// </summary>
     private void ResetAllDataTable()
         {
             objPRoll_MonthDataTable = new DataTable();
             objEmployeeDataTable = new DataTable();
             objPRoll_SalaryStructureDataTable = new DataTable();
             Local_AttendanceLogsDetails = new DataTable(); 
             Local_NoPayDaysDetails = new DataTable();
             tmpPRoll_EmployeeActualEarningSalaryHeadsWithAllComponent = new DataTable();
             objtmpPRoll_SalaryStructureHeadsForFBP = new DataTable();
             objPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetailsDataTable = new DataTable();
             objtmpTheoriticalSalaryCurrentMonthWithAllSalaryHeadsIncludingFBP = new DataTable();
             objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP = new DataTable();
             objFBPSalaryHeadDataTable = new DataTable();
             objPRoll_EmployeeFBPYearlyDataTable = new DataTable();
             objtmpPRoll_EmployeeActualDeductionSalaryHeads = new DataTable();
             objPRoll_EmployeeLoanPaymentDetailsDataTable = new DataTable();
             objcte_PRoll_EmployeeTheoriticalFixedDeductionRates = new DataTable();
             objPRoll_PF_ESICRatesDataTable = new DataTable();
             objtmpPRoll_EmployeesVolPF = new DataTable();
             objVolPFGrossDataTable = new DataTable();
             objtmpPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails1DataTable = new DataTable();
             cte_ESIDependedSalaryHeads1DataTable = new DataTable();
             objtmpPRoll_SalaryStructureHeadsDataTable = new DataTable();
             cte_ESIDependedSalaryHeadsDataTable = new DataTable();
             objPRoll_EmployeeESIApplicabilityDataTable = new DataTable();
             cte_GratuityDependedSalaryHeadsDataTable = new DataTable();
             cte_PTDependedSalaryHeadsDataTable = new DataTable();
             objPRoll_EmployeeArrearDataTable = new DataTable();
             objPRoll_EmployeeActualPresentDaysDataTable = new DataTable();
             PRoll_EmployeesVolPFDataTable = new DataTable();
             objBonusDataTable = new DataTable();
             objEmployeesGrossCTCDataTable = new DataTable();
             objPRoll_EmployeeOTAndLOPReversalDetailsDataTable = new DataTable();
             objtmpPRoll_SalaryStructureHeadsLOP = new DataTable();
    objtmpPRoll_SalaryStructureHeadsLOP2=new DataTable();
            objtmpPRoll_EmployeeActualEarningSalaryAsOf = new DataTable();
             objtmpPRoll_EmployeeArrearEarningSalaryAsOf = new DataTable();
             tmpPRoll_SalaryStructureHeads2 = new DataTable();
             objPRoll_EmployeeActualEarningSalaryHeads2 = new DataTable();
        objtmpPRoll_SalaryHeads = new DataTable();
             objPRoll_EmployeeActualEarningSalaryHeadsDataTable3 = new DataTable();
             objPRoll_EmployeeActualEarningSalaryHeadsDataTable4 = new DataTable();
             objtmpPRoll_LTASalaryHeadsDataTable = new DataTable();
             objPRoll_PreviousEmploymentIncomes = new DataTable();
             objPRoll_TDSExemption = new DataTable();
             objtmpEmployeeTDSExemptionDataTable = new DataTable();
             objPreviousEmploymentDataTable= new DataTable();
             objPRoll_TDSExemptionDataTable = new DataTable();
             objPRoll_ITSlab = new DataTable();
             objPRoll_TaxRebate = new DataTable();
             objtmpIndependentEmployeeAdditionalEarnings = new DataTable();
        objtmpIndependentSalaryHeads = new DataTable();
        objtmpPRoll_FBPEmployeeProfSubmissionDetails = new DataTable();
        // Only this table gets a schema at reset. Its two columns pair a salary-head id, stored as
        // a string, with an amount stored as Int64, so amounts placed here are whole numbers.
        objProcessedCalOnPayrollProcess = new DataTable();
        objProcessedCalOnPayrollProcess.Columns.Add("SalaryHeadId", typeof(string));
        objProcessedCalOnPayrollProcess.Columns.Add("SalaryHeadAmount", typeof(Int64));
        // Scalar resets follow, mostly to zero or false.
        PFGross = 0;
             VolPFGross = 0;
             ESIGross = 0;
             PTGross = 0;
    EmployeeAge = 0;
    dbl_EmployeeAge = 0;
    PFEmployeerPensionFundAmount = 0;
    PF_EmployeePFAmount = 0;
    PF_EmployeeVolPFAmount = 0;
    PFEmployeerPFAmount = 0;
    AccNo2Amount = 0;
    AccNo21EDLIAmount = 0;
    GrossSalaryChallan = 0;
    EmprPFContri = 0;
    EPF_EPS_DiffContri = 0;
    EmployeeESIAmount = 0;
    EmployerESIAmount = 0;
    PTAmount = 0;
    PTGroupRateId = 0;
    SalaryStructureId = 0;
    PayDays = 0;
    DBPayDays = 0;
    TheoriticalPTAmount = 0;
    IsDayWiseIncrementExists = false;
    FullPayMultiShiftId = 0;
    EmployeePFGross = 0;
    EmployerPFGross = 0;
    EmployerAcc1PFGrossAmount = 0;
    IsPFApplicable = false;
    PF_EmployeeCutOff = 0;
    PF_EmployeePercentage = 0;
    IsRestrictEmployeerShare = false;
    PF_Employeer_PensionfundPercentage = 0;
    PF_Employeer_RemainingPercentage = 0;
    EDLIPercentage = 0;
    ESIC_CutOff = 0;
    ESIC_EmployeePercentage = 0;
    ESIC_EmployeerPercentage = 0;
    Gratuity_CutOff = 0;
    GratuityPercentage = 0;
    VolPFPercentage = 0;
    TotalSurchargeDeductedAsOf = 0;
    SetOffSurchargeAmountAgainstTotalTax = 0;
    SetOffSurchargeAmountAgainstEducationCess = 0;
    SetOffSurchargeAmountAgainstRawTax = 0;
    // Unlike the neighbouring amounts, this one is reset to a fixed non-zero value.
    MaxEPSContri = 1250;
    IsRestrictEmployeePFContri_EmployeeWindow = false;
    IsOverridePFSetting = false;
    IsRestrictEmployerPFContri_EmployeeWindow = false;
    IsZeroPension = false;
    IsZeroLWF = false;
    IsZeroPT = false;
    IsPFNo = false;
    IsESINo = false;
    ISGratuity = false;
    IsNewTaxRegime = false;

    IsMetro = 0;
    ESIGroupId = 0;
    ShiftRotationMasterId = 0;
    PFGroupId = 0;
    PTGroupId = 0;
    // These fields start from non-empty text and numeric defaults rather than blanks.
    Gender = "Male";
    ShiftType = "Single Shift in a Day";
    ModeOfSalaryCalculation = "Monthly";
    PFPercentage = 12;
    OverrideCurentMonthRawTax = 0;
    OverrideCurentMonthEducationCess = 0;
    OverrideCurrentMonthSurcharge = 0;
    OverrideTotalTaxDeducted = 0;
    IsOverrideTDS = false;

    FinancialYear = 0;
    SalaryCalculateMonth = 0;
    SalaryCalculateYear = 0;
    // SalaryMonthDateTime starts at DateTime.MinValue, and the period dates use 1900-01-01 as
    // their starting value.
    SalaryMonthDateTime = DateTime.MinValue;
    PayrollMonthFrom = Convert.ToDateTime("1900-01-01");
    SalaryCalculateFrom = Convert.ToDateTime("1900-01-01");
    SalaryCalculateTo = Convert.ToDateTime("1900-01-01");
    PTGrossHalfYearly = 0;
    GratuityGross = 0;
    GratuityDeducted = 0;
    EmployeeContribution = 0;
    EmployerContribution = 0;
    // The three contribution-period dates use the same 1900-01-01 starting value.
    ContributionPeroid1 = Convert.ToDateTime("1900-01-01");
    ContributionPeroid2 = Convert.ToDateTime("1900-01-01");
    ContributionPeroid3 = Convert.ToDateTime("1900-01-01");
    CutrentMonthAdditionalEarning = 0;
    StateId = 0;

    SupplementaryEmployeePF = 0;
    SupplementaryEmployerPF = 0;
    SupplementaryEmployerPensionFundPFAmount = 0;
    SupplementaryVOLPF = 0;
    SupplementaryEmployeeESI = 0;
    SupplementaryEmployerESI = 0;
    TotalArrearAmount = 0;
    TotalArrearPFGrossAmountForAllmonth = 0;
    TotalArrearESIGrossAmountForAllmonth = 0;



    IsActualDaysPerMonth = false;
    IsOnlyWorkingDays = false;
    IsFixed30DaysInMonth = false;
    IsEditableDaysInMonth = false;
    IsMidOfMonth = false;
    IsOverrideValue = false;
    SalaryCalendarDaysEditableDaysInMonth = 0;
    DaysInMonth = 0;
    IsArrearApplicable = false;
    IsGratuityApplicable = false;
    IsLOPReversal1Applicable = false;
    IsLOPReversal2Applicable = false;
    IsLeaveEncashmentApplicable = false;
    IsOTApplicable = false;
    IsLateApplicable = false;
    IsEarlyApplicable = false;
    IsFullPresentBonusApplicable = false;
    IsZeroSection10Exemption = false;


    SalaryCalendayDays = 0;
    // This line is derived from SalaryMonthDateTime, which was set to MinValue above.
    // DateTime.MinValue is 0001-01-01 and January has 31 days, so the result at this point is
    // "0001-01-31".
    SalaryMonthEndDay = SalaryMonthDateTime.ToString("yyyy-MM") + "-" + DateTime.DaysInMonth(SalaryMonthDateTime.Year, SalaryMonthDateTime.Month).ToString();
    DailyHours = 0;
    // DOR and TentativeLeavingDate start at 3000-01-01, a date far in the future.
    DOR = Convert.ToDateTime("3000-01-01");
    TentativeLeavingDate = Convert.ToDateTime("3000-01-01");

    // A new StringBuilder replaces the old one, so tax-calculation text from an earlier run is
    // dropped.
    ITCalculationStringBuilder = new StringBuilder();

    // Joining, birth, resignation and settlement-hold dates also start at 3000-01-01.
    DOJ = Convert.ToDateTime("3000-01-01");
    DOB = Convert.ToDateTime("3000-01-01");
    ResignationSubmittedOn = Convert.ToDateTime("3000-01-01");
    FinalSettlementSalaryHoldFrom = Convert.ToDateTime("3000-01-01");

    IsAttendanceLocked = false;
    RoundLength = 0;
    LTAId = 0;
    // Identity and period strings are emptied, while Status starts as "Working".
    EmployeeCode = "";
    EmployeeCodeInDevice = "";
    EmployeeName = "";
    PANNo = "";
    CategoryId = 0;
    EmployeeCompanyId = 0;
    Status = "Working";
    IsFinalSettlementDone = false;
    CheckPANForITCalculation = false;
    FromDate = "";
    ToDate = "";
    TotalBonusAmount = 0;
    BonusId = 0;
    IsBonusTaxable = false;
    IsPTApplicableOnBonus = false;
    // BonusPercentage starts at 1, not 0.
    BonusPercentage = 1;
    IsBonusPercentageApplicable = false;
    TotalOTRate = 0;
    TotalOTHours = 0;
    FormulaId = 0;
    Expression = "";
    Grade = "";
    Team = "";
    Designation = "";
    EmployementType = "";
    TotalPresentCount = 0;
    TotalPenaltyCount = 0;
    TotalAbsentCount = 0;
    TotalLOPLeaveCount = 0;
    TotalOTCount = 0;
    TotalOTDays = 0;
    TotalOT1Count = 0;
    TotalOT2Count = 0;
    TotalOT3Count = 0;
    TaxableFBPAmountAtEnd = 0;
    TaxableFBPEntitlement = 0;
    TaxableFBPProffSubmission = 0;
    // FBPCheckMonth starts with a fixed comma-wrapped value rather than an empty string.
    FBPCheckMonth = ",3,";
    SalaryMonthVarchar = "";
    FinalcialYearBeginMonth = "";
    FinalcialYearEndMonth = "";
    TotalannualIncomeas = 0;
    TotalTaxableIncome = 0;
    RemainingMonth = 0;
    EligibleHRAExemption = 0;
    AllchapterITExemptionExceptHRA = 0;
    TDS = 0;
    TotalTaxDeductedAsofITComputation = 0;
    TotalTaxDeductedAsof = 0;
    TotalTaxRefundableAmount = 0;
    TotalRawTaxDeductedAsof = 0;
    TotalEducationCessDeductedAsof = 0;
    TaxToBePaidRawTax = 0;
    TaxToBeDeducted = 0;
    RawTaxToBeDeducted = 0;
    EducationCessTaxToBeDeducted = 0;
    RebateAmount = 0;
    RebateMinTaxableAmount = 0;
    RebateMaxTaxableAmount = 0;
    EducationCessPercentage = 0;
    // IsPanAvailable starts as true, unlike most flags here, which start false.
    IsPanAvailable = true;
    EducationCessAmount = 0;
    CurrentMonthTax = 0;
    CurrentMonthRawTax = 0;
    CurrentMonthEducationCess = 0;
    CurrentMonthSurcharge = 0;
    CalculatedRawTax = 0;
    OneTimeTax = 0;
    PreviousEmploymentRawTax = 0;
    PreviousEmploymentEducationCess = 0;
    PreviousEmploymentSurCharge = 0;
    PreviousIncomeTax = 0;

    RawTax = 0;
    EducationCess = 0;
    SurCharge = 0;

    ProvidentFund = 0;
    ProfessionalTax = 0;
    GrossSalaryAandC = 0;
    IsTaxable = false;
    IsOnetimeTax = false;
    IsFullyExempted = false;
    NonTaxableUpperLimit = 0;
    SalaryStructureHeadsId = 0;
    SalaryHeadIdForAnnualIncome = 0;
    TDSExemptionReferenceId = 0;
    OneTimeTaxableAmountCurrentMonth = 0;
    NonTaxableUpperLimitYearly = false;
    IsCalculateTax = false;
    IncomeAfterGLessH = 0;
    IncomeAfterIPlusJ = 0;
    PFWithVOLPFAmountDeductedAsOf = 0;
    VolPFGrossAmountForFuture = 0;
    OtherIncomeTotal = 0;
    IncomeAfterExemptionDLessEPlusF = 0;
    TotalPTDeduction = 0;
    TotalIncomePreviousEmployment = 0;
    TotalPFPreviousEmployment = 0;
    TotalPTPreviousEmployment = 0;

    TotalExemptedAmount = 0;

    PT_AdditionalDeductionId = 0;
    HourMins = "0";
    HourMinsOT1 = "0";
    HourMinsOT2 = "0";
    HourMinsOT3 = "0";
    FullPresentBonusSalaryHeadId = 0;
    StanderedDeductionAmount = 0;
    Section80DTotalDeducitibleAmount = 0;
    // Rounding defaults: the ESI round-up and round-off flags start false, while PF round-up,
    // monthly HRA and round-figure earned amounts start true.
    IsCalculateESIRoundUp = false; IsCalculateESIRoundOff = false; IsCalculateEmployerESIRoundOff = false;
    IsCalculatePFRoundUp = true;
    IsCalculateHRAMonthly = true; IsRoundFigureAmount_Earned = true;
    // The financial-year month check strings and ReturnMessage end the reset empty.
    FinancialYearBeginMonthCheck = "";
    FinancialYearEndMonthCheck = "";
    ReturnMessage = "";
}


     }
}
