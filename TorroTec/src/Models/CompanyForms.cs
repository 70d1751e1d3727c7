/*
 * Describes one company form by name, type, description and attached file path, keyed by
 * CopmayFormId.
 */
namespace TorroTec.Models
{
    public class CompanyForms
    {
        public string AttachedfilePath { get; set; }
        public string CompanyFormDescription { get; set; }
        public string CompanyFormName { get; set; }
        public string CompanyFormType { get; set; }
        public int CopmayFormId { get; set; }
    }
}
