using System;
using System.Drawing;

namespace Alritec.Framework.Plugin.Core.Controls
{
    /// <summary>
    /// Help asked for on a control, at the mouse position.
    /// </summary>
    public class HelpRequestedEventArgs : EventArgs
    {
        public HelpRequestedEventArgs(Point mousePos)
        {
            MousePos = mousePos;
        }

        public Point MousePos { get; private set; }
    }
}
