/*
 * Menu command that opens the log query form. It keeps at most one instance showing at a time by
 * remembering the last form it opened in a static field.
 */
using System;
using Alritec.Framework.Plugin.Core.Command;
using Alritec.Framework.Plugin.Core;
using Alritec.Framework.Plugin.Core.Controls;
using Alritec.Framework.Plugin.Core.Util;
using log4net;


namespace Alritec.Fwkp.Rzgl.ENTRY
{
    public class RzcxEntry : AbstractCommand
    {
        private ILog loger = LogUtil.GetLogger<RzcxEntry>();


        /// <summary>
        /// Static, so every instance of the command shares it; it holds the form from the most
        /// recent ShowForm.
        /// </summary>
        private static Alritec.Fwkp.Rzgl.Form.RZCX rzcx = null;

        /// <summary>
        /// 日志查询
        /// </summary>
        protected override void RunCommand()
        {
            try
            {
                // If the remembered form is still showing, no second copy is opened; otherwise a
                // new one is created below.
                if (rzcx != null && rzcx.HasShow())
                    return;

                DockForm dockfrom = ShowForm<Alritec.Fwkp.Rzgl.Form.RZCX>();
                // ShowForm returns a DockForm, so the cast is needed to keep the RZCX reference
                // for the next HasShow check.
                rzcx = (Alritec.Fwkp.Rzgl.Form.RZCX)dockfrom;
                dockfrom.TabText = "日志查询";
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
        }

    }
}
