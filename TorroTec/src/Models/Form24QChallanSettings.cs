/*
 * Settings for Form 24Q output in one financial year: deductor identity and address, a second
 * address-and-contact block whose every field starts with Person, a section code, a GST number,
 * and bool switches that choose forms and suppress or include zero rows. Each address and phone
 * part is a separate string, so joining and formatting them is left to the code that reads these
 * values.
 */
namespace TorroTec.Models
{
    public class Form24QChallanSettings
    {
        public string Building { get; set; }
        public string City { get; set; }
        public string Deductor { get; set; }
        public string DeductorName { get; set; }
        public string Division { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// An int year; the class itself does not say which year the number denotes or check its
        /// range.
        /// </summary>
        public int FinancialYear { get; set; }
        public string FlatNo { get; set; }
        public int Form24QChallanSettingId { get; set; }
        public string GstNumber { get; set; }
        /// <summary>
        /// The bool switches from here down are independent; the class enforces no combination
        /// among them, so two that point opposite ways can both be true and the reader of the
        /// settings decides.
        /// </summary>
        public bool IsExcludeEmployeesWithoutPANandZeroITineTds { get; set; }
        public bool IsForm24Q { get; set; }
        public bool IsForm24QAnnexure1 { get; set; }
        public bool IsForm24QAnnexure2 { get; set; }
        public bool IsForm27A { get; set; }
        public bool IsIncludeZeroITineTds { get; set; }
        public bool IsSuppressAddressinAnnexureII { get; set; }
        public bool IsSuppressZeroGrossIncome { get; set; }
        public bool IsSuppressZeroITinAnnexureI { get; set; }
        public bool IsSuppressZeroITinAnnexureII { get; set; }
        public string LastReturn { get; set; }
        public string Location { get; set; }
        public string Name { get; set; }
        public string PersonBuilding { get; set; }
        public string PersonCity { get; set; }
        public string PersonDesignation { get; set; }
        public string PersonEmail { get; set; }
        public string PersonFlatNo { get; set; }
        public string PersonLastReturn { get; set; }
        public string PersonLocation { get; set; }
        public string PersonMobileNo { get; set; }
        public string PersonPANNo { get; set; }
        public string PersonPINCode { get; set; }
        public string PersonState { get; set; }
        public string PersonSTDCode { get; set; }
        public string PersonStreet { get; set; }
        public string PersonTelephoneNo { get; set; }
        public string PINCode { get; set; }
        public string SectionCode { get; set; }
        public string State { get; set; }
        public string STDCode { get; set; }
        public string Street { get; set; }
        public string TelephoneNo { get; set; }
    }
}
