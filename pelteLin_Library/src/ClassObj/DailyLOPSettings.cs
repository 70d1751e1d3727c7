/*
 * Carries the late-arrival and early-departure deduction settings: four late bands and four early
 * bands, each with a minimum, a maximum and a deduction value. It also holds a switch and a string
 * of salary head ids.
 */
namespace pelteLin_Library.ClassObj
{
    public class DailyLOPSettings
    {
        /// <summary>
        /// Each band is three properties sharing a number, e.g. EarlyDuration2Min,
        /// EarlyDuration2Max and EarlyDuration2DeductionPer. Bounds are int while the deduction is
        /// double, so it can hold fractions.
        /// </summary>
        public double EarlyDuration1DeductionPer { get; set; }
        public int EarlyDuration1Max { get; set; }
        public int EarlyDuration1Min { get; set; }
        public double EarlyDuration2DeductionPer { get; set; }
        public int EarlyDuration2Max { get; set; }
        public int EarlyDuration2Min { get; set; }
        public double EarlyDuration3DeductionPer { get; set; }
        public int EarlyDuration3Max { get; set; }
        public int EarlyDuration3Min { get; set; }
        public double EarlyDuration4DeductionPer { get; set; }
        public int EarlyDuration4Max { get; set; }
        public int EarlyDuration4Min { get; set; }
        /// <summary>
        /// This switch is a short, not a bool, so callers compare its number.
        /// </summary>
        public short IsDailyLateEarlySettings { get; set; }
        public double LateDuration1DeductionPer { get; set; }
        public int LateDuration1Max { get; set; }
        public int LateDuration1Min { get; set; }
        public double LateDuration2DeductionPer { get; set; }
        public int LateDuration2Max { get; set; }
        public int LateDuration2Min { get; set; }
        public double LateDuration3DeductionPer { get; set; }
        public int LateDuration3Max { get; set; }
        public int LateDuration3Min { get; set; }
        public double LateDuration4DeductionPer { get; set; }
        public int LateDuration4Max { get; set; }
        public int LateDuration4Min { get; set; }
        /// <summary>
        /// Salary head ids are kept in one string rather than a collection, and no separator is
        /// fixed here.
        /// </summary>
        public string SalaryHeadIds { get; set; }
    }
}
