/*
 * Wraps a device's person-management HTTP API on port 8090, one public method per endpoint. Each
 * call builds the URL from DeviceIP and a form body that starts with pass=Pass. It sends the
 * request through HttpHelper as a POST, GET or PUT, then parses the JSON reply with JsonHelper
 * into a ContentResult. A failure in serializing, sending or parsing yields result 0 and success
 * false, and for generic results data null, with msg naming the failing step. The delete and
 * pass-time replies carry comma-joined ID strings, which are split into lists for the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace UniversalOfflineSDK
{
    /// <summary>
    /// One instance targets one device. Every method reads DeviceIP and Pass when it is called, so
    /// assigning these public fields between calls redirects later requests. Each private
    /// URLFor/DataFor pair holds only the latest URL and body of its endpoint. Its method
    /// overwrites the pair before sending, and no other member of the class reads it.
    /// </summary>
    public class PersonService
    {
        /// <summary>
        /// 设备IP 
        /// </summary>
		public string DeviceIP = string.Empty;
        /// <summary>
        /// 请求密码
        /// </summary>
        public string Pass = string.Empty;

        /// <summary>
        /// 人员创建请求URL
        /// </summary>
        string URLForPersonCreate = string.Empty;
        /// <summary>
        /// 人员创建请求数据
        /// </summary>
        string DataForPersonCreate = string.Empty;
        /// <summary>
        /// 人员删除请求URL
        /// </summary>
        string URLForPersonDelete = string.Empty;
        /// <summary>
        /// 人员删除请求数据 
        /// </summary>
        string DataForPersonDelete = string.Empty;
        /// <summary>
        /// 人员更新请求URL
        /// </summary>
        string URLForPersonUpdate = string.Empty;
        /// <summary>
        /// 人员更新请求数据
        /// </summary>
        string DataForPersonUpdate = string.Empty;
        /// <summary>
        /// 人员查找请求URL
        /// </summary>
        string URLForPersonFind = string.Empty;
        /// <summary>
        /// 人员查找请求数据
        /// </summary>
        string DataForPersonFind = string.Empty;
        /// <summary>
        /// 人员模糊查找请求URL 
        /// </summary>
        string URLForPersonFindByPage = string.Empty;
        /// <summary>
        /// 人员模糊查找请求数据
        /// </summary>
        string DataForPersonFindByPage = string.Empty;
        /// <summary>
        /// 人脸IC卡注册请求URL
        /// </summary>
        string URLForFaceIcCardRegist = string.Empty;
        /// <summary>
        /// 人脸IC卡注册请求数据
        /// </summary>
        string DataForFaceIcCardRegist = string.Empty;
        /// <summary>
        /// 批量注册通行时间请求URL
        /// </summary>
        string URLForPersonCreatePasstime = string.Empty;
        /// <summary>
        /// 批量注册通行时间请求数据
        /// </summary>
        string DataForPersonCreatePasstime = string.Empty;
        /// <summary>
        /// 通行时间允许时间请求URL
        /// </summary>
        string URLForPersonPassTime = string.Empty;
        /// <summary>
        /// 通行时间允许时间请求数据
        /// </summary>
        string DataForPersonPassTime = string.Empty;
        /// <summary>
        /// 删除个人时间段请求URL
        /// </summary>
        string URLForPersonDeletePassTime = string.Empty;
        /// <summary>
        /// 删除个人时间段请求数据
        /// </summary>
        string DataForPersonDeletePassTime = string.Empty;
        /// <summary>
        /// 分配权限请求URL
        /// </summary>
        string URLForPersonPermissionsCreate = string.Empty;
        /// <summary>
        /// 分配权限请求数据
        /// </summary>
        string DataForPersonPermissionsCreate = string.Empty;
        /// <summary>
        /// 允许注册时间请求URL
        /// </summary>
        string URLForPersonPermissionTime = string.Empty;
        /// <summary>
        /// 允许注册时间请求数据
        /// </summary>
        string DataForPersonPermissionTime = string.Empty;
        /// <summary>
        /// 取消权限请求URL
        /// </summary>
        string URLForPersonPermissionsDelete = string.Empty;
        /// <summary>
        /// 取消权限请求数据
        /// </summary>
        string DataForPersonPermissionsDelete = string.Empty;

        /// <summary>
        /// 人员管理初始化函数
        /// </summary>
        /// <param name="DeviceIP">设备IP</param>
        /// <param name="Pass">请求密码</param>
        public PersonService(string DeviceIP, string Pass)
        {
            this.DeviceIP = DeviceIP;
            this.Pass = Pass;
        }
        public PersonService(string DeviceIP)
        {
            // Pass keeps its field initializer here, so requests from this instance carry that
            // value until the public field is assigned.
            this.DeviceIP = DeviceIP;
        }
        public PersonService()
        {
            // Copies the shared GlobalData values once, at construction. Reassigning
            // GlobalData.DeviceIP or GlobalData.Pass later does not change this instance.
            DeviceIP = GlobalData.DeviceIP;
            Pass = GlobalData.Pass;
        }

        private string GetURLForPersonCreate()
        {
            return "http://" + this.DeviceIP + ":8090/person/create";
        }

        /// <summary>
        /// Builds the form body with Pass and the person JSON URL-encoded, as FaceService does.
        /// </summary>
        private string GetDataForPersonCreate(string JsonString)
        {
            // Encoding keeps characters such as &, = or spaces inside the password or the JSON
            // from splitting the form into extra fields.
            return "pass=" + WebUtility.UrlEncode(Pass) + "&person=" + WebUtility.UrlEncode(JsonString);
        }

        /// <summary>
        /// 创建用户
        /// </summary>
        /// <param name="personCreateParam">用户结构体</param>
        /// <returns>接口调用结果</returns>
        public ContentResult<PersonCreateData> PersonCreate(PersonCreateParam personCreateParam)
        {
            // Every failure path below sets data to null. A successful parse replaces this whole
            // object through the ref argument.
            ContentResult<PersonCreateData> contentResultPersonCreate = new ContentResult<PersonCreateData>(new PersonCreateData());
            URLForPersonCreate = GetURLForPersonCreate();

            JsonHelper jsonHelper = new JsonHelper();
            string JsonString = string.Empty;
            // If serialization fails, the method returns before any network call, with result 0,
            // success false and null data.
            if (jsonHelper.Serialize(ref JsonString, personCreateParam))
            {
                DataForPersonCreate = GetDataForPersonCreate(JsonString);
            }
            else
            {
                contentResultPersonCreate.msg = "参数序列化失败 ";
                contentResultPersonCreate.result = 0;
                contentResultPersonCreate.success = false;
                contentResultPersonCreate.data = null;
                return contentResultPersonCreate;
            }

            HttpHelper httpHelper = new HttpHelper();
            string EntityData = string.Empty;
            string httpResult = string.Empty;
            // HttpHelper fills httpResult and EntityData through ref. EntityData is parsed as the
            // reply, and httpResult is used only in failure messages.
            bool httpPostResultPersonCreate = httpHelper.HttpWebRequestPost(URLForPersonCreate, DataForPersonCreate, null, ref httpResult, ref EntityData);
            if (httpPostResultPersonCreate)
            {
                // On success the ref argument replaces the object created above with the device's
                // own reply, including its msg, result and success.
                bool contentJsonResultPersonCreate = jsonHelper.Deserialize<ContentResult<PersonCreateData>>(EntityData, ref contentResultPersonCreate);
                if (!contentJsonResultPersonCreate)
                {
                    // The += keeps whatever msg the object holds after the failed parse and
                    // appends the failure text and httpResult. The transport-failure branch below
                    // assigns msg outright instead.
                    contentResultPersonCreate.msg += "接口调用失败 " + httpResult;
                    contentResultPersonCreate.result = 0;
                    contentResultPersonCreate.success = false;
                    contentResultPersonCreate.data = null;
                }
            }
            else
            {
                // No reply was parsed on this path, so msg is replaced rather than appended to.
                contentResultPersonCreate.msg = "接口调用失败 " + httpResult;
                contentResultPersonCreate.result = 0;
                contentResultPersonCreate.success = false;
                contentResultPersonCreate.data = null;
            }
            return contentResultPersonCreate;
        }

        private string GetURLForPersonDelete()
        {
            // Same host and port rule as the create URL, with the /person/delete path.
            return "http://" + this.DeviceIP + ":8090/person/delete";
        }

        private string GetDataForPersonDelete(List<string> idList)
        {
            // Joins the IDs with commas: ["a","b","c"] gives "a,b,c" and ["a"] gives "a". Both
            // branches read idList[0], so an empty list would throw ArgumentOutOfRangeException.
            // PersonDelete rejects empty lists before calling. Neither Pass nor the IDs are
            // URL-encoded in this body.
            string id = string.Empty;
            if(idList.Count > 1)
            {
                id = idList[0];
                for (int i = 1; i < idList.Count; i++)
                {
                    id += (","+idList[i]);
                }
            }
            else
            {
                id = idList[0];
            }
            return "pass=" + Pass + "&id=" + id;
        }

        /// <summary>
        /// 删除用户
        /// </summary>
        /// <param name="idList">要删除的列表</param>
        /// <returns>接口调用结果</returns>
        public ContentResult<PersonDeleteResult> PersonDelete(List<string> idList)
        {
            // Two result objects are needed. The device returns effective and invalid as
            // comma-joined strings, matching PersonDeleteData, while the caller receives lists in
            // PersonDeleteResult. The temporary object takes the parsed reply and is then copied
            // across.
            ContentResult<PersonDeleteResult> contentResultPersonDelete = new ContentResult<PersonDeleteResult>(new PersonDeleteResult());
            ContentResult<PersonDeleteData> contentResultPersonDeleteTemporary = new ContentResult<PersonDeleteData>(new PersonDeleteData());

            URLForPersonDelete = GetURLForPersonDelete();

            // This guard protects the idList[0] read in GetDataForPersonDelete. A null idList
            // throws NullReferenceException at Count, before the guard can return.
            if (idList.Count < 1)
            {
                contentResultPersonDelete.msg = "参数异常请确保ID列表至少有一个元素";
                contentResultPersonDelete.result = 0;
                contentResultPersonDelete.success = false;
                contentResultPersonDelete.data = null;
                return contentResultPersonDelete;
            }

            // The body is built only after the guard, so an invalid list never reaches the
            // network.
            DataForPersonDelete = GetDataForPersonDelete(idList);

            HttpHelper httpHelper = new HttpHelper();
            string EntityData = string.Empty;
            string httpResult = string.Empty;
            // Sent as a POST with the same argument shape as the create call.
            bool httpPostResultPersonDelete = httpHelper.HttpWebRequestPost(URLForPersonDelete, DataForPersonDelete, null, ref httpResult, ref EntityData);
            if (httpPostResultPersonDelete)
            {
                JsonHelper jsonHelper = new JsonHelper();
                // The ref argument replaces the temporary object built above. The returned
                // object takes the reply's msg, result and success, and its data lists are filled.
                bool contentJsonResultPersonDelete = jsonHelper.Deserialize<ContentResult<PersonDeleteData>>(EntityData, ref contentResultPersonDeleteTemporary);
                if (!contentJsonResultPersonDelete)
                {
                    // Only the temporary object went through the parse attempt. This msg is
                    // therefore appended to the result object's own untouched msg.
                    contentResultPersonDelete.msg += "接口调用失败 " + httpResult;
                    contentResultPersonDelete.result = 0;
                    contentResultPersonDelete.success = false;
                    contentResultPersonDelete.data = null;
                }
                else
                {
                    // The device's result and success are copied even when it reports a failure;
                    // only the data lists depend on the reply carrying data.
                    contentResultPersonDelete.msg = contentResultPersonDeleteTemporary.msg;
                    contentResultPersonDelete.result = contentResultPersonDeleteTemporary.result;
                    contentResultPersonDelete.success = contentResultPersonDeleteTemporary.success;
                    // A reply without data (e.g. an error reply) keeps the empty lists.
                    if (contentResultPersonDeleteTemporary.data == null)
                    {
                        return contentResultPersonDelete;
                    }
                    // Each comma-separated ID in the reply becomes one list entry, e.g. "a,b"
                    // gives ["a","b"], and a blank string none. The entries are appended to the
                    // lists created with the result object.
                    foreach (var item in contentResultPersonDeleteTemporary.data.effective.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList())
                    {
                        contentResultPersonDelete.data.effective.Add(item);
                    }
                    // The invalid IDs go through the same split-and-append as effective, so both
                    // lists gain entries in reply order.
                    foreach (var item in contentResultPersonDeleteTemporary.data.invalid.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList())
                    {
                        contentResultPersonDelete.data.invalid.Add(item);
                    }
                }
            }
            else
            {
                contentResultPersonDelete.msg = "接口调用失败 " + httpResult;
                contentResultPersonDelete.result = 0;
                contentResultPersonDelete.success = false;
                contentResultPersonDelete.data = null;
            }
            return contentResultPersonDelete;
        }

        private string GetURLForPersonUpdate()
        {
            // Update endpoint, same host and port rule as the other URLs.
            return "http://" + this.DeviceIP + ":8090/person/update";
        }

        /// <summary>
        /// Builds the same encoded pass/person form as the create body; here the JSON comes from a
        /// PersonUpdateParam.
        /// </summary>
        private string GetDataForPersonUpdate(string JsonString)
        {
            return "pass=" + WebUtility.UrlEncode(Pass) + "&person=" + WebUtility.UrlEncode(JsonString);
        }

        /// <summary>
        /// 更新用户
        /// </summary>
        /// <param name="personUpdateParam">用户结构体</param>
        /// <returns>接口调用结果</returns>
        public ContentResult<PersonUpdateData> PersonUpdate(PersonUpdateParam personUpdateParam)
        {
            // Follows the same flow as PersonCreate: serialize the parameter, POST it, and parse
            // the reply over this object through ref. Any failure sets result 0, success false and
            // data null.
            ContentResult<PersonUpdateData> contentResultPersonCreate = new ContentResult<PersonUpdateData>(new PersonUpdateData());
            URLForPersonUpdate = GetURLForPersonUpdate();

            JsonHelper jsonHelper = new JsonHelper();
            string JsonString = string.Empty;
            // A serialization failure returns without sending a request.
            if (jsonHelper.Serialize(ref JsonString, personUpdateParam))
            {
                DataForPersonUpdate = GetDataForPersonUpdate(JsonString);
            }
            else
            {
                contentResultPersonCreate.msg = "参数序列化失败 ";
                contentResultPersonCreate.result = 0;
                contentResultPersonCreate.success = false;
                contentResultPersonCreate.data = null;
                return contentResultPersonCreate;
            }

            HttpHelper httpHelper = new HttpHelper();
            string EntityData = string.Empty;
            string httpResult = string.Empty;
            bool httpPostResultPersonCreate = httpHelper.HttpWebRequestPost(URLForPersonUpdate, DataForPersonUpdate, null, ref httpResult, ref EntityData);
            if (httpPostResultPersonCreate)
            {
                // As in PersonCreate, a successful parse replaces the local object, so the
                // returned msg, result and success are the device's own.
                bool contentJsonResultPersonCreate = jsonHelper.Deserialize<ContentResult<PersonUpdateData>>(EntityData, ref contentResultPersonCreate);
                if (!contentJsonResultPersonCreate)
                {
                    contentResultPersonCreate.msg += "接口调用失败 " + httpResult;
                    contentResultPersonCreate.result = 0;
                    contentResultPersonCreate.success = false;
                    contentResultPersonCreate.data = null;
                }
            }
            else
            {
                contentResultPersonCreate.msg = "接口调用失败 " + httpResult;
                contentResultPersonCreate.result = 0;
                contentResultPersonCreate.success = false;
                contentResultPersonCreate.data = null;
            }
            return contentResultPersonCreate;
        }

        private string GetURLForPersonFind()
        {
            // Find endpoint; the request below goes through the GET helper rather than POST.
            return "http://" + this.DeviceIP + ":8090/person/find";
        }

        private string GetDataForPersonFind(string id)
        {
            // The body is plain and unencoded with a single id, for example id "p" gives
            // "pass=...&id=p". It is handed to the GET helper exactly as built.
            return "pass=" + Pass + "&id=" + id;
        }

        /// <summary>
        /// 用户查找
        /// </summary>
        /// <param name="id">用户ID</param>
        /// <returns>接口调用结果</returns>
        public ContentResult<List<PersonFindSingleData>> PersonFind(string id)
        {
            // The reply data is parsed as a list of PersonFindSingleData. On any failure data
            // becomes null, not an empty list, so callers must check success or null before
            // iterating.
            ContentResult<List<PersonFindSingleData>> contentResultPersonCreate = new ContentResult<List<PersonFindSingleData>>(new List<PersonFindSingleData>());
            URLForPersonFind = GetURLForPersonFind();

            DataForPersonFind = GetDataForPersonFind(id);

            HttpHelper httpHelper = new HttpHelper();
            string EntityData = string.Empty;
            string httpResult = string.Empty;
            // The GET helper takes the same (url, data, null, ref, ref) arguments as the POST
            // helper.
            bool httpGetPostResultPersonCreate = httpHelper.HttpWebRequestGet(URLForPersonFind, DataForPersonFind, null, ref httpResult, ref EntityData);
            if (httpGetPostResultPersonCreate)
            {
                JsonHelper jsonHelper = new JsonHelper();
                bool contentJsonResultPersonCreate = jsonHelper.Deserialize<ContentResult<List<PersonFindSingleData>>>(EntityData, ref contentResultPersonCreate);
                if (!contentJsonResultPersonCreate)
                {
                    contentResultPersonCreate.msg += "接口调用失败 " + httpResult;
                    contentResultPersonCreate.result = 0;
                    contentResultPersonCreate.success = false;
                    contentResultPersonCreate.data = null;
                }
            }
            else
            {
                contentResultPersonCreate.msg = "接口调用失败 " + httpResult;
                contentResultPersonCreate.result = 0;
                contentResultPersonCreate.success = false;
                contentResultPersonCreate.data = null;
            }
            return contentResultPersonCreate;
        }

        private string GetURLForPersonFindByPage()
        {
            // Paged search endpoint, also sent through the GET helper.
            return "http://" + this.DeviceIP + ":8090/person/findByPage";
        }

        private string GetDataForPersonFindByPage(string personId, int length, int index)
        {
            // The integers are appended in decimal. For example, personId "p", length 10 and index
            // 1 give "pass=...&personId=p&length=10&index=1". Neither length nor index is
            // range-checked before sending.
            return "pass=" + Pass + "&personId=" + personId+ "&length=" + length + "&index=" + index;
        }

        /// <summary>
        /// 用户模糊查找
        /// </summary>
        /// <param name="personId">用户 ID </param>
        /// <param name="length">每页条目数</param>
        /// <param name="index">当前页数</param>
        /// <returns>接口调用结果</returns>
        public ContentResult<PersonFindByPageData> PersonFindByPage(string personId, int length, int index)
        {
            // On success the parsed object supplies pageInfo and personInfos. PersonFindByPageData
            // creates neither field itself.
            ContentResult<PersonFindByPageData> contentResultPersonCreate = new ContentResult<PersonFindByPageData>(new PersonFindByPageData());
            URLForPersonFindByPage = GetURLForPersonFindByPage();

            DataForPersonFindByPage = GetDataForPersonFindByPage(personId, length, index);

            HttpHelper httpHelper = new HttpHelper();
            string EntityData = string.Empty;
            string httpResult = string.Empty;
            // The GET result and the reply are handled exactly as in PersonFind.
            bool httpGetPostResultPersonCreate = httpHelper.HttpWebRequestGet(URLForPersonFindByPage, DataForPersonFindByPage, null, ref httpResult, ref EntityData);
            if (httpGetPostResultPersonCreate)
            {
                JsonHelper jsonHelper = new JsonHelper();
                bool contentJsonResultPersonCreate = jsonHelper.Deserialize<ContentResult<PersonFindByPageData>>(EntityData, ref contentResultPersonCreate);
                if (!contentJsonResultPersonCreate)
                {
                    contentResultPersonCreate.msg += "接口调用失败 " + httpResult;
                    contentResultPersonCreate.result = 0;
                    contentResultPersonCreate.success = false;
                    contentResultPersonCreate.data = null;
                }
            }
            else
            {
                contentResultPersonCreate.msg = "接口调用失败 " + httpResult;
                contentResultPersonCreate.result = 0;
                contentResultPersonCreate.success = false;
                contentResultPersonCreate.data = null;
            }
            return contentResultPersonCreate;
        }

        private string GetURLForFaceIcCardRegist()
        {
            // This endpoint sits under /face rather than /person, with the same host and port.
            return "http://" + this.DeviceIP + ":8090/face/icCardRegist";
        }

        private string GetDataForFaceIcCardRegist(string personId)
        {
            // Unencoded body carrying only the password and the person ID.
            return "pass=" + Pass + "&personId=" + personId;
        }

        /// <summary>
        /// 人脸IC卡注册
        /// </summary>
        /// <param name="personId">用户 ID</param>
        /// <returns>接口调用结果</returns>
        public ContentResult FaceIcCardRegist(string personId)
        {
            // Uses the non-generic ContentResult, so the failure branches set only msg, result and
            // success; there is no data to clear.
            ContentResult contentResultPersonCreate = new ContentResult();
            URLForFaceIcCardRegist = GetURLForFaceIcCardRegist();

            DataForFaceIcCardRegist = GetDataForFaceIcCardRegist(personId);

            HttpHelper httpHelper = new HttpHelper();
            string EntityData = string.Empty;
            string httpResult = string.Empty;
            bool httpGetPostResultPersonCreate = httpHelper.HttpWebRequestPost(URLForFaceIcCardRegist, DataForFaceIcCardRegist, null, ref httpResult, ref EntityData);
            if (httpGetPostResultPersonCreate)
            {
                JsonHelper jsonHelper = new JsonHelper();
                // A successful parse replaces the local object through ref, carrying the device's
                // msg, result and success.
                bool contentJsonResultPersonCreate = jsonHelper.Deserialize<ContentResult>(EntityData, ref contentResultPersonCreate);
                if (!contentJsonResultPersonCreate)
                {
                    contentResultPersonCreate.msg += "接口调用失败 " + httpResult;
                    contentResultPersonCreate.result = 0;
                    contentResultPersonCreate.success = false ;
                }
            }
            else
            {
                contentResultPersonCreate.msg = "接口调用失败 " + httpResult;
                contentResultPersonCreate.result = 0;
                contentResultPersonCreate.success = false;
            }
            return contentResultPersonCreate;
        }

        private string GetURLForPersonCreatePasstime()
        {
            return "http://" + this.DeviceIP + ":8090/person/createPasstime";
        }

        private string GetDataForPersonCreatePasstime(string JsonString)
        {
            // The JSON of PersonCreatePasstimeTemporaryParam is placed after passtime= as it is.
            // Unlike the create and update bodies, neither Pass nor the JSON is URL-encoded.
            return "pass=" + Pass + "&passtime=" + JsonString;
        }

        /// <summary>
        /// 个人的通行时间
        /// </summary>
        /// <param name="personCreatePasstimeParam">通行时间参数</param>
        /// <returns></returns>
        public ContentResult PersonCreatePasstime(PersonCreatePasstimeParam personCreatePasstimeParam)
        {
            ContentResult contentResultPersonCreate = new ContentResult();
            // The caller's list is flattened into a temporary object, because that object, not the
            // caller's, is what gets serialized.
            PersonCreatePasstimeTemporaryParam personCreatePasstimeTemporaryParam = new PersonCreatePasstimeTemporaryParam();
            // Only 2, 4 or 6 entries are accepted. Any other count, including 0 and odd counts,
            // returns result 0 with msg set and sends no request. For example, ["a","b","c","d"]
            // becomes "a,b,c,d".
            if(personCreatePasstimeParam.passtime.Count==2||
               personCreatePasstimeParam.passtime.Count==4||
               personCreatePasstimeParam.passtime.Count==6)
            {
                personCreatePasstimeTemporaryParam.passtime = String.Join(",", personCreatePasstimeParam.passtime);
                personCreatePasstimeTemporaryParam.personId = personCreatePasstimeParam.personId;
            }
            else
            {
                contentResultPersonCreate.msg = "参数不合法";
                contentResultPersonCreate.result = 0;
                contentResultPersonCreate.success = false;
                return contentResultPersonCreate;
            }

            URLForPersonCreatePasstime = GetURLForPersonCreatePasstime();
            JsonHelper jsonHelper = new JsonHelper();
            string JsonString = string.Empty;
            // A serialization failure also returns before any request is sent.
            if (jsonHelper.Serialize(ref JsonString, personCreatePasstimeTemporaryParam))
            {
                DataForPersonCreatePasstime = GetDataForPersonCreatePasstime(JsonString);
            }
            else
            {
                contentResultPersonCreate.msg = "参数序列化失败 ";
                contentResultPersonCreate.result = 0;
                contentResultPersonCreate.success = false;
                return contentResultPersonCreate;
            }

            HttpHelper httpHelper = new HttpHelper();
            string EntityData = string.Empty;
            string httpResult = string.Empty;
            bool httpPostResultPersonCreate = httpHelper.HttpWebRequestPost(URLForPersonCreatePasstime, DataForPersonCreatePasstime, null, ref httpResult, ref EntityData);
            if (httpPostResultPersonCreate)
            {
                // The reply is parsed over the same local result through ref. On success the
                // device's status fields are what is returned.
                bool contentJsonResultPersonCreate = jsonHelper.Deserialize<ContentResult>(EntityData, ref contentResultPersonCreate);
                if (!contentJsonResultPersonCreate)
                {
                    contentResultPersonCreate.msg += "接口调用失败 " + httpResult;
                    contentResultPersonCreate.result = 0;
                    contentResultPersonCreate.success = false;
                }
            }
            else
            {
                contentResultPersonCreate.msg = "接口调用失败 " + httpResult;
                contentResultPersonCreate.result = 0;
                contentResultPersonCreate.success = false;
            }
            return contentResultPersonCreate;
        }

        private string GetURLForPersonPassTime()
        {
            // Pass-time endpoint; the call below sends it with the PUT helper.
            return "http://" + this.DeviceIP + ":8090/person/passTime";
        }

        private string GetDataForPersonPassTime(List<string> PassTimeList,List<string> IdList)
        {
            // Each list becomes one comma-joined field. For example, PassTimeList ["t1","t2"] and
            // IdList ["p1","p2"] give "pass=...&passTime=t1,t2&personId=p1,p2". An empty list
            // yields an empty field, and no element is encoded.
            return "pass=" + Pass + "&passTime=" + String.Join(",", PassTimeList.ToList()) + "&personId="+String.Join(",", IdList.ToList());
        }

        /// <summary>
        /// 通行时间允许 
        /// </summary>
        /// <param name="PassTimeList">通行时间段列表</param>
        /// <param name="IdList">人员IDList</param>
        /// <returns></returns>
        public ContentResult<PersonPassTimeData> PersonPassTime(List<string> PassTimeList,List<string> IdList)
        {
            // As in PersonDelete, the device's comma-joined strings are parsed into a temporary
            // PersonPassTimeTemporaryData. They are then turned into lists on the returned
            // PersonPassTimeData.
            ContentResult<PersonPassTimeData> contentResultPersonCreate = new ContentResult<PersonPassTimeData>(new PersonPassTimeData());
            URLForPersonPassTime = GetURLForPersonPassTime();

            JsonHelper jsonHelper = new JsonHelper();
            string JsonString = string.Empty;

            DataForPersonPassTime = GetDataForPersonPassTime(PassTimeList, IdList);
            ContentResult<PersonPassTimeTemporaryData> contentResultPersonCreateTemporary = new ContentResult<PersonPassTimeTemporaryData>(new PersonPassTimeTemporaryData());

            HttpHelper httpHelper = new HttpHelper();
            string EntityData = string.Empty;
            string httpResult = string.Empty;
            // This endpoint is sent with the PUT helper, not POST; failure handling matches the
            // other methods.
            bool httpPostResultPersonCreate = httpHelper.HttpWebRequestPut(URLForPersonPassTime, DataForPersonPassTime, null, ref httpResult, ref EntityData);
            if (httpPostResultPersonCreate)
            {
                bool contentJsonResultPersonCreate = jsonHelper.Deserialize<ContentResult<PersonPassTimeTemporaryData>>(EntityData, ref contentResultPersonCreateTemporary);
                if (!contentJsonResultPersonCreate)
                {
                    // The parse was attempted only on the temporary object, so this appends to the
                    // result object's own msg.
                    contentResultPersonCreate.msg += "接口调用失败 " + httpResult;
                    contentResultPersonCreate.result = 0;
                    contentResultPersonCreate.success = false;
                    contentResultPersonCreate.data = null;
                }
                else
                {
                    //Success
                    contentResultPersonCreate.msg = contentResultPersonCreateTemporary.msg;
                    // The device's result and success are copied whether or not the device reports
                    // success.
                    contentResultPersonCreate.result = contentResultPersonCreateTemporary.result;
                    contentResultPersonCreate.success = contentResultPersonCreateTemporary.success;
                    // A reply without data returns the copied status with the empty lists created
                    // by PersonPassTimeData.
                    if(contentResultPersonCreateTemporary.data == null)
                    {
                        return contentResultPersonCreate;
                    }
                    // There are three cases. A string containing a comma is split with Split(','),
                    // which keeps empty entries unlike the split in PersonDelete, and replaces the
                    // list: "a,b" gives ["a","b"]. A blank or whitespace-only string gives a new
                    // empty list. Any other string becomes the only entry, so "a" gives ["a"].
                    if(contentResultPersonCreateTemporary.data.effective.Contains(","))
                    {
                        contentResultPersonCreate.data.effective = contentResultPersonCreateTemporary.data.effective.Split(',').ToList();
                    }
                    else if(String.IsNullOrWhiteSpace(contentResultPersonCreateTemporary.data.effective))
                    {
                        contentResultPersonCreate.data.effective = new List<string>();
                    }
                    else
                    {
                        contentResultPersonCreate.data.effective.Add(contentResultPersonCreateTemporary.data.effective);
                    }

                    // invalid goes through the same three cases as effective, independently of it.
                    if (contentResultPersonCreateTemporary.data.invalid.Contains(","))
                    {
                        contentResultPersonCreate.data.invalid = contentResultPersonCreateTemporary.data.invalid.Split(',').ToList();
                    }
                    else if (String.IsNullOrWhiteSpace(contentResultPersonCreateTemporary.data.invalid))
                    {
                        contentResultPersonCreate.data.invalid = new List<string>();
                    }
                    else
                    {
                        contentResultPersonCreate.data.invalid.Add(contentResultPersonCreateTemporary.data.invalid);
                    }
                }
            }
            else
            {
                contentResultPersonCreate.msg = "接口调用失败 " + httpResult;
                contentResultPersonCreate.result = 0;
                contentResultPersonCreate.success = false;
                contentResultPersonCreate.data = null;
            }
            return contentResultPersonCreate;
        }

        private string GetURLForPersonDeletePassTime()
        {
            // The deletePasstime path is written in lower-case "time", unlike the passTime
            // endpoint above.
            return "http://" + this.DeviceIP + ":8090/person/deletePasstime";
        }

        private string GetDataForPersonDeletePassTime(string personId)
        {
            // Unencoded body with the password and a single person ID.
            return "pass=" + Pass + "&personId=" + personId;
        }

        /// <summary>
        /// 删除个人时间段
        /// </summary>
        /// <param name="personId">个人ID</param>
        /// <returns></returns>
        public ContentResult<SpecificParamStruct> PersonDeletePassTime(string personId)
        {
            // SpecificParamStruct takes the reply's effective and invalid as raw strings. Unlike
            // PersonDelete and PersonPassTime, nothing here splits them into lists.
            ContentResult<SpecificParamStruct> contentResultPersonCreate = new ContentResult<SpecificParamStruct>(new SpecificParamStruct());
            URLForPersonDeletePassTime = GetURLForPersonDeletePassTime();

            DataForPersonDeletePassTime = GetDataForPersonDeletePassTime(personId);

            HttpHelper httpHelper = new HttpHelper();
            string EntityData = string.Empty;
            string httpResult = string.Empty;
            // Sent as a POST; a false return from the helper skips parsing entirely.
            bool httpPostResultPersonCreate = httpHelper.HttpWebRequestPost(URLForPersonDeletePassTime, DataForPersonDeletePassTime, null, ref httpResult, ref EntityData);
            if (httpPostResultPersonCreate)
            {
                JsonHelper jsonHelper = new JsonHelper();
                bool contentJsonResultPersonCreate = jsonHelper.Deserialize<ContentResult<SpecificParamStruct>>(EntityData, ref contentResultPersonCreate);
                if (!contentJsonResultPersonCreate)
                {
                    contentResultPersonCreate.msg += "接口调用失败 " + httpResult;
                    contentResultPersonCreate.result = 0;
                    contentResultPersonCreate.success = false;
                    contentResultPersonCreate.data = null;
                }
            }
            else
            {
                contentResultPersonCreate.msg = "接口调用失败 " + httpResult;
                contentResultPersonCreate.result = 0;
                contentResultPersonCreate.success = false;
                contentResultPersonCreate.data = null;
            }
            return contentResultPersonCreate;
        }

        private string GetURLForPersonPermissionsCreate()
        {
            // Permission-assignment endpoint, same host and port rule.
            return "http://" + this.DeviceIP + ":8090/person/permissionsCreate";
        }

        private string GetDataForPersonPermissionsCreate(string time,string personId)
        {
            // time and personId are appended as the caller gave them, without encoding or any
            // format check.
            return "pass=" + Pass + "&time=" + time + "&personId=" + personId;
        }

        /// <summary>
        /// 分配权限 
        /// </summary>
        /// <param name="time">授权时长</param>
        /// <param name="personId">个人ID</param>
        /// <returns></returns>
        public ContentResult<SpecificParamStruct> PersonPermissionsCreate(string time, string personId)
        {
            // Follows the same POST-and-parse flow as PersonDeletePassTime, with a body that
            // carries time and personId.
            ContentResult<SpecificParamStruct> contentResultPersonCreate = new ContentResult<SpecificParamStruct>(new SpecificParamStruct());
            URLForPersonPermissionsCreate = GetURLForPersonPermissionsCreate();

            DataForPersonPermissionsCreate = GetDataForPersonPermissionsCreate(time, personId);

            HttpHelper httpHelper = new HttpHelper();
            string EntityData = string.Empty;
            string httpResult = string.Empty;
            bool httpPostResultPersonCreate = httpHelper.HttpWebRequestPost(URLForPersonPermissionsCreate, DataForPersonPermissionsCreate, null, ref httpResult, ref EntityData);
            if (httpPostResultPersonCreate)
            {
                JsonHelper jsonHelper = new JsonHelper();
                bool contentJsonResultPersonCreate = jsonHelper.Deserialize<ContentResult<SpecificParamStruct>>(EntityData, ref contentResultPersonCreate);
                if (!contentJsonResultPersonCreate)
                {
                    contentResultPersonCreate.msg += "接口调用失败 " + httpResult;
                    contentResultPersonCreate.result = 0;
                    contentResultPersonCreate.success = false;
                    contentResultPersonCreate.data = null;
                }
            }
            else
            {
                contentResultPersonCreate.msg = "接口调用失败 " + httpResult;
                contentResultPersonCreate.result = 0;
                contentResultPersonCreate.success = false;
                contentResultPersonCreate.data = null;
            }
            return contentResultPersonCreate;
        }

        private string GetURLForPersonPermissionTime()
        {
            // Permission-time endpoint; the call below sends it with the PUT helper.
            return "http://" + this.DeviceIP + ":8090/person/permissionTime";
        }

        private string GetDataForPersonPermissionTime(PersonPermissionTimeParam personPermissionTimeParam)
        {
            // Reads the three string fields of the parameter object. String concatenation treats a
            // null field as empty, so endTime null gives "...&endTime=" at the end of the body.
            return "pass=" + Pass + "&personId="+personPermissionTimeParam.personId+ "&startTime="+personPermissionTimeParam.startTime+
                                    "&endTime="+personPermissionTimeParam.endTime;
        }

        /// <summary>
        /// 允许注册时间
        /// </summary>
        /// <param name="personPermissionTimeParam">时间参数</param>
        /// <returns>接口调用结果</returns>
        public ContentResult<SpecificParamStruct> PersonPermissionTime(PersonPermissionTimeParam personPermissionTimeParam)
        {
            ContentResult<SpecificParamStruct> contentResultPersonCreate = new ContentResult<SpecificParamStruct>(new SpecificParamStruct());
            URLForPersonPermissionTime = GetURLForPersonPermissionTime();

            DataForPersonPermissionTime = GetDataForPersonPermissionTime(personPermissionTimeParam);

            HttpHelper httpHelper = new HttpHelper();
            string EntityData = string.Empty;
            string httpResult = string.Empty;
            // Sent with the PUT helper, like PersonPassTime. The reply goes into a
            // SpecificParamStruct, like the other permission calls.
            bool httpPostResultPersonCreate = httpHelper.HttpWebRequestPut(URLForPersonPermissionTime, DataForPersonPermissionTime, null, ref httpResult, ref EntityData);
            if (httpPostResultPersonCreate)
            {
                JsonHelper jsonHelper = new JsonHelper();
                bool contentJsonResultPersonCreate = jsonHelper.Deserialize<ContentResult<SpecificParamStruct>>(EntityData, ref contentResultPersonCreate);
                if (!contentJsonResultPersonCreate)
                {
                    contentResultPersonCreate.msg += "接口调用失败 " + httpResult;
                    contentResultPersonCreate.result = 0;
                    contentResultPersonCreate.success = false;
                    contentResultPersonCreate.data = null;
                }
            }
            else
            {
                contentResultPersonCreate.msg = "接口调用失败 " + httpResult;
                contentResultPersonCreate.result = 0;
                contentResultPersonCreate.success = false;
                contentResultPersonCreate.data = null;
            }
            return contentResultPersonCreate;
        }

        private string GetURLForPersonPermissionsDelete()
        {
            // Permission-removal endpoint, same host and port rule.
            return "http://" + this.DeviceIP + ":8090/person/permissionsDelete";
        }

        private string GetDataForPersonPermissionsDelete(string personId)
        {
            // The body has the same shape as the deletePasstime body; only the endpoint it is sent
            // to differs.
            return "pass=" + Pass + "&personId=" + personId;
        }

        /// <summary>
        /// 取消权限
        /// </summary>
        /// <param name="personId">个人ID</param>
        /// <returns></returns>
        public ContentResult<SpecificParamStruct> PersonPermissionsDelete(string personId)
        {
            // Body, transport and reply handling match PersonDeletePassTime. The raw effective and
            // invalid strings come back unsplit.
            ContentResult<SpecificParamStruct> contentResultPersonCreate = new ContentResult<SpecificParamStruct>(new SpecificParamStruct());
            URLForPersonPermissionsDelete = GetURLForPersonPermissionsDelete();

            DataForPersonPermissionsDelete = GetDataForPersonPermissionsDelete(personId);

            HttpHelper httpHelper = new HttpHelper();
            string EntityData = string.Empty;
            string httpResult = string.Empty;
            bool httpPostResultPersonCreate = httpHelper.HttpWebRequestPost(URLForPersonPermissionsDelete, DataForPersonPermissionsDelete, null, ref httpResult, ref EntityData);
            if (httpPostResultPersonCreate)
            {
                JsonHelper jsonHelper = new JsonHelper();
                bool contentJsonResultPersonCreate = jsonHelper.Deserialize<ContentResult<SpecificParamStruct>>(EntityData, ref contentResultPersonCreate);
                if (!contentJsonResultPersonCreate)
                {
                    contentResultPersonCreate.msg += "接口调用失败 " + httpResult;
                    contentResultPersonCreate.result = 0;
                    contentResultPersonCreate.success = false;
                    contentResultPersonCreate.data = null;
                }
            }
            else
            {
                contentResultPersonCreate.msg = "接口调用失败 " + httpResult;
                contentResultPersonCreate.result = 0;
                contentResultPersonCreate.success = false;
                contentResultPersonCreate.data = null;
            }
            return contentResultPersonCreate;
        }
    }

    /// <summary>
    /// 人员管理结构体
    /// </summary>
    //人员创建结构体
    [Serializable]
    public class PersonCreateParam
    {
        public string id = string.Empty;
        public string name = string.Empty;
        public string idcardNum = string.Empty;
        public string iDNumber = string.Empty;
        /// <summary>
        /// The four permission fields start at 2. A request built from a new object therefore
        /// carries 2 for each of them the caller leaves unchanged.
        /// </summary>
        public int facePermission = 2;
        public int idCardPermission = 2;
        public int faceAndCardPermission = 2;
        public int iDPermission = 2;
        public string tag = string.Empty;
        public string phone = string.Empty;
    }

    /// <summary>
    /// Shape of data in a create reply, filled by JsonHelper.Deserialize. Permissions are ints here
    /// and createTime is a long.
    /// </summary>
    [Serializable]
    public class PersonCreateData
    {
        public long createTime = 0;
        public int faceAndCardPermission = 0;
        public int facePermission = 0;
        public string iDNumber = string.Empty;
        public int iDPermission = 0;
        public string id = string.Empty;
        public int idCardPermission = 0;
        public string idcardNum = string.Empty;
        public string name = string.Empty;
    }
    //人员删除结构体
    [Serializable]
    public class PersonDeleteData
    {
        /// <summary>
        /// Reply form of a delete: the IDs are joined by commas into one string per field.
        /// PersonDelete later splits them into PersonDeleteResult lists.
        /// </summary>
        public string effective = string.Empty;
        public string invalid = string.Empty;
    }

    /// <summary>
    /// Caller-facing form of a delete result. The lists are created with the object, so
    /// PersonDelete can Add to them without a null check.
    /// </summary>
    [Serializable]
    public class PersonDeleteResult
    {
        public List<string> effective = new List<string>();
        public List<string> invalid = new List<string>();
    }

    // 人员更新结构体
    [Serializable]
    public class PersonUpdateParam
    {
        /// <summary>
        /// Unlike PersonCreateParam, the permission fields are strings and every field starts null
        /// rather than with a default.
        /// </summary>
        public string id;
        public string name;
        public string idcardNum;
        public string iDNumber;
        public string facePermission;
        public string idCardPermission;          
        public string faceAndCardPermission;     
        public string iDPermission;
        public string tag;
        public string phone;
    }

    /// <summary>
    /// Data in an update reply. It has the same fields as PersonFindSingleData, with createTime as
    /// a long.
    /// </summary>
    [Serializable]
    public class PersonUpdateData
    {
        public string id;
        public string name;
        public string idcardNum;
        public string iDNumber;
        public string facePermission;
        public string idCardPermission;           
        public string faceAndCardPermission;    
        public string iDPermission;
        public long createTime;
    }

    // 人员查找结构体
    [Serializable]
    public class PersonFindSingleData
    {
        /// <summary>
        /// One person in a find or findByPage reply. Permissions are strings here, while
        /// PersonCreateData holds them as ints.
        /// </summary>
        public string id;
        public string name;
        public string idcardNum;
        public string iDNumber;
        public string facePermission;
        public string idCardPermission;         
        public string faceAndCardPermission;    
        public string iDPermission;
        public long createTime;
    }

    // 人员模糊查找结构体
    [Serializable]
    public class PersonFindByPageData
    {
        /// <summary>
        /// Both fields start null. They are set only when a findByPage reply supplies them.
        /// </summary>
        public PersonFindByPageInfo pageInfo;
        public List<PersonFindSingleData> personInfos;
    }

    /// <summary>
    /// Paging values taken from the reply's pageInfo; none of them is computed locally.
    /// </summary>
    [Serializable]
    public class PersonFindByPageInfo
    {
        public int index;
        public int length;
        public int size;
        public int total;
    }

    // 通行时间注册结构体

    [Serializable]
    public class PersonCreatePasstimeParam
    {
        /// <summary>
        /// Caller form of a pass-time request. PersonCreatePasstime requires passtime to hold 2, 4
        /// or 6 entries.
        /// </summary>
        public string personId;
        public List<string> passtime = new List<string>();
    }

    /// <summary>
    /// Wire form that is serialized into the passtime field: the same personId, with the entries
    /// joined into one comma-separated string.
    /// </summary>
    [Serializable]
    public class PersonCreatePasstimeTemporaryParam
    {
        public string personId;
        public string passtime;
    }

    // 通行时间允许时间结构体
    [Serializable]
    public class PersonPassTimeData
    {
        /// <summary>
        /// Caller-facing lists for PersonPassTime. They start empty, so a single-value reply can be
        /// added directly.
        /// </summary>
        public List<string> effective = new List<string>();
        public List<string> invalid = new List<string>();
    }

    /// <summary>
    /// Reply form with comma-joined strings. PersonPassTime converts it into PersonPassTimeData.
    /// </summary>
    [Serializable]
    public class PersonPassTimeTemporaryData
    {
        public string effective = string.Empty;
        public string invalid = string.Empty;
    }

    // 权限允许时间结构体
    [Serializable]
    public class PersonPermissionTimeParam
    {
        /// <summary>
        /// The fields are appended to the permissionTime body as given, in the order personId,
        /// startTime, endTime.
        /// </summary>
        public string personId;
        public string startTime;
        public string endTime;
    }


    /// <summary>
    /// Holds the raw effective and invalid strings from the deletePasstime and permission replies,
    /// which are returned without splitting.
    /// </summary>
    [Serializable]
    public class SpecificParamStruct
    {
        public string effective = string.Empty;
        public string invalid = string.Empty;
    }
}
