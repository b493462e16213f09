using System.Collections.Generic;

namespace Alritec.Framework.Plugin.Core.Controls
{
    /// <summary>
    /// One entry of a code tree: its name, its code (Value) and its child entries.
    /// </summary>
    public class TreeNodeTemp
    {
        public string Name { get; set; }

        public string Value { get; set; }

        public bool IsShowBM { get; set; }

        public object Item { get; set; }

        public List<TreeNodeTemp> Children { get; set; } = new List<TreeNodeTemp>();
    }
}
