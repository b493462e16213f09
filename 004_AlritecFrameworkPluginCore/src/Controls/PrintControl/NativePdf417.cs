using System;
using System.Runtime.InteropServices;
using System.Text;

// The native PDF417 encoders (Windows DLLs, not here): entry points the print elements call, declared only.
namespace Common
{
    public class GenericLib
    {
        public int iTestMode, iUseBinaryMode, iRGB, iImgSizeX, iImgSizeY, iMarginPercent, iDiamCorrectLevel, iCompressCode, iColor;

        [DllImport("GenericLib.dll", EntryPoint = "ROutODPdf417Codeing")]
        private static extern IntPtr NativeROutODPdf417Codeing(IntPtr text);
        [DllImport("GenericLib.dll", EntryPoint = "RetMatrixRowWidth")]
        private static extern int NativeRetMatrixRowWidth();
        [DllImport("GenericLib.dll", EntryPoint = "RetMatrixRowHeight")]
        private static extern int NativeRetMatrixRowHeight();
        [DllImport("GenericLib.dll", EntryPoint = "GetRes")]
        private static extern IntPtr NativeGetRes();
        [DllImport("GenericLib.dll", EntryPoint = "PDF417Code_Create")]
        private static extern IntPtr NativePDF417Code_Create(int x, int y, IntPtr text, int width, int height, int mode);

        public IntPtr ROutODPdf417Codeing(IntPtr text) { return NativeROutODPdf417Codeing(text); }
        public int RetMatrixRowWidth() { return NativeRetMatrixRowWidth(); }
        public int RetMatrixRowHeight() { return NativeRetMatrixRowHeight(); }
        public IntPtr GetRes() { return NativeGetRes(); }
        public IntPtr PDF417Code_Create(int x, int y, IntPtr text, int width, int height, int mode) { return NativePDF417Code_Create(x, y, text, width, height, mode); }
    }
}

namespace Alritec.Drivers.Tools
{
    public static class PDF417
    {
        [DllImport("PDF417PTK.dll")]
        public static extern int PDF417PTK_SetStrings(IntPtr text, int count);
        [DllImport("PDF417PTK.dll")]
        public static extern int PDF417PTK_BuildBarcode();
        [DllImport("PDF417PTK.dll")]
        public static extern int PDF417PTK_SetWindow(int x, int y, int width, int height);
        [DllImport("PDF417PTK.dll")]
        public static extern int PDF417PTK_GetBitmapRow(int width, byte[] row, int rowIndex);
    }
}

namespace Alritec.Drivers
{
    public static class PropertyUtil
    {
        /// <summary>The text as the PDF417 encoder takes it: GB2312 bytes ending in a zero byte.</summary>
        public static byte[] getPDF417Str(string text)
        {
            return Encoding.GetEncoding("gb2312").GetBytes(text + "\0");
        }
    }
}

namespace Alritec.Framework.Plugin.Core.Util
{
    /// <summary>A property value that fails its check.</summary>
    public class PropertyCheckException : Exception
    {
        public PropertyCheckException(string message) : base(message) { }
    }
}
