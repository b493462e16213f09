/*
 * Converts objects to and from JSON with JavaScriptSerializer. Entry and any exception are logged
 * through Trace instead of being thrown.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Web.Script.Serialization;

namespace AutoUpdate.Utils
{
    /// <summary>
    /// json工具类
    /// </summary>
    public class JsonHelper
    {
        /// <summary>
        /// 反序列化
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="json"></param>
        /// <returns></returns>
        public static T Deserialize<T>(string json)
        {
            Trace.TraceInformation("Enter: {0}", MethodBase.GetCurrentMethod());
            try
            {
                var jsonSerializer = new JavaScriptSerializer();
                // Any parse or conversion error is swallowed, and the caller gets default(T), such
                // as null for a class, so the result must be checked.
                return jsonSerializer.Deserialize<T>(json);
            }
            catch (Exception ex)
            {
                Trace.TraceError("{0}", ex.Message);
                Trace.TraceError("{0}", ex.StackTrace);
            }
            return default(T);
        }

        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="jsonObject"></param>
        /// <returns></returns>
        public static string Serialize(object jsonObject)
        {
            Trace.TraceInformation("Enter: {0}", MethodBase.GetCurrentMethod());
            try
            {
                var jsonSerializer = new JavaScriptSerializer();
                return jsonSerializer.Serialize(jsonObject);
            }
            catch (Exception ex)
            {
                Trace.TraceError("{0}", ex.Message);
                Trace.TraceError("{0}", ex.StackTrace);
            }
            // Null signals a serialization failure, and the error itself appears only in the trace
            // log.
            return null;
        }
    }
}
