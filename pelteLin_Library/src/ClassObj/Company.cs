/*
 * Plain company record with settable properties only. The int flags IsAutoGenerateEmpCode and
 * IsMetro default to 0, while the string members, Length included, default to null.
 */
namespace pelteLin_Library.ClassObj
{
    public class Company
    {
        public string CompanyAddress { get; set; }
        public string CompanyFName { get; set; }
        public int CompanyId { get; set; }
        public string CompanyIsVisible { get; set; }
        public string CompanySName { get; set; }
        public string CompanyWebsite { get; set; }
        public string CompanyeMail { get; set; }
        public string EmpCodePrefix { get; set; }
        public int IsAutoGenerateEmpCode { get; set; }
        public int IsMetro { get; set; }
        public string Length { get; set; }
        public string Prefix { get; set; }
    }
}
