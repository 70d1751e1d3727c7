/*
 * Defines two serializable result holders carrying a numeric result, a success flag, a message and
 * a code string; the generic one also carries a payload given to its constructor.
 */
using Newtonsoft.Json;
using System;

namespace UniversalOfflineSDK
{
    /// <summary>
    /// Description:所有返回类型的父类
    /// </summary>
    [Serializable]
    public class ContentResult
    {
        public int result = 0;
        /// <summary>
        /// Starts false, so a result counts as unsuccessful until something sets it.
        /// </summary>
        public bool success = false;
        public string msg = string.Empty;

        public string code = string.Empty;

    }

    /// <summary>
    /// Description:所有返回类型的父类
    /// </summary>
    [Serializable]
    public class ContentResult<T> 
    {
        public T data;
        public string code = string.Empty;

        /// <summary>
        /// This is the only constructor, so every instance must be created with a payload, which
        /// may be null or default.
        /// </summary>
        public ContentResult(T A)
        {
            this.data = A;
        }
        public int result = 0;
        public bool success = false;
        public string msg = string.Empty;
    }
}
