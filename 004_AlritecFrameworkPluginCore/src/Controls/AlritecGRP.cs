using System.Windows.Forms;

namespace Alritec.Framework.Plugin.Core.Controls
{
    /// <summary>
    /// Branded GroupBox that adds no members and behaves exactly like its base.
    /// </summary>
    public class AlritecGRP : GroupBox
    {
    }
}
