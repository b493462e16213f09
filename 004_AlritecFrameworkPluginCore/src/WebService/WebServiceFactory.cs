/*
 * Calls methods by reflection on classes held in an assembly. InvokeMethod finds a type by name,
 * creates an instance of it, invokes a public instance method on that instance and casts the
 * result to the caller's type.
 */
using Alritec.Framework.Plugin.Core.Util;
using log4net;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Alritec.Framework.Plugin.Core.WebService
{
    public class WebServiceFactory
    {
        private static Dictionary<string, Dictionary<string, Assembly>> buffer;
        private static Dictionary<string, Assembly> assemblyCatch;
        private Assembly asm;
        private static ILog log;

        /// <summary>
        /// Runs once before the class is first used, so the shared dictionaries and the logger
        /// exist for every static member and instance.
        /// </summary>
        static WebServiceFactory()
        {
            buffer = new Dictionary<string, Dictionary<string, Assembly>>();
            assemblyCatch = new Dictionary<string, Assembly>();
            log = LogUtil.GetLogger<WebServiceFactory>();
        }

        public static WebServiceFactory InitClientProxy(string wsdlURL)
        {
            return null;
        }

        public T InvokeMethod<T>(string className, string methodName, object[] args)
        {
            // GetType needs the namespace-qualified class name and returns null when asm has no
            // such type.
            Type type = this.asm.GetType(className);
            // Each call creates a fresh instance through the type's parameterless constructor, and
            // the cast throws if the return value is not a T.
            return (T)type.InvokeMember(methodName, BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance, null, Activator.CreateInstance(type, null), args);
        }

        public static object InvokeWebService(string url, string methodname, params object[] args)
        {
            return null;
        }

        private static string GetWsClassName(object wsUrl)
        {
            return null;
        }

        private WebServiceFactory()
        {
            this.asm = null;
        }

        private Assembly GetAssembly(string wsdlURL)
        {
            return null;
        }
    }
}
