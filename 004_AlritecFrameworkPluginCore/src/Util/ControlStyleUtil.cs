using System.Drawing;
using System.Windows.Forms;

namespace Alritec.Framework.Plugin.Core.Util
{
    public class ControlStyleUtil
    {
        /// <summary>
        /// A null strip throws NullReferenceException; each call overwrites these properties, so
        /// set custom values afterwards.
        /// </summary>
        public static void SetToolStripStyle(ToolStrip toolScript)
        {
            toolScript.BackColor = Color.Transparent;
            toolScript.BackgroundImage = null;
            toolScript.BackgroundImageLayout = ImageLayout.None;
            toolScript.Location = new System.Drawing.Point(0, 27);
            toolScript.Size = new System.Drawing.Size(732, 36);
            // Together with flow layout, items are placed starting from the right edge.
            toolScript.RightToLeft = RightToLeft.Yes;
            toolScript.LayoutStyle = ToolStripLayoutStyle.Flow;
            toolScript.GripStyle = ToolStripGripStyle.Visible;
            toolScript.ImageList = null;
            toolScript.ImageScalingSize = new System.Drawing.Size(18, 18);
            toolScript.Stretch = false;
            toolScript.TabIndex = 1;
        }
    }
}
