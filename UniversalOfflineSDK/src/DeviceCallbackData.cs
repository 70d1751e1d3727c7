using System;

namespace UniversalOfflineSDK
{
    /// <summary>
    /// Device replies are kept as raw strings. Each is a space-separated frame whose prefix (LL,
    /// AA, AF) identifies the reply type, and each field defaults to empty.
    /// </summary>
    [Serializable]
    /** 设备端回调数据 */
    public class DeviceCallbackData
    {
        /** 心跳回复  "LL" + " " + "XX" + " " + str12元 + cc6元 + nn */
        public string heartBeatCallback = string.Empty;

        /** 识别 返回crc  "AA" + " " + "str12 + cc6" + " " + cc1 - cc6 */
        public string identifyCallback = string.Empty;

        /** 图片注册成功 "AF" + " " + "cc4" */
        public string imgRegCallback = string.Empty;
    }
}
