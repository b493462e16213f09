/*
 * Keeps static service state: a logger and two dictionaries, all created once by the static
 * constructor. In the shown code, RegPubService always returns true, InvokePubService returns
 * null, GetService returns default(T1), and ClearService does nothing.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using Alritec.Framework.Plugin.Core.Util;
using log4net;

namespace Alritec.Framework.Plugin.Core.Service
{
	public class ServiceFactory
	{
		private static Dictionary<string, object> catchAssembly;

		private static ILog log;

		private static Dictionary<string, string[]> services;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ClearService()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool RegPubService(string name, string assembly, string className, Assembly asb = null)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static object[] InvokePubService(string name, object[] param)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static T1 GetService<T1, T2>()
		{
			return default(T1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ServiceFactory()
		{
		}

		/// <summary>
		/// The runtime runs this once, before the first use of ServiceFactory, so log, services and
		/// catchAssembly are already set when any static method runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static ServiceFactory()
		{
			log = LogUtil.GetLogger<ServiceFactory>();
			services = new Dictionary<string, string[]>();
			catchAssembly = new Dictionary<string, object>();
		}
	}
}
