/*
 * Wraps Newtonsoft.Json conversion in try/catch so callers get a bool instead of an exception.
 * FaceService uses Deserialize to turn device replies into ContentResult objects.
 */
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace UniversalOfflineSDK
{
    public class JsonHelper
    {
        /// <summary>
        /// 将JSon转换成模型对像
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="json"></param>
        /// <param name="m"></param>
        /// <returns></returns>
        public bool Deserialize<T>(string json, ref T m) where T : class
        {
            bool bool_Result = false;
            try
            {
                // If parsing throws, m is never assigned and keeps the caller's value, which
                // FaceService relies on to fill in its default result.
                m = JsonConvert.DeserializeObject<T>(json);
                bool_Result = true;
            }
            catch
            {
                bool_Result = false;
            }
            return bool_Result;
        }//方法结束

        /// <summary>
        /// 将模型转换成JSon
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="m"></param>
        /// <returns></returns>
        public bool Serialize<T>(ref string jsonString, T m) where T : class
        {
            bool bool_Result = false;
            try
            {
                // On failure, jsonString is left as the caller passed it.
                jsonString = JsonConvert.SerializeObject(m);
                bool_Result = true;
            }
            catch
            {
                bool_Result = false;
            }
            return bool_Result;
        }//方法结束
    }
}//命名空间结束
