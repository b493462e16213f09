using System.Drawing;
using System.Globalization;
using System.Resources;

namespace Alritec.Framework.Plugin.Core.Properties
{
	/// <summary>
	/// The names the files use beyond Resource.cs. No .resx ships with the project: the strings are
	/// written here and every image is a blank placeholder made in code.
	/// </summary>
	internal partial class Resources
	{
		internal static string ErrCycleDepends { get { return "插件功能之间存在循环依赖。"; } }

		internal static string CycleFunctions { get { return "循环依赖的功能："; } }

		internal static string ErrorHint { get { return "错误提示"; } }

		/// <summary>Format string: {0} is the function name, {1} its place in the sorted list.</summary>
		internal static string LogComponentLoad { get { return "加载组件[{0}] {1}"; } }

		internal static Icon Icon { get { return null; } }

		internal static Bitmap loading { get { return Blank(); } }
		internal static Bitmap PrintTaxSysSplash_972_646 { get { return Blank(); } }
		internal static Bitmap main_background { get { return Blank(); } }
		internal static Bitmap closeSmall { get { return Blank(); } }
		internal static Bitmap SqlIco { get { return Blank(); } }
		internal static Bitmap arrowLeft { get { return Blank(); } }
		internal static Bitmap arrowRight { get { return Blank(); } }
		internal static Bitmap arrowDown { get { return Blank(); } }
		internal static Bitmap chkChecked { get { return Blank(); } }
		internal static Bitmap chkUnchecked { get { return Blank(); } }
		internal static Bitmap chkCheckedDisabled { get { return Blank(); } }
		internal static Bitmap chkUncheckedDisabled { get { return Blank(); } }
		internal static Bitmap chkIndeterminate { get { return Blank(); } }
		internal static Bitmap chkIndeterminateDisabled { get { return Blank(); } }
		internal static Bitmap toolStrip_exit { get { return Blank(); } }
		internal static Bitmap toolStrip_Select { get { return Blank(); } }
		internal static Bitmap toolStrip_Delete { get { return Blank(); } }
		internal static Bitmap toolStrip_Add { get { return Blank(); } }

		/// <summary>A new blank 16x16 image on every call (callers may dispose it).</summary>
		private static Bitmap Blank()
		{
			return new Bitmap(16, 16);
		}

		/// <summary>Answers every image looked up by name with a blank placeholder.</summary>
		private sealed class BlankResourceManager : ResourceManager
		{
			public override object GetObject(string name)
			{
				return Blank();
			}

			public override object GetObject(string name, CultureInfo culture)
			{
				return Blank();
			}
		}
	}
}
