/*
 * Holds an asset type, with an AssetGroupId of the same name and type as AssetGroup's key.
 */
namespace TorroTec.Models
{
    public class AssetType
    {
        public int AssetGroupId { get; set; }
        public int AssetTypeId { get; set; }
        public string AssetTypeName { get; set; }
        public string Remarks { get; set; }
    }
}
