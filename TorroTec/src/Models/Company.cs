/*
 * Holds a company's names, contact details, account numbers, tax numbers, responsible person and
 * group, state and zone ids as plain settable properties.
 */
namespace TorroTec.Models
{
    public class Company
    {
        public string BranchPANNo { get; set; }
        public string BranchTanNo { get; set; }
        public string CompanyAddress { get; set; }
        public string CompanyeMail { get; set; }
        public string CompanyFName { get; set; }
        public int CompanyId { get; set; }
        /// <summary>
        /// CompanyIsVisible, IsESIApplicable, IsMetro and RecordStatus are ints rather than bools,
        /// so they accept any integer, not only 0 and 1.
        /// </summary>
        public int CompanyIsVisible { get; set; }
        public string CompanySName { get; set; }
        public string CompanyWebsite { get; set; }
        public string EPFAccountNumber { get; set; }
        public string EPSAccountNumber { get; set; }
        /// <summary>
        /// ESIGroupId, PFGroupId and PTGroupId are plain ints; an unset one stays 0.
        /// </summary>
        public int ESIGroupId { get; set; }
        public string EstablishmentPayAccountNumber { get; set; }
        public int IsESIApplicable { get; set; }
        public int IsMetro { get; set; }
        public string MasterCompanyName { get; set; }
        public string PFAminChargeAccountNumber { get; set; }
        public int PFGroupId { get; set; }
        public string Place { get; set; }
        public int PTGroupId { get; set; }
        public int RecordStatus { get; set; }
        public string ResPersonDesignation { get; set; }
        public string ResPersonFatherName { get; set; }
        public string ResponsiblePerson { get; set; }
        public int StateId { get; set; }
        public int ZoneId { get; set; }
    }
}
