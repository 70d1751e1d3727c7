/*
 * A qualification entry: id with degree, specialization and subject strings.
 */
namespace TorroTec.Models
{
    public class Qualification
    {
        public string Degree { get; set; }
        public int QualificationId { get; set; }
        public string Specialization { get; set; }
        public string Subject { get; set; }
    }
}
