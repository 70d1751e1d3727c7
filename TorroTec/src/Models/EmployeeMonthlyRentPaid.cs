/*
 * Holds rent paid by an employee month by month, with the same five properties for each of the
 * twelve months: a metro flag, an actual amount, a declared amount, a landlord name and a landlord
 * PAN, followed by yearly actual and declared totals. Members are listed alphabetically by month
 * name, not in calendar order, so April sits beside August.
 */
namespace TorroTec.Models
{
    public class EmployeeMonthlyRentPaid
    {
        /// <summary>
        /// The IsMetro flag is set separately for each month, so one year can mix true and false
        /// months.
        /// </summary>
        public bool AprMonthIsMetro { get; set; }
        /// <summary>
        /// Actual and declared amounts are doubles with no link between them; a declared 12000 and
        /// an actual 10000 for April are both kept as given.
        /// </summary>
        public double AprMonthRentPaidActualAmount { get; set; }
        public double AprMonthRentPaidDeclaredAmount { get; set; }
        /// <summary>
        /// Landlord names and PANs are held per month, so a landlord who stays the same all year
        /// must be written into all twelve months.
        /// </summary>
        public string AprMonthRentPaidLanlordName { get; set; }
        public string AprMonthRentPaidLanlordPANNumber { get; set; }
        public bool AugMonthIsMetro { get; set; }
        public double AugMonthRentPaidActualAmount { get; set; }
        public double AugMonthRentPaidDeclaredAmount { get; set; }
        public string AugMonthRentPaidLanlordName { get; set; }
        public string AugMonthRentPaidLanlordPANNumber { get; set; }
        public bool DecMonthIsMetro { get; set; }
        public double DecMonthRentPaidActualAmount { get; set; }
        public double DecMonthRentPaidDeclaredAmount { get; set; }
        public string DecMonthRentPaidLanlordName { get; set; }
        public string DecMonthRentPaidLanlordPANNumber { get; set; }
        public bool FebMonthIsMetro { get; set; }
        public double FebMonthRentPaidActualAmount { get; set; }
        public double FebMonthRentPaidDeclaredAmount { get; set; }
        public string FebMonthRentPaidLanlordName { get; set; }
        public string FebMonthRentPaidLanlordPANNumber { get; set; }
        public bool JanMonthIsMetro { get; set; }
        public double JanMonthRentPaidActualAmount { get; set; }
        public double JanMonthRentPaidDeclaredAmount { get; set; }
        public string JanMonthRentPaidLanlordName { get; set; }
        public string JanMonthRentPaidLanlordPANNumber { get; set; }
        public bool JulMonthIsMetro { get; set; }
        public double JulMonthRentPaidActualAmount { get; set; }
        public double JulMonthRentPaidDeclaredAmount { get; set; }
        public string JulMonthRentPaidLanlordName { get; set; }
        public string JulMonthRentPaidLanlordPANNumber { get; set; }
        public bool JunMonthIsMetro { get; set; }
        public double JunMonthRentPaidActualAmount { get; set; }
        public double JunMonthRentPaidDeclaredAmount { get; set; }
        public string JunMonthRentPaidLanlordName { get; set; }
        public string JunMonthRentPaidLanlordPANNumber { get; set; }
        public bool MarMonthIsMetro { get; set; }
        public double MarMonthRentPaidActualAmount { get; set; }
        public double MarMonthRentPaidDeclaredAmount { get; set; }
        public string MarMonthRentPaidLanlordName { get; set; }
        public string MarMonthRentPaidLanlordPANNumber { get; set; }
        public bool MayMonthIsMetro { get; set; }
        public double MayMonthRentPaidActualAmount { get; set; }
        public double MayMonthRentPaidDeclaredAmount { get; set; }
        public string MayMonthRentPaidLanlordName { get; set; }
        public string MayMonthRentPaidLanlordPANNumber { get; set; }
        public bool NovMonthIsMetro { get; set; }
        public double NovMonthRentPaidActualAmount { get; set; }
        public double NovMonthRentPaidDeclaredAmount { get; set; }
        public string NovMonthRentPaidLanlordName { get; set; }
        public string NovMonthRentPaidLanlordPANNumber { get; set; }
        public bool OctMonthIsMetro { get; set; }
        public double OctMonthRentPaidActualAmount { get; set; }
        public double OctMonthRentPaidDeclaredAmount { get; set; }
        public string OctMonthRentPaidLanlordName { get; set; }
        public string OctMonthRentPaidLanlordPANNumber { get; set; }
        public bool SepMonthIsMetro { get; set; }
        public double SepMonthRentPaidActualAmount { get; set; }
        public double SepMonthRentPaidDeclaredAmount { get; set; }
        public string SepMonthRentPaidLanlordName { get; set; }
        public string SepMonthRentPaidLanlordPANNumber { get; set; }
        /// <summary>
        /// The yearly totals are plain properties and are not summed from the monthly ones; setting
        /// AprMonthRentPaidActualAmount to 10000 leaves YearlyRentPaidActualAmount at 0 unless it
        /// is set too.
        /// </summary>
        public double YearlyRentPaidActualAmount { get; set; }
        /// <summary>
        /// YearlyRentPaidDeclaredAmount likewise keeps whatever is assigned, even if the twelve
        /// declared amounts add up to a different total.
        /// </summary>
        public double YearlyRentPaidDeclaredAmount { get; set; }
    }
}
