/*
 * Holds one flat set of device settings (display, screen text, TTS, Wiegand and serial output,
 * relay, recognition modes and thresholds, and on-screen widget flags) as public fields of a
 * serializable class. Each field has a get/set pair that only returns or assigns it, with no
 * validation, conversion or side effect. Field access and accessor calls can therefore be mixed
 * freely, and no call order is needed. Integer fields hold codes whose meanings are given in their
 * comments, and three of them are bit masks. A new instance starts with every int at 0 and every
 * string null until something sets it.
 */
using System;

namespace UniversalOfflineSDK
{
    /**
     * 统一设置参数对象
     */
    [Serializable]
    public class SetConfigParam
    {

        /**
         * 实现发生变化的通讯模输出内容
         */
        public string comModContent;

        /** 实现发生变化的通讯模块输出类型 */
        public int comModType;

        /** 延时关门 一个数字，单位是秒 */
        public int delayTimeForCloseDoor;

        /** 实现发生变化的显示类型的具体内容 */
        public string displayModContent;

        /** 实现发生变化的陌生人显示类型的具体内容 */
        public string displayModStrangerContent;

        /** 实现发生变化的陌生人显示类型 不同开发板有不同的定义  本客户开发板定义如下  0 提示语音 1 表示自定义(页面上显示自己上传的图等) 2 表示不显示 */
        public int displayModStrangerType;

        /** 实现发生变化的显示类型 不同开发板有不同的定义  本客户开发板定义如下 0 全屏显示(不显示图片) 1 全屏显示图片 2 半屏显示图片(黑色区域左侧显示第一行文字 右侧显示第二行文字) 3 九宫格显示图片*/
        public int displayModType;

        /** 人脸识别距离默认不用传给0  1近  2中  3远  使用很少不用关注 */
        public int identifyDistance;

        /** 实现发生变化的识别阈值  识别阈值分值，识别阈值0-100 */
        public int identifyScores;

        /** 是否打开继电器 0 关闭 1 打开 正常开门继电器一般是高电平信号  非正常开门继电器一般是低电平信号  请注意区分好 否则会出现反转 */
        public int isOpenRelay;

        /** 多人识别检测 1是  2否 */
        public int multiplayerDetection;

        /** 实现发生变化的开发板朝向（摄像方向） 0 竖屏 1 横屏 */
        public int orientation;

        /** 本开发板卡片置信度值 */
        public int recCardFaceValue;

        /** 本开发板人脸识别置信度值 */
        public int recDoubleValue;

        /** 实现发生变化的 识别失败韦根的具体内容 */
        public string recFailWiegandContent;

        /** 实现发生变化的 识别失败的韦根的类型 */
        public int recFailWiegandType;

        /** 识别模式卡打开还是关闭 1打开 2关闭 */
        public int recModeCardEnable;

        /** 识别模式卡+脸打开还是关闭 */
        public int recModeCardFaceEnable;

        /** 识别模式卡+脸采集器 */
        public int recModeCardFaceHardware;

        /** 识别模式卡+脸调用的相机 1是前置相机 2是后置相机 3是USB相机 */
        public int recModeCardFaceIntf;

        /** 识别模式卡采集器  */
        public int recModeCardHardware;

        /** 识别模式卡 调用的相机 1是前置相机 2是后置相机 3是USB相机 */
        public int recModeCardIntf;

        /** 识别模式脸打开还是关闭  */
        public int recModeFaceEnable;

        /** 识别模式身份证 + 脸 打开还是关闭 */
        public int recModeIdcardFaceEnable;

        /** 支持身份证和人脸一起识别 采集器  */
        public int recModeIdcardFaceHardware;

        /** 身份证和脸 采集模式下 调用的相机 1是前置相机 2是后置相机 3是USB相机 */
        public int recModeIdcardFaceIntf;

        /** 实现发生变化的非授权人员出现通讯输出的内容 */
        public string recNoPerComModeContent;

        /** 实现发生变化的非授权人员出现通讯输出的类型 */
        public int recNoPerComModeType;

        /** 实现发生变化的非授权人员出现文字1显示的内容 */
        public string recNoPerDisplayText1Content;

        /** 实现发生变化的非授权人员出现文字1输出的类型 0 不展示 1 手动 2 ID号 3 卡号 4 姓名 5 工号 */
        public int recNoPerDisplayText1Type;

        /** 实现发生变化的非授权人员出现文字2显示的内容 */
        public string recNoPerDisplayText2Content;

        /** 实现发生变化的非授权人员出现文字2输出的类型 0 不展示 1 手动 2 ID号 3 卡号 4 姓名 5 工号 */
        public int recNoPerDisplayText2Type;

        /** 实现发生变化的非授权人员出现继电器是否打开 0 不打开  1 打开 */
        public int recNoPerRelayType;

        /** 实现发生变化的非授权人员通过后TTs播报 */
        public string recNoPerTtsModeContent;

        /** 实现发生变化的非授权人员通过后TTs播报类型 0 不播报 1 播报 */
        public int recNoPerTtsModeType;

        /** 实现发生变化的非授权人员出现韦根输出的内容 */
        public string recNoPerWiegandContent;

        /** 实现发生变化的非授权人员出现韦根输出的类型 0 不输出 1 mac输出 2 卡号 3 ID号 4 工号 5 编号 */
        public int recNoPerWiegandType;

        /** 最大返回识别结果数 */
        public int recRank;

        /** 实现发生变化的陌生人超过次数上报开关 此开关一个数字 如果大于零 则表示要打开陌生人超过次数上报  数字表示超过次数 如果程序想要设备认为陌生人开门则  本设置本参数为1  程序如果想要设备认为是陌生人不开门  则本设置本参数是0 */
        public int recStrangerTimesThreshold;

        /** 实现发生变化的陌生人处理类型 陌生人相关内容0-不处理 1 播报 3 等级二 4 等级三  10 继电器 */
        public int recStrangerType;

        /** 实现发生变化的用户认证通过出现文字2输出类型 0 不展示 1 手动 2 ID号 3 卡号 4 姓名 5 工号 */
        public int recSucDisplayText2Type;

        /** 实现发生变化的识别成功韦根内容 */
        public string recSucWiegandContent;

        /** 实现发生变化的识别成功的韦根类型 */
        public int recSucWiegandType;

        /** 实现发生变化的继电器打开切关闭整体开关 */
        public int relaySwitch;

        /** 实现发生变化的识别通过结果数据保存时间 */
        public int saveIdentifyTime;

        /** 实现发生变化的屏幕第一行文字内容 */
        public string scrDisplayText1Content;

        /** 实现发生变化的屏幕第一行文字输出的类型  所有者成功或者失败时都输出此类型 */
        public int scrDisplayText1Type;

        /** 实现发生变化的屏幕第二行文字内容 */
        public string scrDisplayText2Content;

        /** 实现发生变化的屏幕第二行文字输出 所有者成功或者失败时都输出此类型 */
        public int scrDisplayText2Type;

        /// <summary>
        /// String payload paired with serialOutMode below; nothing in the class links the two, so a
        /// caller changing one should set the other in the same pass.
        /// </summary>
        public string serialOutContent;//实现发生变化的outContent里的值连续发送五次

        /// <summary>
        /// Only 8, 10 and 20 are listed, and any other int, including the default 0, is stored as
        /// given.
        /// </summary>
        public int serialOutMode;//实现发生变化的outMode里的值连续发送五次 8韦根电平  10韦根韦根脉冲  20 443  

        /// <summary>
        /// Read as bits: 5 is binary 101, so bit 0 (OTA activation code) and bit 2 (device code)
        /// are on and bit 1 (IP) is off; 7 turns all three on, and 0 shows none.
        /// </summary>
        public int showDeviceKey;// 设备码是否显示 1显示 0 不显示 计算公式：开发板是一个数字 二进制第0位 是否展示OTA激活码 1是0否  第法1位 是否展示IP 1是0否，第2位 是否展示设备码1是0否  

        /// <summary>
        /// Uses the same three-bit layout as showDeviceKey, so 2 (binary 010) shows only the IP;
        /// WidgetConfigParam carries fields with the same three names.
        /// </summary>
        public int showIp;//计算公式：开发板是一个数字 二进制第0位 是否展示OTA激活码 1是0否  第法1位 是否展示IP 1是0否，第2位 是否展示设备码1是0否  

        /// <summary>
        /// Example: 3 is binary 011, which shows the current-template and account counts but not
        /// the trt count; 4 (binary 100) shows only the trt count, matching the 001/010/100 masks
        /// in WidgetConfigParam's comment.
        /// </summary>
        public int showPeopleNum;//是否展示人员数量 计算公式：开发板是一个数字 二进制第0位 当前模板中人微数量 1是0否，第1位 账户中人员数量 1是0否，第2位 trt中人员数量 1是0否，

        /// <summary>
        /// Pairs with ttsModType below, whose code 1 selects fixed content.
        /// </summary>
        public string ttsModContent;//实现发生变化的TTs内容

        /// <summary>
        /// Kept apart from ttsModContent so the stranger announcement and the ordinary one can
        /// differ.
        /// </summary>
        public string ttsModStrangerContent;//实现发生变化的陌生人TTS内容

        public int ttsModStrangerType;//实现发生变化的陌生人TTs播报类型

        public int ttsModType;//实现发生变化的播报类型 0 关闭播报 1 固定内容 2 实时播报

        /// <summary>
        /// Only 1 and 0 are listed; a new instance starts at 0, the ordinary mode.
        /// </summary>
        public int whitelist;//白名单模式下 1白名单  0一般模式

        /// <summary>
        /// SetStrangerOutInfoParam has a string field of the same name for its own output settings.
        /// </summary>
        public string weigenContent;//实现发生变化的weiGenContent里的值连续发送五次

        /// <summary>
        /// Unlike serialOutMode, this is a string even though its value depends on a numeric
        /// Wiegand type.
        /// </summary>
        public string wg;//实现发生变化的wg里的值连续发送五次 韦根类型为8时 为电平 韦根类型为9或者10时 为韦根脉冲 韦根类型20 443 连续发送3次，并只发送UID

        /// <summary>
        /// Free-text strings with no format given; like every string here, these stay null until a
        /// setter or direct assignment fills them.
        /// </summary>
        public string companyName;

        /// <summary>
        /// Content for the success second text line, paired with recSucDisplayText2Type; the first
        /// line for both success and failure uses the scrDisplayText1 fields.
        /// </summary>
        public string recSucDisplayText2Content;

        public string applicationName;

        public string slogan;

        public string intro;

        /// <summary>
        /// Int with no listed codes; it starts at 0.
        /// </summary>
        public int recModeCardPhoto;

        /// <summary>
        /// Every get/set pair below has this shape: the getter returns the field as stored, and the
        /// setter assigns the argument unchanged.
        /// </summary>
        public string getComModContent()
        {
            return comModContent;
        }

        /// <summary>
        /// Null or empty content is stored like any other string; nothing here rejects it.
        /// </summary>
        public void setComModContent(string comModContent)
        {
            this.comModContent = comModContent;
        }

        public int getComModType()
        {
            return comModType;
        }

        /// <summary>
        /// Content and type are independent fields, so setting the type leaves the content set
        /// earlier untouched.
        /// </summary>
        public void setComModType(int comModType)
        {
            this.comModType = comModType;
        }

        public int getDelayTimeForCloseDoor()
        {
            return delayTimeForCloseDoor;
        }

        /// <summary>
        /// Seconds as a plain int; zero or negative values are stored as given.
        /// </summary>
        public void setDelayTimeForCloseDoor(int delayTimeForCloseDoor)
        {
            this.delayTimeForCloseDoor = delayTimeForCloseDoor;
        }

        public string getDisplayModContent()
        {
            return displayModContent;
        }

        public void setDisplayModContent(string displayModContent)
        {
            this.displayModContent = displayModContent;
        }

        public string getDisplayModStrangerContent()
        {
            return displayModStrangerContent;
        }

        public void setDisplayModStrangerContent(string displayModStrangerContent)
        {
            this.displayModStrangerContent = displayModStrangerContent;
        }

        public int getDisplayModStrangerType()
        {
            return displayModStrangerType;
        }

        /// <summary>
        /// Codes 0-2 come from the field comment; other numbers are stored without complaint.
        /// </summary>
        public void setDisplayModStrangerType(int displayModStrangerType)
        {
            this.displayModStrangerType = displayModStrangerType;
        }

        public int getDisplayModType()
        {
            return displayModType;
        }

        /// <summary>
        /// Codes 0-3 come from the field comment; a value such as 4 or -1 is kept as passed.
        /// </summary>
        public void setDisplayModType(int displayModType)
        {
            this.displayModType = displayModType;
        }

        public int getIdentifyDistance()
        {
            return identifyDistance;
        }

        public void setIdentifyDistance(int identifyDistance)
        {
            this.identifyDistance = identifyDistance;
        }

        public int getIdentifyScores()
        {
            return identifyScores;
        }

        /// <summary>
        /// No clamping: setIdentifyScores(120) keeps 120 even though the stated range is 0-100, so
        /// callers must keep the value in range.
        /// </summary>
        public void setIdentifyScores(int identifyScores)
        {
            this.identifyScores = identifyScores;
        }

        public int getIsOpenRelay()
        {
            return isOpenRelay;
        }

        public void setIsOpenRelay(int isOpenRelay)
        {
            this.isOpenRelay = isOpenRelay;
        }

        public int getMultiplayerDetection()
        {
            return multiplayerDetection;
        }

        /// <summary>
        /// Uses 1 for yes and 2 for no, so the 0 of a new instance matches neither code.
        /// </summary>
        public void setMultiplayerDetection(int multiplayerDetection)
        {
            this.multiplayerDetection = multiplayerDetection;
        }

        public int getOrientation()
        {
            return orientation;
        }

        public void setOrientation(int orientation)
        {
            this.orientation = orientation;
        }

        public int getRecCardFaceValue()
        {
            return recCardFaceValue;
        }

        public void setRecCardFaceValue(int recCardFaceValue)
        {
            // SetIdentifyModelParam's field of the same name starts at 30, while here it stays 0
            // unless this setter or a direct assignment changes it.
            this.recCardFaceValue = recCardFaceValue;
        }

        public int getRecDoubleValue()
        {
            return recDoubleValue;
        }

        public void setRecDoubleValue(int recDoubleValue)
        {
            // SetIdentifyModelParam's field of the same name starts at 70, while here it starts at
            // 0.
            this.recDoubleValue = recDoubleValue;
        }

        public string getRecFailWiegandContent()
        {
            return recFailWiegandContent;
        }

        public void setRecFailWiegandContent(string recFailWiegandContent)
        {
            this.recFailWiegandContent = recFailWiegandContent;
        }

        public int getRecFailWiegandType()
        {
            return recFailWiegandType;
        }

        public void setRecFailWiegandType(int recFailWiegandType)
        {
            this.recFailWiegandType = recFailWiegandType;
        }

        public int getRecModeCardEnable()
        {
            return recModeCardEnable;
        }

        public void setRecModeCardEnable(int recModeCardEnable)
        {
            // 1 means on and 2 means off; SetIdentifyModelParam starts this at 2.
            this.recModeCardEnable = recModeCardEnable;
        }

        public int getRecModeCardFaceEnable()
        {
            return recModeCardFaceEnable;
        }

        public void setRecModeCardFaceEnable(int recModeCardFaceEnable)
        {
            // SetIdentifyModelParam starts this at 1.
            this.recModeCardFaceEnable = recModeCardFaceEnable;
        }

        public int getRecModeCardFaceHardware()
        {
            return recModeCardFaceHardware;
        }

        public void setRecModeCardFaceHardware(int recModeCardFaceHardware)
        {
            // SetIdentifyModelParam starts this at 1; its comment lists 1 RGB, 2 infrared and 3
            // black-and-white cameras.
            this.recModeCardFaceHardware = recModeCardFaceHardware;
        }

        public int getRecModeCardFaceIntf()
        {
            return recModeCardFaceIntf;
        }

        public void setRecModeCardFaceIntf(int recModeCardFaceIntf)
        {
            // SetIdentifyModelParam starts this at 2 (rear camera).
            this.recModeCardFaceIntf = recModeCardFaceIntf;
        }

        public int getRecModeCardHardware()
        {
            return recModeCardHardware;
        }

        public void setRecModeCardHardware(int recModeCardHardware)
        {
            // The matching field in SetIdentifyModelParam is spelled recModeCardHardWare, so code
            // that copies fields between the two classes by name must pair the two spellings.
            this.recModeCardHardware = recModeCardHardware;
        }

        public int getRecModeCardIntf()
        {
            return recModeCardIntf;
        }

        public void setRecModeCardIntf(int recModeCardIntf)
        {
            // SetIdentifyModelParam starts this at 2.
            this.recModeCardIntf = recModeCardIntf;
        }

        public int getRecModeFaceEnable()
        {
            return recModeFaceEnable;
        }

        public void setRecModeFaceEnable(int recModeFaceEnable)
        {
            // SetIdentifyModelParam starts this at 2, and its comment lists 1 live, 2 infrared and
            // 3 black-and-white image recognition.
            this.recModeFaceEnable = recModeFaceEnable;
        }

        public int getRecModeIdcardFaceEnable()
        {
            return recModeIdcardFaceEnable;
        }

        public void setRecModeIdcardFaceEnable(int recModeIdcardFaceEnable)
        {
            // SetIdentifyModelParam starts this at 1.
            this.recModeIdcardFaceEnable = recModeIdcardFaceEnable;
        }

        public int getRecModeIdcardFaceHardware()
        {
            return recModeIdcardFaceHardware;
        }

        public void setRecModeIdcardFaceHardware(int recModeIdcardFaceHardware)
        {
            // SetIdentifyModelParam starts this at 2.
            this.recModeIdcardFaceHardware = recModeIdcardFaceHardware;
        }

        public int getRecModeIdcardFaceIntf()
        {
            return recModeIdcardFaceIntf;
        }

        public void setRecModeIdcardFaceIntf(int recModeIdcardFaceIntf)
        {
            // SetIdentifyModelParam starts this at 3, the USB camera.
            this.recModeIdcardFaceIntf = recModeIdcardFaceIntf;
        }

        public string getRecNoPerComModeContent()
        {
            return recNoPerComModeContent;
        }

        public void setRecNoPerComModeContent(string recNoPerComModeContent)
        {
            this.recNoPerComModeContent = recNoPerComModeContent;
        }

        public int getRecNoPerComModeType()
        {
            return recNoPerComModeType;
        }

        public void setRecNoPerComModeType(int recNoPerComModeType)
        {
            this.recNoPerComModeType = recNoPerComModeType;
        }

        public string getRecNoPerDisplayText1Content()
        {
            return recNoPerDisplayText1Content;
        }

        public void setRecNoPerDisplayText1Content(string recNoPerDisplayText1Content)
        {
            this.recNoPerDisplayText1Content = recNoPerDisplayText1Content;
        }

        public int getRecNoPerDisplayText1Type()
        {
            return recNoPerDisplayText1Type;
        }

        public void setRecNoPerDisplayText1Type(int recNoPerDisplayText1Type)
        {
            // Type and content are stored separately, so choosing type 1 (manual) does not fill
            // recNoPerDisplayText1Content.
            this.recNoPerDisplayText1Type = recNoPerDisplayText1Type;
        }

        public string getRecNoPerDisplayText2Content()
        {
            return recNoPerDisplayText2Content;
        }

        public void setRecNoPerDisplayText2Content(string recNoPerDisplayText2Content)
        {
            this.recNoPerDisplayText2Content = recNoPerDisplayText2Content;
        }

        public int getRecNoPerDisplayText2Type()
        {
            return recNoPerDisplayText2Type;
        }

        public void setRecNoPerDisplayText2Type(int recNoPerDisplayText2Type)
        {
            this.recNoPerDisplayText2Type = recNoPerDisplayText2Type;
        }

        public int getRecNoPerRelayType()
        {
            return recNoPerRelayType;
        }

        public void setRecNoPerRelayType(int recNoPerRelayType)
        {
            // Only 0 and 1 are listed; other values are stored as given.
            this.recNoPerRelayType = recNoPerRelayType;
        }

        public string getRecNoPerTtsModeContent()
        {
            return recNoPerTtsModeContent;
        }

        public void setRecNoPerTtsModeContent(string recNoPerTtsModeContent)
        {
            this.recNoPerTtsModeContent = recNoPerTtsModeContent;
        }

        public int getRecNoPerTtsModeType()
        {
            return recNoPerTtsModeType;
        }

        public void setRecNoPerTtsModeType(int recNoPerTtsModeType)
        {
            // 0 means no announcement and 1 means announce; the content string is kept even when
            // the type is 0.
            this.recNoPerTtsModeType = recNoPerTtsModeType;
        }

        public string getRecNoPerWiegandContent()
        {
            return recNoPerWiegandContent;
        }

        public void setRecNoPerWiegandContent(string recNoPerWiegandContent)
        {
            this.recNoPerWiegandContent = recNoPerWiegandContent;
        }

        public int getRecNoPerWiegandType()
        {
            return recNoPerWiegandType;
        }

        public void setRecNoPerWiegandType(int recNoPerWiegandType)
        {
            // Codes 0-5 follow the field comment; setting the type leaves recNoPerWiegandContent
            // unchanged.
            this.recNoPerWiegandType = recNoPerWiegandType;
        }

        public int getRecRank()
        {
            return recRank;
        }

        public void setRecRank(int recRank)
        {
            // Zero or a negative count is stored as given; no lower bound is applied.
            this.recRank = recRank;
        }

        public int getRecStrangerTimesThreshold()
        {
            return recStrangerTimesThreshold;
        }

        public void setRecStrangerTimesThreshold(int recStrangerTimesThreshold)
        {
            // Example: 3 turns on the over-count report with 3 as the count, while 0 leaves it
            // off.
            this.recStrangerTimesThreshold = recStrangerTimesThreshold;
        }

        public int getRecStrangerType()
        {
            return recStrangerType;
        }

        public void setRecStrangerType(int recStrangerType)
        {
            // The listed codes are 0, 1, 3, 4 and 10; 2 or any other number is stored unchanged.
            this.recStrangerType = recStrangerType;
        }

        public int getRecSucDisplayText2Type()
        {
            return recSucDisplayText2Type;
        }

        public void setRecSucDisplayText2Type(int recSucDisplayText2Type)
        {
            // Same 0-5 code list as the recNoPer text types.
            this.recSucDisplayText2Type = recSucDisplayText2Type;
        }

        public string getRecSucWiegandContent()
        {
            return recSucWiegandContent;
        }

        public void setRecSucWiegandContent(string recSucWiegandContent)
        {
            this.recSucWiegandContent = recSucWiegandContent;
        }

        public int getRecSucWiegandType()
        {
            return recSucWiegandType;
        }

        public void setRecSucWiegandType(int recSucWiegandType)
        {
            this.recSucWiegandType = recSucWiegandType;
        }

        public int getRelaySwitch()
        {
            return relaySwitch;
        }

        public void setRelaySwitch(int relaySwitch)
        {
            // relaySwitch is the overall relay switch, separate from isOpenRelay and
            // recNoPerRelayType; setting one leaves the others as they were.
            this.relaySwitch = relaySwitch;
        }

        public int getSaveIdentifyTime()
        {
            return saveIdentifyTime;
        }

        public void setSaveIdentifyTime(int saveIdentifyTime)
        {
            // No unit is given for this duration, unlike delayTimeForCloseDoor, which is in
            // seconds.
            this.saveIdentifyTime = saveIdentifyTime;
        }

        public string getScrDisplayText1Content()
        {
            return scrDisplayText1Content;
        }

        public void setScrDisplayText1Content(string scrDisplayText1Content)
        {
            this.scrDisplayText1Content = scrDisplayText1Content;
        }

        public int getScrDisplayText1Type()
        {
            return scrDisplayText1Type;
        }

        public void setScrDisplayText1Type(int scrDisplayText1Type)
        {
            // This type applies to both success and failure results, per the field comment.
            this.scrDisplayText1Type = scrDisplayText1Type;
        }

        public string getScrDisplayText2Content()
        {
            return scrDisplayText2Content;
        }

        public void setScrDisplayText2Content(string scrDisplayText2Content)
        {
            this.scrDisplayText2Content = scrDisplayText2Content;
        }

        public int getScrDisplayText2Type()
        {
            return scrDisplayText2Type;
        }

        public void setScrDisplayText2Type(int scrDisplayText2Type)
        {
            // Like line one, this type applies whether recognition succeeds or fails.
            this.scrDisplayText2Type = scrDisplayText2Type;
        }

        public string getSerialOutContent()
        {
            return serialOutContent;
        }

        public void setSerialOutContent(string serialOutContent)
        {
            this.serialOutContent = serialOutContent;
        }

        public int getSerialOutMode()
        {
            return serialOutMode;
        }

        public void setSerialOutMode(int serialOutMode)
        {
            // Setting the mode does not clear or change serialOutContent.
            this.serialOutMode = serialOutMode;
        }

        public int getShowDeviceKey()
        {
            return showDeviceKey;
        }

        public void setShowDeviceKey(int showDeviceKey)
        {
            // Takes the whole bit mask, so a call replaces all three bits; to change one bit, read
            // it with getShowDeviceKey, combine with | or & ~, then set the result.
            this.showDeviceKey = showDeviceKey;
        }

        public int getShowIp()
        {
            return showIp;
        }

        public void setShowIp(int showIp)
        {
            // Same whole-mask write as setShowDeviceKey, so 2 alone turns off the other two bits.
            this.showIp = showIp;
        }

        public int getShowPeopleNum()
        {
            return showPeopleNum;
        }

        public void setShowPeopleNum(int showPeopleNum)
        {
            // Whole-mask write as well: to add the trt count to a current value of 3, pass 3 | 4 =
            // 7.
            this.showPeopleNum = showPeopleNum;
        }

        public string getTtsModContent()
        {
            return ttsModContent;
        }

        public void setTtsModContent(string ttsModContent)
        {
            this.ttsModContent = ttsModContent;
        }

        public string getTtsModStrangerContent()
        {
            return ttsModStrangerContent;
        }

        public void setTtsModStrangerContent(string ttsModStrangerContent)
        {
            this.ttsModStrangerContent = ttsModStrangerContent;
        }

        public int getTtsModStrangerType()
        {
            return ttsModStrangerType;
        }

        public void setTtsModStrangerType(int ttsModStrangerType)
        {
            this.ttsModStrangerType = ttsModStrangerType;
        }

        public int getTtsModType()
        {
            return ttsModType;
        }

        public void setTtsModType(int ttsModType)
        {
            // Codes 0-2 come from the field comment; 1 uses ttsModContent as the fixed text.
            this.ttsModType = ttsModType;
        }

        public int getWhitelist()
        {
            return whitelist;
        }

        public void setWhitelist(int whitelist)
        {
            // Any int other than 1 or 0 is stored unchanged.
            this.whitelist = whitelist;
        }

        public string getWeigenContent()
        {
            return weigenContent;
        }

        public void setWeigenContent(string weigenContent)
        {
            this.weigenContent = weigenContent;
        }

        public string getWg()
        {
            return wg;
        }

        public void setWg(string wg)
        {
            // Stores the string reference as passed, with no parsing against the numeric Wiegand
            // types.
            this.wg = wg;
        }

        public string getCompanyName()
        {
            return companyName;
        }

        public void setCompanyName(string companyName)
        {
            // The company, application, slogan and intro accessors are plain string pairs with no
            // length or format limit.
            this.companyName = companyName;
        }

        public string getRecSucDisplayText2Content()
        {
            return recSucDisplayText2Content;
        }

        public void setRecSucDisplayText2Content(string recSucDisplayText2Content)
        {
            this.recSucDisplayText2Content = recSucDisplayText2Content;
        }

        public string getApplicationName()
        {
            return applicationName;
        }

        public void setApplicationName(string applicationName)
        {
            this.applicationName = applicationName;
        }

        public string getSlogan()
        {
            return slogan;
        }

        public void setSlogan(string slogan)
        {
            this.slogan = slogan;
        }

        public string getIntro()
        {
            return intro;
        }

        public void setIntro(string intro)
        {
            this.intro = intro;
        }

        public int getRecModeCardPhoto()
        {
            return recModeCardPhoto;
        }

        public void setRecModeCardPhoto(int recModeCardPhoto)
        {
            // Last accessor pair, with no listed codes for its value.
            this.recModeCardPhoto = recModeCardPhoto;
        }
    }
}
