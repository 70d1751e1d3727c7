/*
 * Calls a device's HTTP record API on port 8090 to query and delete pass records and IC card
 * records. Each operation has a private URL builder, a private form-data builder and a public
 * method. The public method stores both strings in its own pair of fields, sends them through
 * HttpHelper (GET for the three queries, POST for the six deletions) and deserializes the JSON
 * reply into a ContentResult. DeviceIP and Pass are fixed at construction and read by every
 * builder. The parameter and data classes at the end carry the query filters and the paged record
 * lists the query methods return.
 */
using System;
using System.Collections.Generic;

namespace UniversalOfflineSDK
{
    /// <summary>
    /// 通行记录接口
    /// </summary>
    public class RecordService
    {
        /// <summary>
        /// 设备IP
        /// </summary>
        public string DeviceIP = string.Empty;

        /// <summary>
        /// 接口安全密码
        /// </summary>
        public string Pass = string.Empty;

        #region 新版查询记录
        /// <summary>
        /// Holds the URL built by the most recent NewFindRecords call. It is overwritten before
        /// each send, so between calls it shows the previous request.
        /// </summary>
        private string URLForNewFindRecords = string.Empty;
        /// <summary>
        /// Holds the form data built by the most recent NewFindRecords call, including the pass
        /// value in plain text.
        /// </summary>
        private string DataForNewFindRecords = string.Empty;
        #endregion

        #region 新版删除记录
        /// <summary>
        /// Each remaining URL/Data pair works like the NewFindRecords pair and is written only by
        /// the public method of the same region.
        /// </summary>
        private string URLForNewDeleteRecords = string.Empty;
        private string DataForNewDeleteRecords = string.Empty;
        #endregion

        #region 新版删除记录2（时间戳）
        private string URLForNewDeleteRecordsByUnixTime = string.Empty;
        private string DataForNewDeleteRecordsByUnixTime = string.Empty;
        #endregion

        #region 查询记录
        private string URLForFindRecords = string.Empty;
        private string DataForFindRecords = string.Empty;
        #endregion

        #region 删除记录
        private string URLForDeleteRecords = string.Empty;
        private string DataForDeleteRecords = string.Empty;
        #endregion

        #region 删除记录2（时间戳）
        /// <summary>
        /// Written by DeleteRecordsByUnixTime just before it posts.
        /// </summary>
        private string URLForDeleteRecordsByUnixTime = string.Empty;
        private string DataForDeleteRecordsByUnixTime = string.Empty;
        #endregion

        #region 查询IC卡记录
        private string URLForFindICRecords = string.Empty;
        private string DataForFindICRecords = string.Empty;
        #endregion

        #region 删除IC卡记录
        private string URLForDeleteICRecords = string.Empty;
        private string DataForDeleteICRecords = string.Empty;
        #endregion

        #region 删除IC卡记录2（时间戳）
        /// <summary>
        /// Written by DeleteICRecordsByUnixTime just before it posts.
        /// </summary>
        private string URLForDeleteICRecordsByUnixTime = string.Empty;
        private string DataForDeleteICRecordsByUnixTime = string.Empty;
        #endregion

        /// <summary>
        /// Sets both values used by every request builder; no check is made for null or empty
        /// input.
        /// </summary>
        public RecordService(string DeviceIP, string Pass)
        {
            this.DeviceIP = DeviceIP;
            this.Pass = Pass;
        }

        /// <summary>
        /// Pass keeps its string.Empty initializer, so every request from this instance carries an
        /// empty "pass=" value.
        /// </summary>
        public RecordService(string DeviceIP)
        {
            this.DeviceIP = DeviceIP;
        }

        /// <summary>
        /// Copies GlobalData once at construction. Later changes to GlobalData do not reach an
        /// instance that already exists; assign DeviceIP or Pass directly to change them.
        /// </summary>
        public RecordService()
        {
            this.DeviceIP = GlobalData.DeviceIP;
            this.Pass = GlobalData.Pass;
        }

        #region 新版查询记录
        /// <summary>
        /// 获取URL
        /// </summary>
        /// <returns></returns>
        private string GetURLForNewFindRecords()
        {
            return "http://" + this.DeviceIP + ":8090/newFindRecords";
        }

        /// <summary>
        /// 获取提交的数据
        /// </summary>
        /// <param name="newFindRecordsParam"></param>
        /// <returns></returns>
        private string GetDataForNewFindRecords(NewFindRecordsParam newFindRecordsParam)
        {
            // A null string field concatenates as empty and an unset int as 0, so every key is
            // sent. With Pass "pw", personId "7", length 20 and everything else left unset, this
            // yields "pass=pw&personId=7&startTime=&endTime=&length=20&model=0&order=&index=0".
            return "pass=" + Pass + "&" +
                    "personId=" + newFindRecordsParam.personId + "&" +
                    "startTime=" + newFindRecordsParam.startTime + "&" +
                    "endTime=" + newFindRecordsParam.endTime + "&" +
                    "length=" + newFindRecordsParam.length + "&" +
                    "model=" + newFindRecordsParam.model + "&" +
                    "order=" + newFindRecordsParam.order + "&" +
                    "index=" + newFindRecordsParam.index;
        }

        /// <summary>
        /// 新版查询记录
        /// </summary>
        /// <param name="newFindRecordsParam"></param>
        /// <returns></returns>
        public ContentResult<NewFindRecordsData> NewFindRecords(NewFindRecordsParam newFindRecordsParam)
        {
            // The seed value passed by ref into Deserialize. Starting with an empty data object
            // means the result's data is not null before the reply is read.
            var result = new ContentResult<NewFindRecordsData>(new NewFindRecordsData());

            // The URL and data are built fresh on every call, so a change to DeviceIP or Pass
            // takes effect on the next request.
            this.URLForNewFindRecords = this.GetURLForNewFindRecords();
            this.DataForNewFindRecords = this.GetDataForNewFindRecords(newFindRecordsParam);

            var httpHelper = new HttpHelper();

            string responseString = string.Empty;
            string message = string.Empty;

            // Query operations send their data with GET. HttpHelper reports success through its
            // return value and fills message and responseString through the ref arguments.
            bool operatingResult = httpHelper.HttpWebRequestGet(this.URLForNewFindRecords, this.DataForNewFindRecords, null, ref message, ref responseString);

            if (operatingResult)
            {
                var jh = new JsonHelper();
                // Deserialize returning false means the reply body could not be turned into a
                // ContentResult, even though the HTTP exchange itself succeeded.
                if (!jh.Deserialize(responseString, ref result))
                {
                    // Uses += so that any text already in msg is kept and the helper's message is
                    // added after it.
                    result.msg += "接口调用失败 " + message;
                    result.result = 0;
                    result.success = false;
                    // data becomes null on failure, so callers must check success before reading
                    // data.pageInfo or data.records.
                    result.data = null;
                }
            }
            else
            {
                // On a transport failure msg is replaced with the failure text plus the helper's
                // message, because nothing useful came back from the device.
                result.msg = "接口调用失败 " + message;
                result.result = 0;
                result.success = false;
                result.data = null;
            }

            // Every path returns a result object. No exception is thrown here for a failed call;
            // failure shows only through success, result and msg.
            return result;
        }
        #endregion

        #region 新版删除记录
        /// <summary>
        /// 获取URL
        /// </summary>
        /// <returns></returns>
        private string GetURLForNewDeleteRecords()
        {
            // Deletion endpoint; its data is posted rather than sent as a query.
            return "http://" + this.DeviceIP + ":8090/newDeleteRecords";
        }

        /// <summary>
        /// 获取提交的数据
        /// </summary>
        /// <param name="newDeleteRecordsParam"></param>
        /// <returns></returns>
        private string GetDataForNewDeleteRecords(NewDeleteRecordsParam newDeleteRecordsParam)
        {
            // Sends the same filters as the query minus paging and order. Because model is an int
            // it cannot be left out and goes as 0 when unset. For example, personId "7" with no
            // times gives "pass=pw&personId=7&startTime=&endTime=&model=0".
            return "pass=" + Pass + "&" +
                    "personId=" + newDeleteRecordsParam.personId + "&" +
                    "startTime=" + newDeleteRecordsParam.startTime + "&" +
                    "endTime=" + newDeleteRecordsParam.endTime + "&" +
                    "model=" + newDeleteRecordsParam.model;
        }

        /// <summary>
        /// 新版删除记录
        /// </summary>
        /// <param name="newDeleteRecordsParam"></param>
        /// <returns></returns>
        public ContentResult<string> NewDeleteRecords(NewDeleteRecordsParam newDeleteRecordsParam)
        {
            // String-typed result seeded with an empty string for the ref deserialization.
            var result = new ContentResult<string>(string.Empty);

            this.URLForNewDeleteRecords = this.GetURLForNewDeleteRecords();
            this.DataForNewDeleteRecords = this.GetDataForNewDeleteRecords(newDeleteRecordsParam);

            var httpHelper = new HttpHelper();

            string responseString = string.Empty;
            string message = string.Empty;

            // Deletions use POST with the form data as the body.
            bool operatingResult = httpHelper.HttpWebRequestPost(this.URLForNewDeleteRecords, this.DataForNewDeleteRecords, null, ref message, ref responseString);

            if (operatingResult)
            {
                var jh = new JsonHelper();
                if (!jh.Deserialize(responseString, ref result))
                {
                    result.msg += "接口调用失败 " + message;
                    result.result = 0;
                    result.success = false;
                    // For string results the failure path stores the failure text in data instead
                    // of null, so data is never null after a failed call here.
                    result.data = "接口调用失败";
                }
            }
            else
            {
                // Transport failure: msg is overwritten rather than appended, as in the query
                // methods.
                result.msg = "接口调用失败 " + message;
                result.result = 0;
                result.success = false;
                result.data = "接口调用失败";
            }

            return result;
        }
        #endregion

        #region 新版删除记录2（时间戳）
        /// <summary>
        /// 获取URL
        /// </summary>
        /// <returns></returns>
        private string GetURLForNewDeleteRecordsByUnixTime()
        {
            // Differs from GetURLForNewDeleteRecords only in the endpoint path.
            return "http://" + this.DeviceIP + ":8090/newDeleteRecordsByUnixTime";
        }

        /// <summary>
        /// 获取提交的数据
        /// </summary>
        /// <param name="newDeleteRecordsParam"></param>
        /// <returns></returns>
        private string GetDataForNewDeleteRecordsByUnixTime(NewDeleteRecordsParam newDeleteRecordsParam)
        {
            // Builds exactly the same field set as GetDataForNewDeleteRecords; only the endpoint
            // tells the device how to treat the times.
            return "pass=" + Pass + "&" +
                    "personId=" + newDeleteRecordsParam.personId + "&" +
                    "startTime=" + newDeleteRecordsParam.startTime + "&" +
                    "endTime=" + newDeleteRecordsParam.endTime + "&" +
                    "model=" + newDeleteRecordsParam.model;
        }

        /// <summary>
        /// 新版删除记录
        /// </summary>
        /// <param name="newDeleteRecordsParam"></param>
        /// <returns></returns>
        public ContentResult<string> NewDeleteRecordsByUnixTime(NewDeleteRecordsParam newDeleteRecordsParam)
        {
            // Takes the same NewDeleteRecordsParam type as NewDeleteRecords, so callers fill
            // startTime and endTime in the format this endpoint expects.
            var result = new ContentResult<string>(string.Empty);

            this.URLForNewDeleteRecordsByUnixTime = this.GetURLForNewDeleteRecordsByUnixTime();
            this.DataForNewDeleteRecordsByUnixTime = this.GetDataForNewDeleteRecordsByUnixTime(newDeleteRecordsParam);

            var httpHelper = new HttpHelper();

            string responseString = string.Empty;
            string message = string.Empty;

            // POSTed like the other deletions; the failure handling below matches
            // NewDeleteRecords.
            bool operatingResult = httpHelper.HttpWebRequestPost(this.URLForNewDeleteRecordsByUnixTime, this.DataForNewDeleteRecordsByUnixTime, null, ref message, ref responseString);

            if (operatingResult)
            {
                var jh = new JsonHelper();
                if (!jh.Deserialize(responseString, ref result))
                {
                    result.msg += "接口调用失败 " + message;
                    result.result = 0;
                    result.success = false;
                    result.data = "接口调用失败";
                }
            }
            else
            {
                result.msg = "接口调用失败 " + message;
                result.result = 0;
                result.success = false;
                result.data = "接口调用失败";
            }

            return result;
        }
        #endregion

        #region 查询记录
        /// <summary>
        /// 获取URL
        /// </summary>
        /// <returns></returns>
        private string GetURLForFindRecords()
        {
            // Query endpoint read with GET, like newFindRecords.
            return "http://" + this.DeviceIP + ":8090/findRecords";
        }

        /// <summary>
        /// 获取提交数据
        /// </summary>
        /// <param name="findRecordsParam"></param>
        /// <returns></returns>
        private string GetDataForFindRecords(FindRecordsParam findRecordsParam)
        {
            // Field order here is model, index, length, and no order key is sent. With only length
            // 10 set, this yields
            // "pass=pw&personId=&startTime=&endTime=&model=0&index=0&length=10".
            return "pass=" + Pass + "&" +
                    "personId=" + findRecordsParam.personId + "&" +
                    "startTime=" + findRecordsParam.startTime + "&" +
                    "endTime=" + findRecordsParam.endTime + "&" +
                    "model=" + findRecordsParam.model + "&" +
                    "index=" + findRecordsParam.index + "&" +
                    "length=" + findRecordsParam.length;
        }

        /// <summary>
        /// 查询记录
        /// </summary>
        /// <param name="findRecordsParam"></param>
        /// <returns></returns>
        public ContentResult<NewFindRecordsData> FindRecords(FindRecordsParam findRecordsParam)
        {
            // Reuses NewFindRecordsData, so both query methods return the same page-plus-records
            // shape.
            var result = new ContentResult<NewFindRecordsData>(new NewFindRecordsData());

            this.URLForFindRecords = this.GetURLForFindRecords();
            this.DataForFindRecords = this.GetDataForFindRecords(findRecordsParam);

            var httpHelper = new HttpHelper();

            string responseString = string.Empty;
            string message = string.Empty;

            // GET, with data built from FindRecordsParam rather than NewFindRecordsParam.
            bool operatingResult = httpHelper.HttpWebRequestGet(this.URLForFindRecords, this.DataForFindRecords, null, ref message, ref responseString);

            if (operatingResult)
            {
                var jh = new JsonHelper();
                if (!jh.Deserialize(responseString, ref result))
                {
                    result.msg += "接口调用失败 " + message;
                    result.result = 0;
                    result.success = false;
                    // Same null-data contract as NewFindRecords on a deserialization failure.
                    result.data = null;
                }
            }
            else
            {
                result.msg = "接口调用失败 " + message;
                result.result = 0;
                result.success = false;
                result.data = null;
            }

            return result;
        }
        #endregion

        #region 删除记录
        /// <summary>
        /// 获取URL
        /// </summary>
        /// <returns></returns>
        private string GetURLForDeleteRecords()
        {
            // Deletion by a single time value, posted.
            return "http://" + this.DeviceIP + ":8090/deleteRecords";
        }

        /// <summary>
        /// 获取提交数据
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        private string GetDataForDeleteRecords(string time)
        {
            // Only two keys are sent. The time string goes as given, so DeleteRecords("t") posts
            // "pass=pw&time=t", and a null time posts "time=" with no value.
            return "pass=" + Pass + "&" +
                    "time=" + time;
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public ContentResult<string> DeleteRecords(string time)
        {
            // String result seeded empty; it is filled by deserialization or replaced with failure
            // text.
            var result = new ContentResult<string>(string.Empty);

            this.URLForDeleteRecords = this.GetURLForDeleteRecords();
            this.DataForDeleteRecords = this.GetDataForDeleteRecords(time);

            var httpHelper = new HttpHelper();

            string responseString = string.Empty;
            string message = string.Empty;

            // POST; the result handling below matches the other deletions.
            bool operatingResult = httpHelper.HttpWebRequestPost(this.URLForDeleteRecords, this.DataForDeleteRecords, null, ref message, ref responseString);

            if (operatingResult)
            {
                var jh = new JsonHelper();
                if (!jh.Deserialize(responseString, ref result))
                {
                    result.msg += "接口调用失败 " + message;
                    result.result = 0;
                    result.success = false;
                    result.data = "接口调用失败";
                }
            }
            else
            {
                result.msg = "接口调用失败 " + message;
                result.result = 0;
                result.success = false;
                result.data = "接口调用失败";
            }

            return result;
        }
        #endregion

        #region 删除记录2（时间戳）
        /// <summary>
        /// 获取URL
        /// </summary>
        /// <returns></returns>
        private string GetURLForDeleteRecordsByUnixTime()
        {
            // Same body shape as deleteRecords, but the key is unixTime instead of time.
            return "http://" + this.DeviceIP + ":8090/deleteRecordsByUnixTime";
        }

        /// <summary>
        /// 获取提交数据
        /// </summary>
        /// <param name="unixTime"></param>
        /// <returns></returns>
        private string GetDataForDeleteRecordsByUnixTime(string unixTime)
        {
            // unixTime is a string, so the caller formats the number; the value is sent as given.
            return "pass=" + Pass + "&" +
                    "unixTime=" + unixTime;
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="unixTime"></param>
        /// <returns></returns>
        public ContentResult<string> DeleteRecordsByUnixTime(string unixTime)
        {
            var result = new ContentResult<string>(string.Empty);

            this.URLForDeleteRecordsByUnixTime = this.GetURLForDeleteRecordsByUnixTime();
            this.DataForDeleteRecordsByUnixTime = this.GetDataForDeleteRecordsByUnixTime(unixTime);

            var httpHelper = new HttpHelper();

            string responseString = string.Empty;
            string message = string.Empty;

            // POSTed; failures set data to the failure text.
            bool operatingResult = httpHelper.HttpWebRequestPost(this.URLForDeleteRecordsByUnixTime, this.DataForDeleteRecordsByUnixTime, null, ref message, ref responseString);

            if (operatingResult)
            {
                var jh = new JsonHelper();
                if (!jh.Deserialize(responseString, ref result))
                {
                    result.msg += "接口调用失败 " + message;
                    result.result = 0;
                    result.success = false;
                    result.data = "接口调用失败";
                }
            }
            else
            {
                result.msg = "接口调用失败 " + message;
                result.result = 0;
                result.success = false;
                result.data = "接口调用失败";
            }

            return result;
        }
        #endregion

        #region 查询IC卡记录
        /// <summary>
        /// 获取URL
        /// </summary>
        /// <returns></returns>
        private string GetURLForFindICRecords()
        {
            // IC card record query, read with GET.
            return "http://" + this.DeviceIP + ":8090/findICRecords";
        }

        /// <summary>
        /// 获取提交数据
        /// </summary>
        /// <param name="findICRecordsParam"></param>
        /// <returns></returns>
        private string GetDataForFindICRecords(FindICRecordsParam findICRecordsParam)
        {
            // Sends five filter keys plus pass, with no model or order. For example, personId "7",
            // length 5 and index 10 give
            // "pass=pw&personId=7&startTime=&endTime=&length=5&index=10".
            return "pass=" + Pass + "&" +
                    "personId=" + findICRecordsParam.personId + "&" +
                    "startTime=" + findICRecordsParam.startTime + "&" +
                    "endTime=" + findICRecordsParam.endTime + "&" +
                    "length=" + findICRecordsParam.length + "&" +
                    "index=" + findICRecordsParam.index;
        }

        /// <summary>
        /// 查询IC卡记录
        /// </summary>
        /// <param name="findICRecordsParam"></param>
        /// <returns></returns>
        public ContentResult<FindICRecordsData> FindICRecords(FindICRecordsParam findICRecordsParam)
        {
            // Seeded with an empty FindICRecordsData for the ref deserialization.
            var result = new ContentResult<FindICRecordsData>(new FindICRecordsData());

            this.URLForFindICRecords = this.GetURLForFindICRecords();
            this.DataForFindICRecords = this.GetDataForFindICRecords(findICRecordsParam);

            var httpHelper = new HttpHelper();

            string responseString = string.Empty;
            string message = string.Empty;

            // GET, like the other two query methods.
            bool operatingResult = httpHelper.HttpWebRequestGet(this.URLForFindICRecords, this.DataForFindICRecords, null, ref message, ref responseString);

            if (operatingResult)
            {
                var jh = new JsonHelper();

                if (!jh.Deserialize(responseString, ref result))
                {
                    result.msg += "接口调用失败 " + message;
                    result.result = 0;
                    result.success = false;
                    // Null data on failure; check success before reading data.records.
                    result.data = null;
                }
            }
            else
            {
                result.msg = "接口调用失败 " + message;
                result.result = 0;
                result.success = false;
                result.data = null;
            }

            return result;
        }
        #endregion

        #region 删除IC卡记录
        /// <summary>
        /// 获取URL
        /// </summary>
        /// <returns></returns>
        private string GetURLForDeleteICRecords()
        {
            // IC deletion endpoint taking a single time value.
            return "http://" + this.DeviceIP + ":8090/deleteICRecords";
        }

        /// <summary>
        /// 获取提交数据
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        private string GetDataForDeleteICRecords(string time)
        {
            // Same two-key body as GetDataForDeleteRecords, posted to the IC endpoint.
            return "pass=" + Pass + "&" +
                    "time=" + time;
        }

        /// <summary>
        /// 删除IC卡记录
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public ContentResult<string> DeleteICRecords(string time)
        {
            // String result; data holds failure text if the call fails.
            var result = new ContentResult<string>(string.Empty);

            this.URLForDeleteICRecords = this.GetURLForDeleteICRecords();
            this.DataForDeleteICRecords = this.GetDataForDeleteICRecords(time);

            var httpHelper = new HttpHelper();

            string responseString = string.Empty;
            string message = string.Empty;

            // POST; responseString is parsed only when this returns true.
            bool operatingResult = httpHelper.HttpWebRequestPost(this.URLForDeleteICRecords, this.DataForDeleteICRecords, null, ref message, ref responseString);

            if (operatingResult)
            {
                var jh = new JsonHelper();
                if (!jh.Deserialize(responseString, ref result))
                {
                    result.msg += "接口调用失败 " + message;
                    result.result = 0;
                    result.success = false;
                    result.data = "接口调用失败";
                }
            }
            else
            {
                result.msg = "接口调用失败 " + message;
                result.result = 0;
                result.success = false;
                result.data = "接口调用失败";
            }

            return result;
        }
        #endregion

        #region 删除IC卡记录2（时间戳）
        /// <summary>
        /// 获取URL
        /// </summary>
        /// <returns></returns>
        private string GetURLForDeleteICRecordsByUnixTime()
        {
            // IC deletion keyed by a Unix-time string.
            return "http://" + this.DeviceIP + ":8090/deleteICRecordsByUnixTime";
        }

        /// <summary>
        /// 获取提交数据
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        private string GetDataForDeleteICRecordsByUnixTime(string time)
        {
            // The parameter is named time but is sent under the unixTime key, so callers pass the
            // timestamp string here.
            return "pass=" + Pass + "&" +
                    "unixTime=" + time;
        }

        /// <summary>
        /// 删除IC卡记录
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public ContentResult<string> DeleteICRecordsByUnixTime(string time)
        {
            var result = new ContentResult<string>(string.Empty);

            this.URLForDeleteICRecordsByUnixTime = this.GetURLForDeleteICRecordsByUnixTime();
            this.DataForDeleteICRecordsByUnixTime = this.GetDataForDeleteICRecordsByUnixTime(time);

            var httpHelper = new HttpHelper();

            string responseString = string.Empty;
            string message = string.Empty;

            // POST; the handling below matches DeleteRecordsByUnixTime.
            bool operatingResult = httpHelper.HttpWebRequestPost(this.URLForDeleteICRecordsByUnixTime, this.DataForDeleteICRecordsByUnixTime, null, ref message, ref responseString);

            if (operatingResult)
            {
                var jh = new JsonHelper();
                if (!jh.Deserialize(responseString, ref result))
                {
                    result.msg += "接口调用失败 " + message;
                    result.result = 0;
                    result.success = false;
                    result.data = "接口调用失败";
                }
            }
            else
            {
                result.msg = "接口调用失败 " + message;
                result.result = 0;
                result.success = false;
                result.data = "接口调用失败";
            }

            return result;
        }
        #endregion
    }

    #region 新版查询记录
    /// <summary>
    /// 新版查询记录参数
    /// </summary>
    [Serializable]
    public class NewFindRecordsParam
    {
        /// <summary>
        /// 人员 ID（为空时查询所有人员通行记录）
        /// </summary>
        public string personId;

        /// <summary>
        /// 起始时间（为空时表示不筛选时间） （格式：yyyy-MM-dd HH:mm:ss）
        /// </summary>
        public string startTime;

        /// <summary>
        /// 结束时间（为空时表示不筛选时间）（格式：yyyy-MM-dd HH:mm:ss）
        /// </summary>
        public string endTime;

        /// <summary>
        /// 长度（为空或0时表示查询所有通行记录） （111111111：新版识别记录，1：新版命令方式为白名单，2-10：访客，11-12枚静音开门，13图片文件为空，-1 为其他读卡器，-2 为韦根数字，-3 为二代证，-4 为韦根字符串）
        /// </summary>
        public int length;

        /// <summary>
        /// 模式（用于查询身份证记录 -2 为二代证有照通行，-1 为二代证无照通行， 2 为陌生人身份证通行，1 为白名单，不传则查询所有记录）
        /// </summary>
        public int model;

        /// <summary>
        /// （asc 或 desc，为空时按升序排序）
        /// </summary>
        public string order;

        /// <summary>
        /// 起始位置
        /// </summary>
        public int index;
    }

    /// <summary>
    /// 新版查询记录结果
    /// </summary>
    [Serializable]
    public class NewFindRecordsData
    {
        /// <summary>
        /// Paging figures that accompany the record list in a query reply; null as part of data
        /// when the call fails.
        /// </summary>
        public FaceFeatureRegPageInfo pageInfo;

        /// <summary>
        /// Records of the requested page, typed as FaceFeatureRegRecords and shared with
        /// FindICRecordsData.
        /// </summary>
        public List<FaceFeatureRegRecords> records;
    }

    /// <summary>
    /// FaceFeatureRegPageInfo
    /// </summary>
    [Serializable]
    public class FaceFeatureRegPageInfo
    {
        /// <summary>
        /// One of four paging integers carried back with the records; the code here only holds them
        /// and never computes them.
        /// </summary>
        public int index;

        public int length;

        public int size;

        public int total;
    }

    /// <summary>
    /// FaceFeatureRegRecords
    /// </summary>
    [Serializable]
    public class FaceFeatureRegRecords
    {
        /// <summary>
        /// 活体到脸
        /// </summary>
        public int aliveType;

        /// <summary>
        /// 卡号
        /// </summary>
        public string cardNo;

        /// <summary>
        /// Record identifier as returned in the reply; nothing in this class reads it.
        /// </summary>
        public int id;

        /// <summary>
        /// 识别到脸
        /// </summary>
        public int identifyType;

        /// <summary>
        /// 图片文件是否为空
        /// </summary>
        public int isImgDeleted;

        /// <summary>
        /// 是否通行 说明： true为允许通行 false为拒绝通行
        /// </summary>
        public bool isPass;

        /// <summary>
        /// 模式
        /// </summary>
        public int model;

        /// <summary>
        /// Name text as returned in the reply, held without processing.
        /// </summary>
        public string name;

        /// <summary>
        /// 权限时段
        /// </summary>
        public int passTimeType;

        /// <summary>
        /// 图片文件夹
        /// </summary>
        public string path;

        /// <summary>
        /// Integer returned alongside passTimeType; carried through unchanged.
        /// </summary>
        public int permissionTimeType;

        /// <summary>
        /// 工号，身份证号
        /// </summary>
        public string personId;

        /// <summary>
        /// 通行记录图片路径
        /// </summary>
        public string photoUrl;

        /// <summary>
        /// 识别模式
        /// </summary>
        public int recMode;

        /// <summary>
        /// 通行对象
        /// </summary>
        public int recModeType;

        /// <summary>
        /// 通行对象
        /// </summary>
        public int recType;

        /// <summary>
        /// 显示时间
        /// </summary>
        public long showTime;

        /// <summary>
        /// 0:初始化，1：未识别，2：已识别，3：网络图片
        /// </summary>
        public int state;

        /// <summary>
        /// 通行时间
        /// </summary>
        public long time;

        /// <summary>
        /// 通行对象
        /// </summary>
        public int type;
    }
    #endregion

    #region 新版删除记录
    /// <summary>
    /// 新版删除记录参数
    /// </summary>
    [Serializable]
    public class NewDeleteRecordsParam
    {
        /// <summary>
        /// 人员 ID
        /// </summary>
        public string personId;

        /// <summary>
        /// 起始时间 格式：yyyy-MM-dd HH:mm:ss
        /// </summary>
        public string startTime;

        /// <summary>
        /// 结束时间 格式：yyyy-MM-dd HH:mm:ss
        /// </summary>
        public string endTime;

        //model（模式），查询身份证记录时 -2  为二代证有照通行，-1 为二代证无照通行,新版设备该字段为 150000，如果该字段不传，则删除所有记录
        public int model;
    }
    #endregion

    #region 查询记录
    /// <summary>
    /// 查询记录参数
    /// </summary>
    [Serializable]
    public class FindRecordsParam
    {
        /// <summary>
        /// 人员 ID  不传（为空时查询所有人员通行记录）
        /// </summary>
        public string personId;

        /// <summary>
        /// 起始时间 不传（为空时表示不筛选时间） （格式：yyyy-MM-dd HH:mm:ss）
        /// </summary>
        public string startTime;

        /// <summary>
        /// 结束时间 不传（为空时表示不筛选时间）（格式：yyyy-MM-dd HH:mm:ss）
        /// </summary>
        public string endTime;

        /// <summary>
        /// 模式（用于查询身份证记录 -2 为二代证有照通行，-1 为二代证无照通行， 2 为陌生人身份证通行，1 为白名单，不传则查询所有记录）
        /// </summary>
        public int model;

        /// <summary>
        /// 长度  不传（为空或 0 时表示查询所有通行记录）
        /// （111111111：新版识别记录，
        /// 1：新版命令方式为白名单，
        /// 2-10 访客
        /// 11-12 枚静音开门，
        /// 13 图片文件为空，
        /// -1 为其他读卡器，
        /// -2 为韦根数字，
        /// -3 为二代证，
        /// -4 为韦根字符串）
        /// </summary>
        public int length;

        /// <summary>
        /// 起始位置
        /// </summary>
        public int index;
    }
    #endregion

    #region 查询IC卡记录
    /// <summary>
    /// 查询IC卡记录参数
    /// </summary>
    [Serializable]
    public class FindICRecordsParam
    {
        /// <summary>
        /// 工号
        /// </summary>
        public string personId;

        /// <summary>
        /// 起始时间
        /// </summary>
        public string startTime;

        /// <summary>
        /// 结束时间
        /// </summary>
        public string endTime;

        public int model;

        /// <summary>
        /// 长度
        /// </summary>
        public int length;

        /// <summary>
        /// Start position, written as the last key of the IC record query string.
        /// </summary>
        public int index;
    }

    /// <summary>
    /// 查询IC卡记录结果
    /// </summary>
    [Serializable]
    public class FindICRecordsData
    {
        /// <summary>
        /// Same paging type as NewFindRecordsData, so code reading pageInfo can handle both query
        /// results alike.
        /// </summary>
        public FaceFeatureRegPageInfo pageInfo;

        /// <summary>
        /// IC query records reuse FaceFeatureRegRecords, so the same record fields apply to card
        /// and face query replies.
        /// </summary>
        public List<FaceFeatureRegRecords> records;
    }
    #endregion
}
