/*
 * Sends synchronous HTTP requests with HttpWebRequest and reports the outcome as a bool plus ref
 * strings, instead of throwing. Each method applies the same request settings: uniTimeOut, no
 * 100-continue, no keep-alive and HTTP/1.0. Each then adds optional headers, writes a body if it
 * has one, and reads the whole reply into ResultString. Any exception, including a non-success
 * status (which GetResponse throws for), is caught into ErrorInfo, and every method aborts its
 * request in finally. FaceService uses the form-encoded POST and PUT variants.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Net;

namespace UniversalOfflineSDK
{
    public class HttpHelper
    {
        /// <summary>
        /// 服务器运作超时时间
        /// </summary>
        public int uniTimeOut = 5000;
        /// <summary>
        /// 提交POST请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="paramData"></param>
        /// <param name="headerDic"></param>
        /// <param name="ErrorInfo"></param>
        /// <returns></returns>
        public bool HttpWebRequestPost(string url,string paramData, Dictionary<string,string> headerDic,ref string ErrorInfo,ref string ResultString)
        {
            bool bool_Result = false;
            // ResultString is cleared first so a failed call never returns a stale reply.
            // ErrorInfo is not reset here and is written only in catch, so it keeps the caller's
            // value on success.
            ResultString = string.Empty;
            HttpWebRequest httpWebRequest = null;
            try
            {
                httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.Method = "POST";
                httpWebRequest.Timeout = uniTimeOut;
                httpWebRequest.ContentType = "application/x-www-form-urlencoded";
                // Counted as UTF-8. The StreamWriter below writes UTF-8 without a byte-order mark,
                // so the bytes written match this count.
                httpWebRequest.ContentLength = Encoding.UTF8.GetByteCount(paramData);
                // Sends the body immediately instead of waiting for a 100 Continue reply from the
                // server.
                httpWebRequest.ServicePoint.Expect100Continue = false;
                httpWebRequest.KeepAlive = false;
                // With keep-alive off and HTTP/1.0, each call opens and closes its own connection.
                httpWebRequest.ProtocolVersion = HttpVersion.Version10;
                //处理HEADER
                if (headerDic != null && headerDic.Count > 0)
                {
                    foreach (var item in headerDic)
                    {
                        // Headers.Add throws for restricted headers such as Content-Type or
                        // Content-Length. That exception is caught below and the method returns
                        // false.
                        httpWebRequest.Headers.Add(item.Key, item.Value);
                    }
                }
                using (Stream writeStream = httpWebRequest.GetRequestStream())
                {
                    // Disposing the writer flushes it and closes the request stream, which
                    // completes the body before GetResponse is called.
                    using (StreamWriter _StreamWriter = new StreamWriter(writeStream))
                    {
                        _StreamWriter.Write(paramData);
                    }
                }
                // Throws WebException for timeouts, connection errors and non-success statuses,
                // sending control to catch.
                using (HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        // The default StreamReader decodes as UTF-8 and detects a byte-order mark,
                        // whatever charset the reply declares.
                        using (StreamReader _StreamReader = new StreamReader(stream))
                        {
                            ResultString = _StreamReader.ReadToEnd();
                            // Set only after the whole body has been read, so a failure while
                            // reading still returns false.
                            bool_Result = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                bool_Result = false;
                // Only the exception message is kept, followed by CRLF, and it replaces any
                // earlier ErrorInfo.
                ErrorInfo = ex.Message + "\r\n";
            }
            finally
            {
                if (httpWebRequest != null)
                {
                    // Runs on both success and failure to release the connection. After a
                    // completed response it does not change the result.
                    httpWebRequest.Abort();
                }
                // A full garbage collection is forced after every call, whether it succeeded or
                // failed.
                GC.Collect();
            }
            return bool_Result;
        }//HttpWebRequestPost方法结束

        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="url"></param>
        /// <param name="_FileStream"></param>
        /// <param name="headerDic"></param>
        /// <param name="ErrorInfo"></param>
        /// <returns></returns>
        public bool HttpWebRequestPostFile(string url,byte[] _FileStream, Dictionary<string, string> headerDic, ref string ErrorInfo, ref string ResultString)
        {
            bool bool_Result = false;
            ResultString = string.Empty;
            HttpWebRequest httpWebRequest = null;
            try
            {
                httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.Method = "POST";
                httpWebRequest.Timeout = uniTimeOut;
                // The body is the byte array exactly as given, with no multipart framing, and
                // ContentLength is its length. A null array throws at Length inside try, so the
                // call returns false.
                httpWebRequest.ContentType = "application/form-data";
                httpWebRequest.ContentLength = _FileStream.Length;
                httpWebRequest.ServicePoint.Expect100Continue = false;
                httpWebRequest.KeepAlive = false;
                httpWebRequest.ProtocolVersion = HttpVersion.Version10;
                //处理HEADER
                if (headerDic != null && headerDic.Count > 0)
                {
                    foreach (var item in headerDic)
                    {
                        httpWebRequest.Headers.Add(item.Key, item.Value);
                    }
                }
                using (Stream writeStream = httpWebRequest.GetRequestStream())
                {
                    // The whole array is written in one call, and disposing the stream completes
                    // the body before the response is read.
                    writeStream.Write(_FileStream, 0, _FileStream.Length);
                }

                using (HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader _StreamReader = new StreamReader(stream))
                        {
                            ResultString = _StreamReader.ReadToEnd();
                            bool_Result = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                bool_Result = false;
                ErrorInfo = ex.Message + "\r\n";
            }
            finally
            {
                if (httpWebRequest != null)
                {
                    httpWebRequest.Abort();
                }
                GC.Collect();
            }
            return bool_Result;
        }//HttpWebRequestPostFile方法结束

        /// <summary>
        /// GET请求
        /// </summary>
        /// <param name="Url"></param>
        /// <param name="postDataStr"></param>
        /// <param name="headerPara"></param>
        /// <param name="ErrorInfo"></param>
        /// <returns></returns>
        public bool HttpWebRequestGet(string Url, string postDataStr, Dictionary<string, string> headerPara, ref string ErrorInfo, ref string ResultString)
        {
            bool bool_Result = false;
            // Unlike the POST helper, ErrorInfo is cleared at the start, so an empty ErrorInfo
            // after the call means no exception occurred.
            ErrorInfo = string.Empty;
            ResultString = string.Empty;
            HttpWebRequest httpWebRequest = null;
            try
            {
                // postDataStr is appended as a query string only when it is non-empty, so "/x"
                // with "a=1" becomes "/x?a=1". It is not encoded here, so the caller must pass an
                // already encoded string.
                httpWebRequest = (HttpWebRequest)WebRequest.Create(Url + (string.IsNullOrEmpty(postDataStr) ? "" : "?" + postDataStr));
                httpWebRequest.Timeout = uniTimeOut;
                httpWebRequest.ServicePoint.Expect100Continue = false;
                httpWebRequest.KeepAlive = false;
                httpWebRequest.ProtocolVersion =  HttpVersion.Version10;
                httpWebRequest.Method = "GET";
                httpWebRequest.ContentType = "text/html;charset=UTF-8";
                if (headerPara != null && headerPara.Count > 0)
                {
                    foreach (var item in headerPara)
                    {
                        httpWebRequest.Headers.Add(item.Key, item.Value);
                    }
                }
                using (HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        // The reply is decoded explicitly as UTF-8.
                        using (StreamReader _StreamReader = new StreamReader(stream, Encoding.UTF8))
                        {
                            ResultString = _StreamReader.ReadToEnd();
                            bool_Result = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorInfo = ex.Message + "\r\n";
                bool_Result = false;
            }
            finally
            {
                if (httpWebRequest != null)
                {
                    httpWebRequest.Abort();
                }
                GC.Collect();
            }
            return bool_Result;//整个方法执行结果
        }//HttpWebRequestGet方法结束

        /// <summary>
        /// Raw方式提交Post请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <param name="headerPara"></param>
        /// <param name="ErrorInfo"></param>
        /// <param name="ResultString"></param>
        /// <returns></returns>
        public bool HttpWebRequestPostRaw(string url, string data, Dictionary<string, string> headerPara, ref string ErrorInfo, ref string ResultString)
        {
            bool bool_Result = false;
            ResultString = string.Empty;
            HttpWebRequest httpWebRequest = null;
            try
            {
                httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.Method = "POST";
                // This sets the TLS version on the static ServicePointManager. It therefore
                // affects every later HTTPS request in the process, not just this one.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                httpWebRequest.KeepAlive = false;
                httpWebRequest.ProtocolVersion = HttpVersion.Version10;
                httpWebRequest.Timeout = uniTimeOut;
                httpWebRequest.ServicePoint.Expect100Continue = false; 
                httpWebRequest.ContentType = "application/json;charset=UTF-8";
                if (headerPara != null && headerPara.Count > 0)
                {
                    foreach (var item in headerPara)
                    {
                        // Skips any header whose name contains application/json, compared
                        // case-insensitively. The content type is already set above.
                        if (item.Key.ToLower().Contains("application/json"))
                        {
                            continue;
                        }
                        httpWebRequest.Headers.Add(item.Key, item.Value);
                    }
                }
                using (Stream writeStream = httpWebRequest.GetRequestStream())
                {
                    // No ContentLength is set. The body is the UTF-8 bytes of data, written in one
                    // call.
                    byte[] byteArray = Encoding.UTF8.GetBytes(data);
                    writeStream.Write(byteArray, 0, byteArray.Length);
                    writeStream.Flush();
                    // The response is requested after Flush, while the request stream's using
                    // block is still open.
                    using (HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse())
                    {
                        using (StreamReader _StreamReader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                        {
                            ResultString = _StreamReader.ReadToEnd();
                            bool_Result = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                bool_Result = false;
                ErrorInfo = ex.Message + "\r\n";
            }
            finally
            {
                if (httpWebRequest != null)
                {
                    httpWebRequest.Abort();
                }
                GC.Collect();
            }
            return bool_Result;//整个方法执行结果
        }//HttpWebRequestPostRaw方法结束

        /// <summary>
        /// Put请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <param name="headerPara"></param>
        /// <param name="Errorinfo"></param>
        /// <param name="ResultString"></param>
        /// <returns></returns>
        public bool HttpWebRequestPut(string url, string data, Dictionary<string, string> headerPara, ref string Errorinfo, ref string ResultString)
        {
            bool bool_Result = false;
            // Both ref outputs are cleared at the start, so empty values after the call mean
            // either no error or no reply text.
            Errorinfo = string.Empty;
            ResultString = string.Empty;
            HttpWebRequest httpWebRequest = null;
            try
            {
                httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.Method = "Put";
                httpWebRequest.Timeout = uniTimeOut;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                httpWebRequest.KeepAlive = false;
                httpWebRequest.ProtocolVersion = HttpVersion.Version10;
                httpWebRequest.ServicePoint.Expect100Continue = false;
                // Same form content type as the POST helper, so FaceService's form bodies can be
                // sent unchanged with PUT.
                httpWebRequest.ContentType = "application/x-www-form-urlencoded";
                if (headerPara != null && headerPara.Count > 0)
                {
                    WebHeaderCollection headerStr = new WebHeaderCollection();
                    foreach (var item in headerPara)
                    {
                        httpWebRequest.Headers.Add(item.Key, item.Value);
                    }
                }
                using (Stream writeStream = httpWebRequest.GetRequestStream())
                {
                    // The body is the UTF-8 bytes of data. No ContentLength is set here.
                    byte[] byteArray = Encoding.UTF8.GetBytes(data);
                    writeStream.Write(byteArray, 0, byteArray.Length);
                    writeStream.Flush();
                    using (HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse())
                    {
                        using (StreamReader _StreamReader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                        {
                            ResultString = _StreamReader.ReadToEnd();
                            bool_Result = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                bool_Result = false;
                Errorinfo = ex.Message + "\r\n";
                WebException webEx = ex as WebException;
                // For an HTTP error status, the WebException carries the response. Closing it
                // releases the connection, and unlike the POST helpers there is no GC.Collect in
                // finally.
                if (webEx != null && webEx.Response != null)
                {
                    webEx.Response.Close();
                }
            }
            finally
            {
                if (httpWebRequest != null)
                {
                    httpWebRequest.Abort();
                }
            }
            return bool_Result;
        }//HttpWebRequestPut方法结束

        /// <summary>
        /// Put请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <param name="headerPara"></param>
        /// <param name="Errorinfo"></param>
        /// <param name="ResultString"></param>
        /// <returns></returns>
        public bool HttpWebRequestPutRaw(string url, string data, Dictionary<string, string> headerPara, ref string Errorinfo, ref string ResultString)
        {
            bool bool_Result = false;
            Errorinfo = string.Empty;
            ResultString = string.Empty;
            HttpWebRequest httpWebRequest = null;
            try
            {
                httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                // Same flow as HttpWebRequestPut except for the JSON content type and the skipping
                // of header names that contain application/json.
                httpWebRequest.Method = "Put";
                httpWebRequest.Timeout = uniTimeOut;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                httpWebRequest.KeepAlive = false;
                httpWebRequest.ProtocolVersion = HttpVersion.Version10;
                httpWebRequest.ServicePoint.Expect100Continue = false;
                httpWebRequest.ContentType = "application/json;charset=UTF-8";
                if (headerPara != null && headerPara.Count > 0)
                {
                    WebHeaderCollection headerStr = new WebHeaderCollection();
                    foreach (var item in headerPara)
                    {
                        // Case-insensitive match on the header name, as in HttpWebRequestPostRaw.
                        if (item.Key.ToLower().Contains("application/json"))
                        {
                            continue;
                        }
                        httpWebRequest.Headers.Add(item.Key, item.Value);
                    }
                }
                using (Stream writeStream = httpWebRequest.GetRequestStream())
                {
                    byte[] byteArray = Encoding.UTF8.GetBytes(data);
                    writeStream.Write(byteArray, 0, byteArray.Length);
                    writeStream.Flush();
                    using (HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse())
                    {
                        using (StreamReader _StreamReader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                        {
                            ResultString = _StreamReader.ReadToEnd();
                            bool_Result = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                bool_Result = false;
                Errorinfo = ex.Message + "\r\n";
                // Closes the error response, if there is one, to free the connection before Abort
                // runs in finally.
                WebException webEx = ex as WebException;
                if (webEx != null && webEx.Response != null)
                {
                    webEx.Response.Close();
                }
            }
            finally
            {
                if (httpWebRequest != null)
                {
                    httpWebRequest.Abort();
                }
            }
            return bool_Result;
        }//HttpWebRequestPutRaw方法结束
    }//HttpHelper类定义结束

}//namespace UniversalOfflineSDK结束
