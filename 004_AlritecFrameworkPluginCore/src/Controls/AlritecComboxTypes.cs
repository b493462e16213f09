using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;

namespace Alritec.Framework.Plugin.Core.Controls
{
    public enum EditStyle
    {
        Label,
        State_ComboBox
    }

    public enum ButtonStyle
    {
        Select,
        Style_Button,
        Style_Select
    }

    public enum AutoComplateStyle
    {
        None,
        System
    }

    public enum AlritecComboxBorderStyle
    {
        FixedSingle,
        Flat,
        MouseDown,
        MouseOver
    }

    /// <summary>
    /// Sizes, colours and shared state of the multi-column combo box and its drop-down list.
    /// </summary>
    internal static class DefaultsTpye
    {
        internal static int titleHeight = 22;
        internal static int staffHeight = 18;
        internal static int scrollWidth = 17;
        internal static int buttonWidth = 18;
        internal static int buttonHeight = 18;
        internal static int columnTextPointLeft = 5;
        internal static int columnTitleMargin = 20;
        internal static Font viewFont = new Font("宋体", 9F);
        internal static Color columnForeColor = Color.Black;
        internal static Color columnSelectedColor = Color.LightSteelBlue;
        /// <summary>Rows the drop-down list shows at once.</summary>
        internal static int Count = 8;
        /// <summary>Width of the drop-down list.</summary>
        internal static int Width = 200;
        /// <summary>Column index of each name that ShowText may name.</summary>
        internal static Dictionary<string, int> ColunmIndex = new Dictionary<string, int>();
    }

    internal static class OSVersion
    {
        /// <summary>Windows Vista and later have UAC.</summary>
        internal static bool IsUac()
        {
            return Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major >= 6;
        }
    }
}

namespace AlritecPlugIn.Util.Base
{
    internal static class PathUtilHelper
    {
        internal static string GetAssemblyDirectory(Assembly assembly)
        {
            return Path.GetDirectoryName(assembly.Location);
        }
    }
}
