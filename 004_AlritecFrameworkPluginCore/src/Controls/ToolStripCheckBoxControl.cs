/*
 * A checkbox, internal to this assembly, that starts with a transparent background and the system
 * flat style.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Alritec.Framework.Plugin.Core.Controls
{
    internal class ToolStripCheckBoxControl : AlritecCHK
    {
        public ToolStripCheckBoxControl()
            : base()
        {
            this.BackColor = Color.Transparent;
            this.FlatStyle = FlatStyle.System;
        }
    }
}
