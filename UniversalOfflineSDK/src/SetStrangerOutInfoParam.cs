using System;

namespace UniversalOfflineSDK
{
    /// <summary>
    /// Content fields start as empty strings rather than null, so serialization sends "" when
    /// nothing has been set.
    /// </summary>
    [Serializable]
    public class SetStrangerOutInfoParam
    {
        /** 1继电器打开 0 继电器不打开 */
        public int relaySwitch = 0;

        /** 连续发送五次serialOut串口值 0 不输出 1 mac输出 2 卡号  3 ID号  4 工号 5 编号 */
        public int serialOutMode = 0;

        /** 连续发送五次serialOut串口值,输出的值根据serialOutMode 而定  比如  编号 输出 “AAAA” 连续发送五次 */
        public string serialOutContent = string.Empty;

        /** 韦根 0 不输出 1 mac输出 2 卡号 3 ID号 4 工号 5 编号 连续发送五次 比如  编号 输出 “AAAA” 连续发送五次 */
        public string weigenContent = string.Empty;

        public SetStrangerOutInfoParam() { }
    }
}
