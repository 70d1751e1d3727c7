/*
 * A named PF group: id, PF number and extension, department address and a DBF file code string.
 */
namespace TorroTec.Models
{
    public class PFGroup
    {
        public string PFDBFFilecode { get; set; }
        public string PFDepartmentAddress { get; set; }
        public string PFExtension { get; set; }
        public int PFGroupId { get; set; }
        public string PFGroupName { get; set; }
        public string PFNumber { get; set; }
    }
}
