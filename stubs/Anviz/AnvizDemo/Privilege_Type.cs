// Stand-in for the new Anviz terminal SDK (see AnvizNew.cs): the privilege a person holds on the device.
namespace AnvizDemo
{
    public enum Privilege_Type : byte
    {
        /// <summary>A common user (no administration rights on the device).</summary>
        USER = 0
    }
}
