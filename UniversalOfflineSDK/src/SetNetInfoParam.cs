using System;

namespace UniversalOfflineSDK
{
    [Serializable]
    /** 设备静态IP */
    public class SetNetInfoParam : SetNetInfoData
    {
        /// <summary>
        /// The subnet mask exists only on this static-IP subclass and defaults to an empty string.
        /// </summary>
        public string subnetMask = string.Empty;
    }


    /// <summary>
    /// isDHCPMod is an int here (1 for DHCP, 2 for static), whereas the Wi-Fi classes use a bool
    /// for the same choice.
    /// </summary>
    [Serializable]
    public class SetNetInfoData
    {
        /** dhcp模式设置IP形式 dhcp 1 静态 2 */
        public int isDHCPMod = 1;

        /** IP 没有可传空 */
        public string ip = string.Empty;

        /** 网关 没有可传空 */
        public string gateway = string.Empty;

        /** DNS 没有可传空 */
        public string DNS = string.Empty;
    }
}
