/*
 * Holds an asset group's id, name and remarks as settable properties.
 */
namespace TorroTec.Models
{
    public class AssetGroup
    {
        public int AssetGroupId { get; set; }
        public string AssetGroupName { get; set; }
        public string Remarks { get; set; }
    }
}
