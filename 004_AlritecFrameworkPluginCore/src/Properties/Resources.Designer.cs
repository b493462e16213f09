using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace Alritec.Framework.Plugin.Core.Properties
{
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0"), DebuggerNonUserCode]
	internal partial class Resources
	{
		private static object resourceMan;

		private static object resourceCulture;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Resources()
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return resourceMan as ResourceManager ?? (ResourceManager)(resourceMan = new BlankResourceManager());
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (CultureInfo)resourceCulture;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				resourceCulture = value;
			}
		}

		internal static Bitmap bg
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap btn_close
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap btn_max
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap btn_mini
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap btn_restore
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap ccmb
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap down
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap GridTurnNextPageHover
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap GridTurnNextPageNomal
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap GridTurnPrePageHover
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap GridTurnPrePageNomal
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap HYFPBG
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap JDCFPBG
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap JDCFPNEWBG
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap JDCFPNEWBG2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap ldown
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap lleft
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Icon logo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return default(Icon);
			}
		}

		internal static Bitmap lright
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap lup
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap Man
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap menu_hover
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap menu_normal
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap morearrow
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap NavigateMenuDownScrollHover
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap NavigateMenuDownScrollNormal
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap NavigateMenuHide
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap NavigateMenuItemHide
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap NavigateMenuItemOpen
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap NavigateMenuOpen
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap NavigateMenuSelected
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap NavigateMenuSelectedon
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap NavigateMenuUpScrollHover
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap NavigateMenuUpScrollNormal
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap NavigateToolScripAdd
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap NavigateToolScripDown
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap navigateToolScripLeft
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap navigateToolScripRight
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap NavigateToolScripUp
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap none
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap PTFPBG
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap right
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap secondhandcar
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap TabControlSkinClose
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap TabControlSkinClose1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap tbdown
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap tbenter
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap toolstripBack
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap Wait
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap ZYFPBG
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap 修改分类
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap 增加分类
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap 增加编码
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap 显示名称
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap 显示编码
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap 编码族减位
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap 编码族删除
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap 编码族增位
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap 编码族管理
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap 编码族管理_白
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}

		internal static Bitmap 编码族管理1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Blank();
			}
		}
	}
}
