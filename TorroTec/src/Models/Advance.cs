/*
 * Holds one advance type's code, id, name, description and JVID as plain properties.
 */
namespace TorroTec.Models
{
    public class Advance
    {
        public string AdvanceCode { get; set; }
        public int AdvanceId { get; set; }
        public string AdvanceName { get; set; }
        public string Description { get; set; }
        public int JVID { get; set; }
    }
}
