using System;

namespace UniversalOfflineSDK
{
    [Serializable]
    public class SetIdentifyModelParam
    {
        /// <summary>
        /// These initialisers are the values used when the caller sets nothing. Here
        /// recModeFaceEnable selects the image source (1 live, 2 infrared, 3 black and white), not
        /// an on/off switch.
        /// </summary>
        public int recModeFaceEnable = 2;//人脸识别 1 真人识别 2 红外图识别 3 黑白图片识别
        public int recModeCardEnable = 2;//卡片模式打开还是关闭 1 打开 2 关闭

        public int recModeCardIntf = 2;//支持卡片识别 摄像头识别 前置相机 后置相机// 1 前 2 后
        public int recModeCardHardWare = 1;// 支持卡片识别 摄像头识别 前置相机 后置相机// 1 RGB 2 红外 3 混合

        public int recModeCardFaceEnable = 1;//卡+脸 在这种模式下打开还是关闭 1 打开  2 关闭

        public int recModeCardFaceIntf = 2;//卡 + 脸 采集模式下 调用的相机 1 前置相机 2 后置相机
        public int recModeCardFaceHardware = 1;//调用的是 1 RGB相机 2 红外相机 3 黑白相机

        public int recModeIdcardFaceEnable = 1;//支持身份证和人脸一起识别 1 打开 2 关闭

        public int recModeIdcardFaceIntf = 3;//身份证和脸 采集模式下 调用的相机 1 前置相机 2 后置相机 3 USB相机
        public int recModeIdcardFaceHardware = 2;//调用的是 1 RGB相机 2 红外相机 3 黑白相机

        /// <summary>
        /// Thresholds run from 0 to 100. The defaults accept a card match at 30 but require 70 for
        /// a face match.
        /// </summary>
        public int recCardFaceValue = 30;//卡片置信度阈值 后台可配置阈值 0-100
        public int recDoubleValue = 70;//人脸置信度阈值

        public SetIdentifyModelParam() { }
    }
}
