/*
 * Process-wide device address and password, copied by FaceService's parameterless constructor.
 */
namespace UniversalOfflineSDK
{
    public class GlobalData
    {
        public static string DeviceIP = string.Empty;
        public static string Pass = string.Empty;
    }
}
