/*
 * Landlord name and PAN number, both plain strings.
 */
namespace TorroTec.Models
{
    public class LandLordDetails
    {
        public string LandLordName { get; set; }
        public string LandLordPANNo { get; set; }
    }
}
