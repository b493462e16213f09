using System.ComponentModel;
using System.Globalization;

namespace Alritec.Framework.Plugin.Core.Controls
{
    /// <summary>
    /// Stands for the resource manager of a designer form whose .resx does not exist: it applies nothing,
    /// so the controls keep the values set in code.
    /// </summary>
    internal sealed class NoResxResourceManager : ComponentResourceManager
    {
        public override void ApplyResources(object value, string objectName, CultureInfo culture)
        {
        }
    }
}
