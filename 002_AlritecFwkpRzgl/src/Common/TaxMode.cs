/*
 * Answers whether the tax card runs in server mode, through a static method that any caller can
 * use without creating the form. All callers share one static TaxCard. It is made when the class
 * initializes, and it is made again on the next call if it is null. The form part only calls an
 * empty initializer from its constructor.
 */
using System;
using System.Windows.Forms;
using Alritec.Framework.Plugin.Core;
using Alritec.Framework.Plugin.Core.Util;
using Alritec.Framework.Plugin.Core.Controls;
using Alritec.FTaxBase;
using log4net;

namespace Alritec.Fwkp.Rzgl.Common
{
    /// <summary>
    /// 取税控卡的状态
    /// </summary>
    class
        GetTaxMode : DockForm
    {
        private static bool _bHaveTaxMode = true;
        /// <summary>
        /// Created once per process when the class initializes; every call to GetTaxModValue reads
        /// this same instance.
        /// </summary>
        private static TaxCard _TaxCard = TaxCardFactory.CreateTaxCard();
        public GetTaxMode()
        {
            InitializeZhiFuChuan();
        }

        private void InitializeZhiFuChuan()
        {

        }

        /// <summary>
        /// 取税控卡的状态
        /// </summary>
        /// <returns>bool: 税控卡是否为服务器模式</returns>
        public static bool GetTaxModValue()
        {
            try
            {
                if (null == _TaxCard)
                {
                    _TaxCard = TaxCardFactory.CreateTaxCard();
                }
                // True only for ENUM_SERVER_MODE; any other mode gives false.
                return (_TaxCard.TaxMode == CTaxCardMode.ENUM_SERVER_MODE);

            }
            catch (BaseException ex)
            {
                ExceptionHandler.HandleError(ex);
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleError(ex);
            }
            // Reached only after ExceptionHandler has handled an error, so a failed read of the
            // card reports true.
            return true;
        }

    }

}
