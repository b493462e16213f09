using System.Collections.Generic;
using System.Windows.Forms;
using Alritec.Framework.Plugin.Core.MessageDlg;

namespace Alritec.Framework.Plugin.Core.Util
{
    /// <summary>
    /// Keys of the attribute table MessageManager reads for one message.
    /// </summary>
    public static class MSGAttribute
    {
        public const string STRERRCODE = "ErrCode";
        public const string STRERRTYPE = "Type";
        public const string STRMSG = "Body";
        public const string STROPERATE = "Operate";
        public const string STRSOLUTION = "Solution";
        public const string strTitle = "Title";
        public const string mesMsgBoxButtons = "MessageBoxButtons";
        public const string mesMsgBoxDefalutBtn = "MessageBoxDefaultButton";
        public const string mesMsgBoxIcon = "MessageBoxIcon";
    }

    public static class IBLLException
    {
        /// <summary>Exception names that have no message in the catalogue, and the text shown for them.</summary>
        public static readonly Dictionary<string, string> NO_FIND_EXCEPTION_MSG_MAPPING = new Dictionary<string, string>();
    }

    public static class BasePreint
    {
        /// <summary>Shows the text in the program's message box and returns the button chosen.</summary>
        public static DialogResult PreShowInfo(string text, string title, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            using (SysMessageBox box = new SysMessageBox(title, text, buttons, icon, defaultButton))
            {
                DialogResult result = box.ShowDialog();
                return box.ResultCode != DialogResult.None ? box.ResultCode : result;
            }
        }
    }
}
