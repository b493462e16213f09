using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Xml;

namespace Alritec.Framework.Plugin.Core.Util
{
    /// <summary>
    /// Sets a property by name, from a value or from the text of a layout attribute.
    /// </summary>
    public static class ReflectionUtil
    {
        /// <summary>
        /// The attribute names the property; its text is converted to the property's type
        /// ("100, 20" for a Size, "Fill" for a DockStyle, "$Red" or "Red" for a Color).
        /// </summary>
        public static void SetPropertyValue(object obj, XmlAttribute attribute)
        {
            // Layouts name the control "name" (the loader's key) for the Name property.
            PropertyInfo property = obj.GetType().GetProperty(attribute.Name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            string text = attribute.Value;
            object value;
            if (property.PropertyType == typeof(Color) && text.StartsWith("$"))
            {
                value = Color.FromName(text.Substring(1));
            }
            else
            {
                value = TypeDescriptor.GetConverter(property.PropertyType).ConvertFromString(null, CultureInfo.InvariantCulture, text);
            }
            property.SetValue(obj, value, null);
        }

        public static void SetPropertyValue(object obj, string name, object value)
        {
            obj.GetType().GetProperty(name).SetValue(obj, value, null);
        }
    }
}
