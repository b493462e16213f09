using System.Drawing;
using System.Windows.Forms;

namespace Alritec.Framework.Plugin.Core.Controls
{
    public enum RMLabelTextAlign
    {
        TopLeft,
        TopCenter,
        BottomCenter
    }

    /// <summary>
    /// Branded Label. ForBackColor is the colour behind the text, RTextAlign a second text alignment.
    /// </summary>
    public class AlritecLBL : Label
    {
        public Color ForBackColor
        {
            get { return BackColor; }
            set { BackColor = value; }
        }

        public RMLabelTextAlign RTextAlign
        {
            get { return rTextAlign; }
            set
            {
                rTextAlign = value;
                TextAlign = value == RMLabelTextAlign.BottomCenter ? ContentAlignment.BottomCenter
                    : value == RMLabelTextAlign.TopCenter ? ContentAlignment.TopCenter : ContentAlignment.TopLeft;
            }
        }

        private RMLabelTextAlign rTextAlign;
    }
}
