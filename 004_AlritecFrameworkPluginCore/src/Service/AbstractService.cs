/*
 * Supplies an IService base in which the public doIService and the protected virtual doService
 * each return null, and subclasses may override doService.
 */
using System.Runtime.CompilerServices;

namespace Alritec.Framework.Plugin.Core.Service
{
	public class AbstractService : IService
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object[] doIService(object[] param)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual object[] doService(object[] param)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AbstractService()
		{
		}
	}
}
