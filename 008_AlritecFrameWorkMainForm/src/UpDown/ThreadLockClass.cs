/*
 * Holds process-wide lock objects and status values, one pair for the up side and one for the down
 * side, created once by the static constructor before any first access.
 */
namespace Alritec.Framework.MainForm.UpDown
{
    class ThreadLockClass
    {
         internal static object upThreadLock;
        internal static object downThreadLock;
        internal static ThreadLockStatusModel upTreadStatus;
        internal static ThreadLockStatusModel downTreadStatus;

        static ThreadLockClass()
        {
            upThreadLock = new object();
            downThreadLock = new object();
            upTreadStatus = ThreadLockStatusModel.Empty;
            downTreadStatus = ThreadLockStatusModel.Empty;
        }
    }
}
