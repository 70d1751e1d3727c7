/*
 * Holds one set of attendance-rule settings as plain public fields, with no constructor,
 * properties, validation or behaviour of its own. Flags are stored as int rather than bool, so
 * nothing stops values other than 0 and 1. Many limits and durations are stored as strings, so
 * their format and parsing are left to the code that fills and reads the object. A new instance
 * starts with every int at 0, every string at null and the one double at 0.0, so a reader must
 * treat null strings as unset before parsing them.
 */
namespace pelteLin_Library.ClassObj
{
    /// <summary>
    /// Being a class, an instance is shared by reference: code that receives it and assigns a field
    /// changes the settings seen by every other holder of that same instance.
    /// </summary>
    public class AttSettings
    {
        /// <summary>
        /// CategoryId is a plain int with default 0; the class does not check that it refers to an
        /// existing category.
        /// </summary>
        public int CategoryId;
        public string CategoryName;
        public string CategorySName;
        public string OverTimeFormula;
        /// <summary>
        /// MinOverTime and MaximumOvertime are strings while IsMaximumOverTime is an int. The flag
        /// and its value are independent fields, so setting the flag does not fill the limit, and a
        /// null limit can sit beside a set flag.
        /// </summary>
        public string MinOverTime;
        public int IsMaximumOverTime;
        public string MaximumOvertime;
        public int IsCalculateDayFirstLastPunch;
        public string ApplicableGraceLateBy;
        public string ApplicableGraceEarlyBy;
        public int IsDiscardLastInPunch;
        public int IsWO1;
        public string WO1Day;
        public int IsWO2;
        /// <summary>
        /// WO2Day and WO2Days are two separate string fields; assigning one leaves the other
        /// unchanged.
        /// </summary>
        public string WO2Day;
        public string WO2Days;
        public int IsEarlyComingPunchApplicable;
        public int IsLateGoingPunchApplicable;
        public int IsDeductBreakHourFromD;
        public int IsRoundOTtoNearestHour;
        public int IsConMissPunchInPrAb;
        public int IsCheckMissPunchForAll;
        public int IsSetMissedPunchStatus;
        public int IsSetMEStatus;
        public int IsCheckTillLastOut;
        /// <summary>
        /// Each flag in this block is paired by name with a string minutes field, and the _P
        /// variants repeat the pair. The class keeps all eight as independent fields with no link
        /// between a flag and its value.
        /// </summary>
        public int IsCHalfForLessD;
        public string CHalfForLessDMins;
        public int IsCAbsentDisLessThan;
        public string CAbsentDisLessThanMins;
        public int ISCHALFFORLESSD_P;
        public string CHalfForLessDMins_P;
        public int IsCAbsentDisLessThan_P;
        public string CAbsentDisLessThanMins_P;
        public int IsPrefixMarkWOAndHAbsent;
        public int IsSuffixMarkWOAndHAbsent;
        public int IsBothMarkWOAndHAbsent;
        public int IsConLeaveInSandwitch;
        public int IsConIntrPunchInBreak;
        public int IsMark;
        public string AbsentType;
        public string ForSinglePunch;
        public string LateDay;
        public int IsMarkHalfDay_LateBy;
        public string MarkHalfDay_LateByMins;
        public int IsMarkHalfDay_EarlyGoing;
        public string MarkHalfDay_EarlyGoing;
        public int ConsiderWP_HPInOT;
        public string TotalDurationFormula;
        public string WorkDurationFormula;
        public int IsCalculateHalfCompOff;
        public string CalculateHalfCompOffMins;
        public int IsCalculateNoCompOff;
        public string CalculateNoCompOffMins;
        public int IsDeductCon_Le_Ab_LateByDays;
        public int IsDeductContiLateLeave;
        public string DeductContiLateLeaveDay;
        /// <summary>
        /// The three Type fields and the LateFor field are ints with default 0; the class attaches
        /// no meaning or range to them.
        /// </summary>
        public int DeductContiLateLeaveType1;
        public int DeductContiLateLeaveType2;
        public int DeductContiLateLeaveType3;
        public int DeductContiLateLeaveLateFor;
        public string LateEarlyRecurringType;
        public int IsPerformSameConsecutiveLate;
        public int IsDeduct_Le_Ab_LateByMins;
        public int IsDeductLateByLeave;
        public string DeductLateByLeaveDay;
        public int DeductLateByLeaveType1;
        public int DeductLateByLeaveType2;
        public int DeductLateByLeaveType3;
        public int DeductLateByLeaveLateFor;
        public int IsCalLateEarlyForAbsent;
        public int IsCalLateEarlyForHalfPresent;
        public int IsMarkWOPHOP;
        public int IsDeduct_Le_Ab_EarlByMins;
        public int IsDeductEarlyByLeave;
        public string DeductEarlyByLeaveDay;
        public int DeductEarlyByLeaveType1;
        public int DeductEarlyByLeaveType2;
        public int DeductEarlyByLeaveType3;
        public int DeductEarlyByLeaveEarlyFor;
        public int IsAdjustLateComWithEarly;
        public int AdjustLateComWithEarlyDays;
        public int FlexiShiftId;
        public int IsContiLateByWithEarlyBy;
        public int IsDeductCon_Le_Ab_EarlyByDays;
        public int IsMarkConEarly;
        public string AbsentTypeConEarly;
        public int ConEarlyDay;
        public int IsPerformSameConsecutiveEarly;

        public int IsDeductContiEarlyLeave;
        public string DeductContiEarlyLeaveDay;
        public int DeductContiEarlyLeaveType1;
        public int DeductContiEarlyLeaveType2;
        public int DeductContiEarlyLeaveType3;
        public int DeductContiEarlyLeaveEarlyFor;
        public int IsDeductBreakDuInOTWOHP;
        public int IsMarkWOAHOAforLDur;
        public int IsUseHHmmss;
        public int IsLateEarlyInStatus;
        public string ApplicableLeaves;
        public string ApplicableLeavesforEncash;

        public int IsCalHalfCompOffNormalOT;
        public int IsCalNoCompOffNormalOT;
        public string CalHalfCompOffNormalOTMins;
        public string CalNoCompOffNormalOTMins;
        public int IsAutoGrantCompOff;
        public int ShiftId;
        public string MinAllowedOutDuration;
        public int IsDailyLateByMinsInPenalty;
        public int IsDailyEarlyByMinsInPenalty;
        public int IsContiLateInPenalty;
        public int IsContiEarlyInPenalty;
        public int IsShiftMarkAfterInPenalty;
        public int IsShiftMarkBeforeInPenalty;
        public int IsHalfPresentLessDInPenalty;
        public int IsHalfPresentLRecInPenalty;
        public int IsAbsentLRecInPenalty;
        public int IsHalfPresentERecInPenalty;
        public int IsAbsentERecInPenalty;
        public int IsAbsentLessDInPenalty;
        public int IsConPenaltyDaysInPayDays;
        public int KeepTotMonHrsToMaxMonHrs;
        public int IsConsiderWOHODuration;
        /// <summary>
        /// DailyHrsDuration is the only double in the class, so unlike the string duration fields
        /// above it can be used in arithmetic without parsing; it starts at 0.0.
        /// </summary>
        public double DailyHrsDuration;
        public string RoundOffToNearest;
        public int IsRoundDownOTtoNearestHour;
    }
}
