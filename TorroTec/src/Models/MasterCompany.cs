/*
 * Company master record: name, code, type, address, PAN and TAN status, several account-number
 * strings named after PF, EPS, EDLI, PT, staff and establishment, three salary-head ids for bonus
 * deduction, gratuity deduction and gratuity, and a flag for monthly HRA calculation. The account
 * numbers are free-form strings, so nothing here checks their format or length.
 */
namespace TorroTec.Models
{
    public class MasterCompany
    {
        public int BonusDedutionSalaryHeadId { get; set; }
        public string EDLIPanIndiaAccountNumber { get; set; }
        public string EPFAccountNumber { get; set; }
        public string EPSAccountNumber { get; set; }
        public string EPSPanIndiaAccountNumber { get; set; }
        public string EstablishmentPayAccountNumber { get; set; }
        public int GratuityDedutionSalaryHeadId { get; set; }
        public int GratuitySalaryHeadId { get; set; }
        public bool IsCalculateHRAMonthly { get; set; }
        public string MasterCompanyAddress { get; set; }
        public string MasterCompanyCode { get; set; }
        public string MasterCompanyName { get; set; }
        public string MasterCompanyType { get; set; }
        public string Panno { get; set; }
        public string PFAminChargeAccountNumber { get; set; }
        public string PFAminPanIndiaAccountNumber { get; set; }
        public string PTPanIndiaAccountNumber { get; set; }
        public string StaffInsurancePanIndiaAccountNumber { get; set; }
        public string StaffITPanIndiaAccountNumber { get; set; }
        public string StaffPanIndiaAccountNumber { get; set; }
        public string TANStatus { get; set; }
    }
}
