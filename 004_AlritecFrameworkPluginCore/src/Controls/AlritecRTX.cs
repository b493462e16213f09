using System.Windows.Forms;

namespace Alritec.Framework.Plugin.Core.Controls
{
    /// <summary>
    /// Branded RichTextBox; it may be made at a given width and height.
    /// </summary>
    public class AlritecRTX : RichTextBox
    {
        public AlritecRTX()
        {
        }

        public AlritecRTX(int width, int height)
        {
            Size = new System.Drawing.Size(width, height);
        }
    }
}
