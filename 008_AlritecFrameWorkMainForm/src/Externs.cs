/*
 * Declares one native entry point imported from DLLUSB.dll, which takes a window handle, along
 * with static helpers that take a Windows message by reference and a layout for marshaling a
 * device-interface broadcast record.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace Alritec.Framework.MainForm
{

    /// <summary>

    /// 外部函数（dll）声明类

    /// </summary>

    class Externs
    {

        /// <summary>

        /// 注册通知

        /// </summary>

        /// <param name="Handle"></param>

        /// <returns></returns>

        [DllImport("DLLUSB.dll", EntryPoint = "oRegisterDeviceInterface")]

        public static extern int oRegisterDeviceInterface(IntPtr Handle);



        /// <summary>

        /// 检查是否有设备插拔事件

        /// </summary>

        /// <param name="m"></param>

        /// <returns></returns>

        public static int CheckDevice(ref Message m)

        {
            // Returns 0 for every message, and m is neither read nor changed here.
            return 0;
        }

        static private string GetID(ref Message m)
        {
            return "";
        }
        static private bool CheckJSP(object DeviceID)
        {
            return true;
        }

        static private bool CheckBSP(object DeviceID)
        {
            return true;
        }

        internal struct DEV_BROADCAST_DEVICEINTERFACE
        {
            public uint dbcc_size;
            public uint dbcc_devicetype;
            public uint dbcc_reserved;
            public Guid dbcc_classguid;
            /// <summary>
            /// ByValArray with SizeConst 128 makes the marshaler copy exactly 128 chars inline
            /// after the class GUID.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public char[] dbcc_name;
        }
    }
}
