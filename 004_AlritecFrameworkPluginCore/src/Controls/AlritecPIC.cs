using System.Windows.Forms;

namespace Alritec.Framework.Plugin.Core.Controls
{
    /// <summary>
    /// Branded PictureBox; it can also show an image of an ImageList by index (-1 shows none).
    /// </summary>
    public class AlritecPIC : PictureBox
    {
        private int imageIndex = -1;

        public ImageList ImageList { get; set; }

        public int ImageIndex
        {
            get { return imageIndex; }
            set
            {
                imageIndex = value;
                Image = ImageList != null && value >= 0 && value < ImageList.Images.Count ? ImageList.Images[value] : null;
            }
        }
    }
}
