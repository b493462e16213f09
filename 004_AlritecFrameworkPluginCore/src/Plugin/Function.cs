/*
 * Holds one plugin function (a menu item), made up of its name, attribute dictionary, owning
 * plugin, permission flag and enable and checked state. Setting Enable or IsChecked stores the
 * value and then raises the matching internal event, so a listener can follow the change.
 * BuildFunction picks a proxy from PlugInTree.Proxys by the "type" attribute and passes this
 * function and its sub-items to it. GetCommand instead creates the "class" attribute's object
 * through the plugin. InsertAfter and InsertBefore read and write ordering keys in the same
 * dictionary.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using Alritec.Framework.Plugin.Core.Command;
using Alritec.Framework.Plugin.Core.Proxy;

namespace Alritec.Framework.Plugin.Core.Plugin
{
    /// <summary>
    /// 描述插件中的一个菜单项的类
    /// </summary>
    public sealed partial class Function
    {
        private string _name;
        private Dictionary<string, string> properties;
        private PlugIn plugIn;
        private UpdateStatusEventHandler updateStatusHandler;
        private UpdateCheckableEventHandler updateCheckableHandler;
        private bool enable;
        private bool isChecked;
        private bool hasPermit;

        public override string ToString()
        {
            return _name;
        }

        public bool HasPermit
        {
            get { return hasPermit; }
        }

        internal event UpdateStatusEventHandler updateStatusEvent;

        internal event UpdateCheckableEventHandler updateCheckableEvent;

        /// <summary>
        /// The function's name; its sub-functions sit in the tree under its path plus "/" + Id.
        /// </summary>
        internal string Id
        {
            get { return _name; }
        }

        internal bool IsChecked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                // The new value is stored first, so it is kept even when no one has subscribed and
                // no event is raised.
                if (updateCheckableEvent != null)
                {
                    updateCheckableEvent(value);
                }
            }
        }

        internal bool Enable
        {
            get { return enable; }
            set
            {
                enable = value;
                if (updateStatusEvent != null)
                {
                    updateStatusEvent(value);
                }
            }
        }

        internal Dictionary<string, string> Properties
        {
            get { return properties; }
            set { properties = value; }
        }

        internal PlugIn PlugIn
        {
            get { return plugIn; }
        }

        internal string InsertAfter
        {
            // Returns null when the key is absent instead of letting the indexer throw
            // KeyNotFoundException.
            get { return properties.ContainsKey("insertafter") ? properties["insertafter"] : null; }
            // Writes into the dictionary passed to the constructor, so the change shows wherever
            // that dictionary is shared.
            set { properties["insertafter"] = value; }
        }

        internal string InsertBefore
        {
            get { return properties.ContainsKey("insertbefore") ? properties["insertbefore"] : null; }
            set { properties["insertbefore"] = value; }
        }

        /// <summary>
        /// The dictionary is kept by reference, not copied. PlugInPath.LoadPath always passes true
        /// for hasPermit.
        /// </summary>
        internal Function(PlugIn plugIn, string name, Dictionary<string, string> properties, bool hasPermit)
        {
            this.plugIn = plugIn;
            this._name = name;
            this.properties = properties;
            this.hasPermit = hasPermit;
            // A new function starts enabled and unchecked, and no event is raised here.
            this.enable = true;
        }

        /// <summary>
        /// Builds the UI object of this function through the proxy its "type" attribute names.
        /// </summary>
        internal object BuildFunction(object owner, ArrayList subItems)
        {
            // Throws KeyNotFoundException if the "type" attribute is missing or no proxy is
            // registered under its value.
            return PlugInTree.Proxys[properties["type"]].BuildFunction(owner, this, subItems);
        }

        internal object BuildFunction_All(object owner, ArrayList subItems)
        {
            // Ignores the "type" attribute and always uses the "treeNode_All" proxy;
            // PlugInTreeNode.BuildChilds takes this path when isAll is true.
            return PlugInTree.Proxys["treeNode_All"].BuildFunction(owner, this, subItems);
        }

        /// <summary>
        /// The command named by the "class" attribute, with the caller as its owner; null when the
        /// function names no class.
        /// </summary>
        internal IBaseCommand GetCommand(object caller)
        {
            if (!properties.ContainsKey("class"))
            {
                return null;
            }
            // Creates a new object on every call. The cast throws InvalidCastException if that
            // object is not an IBaseCommand.
            IBaseCommand command = (IBaseCommand)plugIn.CreateFunctionObject(properties["class"]);
            command.Owner = caller;
            return command;
        }
    }
}
