/*
 * Two serializable Wi-Fi settings shapes: SSID, password and DHCP flag, plus a subclass that adds
 * static ip, gateway and dns strings, all starting empty.
 */
using System;

namespace UniversalOfflineSDK
{
    /** IP 网关 DNS不传 自动获取 */
    [Serializable]
    public class SetWifiParamForDHCP
    {
        public string ssId = string.Empty;

        public string pwd = string.Empty;

        /** 是否是dhcp模式 默认false 静态 */
        public bool isDHCPMod = false;
    }


    [Serializable]
    public class SetWifiParam : SetWifiParamForDHCP
    {
        public string ip = string.Empty;

        public string gateway = string.Empty;

        public string dns = string.Empty;
    }
}
