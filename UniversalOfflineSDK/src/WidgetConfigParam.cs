using System;

namespace UniversalOfflineSDK
{
    /// <summary>
    /// showIp and showDeviceKey are 0/1 flags here, while showPeopleNum is a three-bit mask where 7
    /// shows every count.
    /// </summary>
    [Serializable]
    public class WidgetConfigParam
    {
        /** 是否展示IP  0 不展示  1展示 */
        public int showIp = 0;

        /** 是否展示设备码  0 不展示  1展示 */
        public int showDeviceKey = 0;

        /** 是否展示人员数量 从0-7位依次为 0  当前模板人员数量(本地模板) 1 账户中人员数量(云端模板) 2 TRT中人员数量(trt模板) 数值设定 三位二进制数值  001 表示展示当前模板数量  010 表示展示账号中数量  100表示展示trt数量 111 表示全展示 */
        public int showPeopleNum = 0;

        public WidgetConfigParam() { }
    }
}
