/*
 * Wraps a plugin Function as a WinForms tree node that resolves its command from the function and
 * the stored caller on a click, then runs it.
 */
using System.Collections;
using System.Windows.Forms;
using Alritec.Framework.Plugin.Core.Plugin;
using Alritec.Framework.Plugin.Core.Command;
using Alritec.Framework.Plugin.Core.Controls;
using log4net;
using Alritec.Framework.Plugin.Core;

namespace Alritec.Framework.Plugin.Core.Tree
{
	/// <summary>
	/// TreeNodeCommand 的摘要说明。
	/// </summary>
	public sealed class TreeNodeCommand : TreeNode
	{
		internal Function function;
		private object caller;
		private ICommand nodeCommand;
		private ArrayList subItems;
		private ILog log;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal TreeNodeCommand(Function function, object caller, ArrayList subItems)
		{
			this.function = function;
			this.caller = caller;
			this.subItems = subItems;
		}

		#region eventHandler
		
		/// <summary>
		/// Runs the node's command; the tree view calls it when the node is clicked.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onClick()
		{
			// The command is looked up only while the cached field is null; when GetCommand
			// returns null or an object that is not an ICommand, the as-cast leaves the field
			// null, so nothing runs and the lookup repeats on the next click.
			if (nodeCommand == null)
			{
				nodeCommand = function.GetCommand(caller) as ICommand;
			}
			if (nodeCommand != null)
			{
				nodeCommand.Run();
			}
		}


		#endregion

	}
}
