/*
 * Event data that carries one string, set once in the constructor and read back through BmString.
 */
using System;

namespace Alritec.Framework.Plugin.Core.Controls
{
    public sealed class TreeSelectEventArgs : EventArgs
    {
        private readonly string bmstring;

        public TreeSelectEventArgs(string BmString)
        {
            this.bmstring = BmString;
        }

        public string BmString
        {
            get { return this.bmstring; }
        }

    }
}
