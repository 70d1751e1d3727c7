/*
 * A qualification place entry: id with college, location, district and state strings.
 */
namespace TorroTec.Models
{
    public class QualificationArea
    {
        public string College { get; set; }
        public string District { get; set; }
        public string Location { get; set; }
        public int QualificationAreaId { get; set; }
        public string State { get; set; }
    }
}
