/*
 * Holds a cell style's interior fill settings: colour, pattern colour and pattern. Static readers
 * and small setter objects read or write these same three settings on any IStyle through its
 * InteriorOptions, not on this instance.
 */
using System.Drawing;

namespace Alritec.Framework.Plugin.Core.ExcelXml
{
    public class InteriorOptionsBase: CellSettingsApplier,IInteriorOptions
    {
        private static CellSettingsApplier.StylePropertyAccessor colorAccessor;
        private static CellSettingsApplier.StylePropertyAccessor patternColorAccessor;
        private static CellSettingsApplier.StylePropertyAccessor patternAccessor;
        public Color Color { get; set; }
        public Color PatternColor { get; set; }
        public Pattern Pattern { get; set; }
        /// <summary>
        /// Only code in this assembly can create it; the parent Styles is passed to the
        /// CellSettingsApplier base.
        /// </summary>
        internal InteriorOptionsBase(Styles parent)
            : base(parent)
        {
        }
        /// <summary>
        /// The untyped argument is cast to IStyle, so anything else throws InvalidCastException;
        /// the two readers below work the same way.
        /// </summary>
        private static object GetColor(object style)
        {
            return ((IStyle)style).InteriorOptions.Color;
        }
        private static object GetPatternColor(object style)
        {
            return ((IStyle)style).InteriorOptions.PatternColor;
        }
        private static object GetPattern(object style)
        {
            return ((IStyle)style).InteriorOptions.Pattern;
        }

        /// <summary>
        /// Holds one value, and Apply copies it into the given style and returns null; the two
        /// setters below follow the same shape.
        /// </summary>
        private sealed class ColorSetter
        {
            public Color value;

            public object Apply(IStyle style)
            {
                style.InteriorOptions.Color = this.value;
                return null;
            }
        }

        private sealed class PatternColorSetter
        {
            public Color value;

            public object Apply(IStyle style)
            {
                style.InteriorOptions.PatternColor = this.value;
                return null;
            }
        }

        private sealed class PatternSetter
        {
            public Pattern value;

            public object Apply(IStyle style)
            {
                style.InteriorOptions.Pattern = this.value;
                return null;
            }
        }
    }
}
