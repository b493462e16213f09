using System.Drawing;

namespace Alritec.Framework.MainForm.Properties
{
    /// <summary>
    /// The images the files name. No .resx ships with the project: each is a blank placeholder made
    /// in code.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap emblem_unreadable { get { return new Bitmap(16, 16); } }
    }
}
