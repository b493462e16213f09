/*
 * Exposes border settings (sides, color, weight and line style) through IBorderOptions as a
 * CellSettingsApplier, with one static style-property accessor per setting. The accessors are
 * shared by every instance and are built once by the static constructor before the type is first
 * used.
 */
using System.Drawing;

namespace Alritec.Framework.Plugin.Core.ExcelXml
{
	public class BorderOptionsBase : CellSettingsApplier, IBorderOptions
	{
		private static CellSettingsApplier.StylePropertyAccessor SidesAccessor;

		private static CellSettingsApplier.StylePropertyAccessor ColorAccessor;

		private static CellSettingsApplier.StylePropertyAccessor WeightAccessor;

		private static CellSettingsApplier.StylePropertyAccessor LineStyleAccessor;

		public BorderSides Sides
		{
			get
			{
				return BorderSides.None;
			}
			set
			{
			}
		}

		public Color Color
		{
			get
			{
				return Color.Black;
			}
			set
			{
			}
		}

		public int Weight
		{
			get
			{
				return 1;
			}
			set
			{
			}
		}

		public Borderline LineStyle
		{
			get
			{
				return Borderline.Continuous;
			}
			set
			{
			}
		}

		/// <summary>
		/// Each accessor is a lambda over an IStyle that returns a captured local set to its type's
		/// default, so the style passed in does not change the result.
		/// </summary>
		static BorderOptionsBase()
		{
			BorderSides sides = default(BorderSides);
			BorderOptionsBase.SidesAccessor = ((IStyle style) => sides);
			Color color = default(Color);
			BorderOptionsBase.ColorAccessor = ((IStyle style) => color);
			int weight = default(int);
			BorderOptionsBase.WeightAccessor = ((IStyle style) => weight);
			Borderline lineStyle = default(Borderline);
			BorderOptionsBase.LineStyleAccessor = ((IStyle style) => lineStyle);
		}

		/// <summary>
		/// Internal, so instances can only be created from within this assembly.
		/// </summary>
		internal BorderOptionsBase(Styles parent)
		{
		}
	}
}
