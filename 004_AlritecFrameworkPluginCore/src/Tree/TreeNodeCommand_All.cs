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
		/// Carries the same three values as TreeNodeCommand and keeps them all private.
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

		/// <summary>
		/// Runs the node's command, as a TreeNodeCommand of the same function does when clicked.
		/// </summary>
		public void onClick()
		{
			new TreeNodeCommand(function, caller, subItems).onClick();
		}
	}
}
