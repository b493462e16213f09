/*
 * TabControl subclass adding no members; it behaves exactly like its base control.
 */
using System.Windows.Forms;

namespace Alritec.Framework.Plugin.Core.Controls
{
    public class AlritecTAB : TabControl
    {
    }
}
