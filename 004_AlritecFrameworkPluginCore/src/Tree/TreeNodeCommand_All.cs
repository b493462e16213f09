using System.Collections;
using System.Windows.Forms;
using Alritec.Framework.Plugin.Core.Command;
using log4net;
using Alritec.Framework.Plugin.Core.Plugin;

namespace Alritec.Framework.Plugin.Core.Tree
{
	/// <summary>
	/// TreeNodeCommand_All 的摘要说明。
	/// </summary>
	public sealed class TreeNodeCommand_All : TreeNode
	{
		/// <summary>
		/// Carries the same three values as TreeNodeCommand but keeps them all private and has no
		/// click handler.
		/// </summary>
		private Function function;
		private object caller;
		private ArrayList subItems;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal TreeNodeCommand_All(Function function, object caller, ArrayList subItems)
		{
			this.function = function;
			this.caller = caller;
			this.subItems = subItems;
		}
	}
}
