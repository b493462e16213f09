/*
 * Command whose validity check depends on the tax card being in server mode. SetValid forwards to
 * GetTaxMode.GetTaxModValue, which handles its own errors.
 */
using System;
using Alritec.Framework.Plugin.Core.Command;
using Alritec.Fwkp.Rzgl.Common;
using Alritec.Framework.Plugin.Core;
using Alritec.Framework.Plugin.Core.Util;
using log4net;


namespace Alritec.Fwkp.Rzgl.ENTRY
{
    public class RzglMain : AbstractCommand
    {
        private ILog loger = LogUtil.GetLogger<RzglMain>();

        /// <summary>
        /// 检查是否有税控卡
        /// </summary>
        /// <returns>true 有税控卡 false 没有 </returns>
        protected override bool SetValid()
        {
            try
            {
                // Returns true in server mode and false in any other mode.
                return GetTaxMode.GetTaxModValue();
            }
            catch (BaseException ex)
            {
                loger.Error(ex.Message);
                ExceptionHandler.HandleError(ex);
            }
            catch (Exception ex)
            {
                loger.Error(ex.Message);
                ExceptionHandler.HandleError(ex);
            }
            // Reached only after a handled exception, so a failure here also yields true.
            return true;
        }
    }
}
