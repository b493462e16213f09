/*
 * Turns a Function into a toolbar entry: a drop-down button holding the children's items, or a
 * plain button when there are none. The enabled state comes from Enable and the command's isValid
 * when the entry is built. After that, updateStatusEvent updates it.
 */
using System.Collections;
using System.Windows.Forms;
using Alritec.Framework.Plugin.Core.Command;
using Alritec.Framework.Plugin.Core.Plugin;
using Alritec.Framework.Plugin.Core.Util;
using log4net;

namespace Alritec.Framework.Plugin.Core.Proxy
{
    internal sealed class ToolbarItemProxy : IProxy
    {
        /// <summary>
        /// A ToolStripButton with the function's label (a ToolStripDropDownButton when it has
        /// sub-items); enabled as the command's isValid says, and a click runs the command.
        /// </summary>
        public object BuildFunction(object caller, Function function, ArrayList subItems)
        {
            string label;
            function.Properties.TryGetValue("label", out label);
            ToolStripItem item;
            // Unlike the menu proxy, an empty but non-null subItems list also gives a plain
            // ToolStripButton rather than an empty drop-down.
            if (subItems != null && subItems.Count > 0)
            {
                ToolStripDropDownButton button = new ToolStripDropDownButton(label);
                // Every element must be a ToolStripItem, or the array conversion throws
                // InvalidCastException.
                button.DropDownItems.AddRange((ToolStripItem[])subItems.ToArray(typeof(ToolStripItem)));
                item = button;
            }
            else
            {
                item = new ToolStripButton(label);
            }
            IBaseCommand command = function.GetCommand(caller);
            // isValid is checked only once; later calls to updateStatusEvent set Enabled directly,
            // without consulting Enable or isValid again.
            item.Enabled = function.Enable && (command == null || command.isValid());
            // The command is captured at build time, so a null command makes the click a no-op.
            item.Click += delegate { if (command != null) command.Run(); };
            function.updateStatusEvent += delegate(bool enable) { item.Enabled = enable; };
            return item;
        }
    }
}
