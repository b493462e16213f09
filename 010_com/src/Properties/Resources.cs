using System.Drawing;

namespace com.Properties
{
    /// <summary>
    /// The toolbar images Form1 loads; blank placeholders (no image files are in the tree).
    /// </summary>
    internal class Resources
    {
        internal static Bitmap 诺诺客服按钮1 { get { return new Bitmap(32, 32); } }

        internal static Bitmap 查看企业名片1 { get { return new Bitmap(32, 32); } }

        internal static Bitmap 编码云库1 { get { return new Bitmap(32, 32); } }

        internal static Bitmap 企业问题名片 { get { return new Bitmap(32, 32); } }

        internal static Bitmap 企业名片新用户 { get { return new Bitmap(32, 32); } }
    }
}
