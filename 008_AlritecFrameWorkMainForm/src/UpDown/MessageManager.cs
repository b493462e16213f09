using System.Windows.Forms;

using Alritec.FTaxBase;


namespace Alritec.Framework.MainForm.UpDown
{
    /// <summary>
    /// Holds the prompts shown about deduction invoices, company options, goods classification and
    /// updates.
    /// </summary>
    static class MessageManager
    {

        /// <summary>
        /// Public flag shared by all callers. It starts false and is never set in this class.
        /// </summary>
        public static bool isRestart=false;
        /// <summary>
        /// 有抵扣发票已被验证和成功比对提示
        /// </summary>
        /// <param name="fpdm"></param>
        /// <param name="fphm"></param>
        public static void showYQError(object fpdm,object fphm)
        {
        }
        /// <summary>
        /// 有抵扣发票已发起核对 提示
        /// </summary>
        /// <param name="fpdm"></param>
        /// <param name="fphm"></param>
        public static void showHZQDError(object fpdm, object fphm)
        {
        }

        /// <summary>
        /// 选项卡有错 提示
        /// </summary>
        public static DialogResult showCompanyOptionError()
        {
            // new DialogResult() is the zero value, DialogResult.None, so callers see no button
            // choice.
            return (new DialogResult());
        }
        /// <summary>
        /// 选项卡有错 提示
        /// </summary>
        /// <param name="sErrorCode"></param>
        /// <param name="sErrorMess"></param>
        public static DialogResult showCompanyOptionError(object sErrorCode, object sErrorMess)
        {

            // Returns DialogResult.None whatever code and message are passed.
            return (new DialogResult());
        }

        public static DialogResult showCompanyOptionOK()
        {

            return (new DialogResult());
        }
        /// <summary>
        /// 单张发票已被验证或者成功比对的提示
        /// </summary>
        /// <param name="fpdm"></param>
        /// <param name="fphm"></param>
        public static void showDZYQZF(object fpdm,object fphm)
        {
        }

        /// <summary>
        /// 单张发票已被验证(无法抵扣)或者成功比对的提示
        /// </summary>
        /// <param name="fpdm"></param>
        /// <param name="fphm"></param>
        public static void showDZYQWFZF(object fpdm, object fphm)
        {
        }

        public static void showYCP(object sContent)
        {

        }

        public static void showSPFLError(object sContent)
        {

        }
        public static void showSPFLInfo(object sContent)
        {
        }
        public static void showSPFLSuccess(object sContent)
        {
        }

        public static DialogResult showUpdateInfo()
        {
            // Returns DialogResult.None, so a check for OK or Yes is never true.
            return new DialogResult();
        }
    }
}
