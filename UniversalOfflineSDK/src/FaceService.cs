/*
 * Exposes eleven HTTP endpoints of a face-recognition device as synchronous methods that return
 * ContentResult objects. Each public call follows the same path. A private GetURLFor… method
 * builds the address from DeviceIP and port 8090. A private GetDataFor… method builds a
 * URL-encoded form body that always begins with the password. Both strings are stored in instance
 * fields, HttpHelper sends them, and JsonHelper parses the reply. HTTP and JSON-parse failures are
 * folded into the returned object as result 0 and success false instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Net;

namespace UniversalOfflineSDK
{
    /// <summary>
    /// Holds one device address and password per instance. The URL and body fields below are
    /// scratch state that each call overwrites before sending, so they only remember the most
    /// recent request of each kind.
    /// </summary>
    public class FaceService
    {
        /// <summary>
        /// Inserted into every URL as given, with no encoding, and directly followed by :8090. It
        /// should therefore hold only the host, without a scheme or port.
        /// </summary>
        public string DeviceIP = string.Empty;
        /// <summary>
        /// Sent URL-encoded as the pass field at the start of every request body. The one-argument
        /// constructor leaves it at its empty initial value.
        /// </summary>
        public string Pass = string.Empty;

        /// <summary>
        /// 接口1获取URL临时变量
        /// </summary>
        private string URLForFaceCreate = string.Empty;

        /// <summary>
        /// 接口1获取Body数据临时变量
        /// </summary>
        private string DataForFaceCreate = string.Empty;

        /// <summary>
        /// 接口2获取URL临时变量
        /// </summary>
        private string URLForFaceCreateByUrl = string.Empty;

        /// <summary>
        /// 接口2获取Body数据临时变量
        /// </summary>
        private string DataForFaceCreateByUrl = string.Empty;

        /// <summary>
        /// 接口3获取URL临时变量
        /// </summary>
        private string URLForFace = string.Empty;

        /// <summary>
        /// 接口3获取Body数据临时变量
        /// </summary>
        private string DataForFace = string.Empty;

        /// <summary>
        /// 接口4获取URL临时变量
        /// </summary>
        private string URLForFaceDelete = string.Empty;

        /// <summary>
        /// 接口4获取Body数据临时变量
        /// </summary>
        private string DataForFaceDelete = string.Empty;

        /// <summary>
        /// 接口5获取URL临时变量
        /// </summary>
        private string URLForFaceUpdate = string.Empty;

        /// <summary>
        /// 接口5获取Body数据临时变量
        /// </summary>
        private string DataForFaceUpdate = string.Empty;

        /// <summary>
        /// 接口6获取URL临时变量
        /// </summary>
        private string URLForPutFace = string.Empty;

        /// <summary>
        /// 接口6获取Body数据临时变量
        /// </summary>
        private string DataForPutFace = string.Empty;

        /// <summary>
        /// 接口7获取URL临时变量
        /// </summary>
        private string URLForFaceFind = string.Empty;

        /// <summary>
        /// 接口7获取Body数据临时变量
        /// </summary>
        private string DataForFaceFind = string.Empty;

        /// <summary>
        /// 接口8获取URL临时变量
        /// </summary>
        private string URLForFaceTakeImg = string.Empty;

        /// <summary>
        /// 接口8获取Body数据临时变量
        /// </summary>
        private string DataForFaceTakeImg = string.Empty;

        /// <summary>
        /// 接口9获取URL临时变量
        /// </summary>
        private string URLForFaceFeatureReg = string.Empty;

        /// <summary>
        /// 接口9获取Body数据临时变量
        /// </summary>
        private string DataForFaceFeatureReg = string.Empty;

        /// <summary>
        /// 接口10获取URL临时变量
        /// </summary>
        private string URLForFaceDeletePerson = string.Empty;

        /// <summary>
        /// 接口10获取Body数据临时变量
        /// </summary>
        private string DataForFaceDeletePerson = string.Empty;

        /// <summary>
        /// 接口11获取URL临时变量
        /// </summary>
        private string URLForPhotoComparison = string.Empty;

        /// <summary>
        /// 接口11获取Body数据临时变量
        /// </summary>
        private string DataForPhotoComparison = string.Empty;

        /// <summary>
        /// 用途：FaceService构造函数，初始化DeviceIP、Pass
        /// </summary>
        /// <param name="DeviceIP">设备IP</param>
        /// <param name="Pass">访问接口的密码</param>
        public FaceService(string DeviceIP, string Pass)
        {
            this.DeviceIP = DeviceIP;
            this.Pass= Pass;
        }
        /// <summary>
        /// 用途：FaceService构造函数，初始化DeviceIP
        /// </summary>
        /// <param name="DeviceIP">设备IP</param>
        public FaceService(string DeviceIP)
        {
            // Pass keeps its empty initializer here, so every request from this instance carries
            // an empty pass value.
            this.DeviceIP = DeviceIP;
        }
        /// <summary>
        /// 用途：FaceService构造函数
        /// </summary>
        public FaceService()
        {
            // GlobalData is read only once, here. Reassigning GlobalData.DeviceIP or
            // GlobalData.Pass later does not change an instance that already exists.
            this.DeviceIP = GlobalData.DeviceIP;
            this.Pass = GlobalData.Pass;
        }

        /// <summary>
        /// 获取API接口1的访问地址
        /// </summary>
        /// <returns></returns>
        private string GetURLForFaceCreate()
        {
            // The scheme is always plain http and the port is fixed. For example, DeviceIP "cam"
            // yields host cam, port 8090 and path /face/create.
            return "http://" + this.DeviceIP + ":8090/face/create";
        }

        /// <summary>
        /// 获取API接口1的Body数据
        /// </summary>
        /// <param name="faceCreateParam">参数模型</param>
        /// <returns></returns>
        private string GetDataForFaceCreate(FaceCreateParam faceCreateParam)
        {
            // Fields are joined in a fixed order, and each value is URL-encoded so that base64
            // characters such as +, / and = survive form decoding. isEasyWay is lowercased, so
            // "True" is sent as "true". A null isEasyWay throws here, before any request is made,
            // because ToString is called on it.
            return "pass=" + WebUtility.UrlEncode(this.Pass) + "&personId=" + WebUtility.UrlEncode(faceCreateParam.personId) + "&faceId=" + WebUtility.UrlEncode(faceCreateParam.faceId) + "&imgBase64=" + WebUtility.UrlEncode(faceCreateParam.imgBase64) + "&isEasyWay=" + WebUtility.UrlEncode(faceCreateParam.isEasyWay.ToString().ToLower());
        }

        /// <summary>
        /// 用途：注册人脸方式1：通过图片base64格式注册
        /// </summary>
        /// <param name="faceCreateParam">参数模型</param>
        /// <returns>结果对像 是 string</returns>
        public ContentResult<string> FaceCreate(FaceCreateParam faceCreateParam)
        {
            // Default result. On a successful parse it is replaced by the parsed object; on the
            // failure paths below it is modified and returned.
            ContentResult<string> result = new ContentResult<string>(string.Empty);
            this.URLForFaceCreate = this.GetURLForFaceCreate();
            this.DataForFaceCreate = this.GetDataForFaceCreate(faceCreateParam);
            HttpHelper httpHelper = new HttpHelper();
            string resultStr = string.Empty;
            string errorInfo = string.Empty;
            // null means no extra headers. resultStr receives the raw reply text on success, and
            // errorInfo is written only when HttpHelper catches an exception. That includes
            // non-success HTTP statuses, because GetResponse throws for them.
            bool bool_Success = httpHelper.HttpWebRequestPost(this.URLForFaceCreate, this.DataForFaceCreate, null, ref errorInfo, ref resultStr);
            if (bool_Success)
            {
                JsonHelper jsonHelper = new JsonHelper();
                // On success, result is overwritten by the deserialized object. If parsing throws,
                // result still refers to the default created above.
                bool bool_DeserializeSuccess = jsonHelper.Deserialize<ContentResult<string>>(resultStr, ref result);
                if (!bool_DeserializeSuccess)
                {
                    // This branch runs only after the HTTP call succeeded, so errorInfo is still
                    // empty. msg becomes the default object's msg followed by the failure text and
                    // a trailing space.
                    result.msg = result.msg + "接口调用失败 " + errorInfo;
                    result.result = 0;
                    result.success = false;
                    // data is a string in this result type, so it also carries the failure text
                    // instead of being set to null.
                    result.data = "接口调用失败";
                }
            }
            else
            {
                // Here msg is replaced, not appended to. It carries the exception message
                // HttpHelper recorded, which ends with a CRLF.
                result.msg = "接口调用失败 " + errorInfo;
                result.result = 0;
                result.success = false;
                result.data = "接口调用失败";
            }
            return result;
        }//FaceCreate End

        /// <summary>
        /// 获取API接口2的访问地址
        /// </summary>
        /// <returns></returns>
        private string GetURLForFaceCreateByUrl()
        {
            // Same host and port as the other endpoints, with the createByUrl path.
            return "http://" + this.DeviceIP + ":8090/face/createByUrl";
        }


        /// <summary>
        /// 获取API接口2的Body数据
        /// </summary>
        /// <param name="faceCreateByUrlParam">参数模型</param>
        /// <returns></returns>
        private string GetDataForFaceCreateByUrl(FaceCreateByUrlParam faceCreateByUrlParam)
        {
            // Same field order as the base64 variant, with imgUrl in place of imgBase64. The image
            // address is URL-encoded so that its own ? and & characters do not split the form. A
            // null isEasyWay throws here as well.
            return "pass=" + WebUtility.UrlEncode(this.Pass) + "&personId=" + WebUtility.UrlEncode(faceCreateByUrlParam.personId) + "&faceId=" + WebUtility.UrlEncode(faceCreateByUrlParam.faceId) + "&imgUrl=" + WebUtility.UrlEncode(faceCreateByUrlParam.imgUrl) + "&isEasyWay=" + WebUtility.UrlEncode(faceCreateByUrlParam.isEasyWay.ToString().ToLower());
        }

        /// <summary>
        /// 用途：注册人脸方式2：根据图片格式注册
        /// </summary>
        /// <param name="faceCreateByUrlParam">参数模型</param>
        /// <returns>结果对像 是 string</returns>
        public ContentResult<string> FaceCreateByUrl(FaceCreateByUrlParam faceCreateByUrlParam)
        {
            ContentResult<string> result = new ContentResult<string>(string.Empty);
            this.URLForFaceCreateByUrl = this.GetURLForFaceCreateByUrl();
            this.DataForFaceCreateByUrl = this.GetDataForFaceCreateByUrl(faceCreateByUrlParam);
            HttpHelper httpHelper = new HttpHelper();
            string resultStr = string.Empty;
            string errorInfo = string.Empty;
            // Same send, parse and failure handling as FaceCreate; only the endpoint and the body
            // differ.
            bool bool_Success = httpHelper.HttpWebRequestPost(this.URLForFaceCreateByUrl, this.DataForFaceCreateByUrl, null, ref errorInfo, ref resultStr);
            if (bool_Success)
            {
                JsonHelper jsonHelper = new JsonHelper();
                bool bool_DeserializeSuccess = jsonHelper.Deserialize<ContentResult<string>>(resultStr, ref result);
                if (!bool_DeserializeSuccess)
                {
                    result.msg = result.msg + "接口调用失败 " + errorInfo;
                    result.result = 0;
                    result.success = false;
                    result.data = "接口调用失败";
                }
            }
            else
            {
                result.msg = "接口调用失败 " + errorInfo;
                result.result = 0;
                result.success = false;
                result.data = "接口调用失败";
            }
            return result;
        }//FaceCreateByUrl End

        /// <summary>
        /// 获取API接口3的访问地址
        /// </summary>
        /// <returns></returns>
        private string GetURLForFace()
        {
            // Same URL as GetURLForPutFace. Face reaches it with POST, while PutFace uses PUT.
            return "http://" + this.DeviceIP + ":8090/face";
        }


        /// <summary>
        /// 获取API接口3的Body数据
        /// </summary>
        /// <param name="faceParam">参数模型</param>
        /// <returns></returns>
        private string GetDataForFace(FaceParam faceParam)
        {
            // The url and base64 keys are both always present in the body, whichever one the
            // caller filled in.
            return "pass=" + WebUtility.UrlEncode(this.Pass) + "&personId=" + WebUtility.UrlEncode(faceParam.personId) + "&faceId=" + WebUtility.UrlEncode(faceParam.faceId) + "&url=" + WebUtility.UrlEncode(faceParam.url) + "&base64=" + WebUtility.UrlEncode(faceParam.base64);
        }

        /// <summary>
        /// 用途：根据URL或者Base64图片注册/修改人脸
        /// </summary>
        /// <param name="faceParam">参数模型</param>
        /// <returns>结果对像</returns>
        public ContentResult<FaceData> Face(FaceParam faceParam)
        {
            // Starts with an empty FaceData, so data is non-null unless a failure path clears it
            // or the reply itself supplies no data.
            ContentResult<FaceData> result = new ContentResult<FaceData>(new FaceData());
            this.URLForFace = this.GetURLForFace();
            this.DataForFace = this.GetDataForFace(faceParam);
            HttpHelper httpHelper = new HttpHelper();
            string resultStr = string.Empty;
            string errorInfo = string.Empty;
            bool bool_Success = httpHelper.HttpWebRequestPost(this.URLForFace, this.DataForFace, null, ref errorInfo, ref resultStr);
            if (bool_Success)
            {
                JsonHelper jsonHelper = new JsonHelper();
                // The parsed reply replaces the default FaceData entirely, so its fields hold only
                // what the device returned.
                bool bool_DeserializeSuccess = jsonHelper.Deserialize<ContentResult<FaceData>>(resultStr, ref result);
                if (!bool_DeserializeSuccess)
                {
                    result.msg = result.msg + "接口调用失败 " + errorInfo;
                    result.result = 0;
                    result.success = false;
                    // Unlike the string-typed methods, failures set data to null. Callers must
                    // check success before reading data.
                    result.data = null;
                }
            }
            else
            {
                result.msg = "接口调用失败 " + errorInfo;
                result.result = 0;
                result.success = false;
                result.data = null;
            }
            return result;
        }//Face End

        /// <summary>
        /// 获取API接口4的访问地址
        /// </summary>
        /// <returns></returns>
        private string GetURLForFaceDelete()
        {
            // Deletes by face ID only; the body carries nothing but the password and faceId.
            return "http://" + this.DeviceIP + ":8090/face/delete";
        }


        /// <summary>
        /// 获取API接口4的Body数据
        /// </summary>
        /// <param name="faceId">人脸ID</param>
        /// <returns></returns>
        private string GetDataForFaceDelete(string faceId)
        {
            // Only pass and faceId are sent, and faceId is URL-encoded.
            return "pass=" + WebUtility.UrlEncode(this.Pass) + "&faceId=" + WebUtility.UrlEncode(faceId);
        }

        /// <summary>
        /// 用途：删除已注册的人脸信息
        /// </summary>
        /// <param name="faceId">人脸ID</param>
        /// <returns>结果对像</returns>
        public ContentResult FaceDelete(string faceId)
        {
            // The non-generic ContentResult has no data member set here, so the failure branches
            // below update only msg, result and success.
            ContentResult result = new ContentResult();
            this.URLForFaceDelete = this.GetURLForFaceDelete();
            this.DataForFaceDelete = this.GetDataForFaceDelete(faceId);
            HttpHelper httpHelper = new HttpHelper();
            string resultStr = string.Empty;
            string errorInfo = string.Empty;
            // Same POST-then-parse flow as the other methods. The raw reply is parsed into
            // ContentResult without a data type.
            bool bool_Success = httpHelper.HttpWebRequestPost(this.URLForFaceDelete, this.DataForFaceDelete, null, ref errorInfo, ref resultStr);
            if (bool_Success)
            {
                JsonHelper jsonHelper = new JsonHelper();
                bool bool_DeserializeSuccess = jsonHelper.Deserialize<ContentResult>(resultStr, ref result);
                if (!bool_DeserializeSuccess)
                {
                    result.msg = result.msg + "接口调用失败 " + errorInfo;
                    result.result = 0;
                    result.success = false;
                }
            }
            else
            {
                result.msg = "接口调用失败 " + errorInfo;
                result.result = 0;
                result.success = false;
            }
            return result;
        }//FaceDelete End

        /// <summary>
        /// 获取API接口5的访问地址
        /// </summary>
        /// <returns></returns>
        private string GetURLForFaceUpdate()
        {
            // Differs from FaceCreate only in this path. The body builder below produces the same
            // fields in the same order.
            return "http://" + this.DeviceIP + ":8090/face/update";
        }


        /// <summary>
        /// 获取API接口5的Body数据
        /// </summary>
        /// <param name="faceCreateParam">参数模型</param>
        /// <returns></returns>
        private string GetDataForFaceUpdate(FaceCreateParam faceCreateParam)
        {
            // Identical in content to GetDataForFaceCreate, including the lowercased isEasyWay and
            // the throw when it is null.
            return "pass=" + WebUtility.UrlEncode(this.Pass) + "&personId=" + WebUtility.UrlEncode(faceCreateParam.personId) + "&faceId=" + WebUtility.UrlEncode(faceCreateParam.faceId) + "&imgBase64=" + WebUtility.UrlEncode(faceCreateParam.imgBase64) + "&isEasyWay=" + WebUtility.UrlEncode(faceCreateParam.isEasyWay.ToString().ToLower());
        }

        /// <summary>
        /// 用途：更改已注册的人脸对应的照片信息
        /// </summary>
        /// <param name="faceCreateParam">参数模型</param>
        /// <returns>结果对像</returns>
        public ContentResult FaceUpdate(FaceCreateParam faceCreateParam)
        {
            // Returns the data-less ContentResult, unlike FaceCreate, which uses the same input
            // type but returns a string-typed result.
            ContentResult result = new ContentResult();
            this.URLForFaceUpdate = this.GetURLForFaceUpdate();
            this.DataForFaceUpdate = this.GetDataForFaceUpdate(faceCreateParam);
            HttpHelper httpHelper = new HttpHelper();
            string resultStr = string.Empty;
            string errorInfo = string.Empty;
            bool bool_Success = httpHelper.HttpWebRequestPost(this.URLForFaceUpdate, this.DataForFaceUpdate, null, ref errorInfo, ref resultStr);
            if (bool_Success)
            {
                JsonHelper jsonHelper = new JsonHelper();
                bool bool_DeserializeSuccess = jsonHelper.Deserialize<ContentResult>(resultStr, ref result);
                if (!bool_DeserializeSuccess)
                {
                    result.msg = result.msg + "接口调用失败 " + errorInfo;
                    result.result = 0;
                    result.success = false;
                }
            }
            else
            {
                result.msg = "接口调用失败 " + errorInfo;
                result.result = 0;
                result.success = false;
            }
            return result;
        }//FaceUpdate End

        /// <summary>
        /// 获取API接口6的访问地址
        /// </summary>
        /// <returns></returns>
        private string GetURLForPutFace()
        {
            // Same path as the Face endpoint. Only the HTTP method used by PutFace distinguishes
            // the two operations.
            return "http://" + this.DeviceIP + ":8090/face";
        }


        /// <summary>
        /// 获取API接口6的Body数据
        /// </summary>
        /// <param name="faceParam">参数模型</param>
        /// <returns></returns>
        private string GetDataForPutFace(FaceParam faceParam)
        {
            // Builds the same body as GetDataForFace, with both url and base64 always included.
            return "pass=" + WebUtility.UrlEncode(this.Pass) + "&personId=" + WebUtility.UrlEncode(faceParam.personId) + "&faceId=" + WebUtility.UrlEncode(faceParam.faceId) + "&url=" + WebUtility.UrlEncode(faceParam.url) + "&base64=" + WebUtility.UrlEncode(faceParam.base64);
        }

        /// <summary>
        /// 用途：根据URL或者Base64图片更改已注册的人脸对应的照片信息
        /// </summary>
        /// <param name="faceParam">参数模型</param>
        /// <returns>结果对像</returns>
        public ContentResult<FaceData> PutFace(FaceParam faceParam)
        {
            // Starts with an empty FaceData, which a successful parse replaces and the failure
            // branches set to null.
            ContentResult<FaceData> result = new ContentResult<FaceData>(new FaceData());
            this.URLForPutFace = this.GetURLForPutFace();
            this.DataForPutFace = this.GetDataForPutFace(faceParam);
            HttpHelper httpHelper = new HttpHelper();
            string resultStr = string.Empty;
            string errorInfo = string.Empty;
            // Uses the PUT sender, which clears errorInfo at the start and closes any error
            // response it receives. The body is still form-encoded.
            bool bool_Success = httpHelper.HttpWebRequestPut(this.URLForPutFace, this.DataForPutFace, null, ref errorInfo, ref resultStr);
            if (bool_Success)
            {
                JsonHelper jsonHelper = new JsonHelper();
                bool bool_DeserializeSuccess = jsonHelper.Deserialize<ContentResult<FaceData>>(resultStr, ref result);
                if (!bool_DeserializeSuccess)
                {
                    result.msg = result.msg + "接口调用失败 " + errorInfo;
                    result.result = 0;
                    result.success = false;
                    result.data = null;
                }
            }
            else
            {
                result.msg = "接口调用失败 " + errorInfo;
                result.result = 0;
                result.success = false;
                result.data = null;
            }
            return result;
        }//PutFace End

        /// <summary>
        /// 获取API接口7的访问地址
        /// </summary>
        /// <returns></returns>
        private string GetURLForFaceFind()
        {
            // Listing endpoint for one group, selected by personId.
            return "http://" + this.DeviceIP + ":8090/face/find";
        }


        /// <summary>
        /// 获取API接口7的Body数据
        /// </summary>
        /// <param name="personId">比对分组ID</param>
        /// <returns></returns>
        private string GetDataForFaceFind(string personId)
        {
            // The body carries only pass and personId.
            return "pass=" + WebUtility.UrlEncode(this.Pass) + "&personId=" + WebUtility.UrlEncode(personId);
        }

        /// <summary>
        /// 用途：查询有哪些人脸（此接口耗时较长不建议经常调用）
        /// </summary>
        /// <param name="personId">比对分组ID</param>
        /// <returns>结果对像</returns>
        public ContentResult<List<FaceFindData>> FaceFind(string personId)
        {
            // Starts with an empty list. Both failure paths set data to null rather than leaving
            // the list empty, so a null list means failure, not an empty group.
            ContentResult<List<FaceFindData>> result = new ContentResult<List<FaceFindData>>(new List<FaceFindData> { });
            this.URLForFaceFind = this.GetURLForFaceFind();
            this.DataForFaceFind = this.GetDataForFaceFind(personId);
            HttpHelper httpHelper = new HttpHelper();
            string resultStr = string.Empty;
            string errorInfo = string.Empty;
            // A fresh HttpHelper is used, so its 5000 ms timeout applies. A listing that takes
            // longer comes back with success false and the timeout message in msg.
            bool bool_Success = httpHelper.HttpWebRequestPost(this.URLForFaceFind, this.DataForFaceFind, null, ref errorInfo, ref resultStr);
            if (bool_Success)
            {
                JsonHelper jsonHelper = new JsonHelper();
                // On success the list comes from the reply's data array, with one FaceFindData per
                // element.
                bool bool_DeserializeSuccess = jsonHelper.Deserialize<ContentResult<List<FaceFindData>>>(resultStr, ref result);
                if (!bool_DeserializeSuccess)
                {
                    result.msg = result.msg + "接口调用失败 " + errorInfo;
                    result.result = 0;
                    result.success = false;
                    result.data = null;
                }
            }
            else
            {
                result.msg = "接口调用失败 " + errorInfo;
                result.result = 0;
                result.success = false;
                result.data = null;
            }
            return result;
        }//FaceFind End

        /// <summary>
        /// 获取API接口8的访问地址
        /// </summary>
        /// <returns></returns>
        private string GetURLForFaceTakeImg()
        {
            // Capture endpoint for one group, selected by personId.
            return "http://" + this.DeviceIP + ":8090/face/takeImg";
        }


        /// <summary>
        /// 获取API接口8的Body数据
        /// </summary>
        /// <param name="personId">比对分组ID</param>
        /// <returns></returns>
        private string GetDataForFaceTakeImg(string personId)
        {
            // The body carries only pass and personId.
            return "pass=" + WebUtility.UrlEncode(this.Pass) + "&personId=" + WebUtility.UrlEncode(personId);
        }

        /// <summary>
        /// 用途：识别图片中的人脸并抓拍人脸
        /// </summary>
        /// <param name="personId">比对分组ID</param>
        /// <returns>结果对像</returns>
        public ContentResult FaceTakeImg(string personId)
        {
            // The data-less result type means any payload in the reply is not kept beyond what
            // ContentResult itself declares.
            ContentResult result = new ContentResult();
            this.URLForFaceTakeImg = this.GetURLForFaceTakeImg();
            this.DataForFaceTakeImg = this.GetDataForFaceTakeImg(personId);
            HttpHelper httpHelper = new HttpHelper();
            string resultStr = string.Empty;
            string errorInfo = string.Empty;
            // Sent as a form POST like the others. Failures land in the branches below, which
            // leave the default object's members other than msg, result and success untouched.
            bool bool_Success = httpHelper.HttpWebRequestPost(this.URLForFaceTakeImg, this.DataForFaceTakeImg, null, ref errorInfo, ref resultStr);
            if (bool_Success)
            {
                JsonHelper jsonHelper = new JsonHelper();
                bool bool_DeserializeSuccess = jsonHelper.Deserialize<ContentResult>(resultStr, ref result);
                if (!bool_DeserializeSuccess)
                {
                    result.msg = result.msg + "接口调用失败 " + errorInfo;
                    result.result = 0;
                    result.success = false;
                }
            }
            else
            {
                result.msg = "接口调用失败 " + errorInfo;
                result.result = 0;
                result.success = false;
            }
            return result;
        }//FaceTakeImg End

        /// <summary>
        /// 获取API接口9的访问地址
        /// </summary>
        /// <returns></returns>
        private string GetURLForFaceFeatureReg()
        {
            // Registration endpoint that takes ready-made feature data instead of an image.
            return "http://" + this.DeviceIP + ":8090/face/featureReg";
        }


        /// <summary>
        /// 获取API接口9的Body数据
        /// </summary>
        /// <param name="faceFeatureRegParam">参数模型</param>
        /// <returns></returns>
        private string GetDataForFaceFeatureReg(FaceFeatureRegParam faceFeatureRegParam)
        {
            // feature and featureKey are sent as URL-encoded form fields alongside personId and
            // faceId, not as a JSON body.
            return "pass=" + WebUtility.UrlEncode(this.Pass) + "&personId=" + WebUtility.UrlEncode(faceFeatureRegParam.personId) + "&faceId=" + WebUtility.UrlEncode(faceFeatureRegParam.faceId) + "&feature=" + WebUtility.UrlEncode(faceFeatureRegParam.feature) + "&featureKey=" + WebUtility.UrlEncode(faceFeatureRegParam.featureKey);
        }

        /// <summary>
        /// 用途：用json的形式保存数据至设备人脸库（可通过此接口添加人脸）
        /// </summary>
        /// <param name="faceFeatureRegParam">参数模型</param>
        /// <returns>结果对像</returns>
        public ContentResult<FaceFeatureRegData> FaceFeatureReg(FaceFeatureRegParam faceFeatureRegParam)
        {
            // Starts with an empty FaceFeatureRegData, which a successful parse replaces.
            ContentResult<FaceFeatureRegData> result = new ContentResult<FaceFeatureRegData>(new FaceFeatureRegData());
            this.URLForFaceFeatureReg = this.GetURLForFaceFeatureReg();
            this.DataForFaceFeatureReg = this.GetDataForFaceFeatureReg(faceFeatureRegParam);
            HttpHelper httpHelper = new HttpHelper();
            string resultStr = string.Empty;
            string errorInfo = string.Empty;
            bool bool_Success = httpHelper.HttpWebRequestPost(this.URLForFaceFeatureReg, this.DataForFaceFeatureReg, null, ref errorInfo, ref resultStr);
            if (bool_Success)
            {
                JsonHelper jsonHelper = new JsonHelper();
                // The reply's data object is mapped onto FaceFeatureRegData by field name.
                bool bool_DeserializeSuccess = jsonHelper.Deserialize<ContentResult<FaceFeatureRegData>>(resultStr, ref result);
                if (!bool_DeserializeSuccess)
                {
                    result.msg = result.msg + "接口调用失败 " + errorInfo;
                    result.result = 0;
                    result.success = false;
                    // On failure, data becomes null, as in the other methods with object-typed
                    // data.
                    result.data = null;
                }
            }
            else
            {
                result.msg = "接口调用失败 " + errorInfo;
                result.result = 0;
                result.success = false;
                result.data = null;
            }
            return result;
        }//FaceFeatureReg End

        /// <summary>
        /// 获取API接口10的访问地址
        /// </summary>
        /// <returns></returns>
        private string GetURLForFaceDeletePerson()
        {
            // Group-level delete endpoint. It is keyed by personId instead of faceId, unlike
            // FaceDelete.
            return "http://" + this.DeviceIP + ":8090/face/deletePerson";
        }


        /// <summary>
        /// 获取API接口10的Body数据
        /// </summary>
        /// <param name="personId">比对分组ID</param>
        /// <returns></returns>
        private string GetDataForFaceDeletePerson(string personId)
        {
            // The body carries only pass and personId.
            return "pass=" + WebUtility.UrlEncode(this.Pass) + "&personId=" + WebUtility.UrlEncode(personId);
        }

        /// <summary>
        /// 用途：删除人脸分组（删除分组会把该分组下所有人脸都删除）
        /// </summary>
        /// <param name="personId">比对分组ID</param>
        /// <returns>结果对像</returns>
        public ContentResult FaceDeletePerson(string personId)
        {
            // Returns the data-less result type, so callers read only msg, result and success.
            ContentResult result = new ContentResult();
            this.URLForFaceDeletePerson = this.GetURLForFaceDeletePerson();
            this.DataForFaceDeletePerson = this.GetDataForFaceDeletePerson(personId);
            HttpHelper httpHelper = new HttpHelper();
            string resultStr = string.Empty;
            string errorInfo = string.Empty;
            // Same form POST and parse flow as FaceDelete; only the path and the key field differ.
            bool bool_Success = httpHelper.HttpWebRequestPost(this.URLForFaceDeletePerson, this.DataForFaceDeletePerson, null, ref errorInfo, ref resultStr);
            if (bool_Success)
            {
                JsonHelper jsonHelper = new JsonHelper();
                bool bool_DeserializeSuccess = jsonHelper.Deserialize<ContentResult>(resultStr, ref result);
                if (!bool_DeserializeSuccess)
                {
                    result.msg = result.msg + "接口调用失败 " + errorInfo;
                    result.result = 0;
                    result.success = false;
                }
            }
            else
            {
                result.msg = "接口调用失败 " + errorInfo;
                result.result = 0;
                result.success = false;
            }
            return result;
        }//FaceDeletePerson End

        /// <summary>
        /// 获取API接口11的访问地址
        /// </summary>
        /// <returns></returns>
        private string GetURLForPhotoComparison()
        {
            // This path sits directly under the root, not under /face.
            return "http://" + this.DeviceIP + ":8090/photoComparison";
        }


        /// <summary>
        /// 获取API接口11的Body数据
        /// </summary>
        /// <param name="img1">图片1</param>
        /// <param name="img2">图片2</param>
        /// <returns></returns>
        private string GetDataForPhotoComparison(string img1, string img2)
        {
            // Both images are URL-encoded, whether the caller passes base64 text or a link, so
            // either form survives the form body.
            return "pass=" + WebUtility.UrlEncode(this.Pass) + "&img1=" + WebUtility.UrlEncode(img1) + "&img2=" + WebUtility.UrlEncode(img2);
        }

        /// <summary>
        /// 用途：两张图片比对相似度（img1和img2都不能为空，接受base64或者链接）
        /// </summary>
        /// <param name="img1">图片1（img1和img2都不能为空，接受base64或者链接）</param>
        /// <param name="img2">图片2（img1和img2都不能为空，接受base64或者链接）</param>
        /// <returns>结果对像</returns>
        public ContentResult<string> PhotoComparison(string img1, string img2)
        {
            // Starts with an empty string as data. On a successful parse, data is whatever string
            // the device returned.
            ContentResult<string> result = new ContentResult<string>(string.Empty);
            this.URLForPhotoComparison = this.GetURLForPhotoComparison();
            this.DataForPhotoComparison = this.GetDataForPhotoComparison(img1, img2);
            HttpHelper httpHelper = new HttpHelper();
            string resultStr = string.Empty;
            string errorInfo = string.Empty;
            // Large base64 images make the body large, but the same 5000 ms timeout from
            // HttpHelper still applies.
            bool bool_Success = httpHelper.HttpWebRequestPost(this.URLForPhotoComparison, this.DataForPhotoComparison, null, ref errorInfo, ref resultStr);
            if (bool_Success)
            {
                JsonHelper jsonHelper = new JsonHelper();
                bool bool_DeserializeSuccess = jsonHelper.Deserialize<ContentResult<string>>(resultStr, ref result);
                if (!bool_DeserializeSuccess)
                {
                    result.msg = result.msg + "接口调用失败 " + errorInfo;
                    result.result = 0;
                    result.success = false;
                    // As in FaceCreate, the string data field carries the failure text instead of
                    // null.
                    result.data = "接口调用失败";
                }
            }
            else
            {
                result.msg = "接口调用失败 " + errorInfo;
                result.result = 0;
                result.success = false;
                result.data = "接口调用失败";
            }
            return result;
        }//PhotoComparison End
    }

    /// <summary>
    /// 注册人脸方式1：通过图片数据base64格式注册
    /// </summary>
    [Serializable]
    public class FaceCreateParam
    {
        /// <summary>
        /// 人脸分组大于0小于32位
        /// </summary>
        public string personId;
        /// <summary>
        /// 人脸标识的ID大于0小于32位
        /// </summary>
        public string faceId;
        /// <summary>
        /// 有效的base64格式图片，字符串大小小于100K，如果传入base64格式数据提示错误说明图片过大，压缩图片或者应用方式2
        /// </summary>
        public string imgBase64;
        /// <summary>
        /// true：非光模组摄像头采集图片注册（如网络摄像头和USB摄像头）；false：光模组摄像头采集图片注册（为保证注册人脸成功率光模组采集请使用false）
        /// </summary>
        public string isEasyWay;
    }

    /// <summary>
    /// 注册人脸方式2：根据图片格式注册
    /// </summary>
    [Serializable]
    public class FaceCreateByUrlParam
    {
        /// <summary>
        /// 人脸分组大于0小于32位
        /// </summary>
        public string personId;
        /// <summary>
        /// 人脸标识的ID大于0小于32位
        /// </summary>
        public string faceId;
        /// <summary>
        /// 有效的网络url图片，如http://www.xxx.com/imgage.jpg
        /// </summary>
        public string imgUrl;
        /// <summary>
        /// true：非光模组摄像头采集图片注册（如网络摄像头和USB摄像头）；false：光模组摄像头采集图片注册（为保证注册人脸成功率活体注册请使用false）
        /// </summary>
        public string isEasyWay;
    }

    /// <summary>
    /// Input for both Face (POST) and PutFace (PUT). All four fields go into the body in the order
    /// personId, faceId, url, base64.
    /// </summary>
    [Serializable]
    public class FaceParam
    {
        /// <summary>
        /// 人脸分组大于0小于32位
        /// </summary>
        public string personId;
        /// <summary>
        /// 人脸标识的ID大于0小于32位
        /// </summary>
        public string faceId;
        /// <summary>
        /// 有效的网络url图片，如http://www.xxx.com/imgage.jpg
        /// </summary>
        public string url;
        /// <summary>
        /// 有效的base64格式图片，字符串大小小于100K，如果传入base64格式数据提示错误说明图片过大，压缩图片或者使用url请求
        /// </summary>
        public string base64;
    }

    /// <summary>
    /// Target for the data part of Face and PutFace replies. Newtonsoft.Json fills these public
    /// fields by matching JSON property names, and any field absent from the reply stays null.
    /// </summary>
    [Serializable]
    public class FaceData
    {
        /// <summary>
        /// 抓拍图片base64数据（50K-80K）
        /// </summary>
        public string feature;
        /// <summary>
        /// 当前请求的faceId
        /// </summary>
        public string faceId;
        /// <summary>
        /// 人脸数据库中的ID
        /// </summary>
        public string id;
        /// <summary>
        /// 用来批量删除分组数据的personId
        /// </summary>
        public string personId;
        /// <summary>
        /// 大图本地路径
        /// </summary>
        public string imgPath;
    }

    /// <summary>
    /// Element type of the list FaceFind returns. Each entry is filled from one object in the
    /// reply's data array by field name.
    /// </summary>
    [Serializable]
    public class FaceFindData
    {
        /// <summary>
        /// 识别点数据的剪切图本地路径
        /// </summary>
        public string cropImgPath;
        /// <summary>
        /// 特征点数据ID
        /// </summary>
        public string faceId;
        /// <summary>
        /// 人脸特征值
        /// </summary>
        public string feature;
        /// <summary>
        /// 识别的来源图片名称
        /// </summary>
        public string featureKey;
        /// <summary>
        /// 识别点数据的大图本地路径
        /// </summary>
        public string path;
        /// <summary>
        /// 人脸分组ID
        /// </summary>
        public string personId;
        /// <summary>
        /// 坐标数据（x,y为特征点坐标，width,height为裁剪特征值大图为独立小图的尺寸）
        /// </summary>
        public string rect;
    }

    /// <summary>
    /// 用json的形式保存数据至设备人脸库过程中的入参模型类
    /// </summary>
    [Serializable]
    public class FaceFeatureRegParam
    {
        /// <summary>
        /// 人脸分组
        /// </summary>
        public string personId;
        /// <summary>
        /// 人脸ID
        /// </summary>
        public string faceId;
        /// <summary>
        /// 人脸特征值
        /// </summary>
        public string feature;
        /// <summary>
        /// 人脸特征库图片名称
        /// </summary>
        public string featureKey;
    }

    /// <summary>
    /// Target for the data part of FaceFeatureReg replies. Its fields mirror FaceFindData except
    /// for rect.
    /// </summary>
    [Serializable]
    public class FaceFeatureRegData
    {
        /// <summary>
        /// Filled by name from the device's JSON. A property missing from the reply leaves the
        /// matching field null.
        /// </summary>
        public string cropImgPath;
        public string faceId;
        public string feature;
        public string featureKey;
        public string path;
        public string personId;
    }
}
