using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using Alritec.Framework.Plugin.Core.Proxy;

namespace Alritec.Framework.Plugin.Core.Plugin
{
    /// <summary>
    /// 描述插件中的一个菜单项的类
    /// </summary>
    public sealed partial class Function
    {
        /// <summary>
        /// One menu function. Its enabled, checked and permission states are kept in separate
        /// fields and can differ independently.
        /// </summary>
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
            return null;
        }

        public bool HasPermit
        {
            get { return true; }
        }

        /// <summary>
        /// Raised so that menu items built from this function can refresh their enabled state.
        /// </summary>
        internal event UpdateStatusEventHandler updateStatusEvent;

        /// <summary>
        /// Raised so that menu items built from this function can refresh their checked state.
        /// </summary>
        internal event UpdateCheckableEventHandler updateCheckableEvent;

        internal string Id
        {
            get { return null; }
        }

        internal bool IsChecked
        {
            get { return true; }
            set { }
        }

        internal bool Enable
        {
            get { return true; }
            set { }
        }

        internal Dictionary<string, string> Properties
        {
            get { return null; }
            set { }
        }

        internal PlugIn PlugIn
        {
            get { return null; }
        }

        /// <summary>
        /// InsertAfter and InsertBefore carry this function's placement relative to other
        /// functions.
        /// </summary>
        internal string InsertAfter
        {
            get { return null; }
            set { }
        }

        internal string InsertBefore
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Permission is given once here. HasPermit exposes only a getter.
        /// </summary>
        internal Function(PlugIn plugIn, string name, Dictionary<string, string> properties, bool hasPermit)
        {
        }

        internal object BuildFunction(object owner, ArrayList subItems)
        {
            return null;
        }

        internal object BuildFunction_All(object owner, ArrayList subItems)
        {
            return null;
        }
    }
}
