/*
 * Sends commands to one networked device over HTTP on port 8090 and turns its JSON replies into
 * ContentResult objects. Each public method follows the same path: a private GetURLFor… method
 * builds the endpoint from DeviceIP, a GetDataFor… method builds a form-style body of key=value
 * pairs joined by &, most of them starting with the stored Pass, HttpHelper sends it by GET, POST
 * or PUT, and JsonHelper deserializes the reply into a result object created beforehand. A failed
 * request or an unparsable reply is folded into that same result with result set to 0 and success
 * set to false, so callers read those fields to tell success from failure.
 */
using System;
using System.Net;

namespace UniversalOfflineSDK
{
    /// <summary>
    /// DeviceService 提供了人脸识别对外SDK的所有接口
    /// </summary>
    public class DeviceService
    {
        #region 全部接口URL
        /// <summary>
        /// Each public method writes its URLFor… field here, and its DataFor… field in the next
        /// region, just before its request, then passes those fields to HttpHelper. After a call,
        /// each field holds what that call sent. Every field starts as string.Empty. Because the
        /// class is not partial and the fields are private, only the methods in this file touch
        /// them.
        /// </summary>
        private string URLForSetPass = string.Empty;
        //设置或修改密码
        private string URLForGetDeviceKey = string.Empty;
        //获取设备序列号
        private string URLForSetConfig = string.Empty;
        //设置设备(名称,屏保软件,弱光补偿)配置 
        private string URLForDeviceConfig = string.Empty;
        //获取设备配置状态
        private string URLForSetIdentifyModel = string.Empty;
        //设置识别模式配置
        private string URLForSetStrangerOutInfo = string.Empty;
        //设置陌生人串口韦根输出控制
        private string URLForWidgetConfig = string.Empty;
        //微角设置
        private string URLForChangeLogo = string.Empty;
        //轻触修改设备名称左侧logo图片
        private string URLForChangeDeviceImg1 = string.Empty;
        //设置首页大图片
        private string URLForSetDeviceDisableImg = string.Empty;
        //设置设备被禁用时的图片
        private string URLForSetScreenOrt = string.Empty;
        //设置屏幕显示方向
        private string URLForSetNetInfo = string.Empty;
        //设置设备网络信息
        private string URLForSetWifi = string.Empty;
        //设置waifi列表
        private string URLForSetTime = string.Empty;
        //设置设备时间
        private string URLForScreenSaverTime = string.Empty;
        //设置屏保时间
        private string URLForSetScreenMode = string.Empty;
        //设置屏幕模式
        private string URLForSetActScreenImg = string.Empty;
        //设置动态屏幕图片
        private string URLForRestartDevice = string.Empty;
        //重启设备
        private string URLForDeviceReset = string.Empty;
        //恢复出厂
        private string URLForDeviceDisable = string.Empty;
        //启用禁用设备
        private string URLForDeviceUpgrade = string.Empty;
        //设备升级
        private string URLForSetIdentifyCallBack = string.Empty;
        //设置识别记录回调
        private string URLForSetImgRegCallBack = string.Empty;
        //设置图片注册回调
        private string URLForSetDeviceHeartBeat = string.Empty;
        //设置设备心跳回调
        private string URLForDeviceCallback = string.Empty;
        //获取设备参数
        private string URLForDeviceOpenDoorControl = string.Empty;
        //开门控制
        private string URLForDeviceRemoteHint = string.Empty;
        //下发设备语音提示
        private string URLForDeviceSystemMode = string.Empty;
        //切换系统工作模式/签到模式
        private string URLForDeviceSystemModeIcon = string.Empty;
        //修改系统签到模式状态栏图标显隐
        private string URLForDeviceReadSecretKey = string.Empty;
        //读透传密钥
        private string URLForDeviceWriteSecretKey = string.Empty;
        //写透传密钥
        private string URLForSetCardRegCallBack = string.Empty;
        //设置身份证御信息注册回调
        private string URLForGetSDKVersion = string.Empty;
        //获取SDK版本

        #endregion

        #region 全部接口Data
        private string DataForSetPass = string.Empty;
        //设置或修改密码
        private string DataForGetDeviceKey = string.Empty;
        //获取设备序列号
        private string DataForSetConfig = string.Empty;
        //设置设备(名称,屏保软件,弱光补偿)配置 
        private string DataForDeviceConfig = string.Empty;
        //获取设备配置状态
        private string DataForSetIdentifyModel = string.Empty;
        //设置识别模式配置
        private string DataForSetStrangerOutInfo = string.Empty;
        //设置陌生人串口韦根输出控制
        private string DataForWidgetConfig = string.Empty;
        //微角设置
        private string DataForChangeLogo = string.Empty;
        //轻触修改设备名称左侧logo图片
        private string DataForChangeDeviceImg1 = string.Empty;
        //设置首页大图片
        private string DataForSetDeviceDisableImg = string.Empty;
        //设置设备被禁用时的图片
        private string DataForSetScreenOrt = string.Empty;
        //设置屏幕显示方向
        private string DataForSetNetInfo = string.Empty;
        //设置设备网络信息
        private string DataForSetWifi = string.Empty;
        //设置wifi列表
        private string DataForSetTime = string.Empty;
        //设置设备时间
        private string DataForScreenSaverTime = string.Empty;
        //设置屏保时间
        private string DataForSetScreenMode = string.Empty;
        //设置屏幕模式
        private string DataForSetActScreenImg = string.Empty;
        //设置动态屏幕图片
        private string DataForRestartDevice = string.Empty;
        //重启设备
        private string DataForDeviceReset = string.Empty;
        //恢复出厂
        private string DataForDeviceDisable = string.Empty;
        //启用禁用设备
        private string DataForDeviceUpgrade = string.Empty;
        //设备升级
        private string DataForSetIdentifyCallBack = string.Empty;
        //设置识别记录回调
        private string DataForSetImgRegCallBack = string.Empty;
        //设置图片注册回调
        private string DataForSetDeviceHeartBeat = string.Empty;
        //设置设备心跳回调
        private string DataForDeviceCallback = string.Empty;
        //获取设备参数
        private string DataForDeviceOpenDoorControl = string.Empty;
        //开门控制
        private string DataForDeviceRemoteHint = string.Empty;
        //下发设备语音提示
        private string DataForDeviceSystemMode = string.Empty;
        //切换系统工作模式/签到模式
        private string DataForDeviceSystemModeIcon = string.Empty;
        //修改系统签到模式状态栏图标显隐
        private string DataForDeviceReadSecretKey = string.Empty;
        //读透传密钥
        private string DataForDeviceWriteSecretKey = string.Empty;
        //写透传密钥
        private string DataForSetCardRegCallBack = string.Empty;
        //设置身份证御信息注册回调
        private string DataForGetSDKVersion = string.Empty;
        //获取SDK版本
        #endregion

        public string DeviceIP = string.Empty;
        public string Pass = string.Empty;

        #region 构造函数
        /// <summary>
        /// Stores the address and password that every later call reads. Both are public fields and
        /// each call rebuilds its URL and body from them, so assigning new values after
        /// construction takes effect on the next call.
        /// </summary>
        public DeviceService(string DeviceIP, string Pass)
        { 
            this.DeviceIP = DeviceIP;
            this.Pass = Pass;
        }
        /// <summary>
        /// Sets only the address; Pass keeps its initial string.Empty, so every body that starts
        /// with pass= sends an empty value unless Pass is assigned afterwards.
        /// </summary>
        public DeviceService(string DeviceIP)
        {
            this.DeviceIP = DeviceIP;
        }
        /// <summary>
        /// Reads DeviceIP and Pass from GlobalData once, at construction. Each call uses this
        /// instance's own fields, so changing the GlobalData values later does not affect an
        /// instance that already exists.
        /// </summary>
        public DeviceService()
        {
            this.DeviceIP = GlobalData.DeviceIP;
            this.Pass = GlobalData.Pass;
        }
        #endregion


        #region 设置或修改密码
        /// <summary>
        /// 获取接口URL,用于拼接
        /// </summary>
        private string GetURLForSetPass()
        {
            string url = "http://" + this.DeviceIP + ":8090/setPassWord";
            return url;
        }

        /// <summary>
        /// 获取接口参数,用于拼接
        /// </summary>
        private string GetDataForSetPass(string _OldPassword, string _NewPassword)
        {
            // Unlike most bodies, this one does not start with pass=; the old and new passwords
            // travel as oldPass and newPass. Each is URL-encoded so characters such as & or = stay
            // inside their own value. WebUtility.UrlEncode turns a space into + and returns null
            // for null, which string concatenation then treats as empty.
            string data = "oldPass=" + WebUtility.UrlEncode(_OldPassword) + "&newPass=" + WebUtility.UrlEncode(_NewPassword);
            return data;
        }

        /// <summary>
        /// 设备密码修改
        /// </summary>
        /// <param name="OldPassword">原密码,新设备默认密码为 admin</param>
        /// <param name="NewPassword">新密码</param>
        public ContentResult<string> SetPassWord(string OldPassword, string NewPassword)
        {
            // The result is built from string.Empty before the request. On both failure paths
            // below, data is overwritten with the failure text, so when success is false data
            // holds a message rather than anything the device returned.
            ContentResult<string> result = new ContentResult<string>(string.Empty);

            URLForSetPass = GetURLForSetPass();
            DataForSetPass = GetDataForSetPass(OldPassword, NewPassword);

            HttpHelper httphelper = new HttpHelper();
            string returnDataString = string.Empty;
            string errorMessage = string.Empty;
            // HttpWebRequestPost reports success through its return value and hands back the error
            // text and the response body through the two ref strings. Every request in this class
            // passes null as the third argument.
            bool isSuccess = httphelper.HttpWebRequestPost(URLForSetPass, DataForSetPass, null, ref errorMessage, ref returnDataString);
            // Two failure paths lead to the same outcome. A request that did not succeed goes to
            // the else branch. A request that returned a body which could not be deserialized is
            // handled inside this branch.
            if (isSuccess)
            {
                //转换json格式
                JsonHelper jsonhelper = new JsonHelper();
                bool isJsonSuccess = jsonhelper.Deserialize(returnDataString, ref result);
                if (!isJsonSuccess)
                {
                    // On a parse failure msg is extended with += rather than replaced, so any text
                    // msg holds at this point stays in front of the failure text. errorMessage
                    // here is whatever the successful request left in it.
                    result.msg += "密码设置失败 " + errorMessage;
                    result.result = 0;
                    result.success = false;
                    result.data = "密码设置失败";
                }
            }
            else
            {
                // On a failed request msg is replaced outright. errorMessage, filled in by
                // HttpHelper, is appended after the fixed failure text so the caller can see the
                // transport error.
                result.msg = "密码设置失败 " + errorMessage;
                result.result = 0;
                result.success = false;
                result.data = "密码设置失败";
            }
            return result;
        }
        #endregion


        #region 获取设备序列号
        /// <summary>
        /// 获取接口URL,用于拼接
        /// </summary>
        private string GetURLForGetDeviceKey()
        {
            string url = "http://" + this.DeviceIP + ":8090/getDeviceKey";
            return url;
        }

        /// <summary>
        /// 获取设备序列号
        /// 返回值格式{"msg":"成功","result":1,"success":true,"data":"11000054012133800293 19f67763c9016f4e"}
        /// </summary>
        public ContentResult<string> GetDeviceKey()
        {
            ContentResult<string> result = new ContentResult<string>(string.Empty);

            URLForGetDeviceKey = GetURLForGetDeviceKey();

            HttpHelper httphelper = new HttpHelper();
            string returnDataString = string.Empty;
            string errorMessage = string.Empty;
            // This endpoint is called with string.Empty as the body, so neither Pass nor any other
            // field is sent. It is one of the few calls in the class that does not start its body
            // with pass=.
            bool isSuccess = httphelper.HttpWebRequestPost(URLForGetDeviceKey, string.Empty, null, ref errorMessage, ref returnDataString);
            if (isSuccess)
            {
                //转换json格式
                JsonHelper jsonhelper = new JsonHelper();
                bool isJsonSuccess = jsonhelper.Deserialize(returnDataString, ref result);
                if (!isJsonSuccess)
                {
                    // Same failure outcome as SetPassWord: result becomes 0, success becomes
                    // false, and data carries the failure text in place of the serial number.
                    result.msg += "获取设备序列号失败 " + errorMessage;
                    result.result = 0;
                    result.success = false;
                    result.data = "获取设备序列号失败";
                }
            }
            else
            {
                result.msg = "获取设备序列号失败 " + errorMessage;
                result.result = 0;
                result.success = false;
                result.data = "获取设备序列号失败";
            }
            return result;
        }
        #endregion

        #region 设置设备(名称,屏保软件,弱光补偿)配置
        /// <summary>
        /// 获取接口URL,用于拼接
        /// </summary>
        private string GetURLForSetConfig()
        {
            string url = "http://" + this.DeviceIP + ":8090/setConfig";
            return url;
        }
        /// <summary>
        /// 获取接口参数,用于拼接
        /// </summary>
        private string GetDataForSetConfig(string JsonString)
        {
            // The JSON produced by Serialize is URL-encoded as one value, so its braces, quotes
            // and colons reach the device inside the config field rather than splitting the body.
            // For example, {"a":1} becomes %7B%22a%22%3A1%7D. Pass is encoded the same way, in
            // front.
            string data = "pass=" + WebUtility.UrlEncode(Pass) + "&config=" + WebUtility.UrlEncode(JsonString);
            return data;
        }

        /// <summary>
        /// 设置设备(名称,屏保软件,弱光补偿)配置
        /// </summary>
        public ContentResult<SetConfigParam> SetConfig(SetConfigParam setConfigParam)
        {
            // The result is built around a fresh SetConfigParam. Every failure path below sets
            // data to null, so callers must check success before reading data.
            ContentResult<SetConfigParam> result = new ContentResult<SetConfigParam>(new SetConfigParam());
            URLForSetConfig = GetURLForSetConfig();
            //转换Json方法
            JsonHelper jsonhelper = new JsonHelper();
            string jsonString = string.Empty;
            // Serialization happens before any network activity. If it fails, the method returns
            // at once with msg set, result 0, success false and data null, and no HTTP call is
            // made.
            bool isJasonSuccess = jsonhelper.Serialize(ref jsonString, setConfigParam);
            if (isJasonSuccess)
            {
                DataForSetConfig = GetDataForSetConfig(jsonString);
            }
            else
            {
                result.msg = "参数序列化失败 ";
                result.result = 0;
                result.success = false;
                result.data = null;
                return result;
            }

            HttpHelper httphelper = new HttpHelper();
            string returnDataString = string.Empty;
            string errorMessage = string.Empty;
            // From here the flow matches the other setters: POST the body, then parse the reply
            // into the same result object.
            bool isSuccess = httphelper.HttpWebRequestPost(URLForSetConfig, DataForSetConfig, null, ref errorMessage, ref returnDataString);
            if (isSuccess)
            {

                // The JsonHelper that serialized the request also parses the reply. The explicit
                // type argument names the same type the compiler would otherwise infer from
                // result.
                bool isJsonSuccess2 = jsonhelper.Deserialize<ContentResult<SetConfigParam>>(returnDataString, ref result);
                if (!isJsonSuccess2)
                {
                    result.msg += "接口调用失败 " + errorMessage;
                    result.result = 0;
                    result.success = false;
                    result.data = null;
                }
            }
            else
            {
                result.msg = "接口调用失败 " + errorMessage;
                result.result = 0;
                result.success = false;
                result.data = null;
            }
            return result;
        }

        #endregion

        #region 获取设备配置状态
        /// <summary>
        /// 获取接口URL,用于拼接
        /// </summary>
        private string GetURLForDeviceConfig()
        {
            // Builds the endpoint for reading the configuration; it lives under the device/ path
            // segment, like several later endpoints.
            string url = "http://" + this.DeviceIP + ":8090/device/config";
            return url;
        }
        /// <summary>
        /// 获取接口参数,用于拼接
        /// </summary>
        private string GetDataForDeviceConfig()
        {
            // The body is just pass= followed by Pass, with no other fields. It is handed to
            // HttpWebRequestGet below, not to the POST helper.
            string data = "pass=" + Pass;
            return data;
        }

        /// <summary>
        /// 获取设备配置状态
        /// </summary>
        public ContentResult<SetConfigParam> DeviceConfig()
        {
            // The reply is parsed into a ContentResult<SetConfigParam>, the same shape SetConfig
            // returns, so one type serves both reading and writing the configuration. Both failure
            // paths set data to null.
            ContentResult<SetConfigParam> result = new ContentResult<SetConfigParam>(new SetConfigParam());

            URLForDeviceConfig = GetURLForDeviceConfig();
            DataForDeviceConfig = GetDataForDeviceConfig();

            HttpHelper httphelper = new HttpHelper();
            string returnDataString = string.Empty;
            string errorMessage = string.Empty;
            // This is a GET. The data string goes to HttpWebRequestGet, and that helper decides
            // how to attach it.
            bool isSuccess = httphelper.HttpWebRequestGet(URLForDeviceConfig, DataForDeviceConfig, null, ref errorMessage, ref returnDataString);
            if (isSuccess)
            {
                //转换json格式
                JsonHelper jsonhelper = new JsonHelper();
                bool isJsonSuccess = jsonhelper.Deserialize(returnDataString, ref result);
                if (!isJsonSuccess)
                {
                    result.msg += "接口调用失败 " + errorMessage;
                    result.result = 0;
                    result.success = false;
                    result.data = null;
                }
            }
            else
            {
                result.msg = "接口调用失败 " + errorMessage;
                result.result = 0;
                result.success = false;
                result.data = null;
            }
            return result;
        }
        #endregion

        #region 设置识别模式配置
        /// <summary>
        /// 获取接口URL,用于拼接
        /// </summary>
        private string GetURLForSetIdentifyModel()
        {
            // Builds the endpoint for recognition-mode settings, under the device/ path segment.
            string url = "http://" + this.DeviceIP + ":8090/device/setIdentifyModel";
            return url;
        }
        /// <summary>
        /// 获取接口参数,用于拼接
        /// </summary>
        private string GetDataForSetIdentifyModel(SetIdentifyModelParam config)
        {
            // Builds the config JSON by hand rather than through JsonHelper: twelve keys in fixed
            // order, each value wrapped in double quotes, so every value reaches the device as a
            // JSON string. For example, a value of 1 becomes "1". Values are inserted without JSON
            // escaping, and a null property becomes "". The property recModeCardHardWare is
            // written under the key recModeCardHardware. A null config throws
            // NullReferenceException here, before any request. The finished text is URL-encoded as
            // one config value.
            string data = "pass=" + WebUtility.UrlEncode(Pass) + "&config=" + WebUtility.UrlEncode("{ \"recModeFaceEnable\":\"" + config.recModeFaceEnable +
                "\",\"recModeCardEnable\":\"" + config.recModeCardEnable +
                "\",\"recModeCardIntf\":\"" + config.recModeCardIntf +
                "\",\"recModeCardHardware\":\"" + config.recModeCardHardWare +
                "\",\"recModeCardFaceEnable\":\"" + config.recModeCardFaceEnable +
                "\",\"recModeCardFaceIntf\":\"" + config.recModeCardFaceIntf +
                "\",\"recModeCardFaceHardware\":\"" + config.recModeCardFaceHardware +
                "\",\"recModeIdcardFaceEnable\":\"" + config.recModeIdcardFaceEnable +
                "\",\"recModeIdcardFaceIntf\":\"" + config.recModeIdcardFaceIntf +
                "\",\"recModeIdcardFaceHardware\":\"" + config.recModeIdcardFaceHardware +
                "\",\"recCardFaceValue\":\"" + config.recCardFaceValue +
                "\",\"recDoubleValue\":\"" + config.recDoubleValue + "\"}");
            return data;
        }

        /// <summary>
        /// 设置识别模式配置
        /// </summary>
        public ContentResult<SetIdentifyModelParam> SetIdentifyModel(SetIdentifyModelParam config)
        {
            // The result is built around the caller's own config object. Both failure paths below
            // set data to null.
            ContentResult<SetIdentifyModelParam> result = new ContentResult<SetIdentifyModelParam>(config);

            URLForSetIdentifyModel = GetURLForSetIdentifyModel();
            DataForSetIdentifyModel = GetDataForSetIdentifyModel(config);

            HttpHelper httphelper = new HttpHelper();
            string returnDataString = string.Empty;
            string errorMessage = string.Empty;
            // POST, like most setters; the body is the pass and config pair built above.
            bool isSuccess = httphelper.HttpWebRequestPost(URLForSetIdentifyModel, DataForSetIdentifyModel, null, ref errorMessage, ref returnDataString);
            if (isSuccess)
            {
                //转换json格式
                JsonHelper jsonhelper = new JsonHelper();
                bool isJsonSuccess = jsonhelper.Deserialize(returnDataString, ref result);
                if (!isJsonSuccess)
                {
                    // The failure text names this operation. The += keeps whatever msg held, as in
                    // the other methods.
                    result.msg += "设置识别模式配置失败 " + errorMessage;
                    result.result = 0;
                    result.success = false;
                    result.data = null;
                }
            }
            else
            {
                result.msg = "设置识别模式配置失败 " + errorMessage;
                result.result = 0;
                result.success = false;
                result.data = null;
            }
            return result;
        }
        #endregion

        #region 设置陌生人串口韦根输出控制
        /// <summary>
        /// 获取接口URL,用于拼接
        /// </summary>
        private string GetURLForSetStrangerOutInfo()
        {
            // This endpoint sits directly under the root path, with no device/ segment.
            string url = "http://" + this.DeviceIP + ":8090/setStrangerOutInfo";
            return url;
        }

        /// <summary>
        /// 获取接口参数,用于拼接
        /// </summary>
        private string GetDataForSetStrangerOutInfo(SetStrangerOutInfoParam setStrangerOutInfoParam)
        {
            // relaySwitch and serialOutMode are appended through their ToString without URL
            // encoding, while the two free-text contents are encoded. So only the content fields
            // may safely contain characters such as &, = or spaces. A null parameter object throws
            // NullReferenceException here, before any request.
            string data = "pass=" + WebUtility.UrlEncode(Pass) +
                "&relaySwitch=" + setStrangerOutInfoParam.relaySwitch +
                "&serialOutMode=" + setStrangerOutInfoParam.serialOutMode +
                "&serialOutContent=" + WebUtility.UrlEncode(setStrangerOutInfoParam.serialOutContent) +
                "&weigenContent=" + WebUtility.UrlEncode(setStrangerOutInfoParam.weigenContent);
            return data;
        }

        /// <summary>
        /// 设置陌生人串口韦根输出控制
        /// </summary>
        public ContentResult SetStrangerOutInfo(SetStrangerOutInfoParam setStrangerOutInfoParam)
        {
            // The non-generic ContentResult has no data to fill, so its failure paths below set
            // only msg, result and success.
            ContentResult result = new ContentResult();

            URLForSetStrangerOutInfo = GetURLForSetStrangerOutInfo();
            DataForSetStrangerOutInfo = GetDataForSetStrangerOutInfo(setStrangerOutInfoParam);

            HttpHelper httphelper = new HttpHelper();
            string returnDataString = string.Empty;
            string errorMessage = string.Empty;
            // POST; the body carries the four output settings after pass.
            bool isSuccess = httphelper.HttpWebRequestPost(URLForSetStrangerOutInfo, DataForSetStrangerOutInfo, null, ref errorMessage, ref returnDataString);
            if (isSuccess)
            {
                //转换json格式
                JsonHelper jsonhelper = new JsonHelper();
                bool isJsonSuccess = jsonhelper.Deserialize(returnDataString, ref result);
                if (!isJsonSuccess)
                {
                    result.msg += "设置陌生人串口韦根输出控制失败 " + errorMessage;
                    result.result = 0;
                    result.success = false;
                }
            }
            else
            {
                result.msg = "设置陌生人串口韦根输出控制失败 " + errorMessage;
                result.result = 0;
                result.success = false;
            }
            return result;
        }
        #endregion

        #region 微角设置
        /// <summary>
        /// 获取接口URL,用于拼接
        /// </summary>
        private string GetURLForWidgetConfig()
        {
            // Builds the widget-visibility endpoint, under the root path.
            string url = "http://" + this.DeviceIP + ":8090/widgetConfig";
            return url;
        }

        /// <summary>
        /// 获取接口参数,用于拼接
        /// </summary>
        private string GetDataForWidgetConfig(WidgetConfigParam widgetConfigParam)
        {
            // The three switches are appended unencoded through their ToString, in the order
            // showIp, showDeviceKey, showPeopleNum. Whatever text their types produce is what the
            // device receives.
            string data = "pass=" + WebUtility.UrlEncode(Pass) +
                           "&showIp=" + widgetConfigParam.showIp +
                           "&showDeviceKey=" + widgetConfigParam.showDeviceKey +
                           "&showPeopleNum=" + widgetConfigParam.showPeopleNum;
            return data;
        }

        /// <summary>
        /// 设置设备首页右下角微角的显隐
        /// </summary>
        public ContentResult WidgetConfig(WidgetConfigParam widgetConfigParam)
        {
            ContentResult result = new ContentResult();

            URLForWidgetConfig = GetURLForWidgetConfig();
            DataForWidgetConfig = GetDataForWidgetConfig(widgetConfigParam);

            HttpHelper httphelper = new HttpHelper();
            string returnDataString = string.Empty;
            string errorMessage = string.Empty;
            // POST; the reply carries no payload to keep, so only the status fields of the plain
            // ContentResult are filled.
            bool isSuccess = httphelper.HttpWebRequestPost(URLForWidgetConfig, DataForWidgetConfig, null, ref errorMessage, ref returnDataString);
            if (isSuccess)
            {
                //转换json格式
                JsonHelper jsonhelper = new JsonHelper();
                bool isJsonSuccess = jsonhelper.Deserialize(returnDataString, ref result);
                if (!isJsonSuccess)
                {
                    result.msg += "设置失败 " + errorMessage;
                    result.result = 0;
                    result.success = false;
                }
            }
            else
            {
                result.msg = "设置失败 " + errorMessage;
                result.result = 0;
                result.success = false;
            }
            return result;
        }
        #endregion

        #region 轻触修改设备名称左侧logo图片
        /// <summary>
        /// 获取接口URL,用于拼接
        /// </summary>
        private string GetURLForChangeLogo()
        {
            // Builds the logo endpoint, under the root path.
            string url = "http://" + this.DeviceIP + ":8090/changeLogo";
            return url;
        }

        /// <summary>
        /// 获取接口参数,用于拼接
        /// </summary>
        private string GetDataForChangeLogo(string imageBase64)
        {
            // The base64 image is URL-encoded. This matters because standard base64 uses + and /,
            // and in form encoding a bare + stands for a space. For example, ab+/ becomes
            // ab%2B%2F. The key here is imgBase64, while the two image setters that follow use
            // base64.
            string data = "pass=" + WebUtility.UrlEncode(Pass) + "&imgBase64=" + WebUtility.UrlEncode(imageBase64);
            return data;
        }

        /// <summary>
        /// 轻触修改设备名称左侧logo图片
        /// </summary>
        public ContentResult ChangeLogo(string imageBase64)
        {
            ContentResult result = new ContentResult();

            URLForChangeLogo = GetURLForChangeLogo();
            DataForChangeLogo = GetDataForChangeLogo(imageBase64);

            HttpHelper httphelper = new HttpHelper();
            string returnDataString = string.Empty;
            string errorMessage = string.Empty;
            // POST with the whole image inside the body, so the request size grows with the image.
            bool isSuccess = httphelper.HttpWebRequestPost(URLForChangeLogo, DataForChangeLogo, null, ref errorMessage, ref returnDataString);
            if (isSuccess)
            {
                //转换json格式
                JsonHelper jsonhelper = new JsonHelper();
                bool isJsonSuccess = jsonhelper.Deserialize(returnDataString, ref result);
                if (!isJsonSuccess)
                {
                    result.msg += "设置失败 " + errorMessage;
                    result.result = 0;
                    result.success = false;
                }
            }
            else
            {
                result.msg = "设置失败 " + errorMessage;
                result.result = 0;
                result.success = false;
            }
            return result;
        }
        #endregion

        #region 设置首页大图片
        /// <summary>
        /// 获取接口URL,用于拼接
        /// </summary>
        private string GetURLForChangeDeviceImg1()
        {
            // Builds the home-image endpoint, under the device/ path segment.
            string url = "http://" + this.DeviceIP + ":8090/device/img1";
            return url;
        }
        /// <summary>
        /// 获取接口参数,用于拼接
        /// </summary>
        private string GetDataForChangeDeviceImg1(string imgBase64)
        {
            // The body is pass plus the image under the key base64, both URL-encoded. Every + and
            // / in the base64 text becomes %2B or %2F on the wire.
            string data = "pass=" + WebUtility.UrlEncode(Pass) + "&base64=" + WebUtility.UrlEncode(imgBase64);
            return data;
        }
        /// <summary>
        /// 设置首页大图片
        /// </summary>
        /// <param name="imgBase64">image的base64位编码 (plain base64; this method URL-encodes it, so do not encode it beforehand)</param>
        public ContentResult ChangeDeviceImg1(string imgBase64)
        {
            ContentResult result = new ContentResult();

            URLForChangeDeviceImg1 = GetURLForChangeDeviceImg1();
            DataForChangeDeviceImg1 = GetDataForChangeDeviceImg1(imgBase64);

            HttpHelper httphelper = new HttpHelper();
            string returnDataString = string.Empty;
            string errorMessage = string.Empty;
            // This setter is sent with HttpWebRequestPut rather than Post, although the body has
            // the same pass=…&key=… form. Each method here uses one fixed verb, so copying a
            // method for another endpoint means choosing Get, Post or Put to match that endpoint.
            bool isSuccess = httphelper.HttpWebRequestPut(URLForChangeDeviceImg1, DataForChangeDeviceImg1, null, ref errorMessage, ref returnDataString);
            if (isSuccess)
            {
                //转换json格式
                JsonHelper jsonhelper = new JsonHelper();
                bool isJsonSuccess = jsonhelper.Deserialize(returnDataString, ref result);
                if (!isJsonSuccess)
                {
                    // Failure handling matches the other image setter: status fields only, since
                    // the plain ContentResult has no data.
                    result.msg += "图片设置失败 " + errorMessage;
                    result.result = 0;
                    result.success = false;
                }
            }
            else
            {
                result.msg = "图片设置失败 " + errorMessage;
                result.result = 0;
                result.success = false;
            }
            return result;
        }
        #endregion

        #region 设置设备被禁用时的图片
        /// <summary>
        /// 获取接口URL,用于拼接
        /// </summary>
        private string GetURLForSetDeviceDisableImg()
        {
            // Builds the disabled-screen image endpoint, under the device/ path segment.
            string url = "http://" + this.DeviceIP + ":8090/device/disableImg";
            return url;
        }
        /// <summary>
        /// 获取接口参数,用于拼接
        /// </summary>
        private string GetDataForSetDeviceDisableImg(string base64)
        {
            // Same body layout as ChangeDeviceImg1, key base64, but the request goes to the
            // disableImg endpoint.
            string data = "pass=" + WebUtility.UrlEncode(Pass) + "&base64=" + WebUtility.UrlEncode(base64);
            return data;
        }
        /// <summary>
        /// 设置设备被禁用时的图片
        /// </summary>
        /// <param name="base64">image的base64位编码 (plain base64; this method URL-encodes it, so do not encode it beforehand)</param>
        public ContentResult SetDeviceDisableImg(string base64)
        {
            ContentResult result = new ContentResult();

            URLForSetDeviceDisableImg = GetURLForSetDeviceDisableImg();
            DataForSetDeviceDisableImg = GetDataForSetDeviceDisableImg(base64);

            HttpHelper httphelper = new HttpHelper();
            string returnDataString = string.Empty;
            string errorMessage = string.Empty;
            // PUT, like the home-image setter.
            bool isSuccess = httphelper.HttpWebRequestPut(URLForSetDeviceDisableImg, DataForSetDeviceDisableImg, null, ref errorMessage, ref returnDataString);
            if (isSuccess)
            {
                //转换json格式
                JsonHelper jsonhelper = new JsonHelper();
                bool isJsonSuccess = jsonhelper.Deserialize(returnDataString, ref result);
                if (!isJsonSuccess)
                {
                    result.msg += "图片设置失败 " + errorMessage;
                    result.result = 0;
                    result.success = false;
                }
            }
            else
            {
                result.msg = "图片设置失败 " + errorMessage;
                result.result = 0;
                result.success = false;
            }
            return result;
        }
        #endregion

        #region 设置屏幕显示方向
        /// <summary>
        /// 获取接口URL,用于拼接
        /// </summary>
        private string GetURLForSetScreenOrt()
        {
            // Builds the orientation endpoint, under the root path.
            string url = "http://" + this.DeviceIP + ":8090/setScreenOrt";
            return url;
        }
        /// <summary>
        /// 获取接口参数,用于拼接
        /// </summary>
        private string GetDataForSetScreenOrt(string orientation)
        {
            // The orientation string is URL-encoded. The single digits described in the parameter
            // comment pass through unchanged, so 1 is sent as orientation=1.
            string data = "pass=" + WebUtility.UrlEncode(Pass) + "&orientation=" + WebUtility.UrlEncode(orientation);
            return data;
        }
        /// <summary>
        /// 设置屏幕显示方向
        /// </summary>
        /// <param name="orientation">0-横屏，1-竖屏</param>
        public ContentResult SetScreenOrt(string orientation)
        {
            ContentResult result = new ContentResult();

            URLForSetScreenOrt = GetURLForSetScreenOrt();
            DataForSetScreenOrt = GetDataForSetScreenOrt(orientation);

            HttpHelper httphelper = new HttpHelper();
            string returnDataString = string.Empty;
            string errorMessage = string.Empty;
            // POST; the device's reply supplies the status fields.
            bool isSuccess = httphelper.HttpWebRequestPost(URLForSetScreenOrt, DataForSetScreenOrt, null, ref errorMessage, ref returnDataString);
            if (isSuccess)
            {
                //转换json格式
                JsonHelper jsonhelper = new JsonHelper();
                bool isJsonSuccess = jsonhelper.Deserialize(returnDataString, ref result);
                if (!isJsonSuccess)
                {
                    result.msg += "设置失败 " + errorMessage;
                    result.result = 0;
                    result.success = false;
                }
            }
            else
            {
                result.msg = "设置失败 " + errorMessage;
                result.result = 0;
                result.success = false;
            }
            return result;
        }
        #endregion

        #region 设置设备网络信息
        /// <summary>
        /// 获取接口URL,用于拼接
        /// </summary>
        private string GetURLForSetNetInfo()
        {
            // Builds the network-settings endpoint, under the root path.
            string url = "http://" + this.DeviceIP + ":8090/setNetInfo";
            return url;
        }
        /// <summary>
        /// 获取接口参数,用于拼接
        /// </summary>
        private string GetDataForSetNetInfo(SetNetInfoParam setNetInfoParam)
        {
            // isDHCPMod is appended unencoded through ToString, while ip, gateway, subnetMask and
            // DNS are URL-encoded. Digits and dots pass through WebUtility.UrlEncode unchanged, so
            // dotted addresses arrive as typed. The key for the last field is DNS in capitals.
            string data = "pass=" + WebUtility.UrlEncode(Pass) +
                                        "&isDHCPMod=" + setNetInfoParam.isDHCPMod +
                                         "&ip=" + WebUtility.UrlEncode(setNetInfoParam.ip) +
                                        "&gateway=" + WebUtility.UrlEncode(setNetInfoParam.gateway) +
                                        "&subnetMask=" + WebUtility.UrlEncode(setNetInfoParam.subnetMask) +
                                        "&DNS=" + WebUtility.UrlEncode(setNetInfoParam.DNS);
            return data;
        }
        /// <summary>
        /// 设置设备网络信息
        /// </summary>
        public ContentResult<SetNetInfoData> SetNetInfo(SetNetInfoParam setNetInfoParam)
        {
            // Unlike SetConfig, the failure paths below leave data untouched. On failure data is
            // still the SetNetInfoData built here, or whatever the parse left, not null.
            ContentResult<SetNetInfoData> result = new ContentResult<SetNetInfoData>(new SetNetInfoData());

            URLForSetNetInfo = GetURLForSetNetInfo();
            DataForSetNetInfo = GetDataForSetNetInfo(setNetInfoParam);

            HttpHelper httphelper = new HttpHelper();
            string returnDataString = string.Empty;
            string errorMessage = string.Empty;
            // This method does not change DeviceIP. If the device moves to the new ip, later calls
            // on this instance still go to the old address until DeviceIP is reassigned.
            bool isSuccess = httphelper.HttpWebRequestPost(URLForSetNetInfo, DataForSetNetInfo, null, ref errorMessage, ref returnDataString);
            if (isSuccess)
            {
                //转换json格式
                JsonHelper jsonhelper = new JsonHelper();
                bool isJsonSuccess = jsonhelper.Deserialize(returnDataString, ref result);
                if (!isJsonSuccess)
                {
                    result.msg += "设置失败 " + errorMessage;
                    result.result = 0;
                    result.success = false;
                }
            }
            else
            {
                result.msg = "设置失败 " + errorMessage;
                result.result = 0;
                result.success = false;
            }
            return result;
        }
        #endregion

        #region 设置waifi列表
        /// <summary>
        /// 获取接口URL,用于拼接
        /// </summary>
        private string GetURLForSetWifi()
        {
            // Builds the Wi-Fi list endpoint, under the root path.
            string url = "http://" + this.DeviceIP + ":8090/setWifi";
            return url;
        }
        /// <summary>
        /// 获取接口参数,用于拼接
        /// </summary>
        private string GetDataForSetWifi(string JsonString)
        {
            // The serialized SetWifiParam is URL-encoded under the key wifiMsg, in the same way
            // SetConfig sends its JSON under config.
            string data = "pass=" + WebUtility.UrlEncode(Pass) + "&wifiMsg=" + WebUtility.UrlEncode(JsonString);
            return data;
        }
        /// <summary>
        /// 设置waifi列表
        /// </summary>
        public ContentResult SetWifi(SetWifiParam setWifiParam)
        {
            ContentResult result = new ContentResult();

            URLForSetWifi = GetURLForSetWifi();
            //转换Json方法
            string jsonString = string.Empty;
            JsonHelper jsonhelper = new JsonHelper();
            // Serialization comes first. On failure the method returns before any request, with
            // result 0 and success false. msg is extended with +=, so the text follows whatever a
            // new ContentResult starts with.
            bool isJasonSuccess = jsonhelper.Serialize(ref jsonString, setWifiParam);
            if (!isJasonSuccess)
            {
                result.msg += "参数Json化失败 ";
                result.result = 0;
                result.success = false;
                return result;
            }
            DataForSetWifi = GetDataForSetWifi(jsonString);


            HttpHelper httphelper = new HttpHelper();
            string returnDataString = string.Empty;
            string errorMessage = string.Empty;
            // The request is only reached once the body has been built from successfully
            // serialized JSON.
            bool isSuccess = httphelper.HttpWebRequestPost(URLForSetWifi, DataForSetWifi, null, ref errorMessage, ref returnDataString);
            if (isSuccess)
            {
                //转换json格式
                jsonhelper = new JsonHelper();
                bool isJsonSuccess = jsonhelper.Deserialize(returnDataString, ref result);
                if (!isJsonSuccess)
                {
                    result.msg += "设置失败 " + errorMessage;
                    result.result = 0;
                    result.success = false;
                }
            }
            else
            {
                result.msg = "设置失败 " + errorMessage;
                result.result = 0;
                result.success = false;
            }
            return result;
        }
        #endregion

        #region 设置设备时间
        /// <summary>
        /// 获取接口URL,用于拼接
        /// </summary>
        private string GetURLForSetTime()
        {
            // Builds the clock endpoint, under the root path.
            string url = "http://" + this.DeviceIP + ":8090/setTime";
            return url;
        }
        /// <summary>
        /// 获取接口参数,用于拼接
        /// </summary>
        private string GetDataForSetTime(string timestamp)
        {
            // The timestamp string is URL-encoded. A string of digits passes through unchanged,
            // while a stray space would become +.
            string data = "pass=" + WebUtility.UrlEncode(Pass) + "&timestamp=" + WebUtility.UrlEncode(timestamp);
            return data;
        }
        /// <summary>
        /// 设置设备时间
        /// </summary>
        /// <param name="timestamp">时间戳，精确到秒</param>
        public ContentResult SetTime(string timestamp)
        {
            ContentResult result = new ContentResult();

            URLForSetTime = GetURLForSetTime();
            DataForSetTime = GetDataForSetTime(timestamp);

            HttpHelper httphelper = new HttpHelper();
            string returnDataString = string.Empty;
            string errorMessage = string.Empty;
            // POST; success here means the HTTP exchange and the reply parse both worked. What the
            // device reports is in the parsed fields.
            bool isSuccess = httphelper.HttpWebRequestPost(URLForSetTime, DataForSetTime, null, ref errorMessage, ref returnDataString);
            if (isSuccess)
            {
                //转换json格式
                JsonHelper jsonhelper = new JsonHelper();
                bool isJsonSuccess = jsonhelper.Deserialize(returnDataString, ref result);
                if (!isJsonSuccess)
                {
                    result.msg += "设置失败 " + errorMessage;
                    result.result = 0;
                    result.success = false;
                }
            }
            else
            {
                result.msg = "设置失败 " + errorMessage;
                result.result = 0;
                result.success = false;
            }
            return result;
        }
        #endregion

        #region 设置屏保时间
        /// <summary>
        /// 获取接口URL,用于拼接
        /// </summary>
        private string GetURLForScreenSaverTime()
        {
            // Builds the screensaver endpoint, under the device/ path segment.
            string url = "http://" + this.DeviceIP + ":8090/device/screenSaverTime";
            return url;
        }
        /// <summary>
        /// 获取接口参数,用于拼接
        /// </summary>
        private string GetDataForScreenSaverTime(int time_Minute)
        {
            // time is appended as a plain int, so 0 gives time=0 and -1 gives time=-1. The minus
            // sign and digits need no URL encoding.
            string data = "pass=" + WebUtility.UrlEncode(Pass) + "&time=" + time_Minute;
            return data;
        }
        /// <summary>
        /// 设置屏保时间
        /// </summary>
        /// <param name="Time_Minute">屏保时间（单位-分钟）0:表示取消屏保，  -1:表示在静态模式下时也启动屏保</param>
        public ContentResult<string> ScreenSaverTime(int Time_Minute)
        {
            // The result is built from string.Empty. Both failure paths overwrite data with the
            // failure text.
            ContentResult<string> result = new ContentResult<string>(string.Empty);

            URLForScreenSaverTime = GetURLForScreenSaverTime();
            DataForScreenSaverTime = GetDataForScreenSaverTime(Time_Minute);

            HttpHelper httphelper = new HttpHelper();
            string returnDataString = string.Empty;
            string errorMessage = string.Empty;
            // PUT, as for the image setters.
            bool isSuccess = httphelper.HttpWebRequestPut(URLForScreenSaverTime, DataForScreenSaverTime, null, ref errorMessage, ref returnDataString);
            if (isSuccess)
            {
                //转换json格式
                JsonHelper jsonhelper = new JsonHelper();
                bool isJsonSuccess = jsonhelper.Deserialize(returnDataString, ref result);
                if (!isJsonSuccess)
                {
                    result.msg += "设置失败 " + errorMessage;
                    result.result = 0;
                    result.success = false;
                    result.data = "设置失败";
                }
            }
            else
            {
                result.msg = "设置失败 " + errorMessage;
                result.result = 0;
                result.success = false;
                result.data = "设置失败";
            }
            return result;
        }
        #endregion

        #region 设置屏幕模式
        /// <summary>
        /// 获取接口URL,用于拼接
        /// </summary>
        private string GetURLForSetScreenMode()
        {
            // Builds the screen-mode endpoint, under the device/ path segment.
            string url = "http://" + this.DeviceIP + ":8090/device/setScreenMode";
            return url;
        }
        /// <summary>
        /// 获取接口参数,用于拼接
        /// </summary>
        private string GetDataForSetScreenMode(int screenMode)
        {
            // screenMode is appended as a plain int, so 0 sends screenMode=0 and 1 sends
            // screenMode=1. Any other int is sent as is, with no range check here.
            string data = "pass=" + WebUtility.UrlEncode(Pass) + "&screenMode=" + screenMode;
            return data;
        }
        /// <summary>
        /// 设置屏幕模式
        /// </summary>
        /// <param name="ScreenMode">屏幕模式(0 静态 ， 1 动态)</param>
        public ContentResult SetScreenMode(int ScreenMode)
        {
            ContentResult result = new ContentResult();

            URLForSetScreenMode = GetURLForSetScreenMode();
            DataForSetScreenMode = GetDataForSetScreenMode(ScreenMode);

            HttpHelper httphelper = new HttpHelper();
            string returnDataString = string.Empty;
            string errorMessage = string.Empty;
            // POST, unlike the screensaver call just above, which uses PUT even though both sit
            // under device/.
            bool isSuccess = httphelper.HttpWebRequestPost(URLForSetScreenMode, DataForSetScreenMode, null, ref errorMessage, ref returnDataString);
            if (isSuccess)
            {
                //转换json格式
                JsonHelper jsonhelper = new JsonHelper();
                bool isJsonSuccess = jsonhelper.Deserialize(returnDataString, ref result);
                if (!isJsonSuccess)
                {
                    result.msg += "设置失败 " + errorMessage;
                    result.result = 0;
                    result.success = false;
                }
            }
            else
            {
                result.msg = "设置失败 " + errorMessage;
                result.result = 0;
                result.success = false;
            }
            return result;
        }
        #endregion

        #region 设置动态屏幕图片
        /// <summary>
        /// 获取接口URL,用于拼接
        /// </summary>
        private string GetURLForSetActScreenImg()
        {
            // Builds the dynamic-screen image endpoint, under the device/ path segment.
            string url = "http://" + this.DeviceIP + ":8090/device/setActScreenImg";
            return url;
        }
        /// <summary>
        /// 获取接口参数,用于拼接
        /// </summary>
        private string GetDataForSetActScreenImg(string base64)
        {
            // The image goes under the key img. URL-safe base64 uses - and _, which
            // WebUtility.UrlEncode leaves as they are, so encoding changes only any = padding, to
            // %3D. Standard base64 with + or / is still encoded correctly.
            string data = "pass=" + WebUtility.UrlEncode(Pass) + "&img=" + WebUtility.UrlEncode(base64);
            return data;
        }
        /// <summary>
        /// 设置动态屏幕图片
        /// </summary>
        /// <param name="img">静态图片为1920x1080 , 动态图片为1024x600，指定为 PNG、JPG 格式图片，转换为 base64 编码字符串（url 安全 base64），注意JSON 字符串的长度不能超过 1M；静态图片必须 1920x1080, 动态图片不对大小做限制（长宽比可以自己定义），如果传入的图片尺寸不在规定尺寸内，会进行放大或拉伸，造成显示异常</param>
        public ContentResult SetActScreenImg(string img)
        {
            ContentResult result = new ContentResult();

            URLForSetActScreenImg = GetURLForSetActScreenImg();
            DataForSetActScreenImg = GetDataForSetActScreenImg(img);

            HttpHelper httphelper = new HttpHelper();
            string returnDataString = string.Empty;
            string errorMessage = string.Empty;
            // POST with the image in the body. The size limit in the parameter comment is not
            // checked here, so an oversized image is sent anyway and its outcome is whatever the
            // device replies.
            bool isSuccess = httphelper.HttpWebRequestPost(URLForSetActScreenImg, DataForSetActScreenImg, null, ref errorMessage, ref returnDataString);
            if (isSuccess)
            {
                //转换json格式
                JsonHelper jsonhelper = new JsonHelper();
                bool isJsonSuccess = jsonhelper.Deserialize(returnDataString, ref result);
                if (!isJsonSuccess)
                {
                    result.msg += "设置失败 " + errorMessage;
                    result.result = 0;
                    result.success = false;
                }
            }
            else
            {
                result.msg = "设置失败 " + errorMessage;
                result.result = 0;
                result.success = false;
            }
            return result;
        }
        #endregion

        #region 重启设备
        /// <summary>
        /// 获取接口URL,用于拼接
        /// </summary>
        private string GetURLForRestartDevice()
        {
            // Builds the restart endpoint, under the root path.
            string url = "http://" + this.DeviceIP + ":8090/restartDevice";
            return url;
        }
        /// <summary>
        /// 获取接口参数,用于拼接
        /// </summary>
        private string GetDataForRestartDevice()
        {
            // The body carries only the password, URL-encoded; no other field is needed for this
            // command.
            string data = "pass=" + WebUtility.UrlEncode(Pass);
            return data;
        }
        /// <summary>
        /// 重启设备
        /// </summary>
        public ContentResult RestartDevice()
        {
            ContentResult result = new ContentResult();

            URLForRestartDevice = GetURLForRestartDevice();
            DataForRestartDevice = GetDataForRestartDevice();

            HttpHelper httphelper = new HttpHelper();
            string returnDataString = string.Empty;
            string errorMessage = string.Empty;
            // POST. Whether a reply arrives before the device restarts depends on the device, and
            // a missing reply takes the same failure path as any failed request.
            bool isSuccess = httphelper.HttpWebRequestPost(URLForRestartDevice, DataForRestartDevice, null, ref errorMessage, ref returnDataString);
            if (isSuccess)
            {
                //转换json格式
                JsonHelper jsonhelper = new JsonHelper();
                bool isJsonSuccess = jsonhelper.Deserialize(returnDataString, ref result);
                if (!isJsonSuccess)
                {
                    result.msg += "设置失败 " + errorMessage;
                    result.result = 0;
                    result.success = false;
                }
            }
            else
            {
                result.msg = "设置失败 " + errorMessage;
                result.result = 0;
                result.success = false;
            }
            return result;
        }
        #endregion

        #region 恢复出厂
        /// <summary>
        /// 获取接口URL,用于拼接
        /// </summary>
        private string GetURLForDeviceReset()
        {
            // Builds the factory-reset endpoint, under the device/ path segment.
            string url = "http://" + this.DeviceIP + ":8090/device/reset";
            return url;
        }
        /// <summary>
        /// 获取接口参数,用于拼接
        /// </summary>
        private string GetDataForDeviceReset(bool delete)
        {
            // bool.ToString gives True or False, and ToLower turns these into true and false. So
            // delete=true or delete=false is sent, and URL encoding leaves those letters
            // unchanged.
            string data = "pass=" + WebUtility.UrlEncode(Pass) + "&delete=" + WebUtility.UrlEncode(delete.ToString().ToLower());
            return data;
        }
        /// <summary>
        /// 恢复出厂
        /// </summary>
        /// <param name="delete">是否删除记录</param>
        public ContentResult DeviceReset(bool delete)
        {
            ContentResult result = new ContentResult();

            URLForDeviceReset = GetURLForDeviceReset();
            DataForDeviceReset = GetDataForDeviceReset(delete);

            HttpHelper httphelper = new HttpHelper();
            string returnDataString = string.Empty;
            string errorMessage = string.Empty;
            // POST; the body holds pass and the lowercase delete flag.
            bool isSuccess = httphelper.HttpWebRequestPost(URLForDeviceReset, DataForDeviceReset, null, ref errorMessage, ref returnDataString);
            if (isSuccess)
            {
                //转换json格式
                JsonHelper jsonhelper = new JsonHelper();
                bool isJsonSuccess = jsonhelper.Deserialize(returnDataString, ref result);
                if (!isJsonSuccess)
                {
                    result.msg += "设置失败 " + errorMessage;
                    result.result = 0;
                    result.success = false;
                }
            }
            else
            {
                result.msg = "设置失败 " + errorMessage;
                result.result = 0;
                result.success = false;
            }
            return result;
        }
        #endregion

        #region 启用禁用设备
        /// <summary>
        /// 获取接口URL,用于拼接
        /// </summary>
        private string GetURLForDeviceDisable()
        {
            // Builds the enable/disable endpoint, under the device/ path segment.
            string url = "http://" + this.DeviceIP + ":8090/device/disable";
            return url;
        }
        /// <summary>
        /// 获取接口参数,用于拼接
        /// </summary>
        private string GetDataForDeviceDisable(bool isDisable)
        {
            // Same lowercase bool conversion as DeviceReset: passing true sends isDisable=true,
            // and passing false sends isDisable=false.
            string data = "pass=" + WebUtility.UrlEncode(Pass) + "&isDisable=" + WebUtility.UrlEncode(isDisable.ToString().ToLower());
            return data;
        }
        /// <summary>
        /// 启用禁用设备
        /// </summary>
        /// <param name="isDisable">是否禁用</param>
        public ContentResult DeviceDisable(bool isDisable)
        {
            ContentResult result = new ContentResult();

            URLForDeviceDisable = GetURLForDeviceDisable();
            DataForDeviceDisable = GetDataForDeviceDisable(isDisable);

            HttpHelper httphelper = new HttpHelper();
            string returnDataString = string.Empty;
            string errorMessage = string.Empty;
            // PUT, unlike the reset call above, which uses POST.
            bool isSuccess = httphelper.HttpWebRequestPut(URLForDeviceDisable, DataForDeviceDisable, null, ref errorMessage, ref returnDataString);
            if (isSuccess)
            {
                //转换json格式
                JsonHelper jsonhelper = new JsonHelper();
                bool isJsonSuccess = jsonhelper.Deserialize(returnDataString, ref result);
                if (!isJsonSuccess)
                {
                    result.msg += "设置失败 " + errorMessage;
                    result.result = 0;
                    result.success = false;
                }
            }
            else
            {
                result.msg = "设置失败 " + errorMessage;
                result.result = 0;
                result.success = false;
            }
            return result;
        }
        #endregion

        #region 设备升级
        /// <summary>
        /// 获取接口URL,用于拼接
        /// </summary>
        private string GetURLForDeviceUpgrade()
        {
            // Builds the upgrade endpoint, under the device/ path segment.
            string url = "http://" + this.DeviceIP + ":8090/device/upgrade";
            return url;
        }
        /// <summary>
        /// 获取接口参数,用于拼接
        /// </summary>
        private string GetDataForDeviceUpgrade(string url)
        {
            // The package address is URL-encoded as one value. Its colon, slashes, ? and & become
            // %3A, %2F, %3F and %26, so a link with its own query string stays intact inside the
            // url field rather than splitting the body.
            string data = "pass=" + WebUtility.UrlEncode(Pass) + "&url=" + WebUtility.UrlEncode(url);
            return data;
        }
        /// <summary>
        /// 设备升级
        /// </summary>
        public ContentResult DeviceUpgrade(string url)
        {
            ContentResult result = new ContentResult();

            URLForDeviceUpgrade = GetURLForDeviceUpgrade();
            DataForDeviceUpgrade = GetDataForDeviceUpgrade(url);

            HttpHelper httphelper = new HttpHelper();
            string returnDataString = string.Empty;
            string errorMessage = string.Empty;
            // PUT. The call returns once the device replies; this class does not wait for or check
            // the upgrade itself.
            bool isSuccess = httphelper.HttpWebRequestPut(URLForDeviceUpgrade, DataForDeviceUpgrade, null, ref errorMessage, ref returnDataString);
            if (isSuccess)
            {
                //转换json格式
                JsonHelper jsonhelper = new JsonHelper();
                bool isJsonSuccess = jsonhelper.Deserialize(returnDataString, ref result);
                if (!isJsonSuccess)
                {
                    result.msg += "设置失败 " + errorMessage;
                    result.result = 0;
                    result.success = false;
                }
            }
            else
            {
                result.msg = "设置失败 " + errorMessage;
                result.result = 0;
                result.success = false;
            }
            return result;
        }
        #endregion

        #region 设置识别记录回调
        /// <summary>
        /// 获取接口URL,用于拼接
        /// </summary>
        private string GetURLForSetIdentifyCallBack()
        {
            // Builds the recognition-record callback endpoint, under the root path.
            string url = "http://" + this.DeviceIP + ":8090/setIdentifyCallBack";
            return url;
        }
        /// <summary>
        /// 获取接口参数,用于拼接
        /// </summary>
        private string GetDataForSetIdentifyCallBack(string callbackUrl)
        {
            // The callback address is URL-encoded under the key callbackUrl. The other callback
            // setters use the key url instead.
            string data = "pass=" + WebUtility.UrlEncode(Pass) + "&callbackUrl=" + WebUtility.UrlEncode(callbackUrl);
            return data;
        }
        /// <summary>
        /// 设置识别记录回调
        /// </summary>
        /// <param name="callbackUrl">回调URL</param>
        public ContentResult<string> SetIdentifyCallBack(string callbackUrl)
        {
            // The result is built from string.Empty; failure paths overwrite data with the failure
            // text.
            ContentResult<string> result = new ContentResult<string>(string.Empty);

            URLForSetIdentifyCallBack = GetURLForSetIdentifyCallBack();
            DataForSetIdentifyCallBack = GetDataForSetIdentifyCallBack(callbackUrl);

            HttpHelper httphelper = new HttpHelper();
            string returnDataString = string.Empty;
            string errorMessage = string.Empty;
            bool isSuccess = httphelper.HttpWebRequestPost(URLForSetIdentifyCallBack, DataForSetIdentifyCallBack, null, ref errorMessage, ref returnDataString);
            if (isSuccess)
            {
                //转换json格式
                JsonHelper jsonhelper = new JsonHelper();
                bool isJsonSuccess = jsonhelper.Deserialize(returnDataString, ref result);
                if (!isJsonSuccess)
                {
                    // Same += pattern as the other parse failures, keeping any text msg already
                    // holds.
                    result.msg +="设置失败 " + errorMessage;
                    result.result = 0;
                    result.success = false;
                    result.data = "设置失败";
                }
            }
            else
            {
                result.msg = "设置失败 " + errorMessage;
                result.result = 0;
                result.success = false;
                result.data = "设置失败";
            }
            return result;
        }
        #endregion

        #region 设置图片注册回调
        /// <summary>
        /// 获取接口URL,用于拼接
        /// </summary>
        private string GetURLForSetImgRegCallBack()
        {
            // Builds the image-registration callback endpoint, under the root path.
            string url = "http://" + this.DeviceIP + ":8090/setImgRegCallBack";
            return url;
        }
        /// <summary>
        /// 获取接口参数,用于拼接
        /// </summary>
        private string GetDataForSetImgRegCallBack(string url)
        {
            // Same pass=…&url=… body as SetDeviceHeartBeat and SetCardRegCallBack; only the
            // endpoint path tells the three apart.
            string data = "pass=" + WebUtility.UrlEncode(Pass) + "&url=" + WebUtility.UrlEncode(url);
            return data;
        }
        /// <summary>
        /// 设置图片注册回调
        /// </summary>
        /// <param name="url">回调URL</param>
        public ContentResult<string> SetImgRegCallBack(string url)
        {
            ContentResult<string> result = new ContentResult<string>(string.Empty);

            URLForSetImgRegCallBack = GetURLForSetImgRegCallBack();
            DataForSetImgRegCallBack = GetDataForSetImgRegCallBack(url);

            HttpHelper httphelper = new HttpHelper();
            string returnDataString = string.Empty;
            string errorMessage = string.Empty;
            // POST, like the other callback setters.
            bool isSuccess = httphelper.HttpWebRequestPost(URLForSetImgRegCallBack, DataForSetImgRegCallBack, null, ref errorMessage, ref returnDataString);
            if (isSuccess)
            {
                //转换json格式
                JsonHelper jsonhelper = new JsonHelper();
                bool isJsonSuccess = jsonhelper.Deserialize(returnDataString, ref result);
                if (!isJsonSuccess)
                {
                    result.msg += "设置失败 " + errorMessage;
                    result.result = 0;
                    result.success = false;
                    result.data = "设置失败";
                }
            }
            else
            {
                result.msg = "设置失败 " + errorMessage;
                result.result = 0;
                result.success = false;
                result.data = "设置失败";
            }
            return result;
        }
        #endregion

        #region 设置设备心跳回调
        /// <summary>
        /// 获取接口URL,用于拼接
        /// </summary>
        private string GetURLForSetDeviceHeartBeat()
        {
            // Builds the heartbeat callback endpoint, under the root path.
            string url = "http://" + this.DeviceIP + ":8090/setDeviceHeartBeat";
            return url;
        }
        /// <summary>
        /// 获取接口参数,用于拼接
        /// </summary>
        private string GetDataForSetDeviceHeartBeat(string url)
        {
            // The callback address is URL-encoded under the key url, like the image-registration
            // callback.
            string data = "pass=" + WebUtility.UrlEncode(Pass) + "&url=" + WebUtility.UrlEncode(url);
            return data;
        }
        /// <summary>
        /// 设置设备心跳回调
        /// </summary>
        /// <param name="url">回调URL</param>
        public ContentResult<string> SetDeviceHeartBeat(string url)
        {
            ContentResult<string> result = new ContentResult<string>(string.Empty);

            URLForSetDeviceHeartBeat = GetURLForSetDeviceHeartBeat();
            DataForSetDeviceHeartBeat = GetDataForSetDeviceHeartBeat(url);

            HttpHelper httphelper = new HttpHelper();
            string returnDataString = string.Empty;
            string errorMessage = string.Empty;
            // POST; the string result gets the failure text as data when the request or the parse
            // fails.
            bool isSuccess = httphelper.HttpWebRequestPost(URLForSetDeviceHeartBeat, DataForSetDeviceHeartBeat, null, ref errorMessage, ref returnDataString);
            if (isSuccess)
            {
                //转换json格式
                JsonHelper jsonhelper = new JsonHelper();
                bool isJsonSuccess = jsonhelper.Deserialize(returnDataString, ref result);
                if (!isJsonSuccess)
                {
                    result.msg += "设置失败 " + errorMessage;
                    result.result = 0;
                    result.success = false;
                    result.data = "设置失败";
                }
            }
            else
            {
                result.msg = "设置失败 " + errorMessage;
                result.result = 0;
                result.success = false;
                result.data = "设置失败";
            }
            return result;
        }
        #endregion

        #region 获取设备参数
        /// <summary>
        /// 获取接口URL,用于拼接
        /// </summary>
        private string GetURLForDeviceCallback()
        {
            // Builds the device-parameter endpoint, under the device/ path segment.
            string url = "http://" + this.DeviceIP + ":8090/device/callback";
            return url;
        }
        /// <summary>
        /// 获取接口参数,用于拼接
        /// </summary>
        private string GetDataForDeviceCallback()
        {
            // The body is only pass= followed by Pass, the same form used by DeviceConfig and
            // GetSDKVersion, and it is sent with GET.
            string data = "pass=" + Pass;
            return data;
        }
        /// <summary>
        /// 获取设备参数
        /// </summary>
        public ContentResult<DeviceCallbackData> DeviceCallback()
        {
            // The result is built around a fresh DeviceCallbackData. Both failure paths set data
            // to null, so callers must check success first.
            ContentResult<DeviceCallbackData> result = new ContentResult<DeviceCallbackData>(new DeviceCallbackData());

            URLForDeviceCallback = GetURLForDeviceCallback();
            DataForDeviceCallback = GetDataForDeviceCallback();

            HttpHelper httphelper = new HttpHelper();
            string returnDataString = string.Empty;
            string errorMessage = string.Empty;
            // GET, like DeviceConfig; the parsed reply fills the DeviceCallbackData.
            bool isSuccess = httphelper.HttpWebRequestGet(URLForDeviceCallback, DataForDeviceCallback, null, ref errorMessage, ref returnDataString);
            if (isSuccess)
            {
                //转换json格式
                JsonHelper jsonhelper = new JsonHelper();
                bool isJsonSuccess = jsonhelper.Deserialize(returnDataString, ref result);
                if (!isJsonSuccess)
                {
                    result.msg += "设置失败 " + errorMessage;
                    result.result = 0;
                    result.success = false;
                    result.data = null;
                }
            }
            else
            {
                result.msg = "设置失败 " + errorMessage;
                result.result = 0;
                result.success = false;
                result.data = null;
            }
            return result;
        }
        #endregion

        #region 开门控制
        /// <summary>
        /// 获取接口URL,用于拼接
        /// </summary>
        private string GetURLForDeviceOpenDoorControl()
        {
            // Builds the door-control endpoint, under the device/ path segment.
            string url = "http://" + this.DeviceIP + ":8090/device/openDoorControl";
            return url;
        }
        /// <summary>
        /// 获取接口参数,用于拼接
        /// </summary>
        private string GetDataForDeviceOpenDoorControl(int type, string content)
        {
            // type is appended as a plain int and content is URL-encoded. So type 1 with content a
            // b is sent as type=1&content=a+b.
            string data = "pass=" + WebUtility.UrlEncode(Pass) + "&type=" + type + "&content=" + WebUtility.UrlEncode(content);
            return data;
        }
        /// <summary>
        /// 开门控制
        /// </summary>
        public ContentResult DeviceOpenDoorControl(int type, string content)
        {
            ContentResult result = new ContentResult();

            URLForDeviceOpenDoorControl = GetURLForDeviceOpenDoorControl();
            DataForDeviceOpenDoorControl = GetDataForDeviceOpenDoorControl(type, content);

            HttpHelper httphelper = new HttpHelper();
            string returnDataString = string.Empty;
            string errorMessage = string.Empty;
            // POST; the plain ContentResult carries only the status of the command.
            bool isSuccess = httphelper.HttpWebRequestPost(URLForDeviceOpenDoorControl, DataForDeviceOpenDoorControl, null, ref errorMessage, ref returnDataString);
            if (isSuccess)
            {
                //转换json格式
                JsonHelper jsonhelper = new JsonHelper();
                bool isJsonSuccess = jsonhelper.Deserialize(returnDataString, ref result);
                if (!isJsonSuccess)
                {
                    result.msg += "设置失败 " + errorMessage;
                    result.result = 0;
                    result.success = false;
                }
            }
            else
            {
                result.msg = "设置失败 " + errorMessage;
                result.result = 0;
                result.success = false;
            }
            return result;
        }
        #endregion

        #region 下发设备语音提示
        /// <summary>
        /// 获取接口URL,用于拼接
        /// </summary>
        private string GetURLForDeviceRemoteHint()
        {
            // Builds the remote-hint endpoint, under the device/ path segment.
            string url = "http://" + this.DeviceIP + ":8090/device/remoteHint";
            return url;
        }
        /// <summary>
        /// 获取接口参数,用于拼接
        /// </summary>
        private string GetDataForDeviceRemoteHint(int displayTime,string displayText,string speech)
        {
            // displayTime is appended as a plain int, and the text and speech are URL-encoded as
            // UTF-8. Each Chinese character therefore becomes three %XX groups, and a space
            // becomes +.
            string data = "pass=" + WebUtility.UrlEncode(Pass) + "&displayTime=" + displayTime + "&displayText=" + WebUtility.UrlEncode(displayText) + "&speech=" + WebUtility.UrlEncode(speech);
            return data;
        }
        /// <summary>
        /// 下发设备语音提示
        /// </summary>
        /// <param name="displayTime">显示时间(毫秒)</param>
        /// <param name="displayText">文本</param>
        /// <param name="speech">语音</param>
        public ContentResult DeviceRemoteHint(int displayTime, string displayText, string speech)
        {
            ContentResult result = new ContentResult();

            URLForDeviceRemoteHint = GetURLForDeviceRemoteHint();
            DataForDeviceRemoteHint = GetDataForDeviceRemoteHint(displayTime,displayText,speech);

            HttpHelper httphelper = new HttpHelper();
            string returnDataString = string.Empty;
            string errorMessage = string.Empty;
            // PUT; the reply fills only the status fields.
            bool isSuccess = httphelper.HttpWebRequestPut(URLForDeviceRemoteHint, DataForDeviceRemoteHint, null, ref errorMessage, ref returnDataString);
            if (isSuccess)
            {
                //转换json格式
                JsonHelper jsonhelper = new JsonHelper();
                bool isJsonSuccess = jsonhelper.Deserialize(returnDataString, ref result);
                if (!isJsonSuccess)
                {
                    result.msg += "设置失败 " + errorMessage;
                    result.result = 0;
                    result.success = false;
                }
            }
            else
            {
                result.msg = "设置失败 " + errorMessage;
                result.result = 0;
                result.success = false;
            }
            return result;
        }
        #endregion

        #region 切换系统工作模式/签到模式
        /// <summary>
        /// 获取接口URL,用于拼接
        /// </summary>
        private string GetURLForDeviceSystemMode()
        {
            // Builds the system-mode endpoint, under the device/ path segment.
            string url = "http://" + this.DeviceIP + ":8090/device/systemMode";
            return url;
        }
        /// <summary>
        /// 获取接口参数,用于拼接
        /// </summary>
        private string GetDataForDeviceSystemMode(string systemMode)
        {
            // systemMode is passed as a string and URL-encoded. The single digits from the
            // parameter comment are sent unchanged, for example systemMode=1.
            string data = "pass=" + WebUtility.UrlEncode(Pass) + "&systemMode=" + WebUtility.UrlEncode(systemMode);
            return data;
        }
        /// <summary>
        /// 切换系统工作模式/签到模式
        /// </summary>
        /// <param name="systemMode">系统模式(0 工作模式 ， 1 签到模式)</param>
        public ContentResult DeviceSystemMode(string systemMode)
        {
            ContentResult result = new ContentResult();

            URLForDeviceSystemMode = GetURLForDeviceSystemMode();
            DataForDeviceSystemMode = GetDataForDeviceSystemMode(systemMode);

            HttpHelper httphelper = new HttpHelper();
            string returnDataString = string.Empty;
            string errorMessage = string.Empty;
            // PUT, like the icon setter that follows.
            bool isSuccess = httphelper.HttpWebRequestPut(URLForDeviceSystemMode, DataForDeviceSystemMode, null, ref errorMessage, ref returnDataString);
            if (isSuccess)
            {
                //转换json格式
                JsonHelper jsonhelper = new JsonHelper();
                bool isJsonSuccess = jsonhelper.Deserialize(returnDataString, ref result);
                if (!isJsonSuccess)
                {
                    result.msg += "设置失败 " + errorMessage;
                    result.result = 0;
                    result.success = false;
                }
            }
            else
            {
                result.msg = "设置失败 " + errorMessage;
                result.result = 0;
                result.success = false;
            }
            return result;
        }
        #endregion

        #region 修改系统签到模式状态栏图标显隐 
        /// <summary>
        /// 获取接口URL,用于拼接
        /// </summary>
        private string GetURLForDeviceSystemModeIcon()
        {
            // Builds the status-bar icon endpoint, under the device/ path segment.
            string url = "http://" + this.DeviceIP + ":8090/device/systemModeIcon";
            return url;
        }
        /// <summary>
        /// 获取接口参数,用于拼接
        /// </summary>
        private string GetDataForDeviceSystemModeIcon(string isShow)
        {
            // isShow is sent as given and URL-encoded, so Y becomes isShow=Y. Any other text is
            // passed through without a check here.
            string data = "pass=" + WebUtility.UrlEncode(Pass) + "&isShow=" + WebUtility.UrlEncode(isShow);
            return data;
        }
        /// <summary>
        /// 修改系统签到模式状态栏图标显隐
        /// </summary>
        /// <param name="isShow">是否显示签到模式图标(Y/N)</param>
        public ContentResult DeviceSystemModeIcon(string isShow)
        {
            ContentResult result = new ContentResult();

            URLForDeviceSystemModeIcon = GetURLForDeviceSystemModeIcon();
            DataForDeviceSystemModeIcon = GetDataForDeviceSystemModeIcon(isShow);

            HttpHelper httphelper = new HttpHelper();
            string returnDataString = string.Empty;
            string errorMessage = string.Empty;
            // PUT; status fields only.
            bool isSuccess = httphelper.HttpWebRequestPut(URLForDeviceSystemModeIcon, DataForDeviceSystemModeIcon, null, ref errorMessage, ref returnDataString);
            if (isSuccess)
            {
                //转换json格式
                JsonHelper jsonhelper = new JsonHelper();
                bool isJsonSuccess = jsonhelper.Deserialize(returnDataString, ref result);
                if (!isJsonSuccess)
                {
                    result.msg += "设置失败 " + errorMessage;
                    result.result = 0;
                    result.success = false;
                }
            }
            else
            {
                result.msg = "设置失败 " + errorMessage;
                result.result = 0;
                result.success = false;
            }
            return result;
        }
        #endregion

        #region 读透传密钥
        /// <summary>
        /// 获取接口URL,用于拼接
        /// </summary>
        private string GetURLForDeviceReadSecretKey()
        {
            // Builds the endpoint for reading the pass-through key, under the device/ path
            // segment.
            string url = "http://" + this.DeviceIP + ":8090/device/readSecretKey";
            return url;
        }
        /// <summary>
        /// 读透传密钥
        /// </summary>
        public ContentResult<string> DeviceReadSecretKey()
        {
            // The result is built from string.Empty. On success data holds whatever the parse
            // produced; on failure it is replaced by the failure text.
            ContentResult<string> result = new ContentResult<string>(string.Empty);

            URLForDeviceReadSecretKey = GetURLForDeviceReadSecretKey();

            HttpHelper httphelper = new HttpHelper();
            string returnDataString = string.Empty;
            string errorMessage = string.Empty;
            // GET, like the other read calls; the reply is parsed into a string result.
            bool isSuccess = httphelper.HttpWebRequestGet(URLForDeviceReadSecretKey, DataForDeviceReadSecretKey, null, ref errorMessage, ref returnDataString);
            if (isSuccess)
            {
                //转换json格式
                JsonHelper jsonhelper = new JsonHelper();
                bool isJsonSuccess = jsonhelper.Deserialize(returnDataString, ref result);
                if (!isJsonSuccess)
                {
                    result.msg += "获取失败 " + errorMessage;
                    result.result = 0;
                    result.success = false;
                    result.data = "获取失败";
                }
            }
            else
            {
                result.msg = "获取失败 " + errorMessage;
                result.result = 0;
                result.success = false;
                result.data = "获取失败";
            }
            return result;
        }
        #endregion

        #region 写透传密钥
        /// <summary>
        /// 获取接口URL,用于拼接
        /// </summary>
        private string GetURLForDeviceWriteSecretKey()
        {
            // Builds the endpoint for writing the pass-through key, under the device/ path
            // segment.
            string url = "http://" + this.DeviceIP + ":8090/device/writeSecretKey";
            return url;
        }
        /// <summary>
        /// 获取接口参数,用于拼接
        /// </summary>
        private string GetDataForDeviceWriteSecretKey(string writeSecretKey)
        {
            // This body is built from the key alone, under the name writeSecretKey and
            // URL-encoded, so no pass= field precedes it.
            string data = "writeSecretKey=" + WebUtility.UrlEncode(writeSecretKey);
            return data;
        }
        /// <summary>
        /// 写透传密钥
        /// </summary>
        /// <param name="writeSecretKey">密钥</param>
        public ContentResult DeviceWriteSecretKey(string writeSecretKey)
        {
            ContentResult result = new ContentResult();

            URLForDeviceWriteSecretKey = GetURLForDeviceWriteSecretKey();
            DataForDeviceWriteSecretKey = GetDataForDeviceWriteSecretKey(writeSecretKey);

            HttpHelper httphelper = new HttpHelper();
            string returnDataString = string.Empty;
            string errorMessage = string.Empty;
            // POST; the plain ContentResult reports only whether the write was accepted.
            bool isSuccess = httphelper.HttpWebRequestPost(URLForDeviceWriteSecretKey, DataForDeviceWriteSecretKey, null, ref errorMessage, ref returnDataString);
            if (isSuccess)
            {
                //转换json格式
                JsonHelper jsonhelper = new JsonHelper();
                bool isJsonSuccess = jsonhelper.Deserialize(returnDataString, ref result);
                if (!isJsonSuccess)
                {
                    result.msg += "接口调用失败 " + errorMessage;
                    result.result = 0;
                    result.success = false;
                }
            }
            else
            {
                result.msg = "接口调用失败 " + errorMessage;
                result.result = 0;
                result.success = false;
            }
            return result;
        }
        #endregion

        #region 设置身份证御信息注册回调
        /// <summary>
        /// 获取接口URL,用于拼接
        /// </summary>
        private string GetURLForSetCardRegCallBack()
        {
            // Builds the identity-card registration callback endpoint, under the root path.
            string url = "http://" + this.DeviceIP + ":8090/setCardRegCallBack";
            return url;
        }
        /// <summary>
        /// 获取接口参数,用于拼接
        /// </summary>
        private string GetDataForSetCardRegCallBack(string url)
        {
            // Same pass=…&url=… layout as the image-registration and heartbeat callbacks.
            string data = "pass=" + WebUtility.UrlEncode(Pass) + "&url=" + WebUtility.UrlEncode(url);
            return data;
        }
        /// <summary>
        /// 设置身份证御信息注册回调
        /// </summary>
        /// <param name="url">回调URL</param>
        public ContentResult<string> SetCardRegCallBack(string url)
        {
            // The result is built from string.Empty; both failure paths put the failure text into
            // data.
            ContentResult<string> result = new ContentResult<string>(string.Empty);

            URLForSetCardRegCallBack = GetURLForSetCardRegCallBack();
            DataForSetCardRegCallBack = GetDataForSetCardRegCallBack(url);

            HttpHelper httphelper = new HttpHelper();
            string returnDataString = string.Empty;
            string errorMessage = string.Empty;
            bool isSuccess = httphelper.HttpWebRequestPost(URLForSetCardRegCallBack, DataForSetCardRegCallBack, null, ref errorMessage, ref returnDataString);
            if (isSuccess)
            {
                //转换json格式
                JsonHelper jsonhelper = new JsonHelper();
                bool isJsonSuccess = jsonhelper.Deserialize(returnDataString, ref result);
                if (!isJsonSuccess)
                {
                    result.msg += "接口调用失败 " + errorMessage;
                    result.result = 0;
                    result.success = false;
                    result.data = "接口调用失败";
                }
            }
            else
            {
                result.msg = "接口调用失败 " + errorMessage;
                result.result = 0;
                result.success = false;
                result.data = "接口调用失败";
            }
            return result;
        }
        #endregion

        #region 获取SDK版本
        /// <summary>
        /// 获取接口URL,用于拼接
        /// </summary>
        private string GetURLForGetSDKVersion()
        {
            // Builds the SDK version endpoint, under the root path.
            string url = "http://" + this.DeviceIP + ":8090/getSDKVersion";
            return url;
        }
        /// <summary>
        /// 获取接口参数,用于拼接
        /// </summary>
        private string GetDataForGetSDKVersion()
        {
            // The body is only pass= followed by Pass, sent with GET below, the same form as
            // DeviceConfig.
            string data = "pass=" + Pass;
            return data;
        }
        /// <summary>
        /// 获取SDK版本
        /// </summary>
        public ContentResult<string> GetSDKVersion()
        {
            // On success data holds the parsed reply; on either failure path data is replaced by
            // the failure text, so a version string can only be trusted when success is true.
            ContentResult<string> result = new ContentResult<string>(string.Empty);

            URLForGetSDKVersion = GetURLForGetSDKVersion();
            DataForGetSDKVersion = GetDataForGetSDKVersion();

            HttpHelper httphelper = new HttpHelper();
            string returnDataString = string.Empty;
            string errorMessage = string.Empty;
            // GET, the last of the read calls; its handling of the reply matches every other
            // method in the class.
            bool isSuccess = httphelper.HttpWebRequestGet(URLForGetSDKVersion, DataForGetSDKVersion, null, ref errorMessage, ref returnDataString);
            if (isSuccess)
            {
                //转换json格式
                JsonHelper jsonhelper = new JsonHelper();
                bool isJsonSuccess = jsonhelper.Deserialize(returnDataString, ref result);
                if (!isJsonSuccess)
                {
                    result.msg += "接口调用失败 " + errorMessage;
                    result.result = 0;
                    result.success = false;
                    result.data = "接口调用失败";
                }
            }
            else
            {
                result.msg = "接口调用失败 " + errorMessage;
                result.result = 0;
                result.success = false;
                result.data = "接口调用失败";
            }
            return result;
        }
        #endregion
    }
}
