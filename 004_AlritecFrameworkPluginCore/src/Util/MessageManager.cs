/*
 * Looks up a message by its ID in an XML file next to the executable, then either returns parts of
 * it or shows it in a dialog. Each public static helper creates a temporary instance. The
 * constructor chooses the file from the UserType app setting and reloads the XML. It reads the
 * ID's Type, Body, Operate, Solution and Title, plus three message-box settings, into a Hashtable
 * and copies them into instance fields. The ShowMsgBox overloads format the body with caller
 * values, append the solution, and pass the text to MessageBox.Show or BasePreint.PreShowInfo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using log4net;
using System.Xml;

namespace Alritec.Framework.Plugin.Core.Util
{
    /// <summary>
    ///  GW.xxx :给出错误信息和错误解决方法。
    /// </summary>
    public class MessageManager
    {
        /// <summary>
        /// XPath prefix: each part of a message is an element under root/Message named by the ID
        /// plus a suffix, e.g. ID 100 with suffix .Body gives root/Message/100.Body.
        /// </summary>
        public const string MSG_SEARCH_PATH = "root/Message/";

        private static string ALRITEC_MESSAGE_FILENAME;
        /// <summary>
        /// These text fields are filled together in GetMessageBody from a single lookup.
        /// </summary>
        private string strMessageID;
        private string strMessageBody;
        private string strMessageType;
        private string strMessageTitle;
        private string strOperate;
        private string strSolution;
        private string strFunCode;

        //messagebox
        private System.Windows.Forms.MessageBoxButtons messageBoxButtons;
        /// <summary>
        /// Set by GetMessageBoxObject and read directly by the ShowMsgBox overloads; if the lookup
        /// returns early they keep their enums' zero values (OK, Button1, None).
        /// </summary>
        private System.Windows.Forms.MessageBoxDefaultButton messageBoxDefaultButton;
        private System.Windows.Forms.MessageBoxIcon messageBoxIcon;

        /// <summary>
        /// 显示错误信息的XML文件名，这个文件只能显示错误信息，不能显示其他信息
        /// </summary>
        private static string strMsgFileName = null;

        /// <summary>
        /// 获得消息编号
        /// </summary>
        public string MessageID { get { return strMessageID; } }

        /// <summary>
        /// 获得消息正文
        /// </summary>
        public string MessageBody { get { return strMessageBody; } }

        /// <summary>
        /// 获得消息类型
        /// </summary>
        public string MessageType { get { return strMessageType; } }

        /// <summary>
        /// 获得操作类型
        /// </summary>
        public string Operate { get { return strOperate; } }

        /// <summary>
        /// 获得消息解决方案
        /// </summary>
        public string Solution { get { return strSolution; } }


        /// <summary>
		/// 构造消息管理类对象，构造时自动加载消息
		/// </summary>
		/// <param name="strMsgID">消息编号</param>
		internal MessageManager(string strMsgID)
        {
            // Writes every requested ID to standard output before the lookup.
            Console.WriteLine(strMsgID);
            // The file name must be resolved first, because the lookup loads whatever path
            // strMsgFileName holds at that moment.
            GetMsgFileName();
            GetMessageBody(strMsgID);
        }

        /// <summary>
        /// 根据用户类型获得消息文件的绝对路径
        /// </summary>
        private static void GetMsgFileName()
        {
            // The result goes into the static strMsgFileName shared by all instances, so every
            // construction resolves it again; when the chosen file does not exist, the previous
            // value (initially null) is kept.
            string aisinodir = System.Windows.Forms.Application.StartupPath;
            string strValue;

            // A missing UserType setting converts to 0 and selects the SH file; only the value 3
            // selects the QD file, and a non-numeric value throws.
            int usertype = Convert.ToInt16(System.Configuration.ConfigurationSettings.AppSettings["UserType"]);
            strValue = (usertype == 3) 
                ? Path.Combine(aisinodir, "GwmxQD.xml")
                : Path.Combine(aisinodir, "GwmxSH.xml");
            if (File.Exists(strValue))
            {
                strMsgFileName = strValue;
                return;
            }
          
        }

        private static string GetAbsolutePath(object path)
        {
            string fn = path.ToString().Trim();

            // Example: " /\sub\x.xml" is trimmed and loses both leading separators, becoming
            // "sub\x.xml", so the result is StartupPath followed by "\sub\x.xml".
            while (fn.StartsWith("/", StringComparison.OrdinalIgnoreCase) || fn.StartsWith("\\", StringComparison.OrdinalIgnoreCase))
            {
                fn = fn.Substring(1).Trim();            // 将/AlritecConfig.config 替换为 AlritecConfig.config
            }

            return Application.StartupPath + "\\" + fn;
        }

        /// <summary>
        /// 根据编号得到消息
        /// </summary>
        /// <param name="msgID"></param>
		private void GetMessageBody(string msgID)
        {

            // The lookup reloads the XML file; a missing element or an unparsable enum name throws
            // there rather than returning a partial table.
            Hashtable valueTable = GetMessageAttributes(msgID);

            // Without a type entry, the text fields and the message-box settings are left
            // untouched.
            if (!valueTable.ContainsKey(MSGAttribute.STRERRTYPE))
            {
                return;
            }

            strMessageBody = (string)valueTable[MSGAttribute.STRMSG];
            strMessageType = (string)valueTable[MSGAttribute.STRERRTYPE];
            strMessageTitle = (string)valueTable[MSGAttribute.strTitle];
            strOperate = (string)valueTable[MSGAttribute.STROPERATE];
            strSolution = (string)valueTable[MSGAttribute.STRSOLUTION];
            // The enums were already parsed into the table; this step copies them into the
            // instance fields.
            GetMessageBoxObject(valueTable);
        }

        /// <summary>
        /// 得到一个消息的信息
        /// </summary>
        /// <param name="msgID"></param>
        /// <returns></returns>
        private static Hashtable GetMessageAttributes(Object msgID)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, external DTDs or entities referenced by the file are not fetched.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(strMsgFileName);

            Hashtable hashtable = new Hashtable();
            string Version = GetVersion();

            // Stores the ID prefixed with GetVersion's text under STRERRCODE; GetMessageBody does
            // not copy this entry into a field.
            hashtable.Add(MSGAttribute.STRERRCODE, Version + msgID);
            // SelectSingleNode returns null for an absent element, so any missing part throws
            // NullReferenceException when InnerText is read.
            hashtable.Add(MSGAttribute.STRERRTYPE, xmlDoc.SelectSingleNode(MSG_SEARCH_PATH + msgID + ".Type").InnerText);
            hashtable.Add(MSGAttribute.STRMSG, xmlDoc.SelectSingleNode(MSG_SEARCH_PATH + msgID + ".Body").InnerText);
            hashtable.Add(MSGAttribute.STROPERATE, xmlDoc.SelectSingleNode(MSG_SEARCH_PATH + msgID + ".Operate").InnerText);
            hashtable.Add(MSGAttribute.STRSOLUTION, xmlDoc.SelectSingleNode(MSG_SEARCH_PATH + msgID + ".Solution").InnerText);
            hashtable.Add(MSGAttribute.strTitle, xmlDoc.SelectSingleNode(MSG_SEARCH_PATH + msgID + ".Title").InnerText);

            string strValue=xmlDoc.SelectSingleNode(MSG_SEARCH_PATH + msgID + ".MessageBoxButtons").InnerText;
            // Enum.Parse is case-sensitive here, so the element text must match a member name such
            // as YesNo exactly; GetMessageBoxObject later parses the stored value again, ignoring
            // case.
            hashtable.Add(MSGAttribute.mesMsgBoxButtons, (MessageBoxButtons)Enum.Parse(typeof(MessageBoxButtons), strValue));
            strValue = xmlDoc.SelectSingleNode(MSG_SEARCH_PATH + msgID + ".MessageBoxDefaultButton").InnerText;
            hashtable.Add(MSGAttribute.mesMsgBoxDefalutBtn,(MessageBoxDefaultButton) Enum.Parse(typeof(MessageBoxDefaultButton),strValue));
            strValue=xmlDoc.SelectSingleNode(MSG_SEARCH_PATH + msgID + ".MessageBoxIcon").InnerText;
            hashtable.Add(MSGAttribute.mesMsgBoxIcon, (MessageBoxIcon)Enum.Parse(typeof(MessageBoxIcon),strValue));

            return hashtable;
        }

        private static string GetVersion()
        {
            return "I";
        }

        /// <summary>
        /// 得到消息对应的异常类型
        /// </summary>
        /// <param name="msgID"></param>
        /// <returns></returns>
        public static string GetMessageType(string msgID)
        {
            // Each call builds a new instance, so the XML file is loaded again for every request.
            string body = (new MessageManager(msgID)).strMessageType;
            return body;
        }

        /// <summary>
        /// 获得消息正文
        /// </summary>
        /// <param name="msgID"></param>
        /// <returns></returns>
        public static string GetMessageInfo(string msgID)
        {
            string body = (new MessageManager(msgID)).strMessageBody;
            return body;
        }

        /// <summary>
        /// 获得消息与参数
        /// </summary>
        /// <param name="msgID"></param>
        /// <returns></returns>
        public static string GetMessageInfo(string msgID, object[] param)
        {
            string body = (new MessageManager(msgID)).strMessageBody; ;
            // Placeholders such as {0} in the body are filled from param; string.Format throws if
            // the body names an index at or beyond param.Length.
            return string.Format(body, param);
        }


        /// <summary>
        /// 获得消息解决方法
        /// </summary>
        /// <param name="msgID"></param>
        /// <returns></returns>
        public static string GetMessageSolution(string msgID, object[] param)
        {

            MessageManager msg = new MessageManager(msgID);
            string solution = msg.Solution;
            // A null solution returns an empty string before any formatting.
            if (solution == null)
            {
                return "";
            }

            // Counts the leading placeholders {0}, {1}, ... that appear in the solution, stopping
            // at the first absent one or at param.Length. Example: the solution "X {1}" with two
            // params stops at cnt 0 because {0} is absent, so no segment is dropped and
            // string.Format runs on the whole text.
            int cnt = 0;
            while (cnt < param.Length)
            {
                if (solution.IndexOf("{" + cnt + "}") == -1)
                {
                    break;
                }
                cnt++;
            }

            // Drops every ';'-separated segment that names an index with no parameter. Example:
            // "A {0};B {1};C {2}" with one param gives "A {0}"; when every segment is dropped the
            // solution is empty.
            if (cnt > 0)
            {
                string[] strs = (solution.Split(';'));
                int i;
                string output = string.Empty;
                for (i = 0; i < strs.Length; i++)
                {
                    // A segment is kept only if every index it names is below param.Length; a
                    // segment with no placeholder is always kept.
                    if (!Regex.Matches(strs[i], @"\{(\d+)\}").Cast<Match>().Any(m => int.Parse(m.Groups[1].Value) >= param.Length))
                    {
                        output += strs[i] + ";";
                    }
                }
                // Removes the ';' appended after the last kept segment.
                solution = output.Length > 0 ? output.Substring(0, output.Length - 1) : output;
            }

            return string.Format(solution, param);
        }


        /// <summary>
        /// 获得消息标题
        /// </summary>
        /// <param name="msgID"></param>
        /// <returns></returns>
        public static string GetMessageTitle(string msgID)
        {
            MessageManager msg = new MessageManager(msgID);
            return msg.strMessageTitle;
        }


        /// <summary>
        /// 根据消息编号显示对话框，对话框的标题取自消息定义
        /// </summary>
        /// <param name="strMsgID">消息编号</param>
        /// <returns>显示对话框的结果</returns>
        public static DialogResult ShowMsgBox(string strMsgID)
        {
            // Passes an empty array, so the body still goes through string.Format, which leaves it
            // unchanged when it contains no braces.
            return ShowMsgBox(strMsgID, new string[0]);
        }

        /// <summary>
        /// 根据消息编号显示对话框，对话框的标题取自消息定义
        /// </summary>
        /// <param name="strMsgID">消息编号</param>
        /// <param name="para">替换值，在显示的message里可以包含0,1,2等等如果需要替换为某值的话</param>
        /// <returns>显示对话框的结果</returns>
        public static DialogResult ShowMsgBox(string strMsgID, params string[] para)
        {
            // This instance only supplies the title; the overload called next looks the message up
            // again.
            MessageManager manager = new MessageManager(strMsgID);
            string strTitle = manager.strMessageTitle;
            return ShowMsgBox(strMsgID, strTitle, para);
        }

        /// <summary>
        /// 根据指定的message 显示对话框，用户可以自定义对话框的标题
        /// </summary>
        /// <param name="strMsgID">消息编号</param>
        /// <param name="strTitle">对话框的标题</param>
        /// <param name="para">替换值，在显示的message里可以包含0,1,2等等如果需要替换为某值的话</param>
        /// <returns>显示对话框的结果</returns>
        public static DialogResult ShowMsgBox(string strMsgID, string strTitle, params string[] para)
        {
            // A null ID, or one found among the values of
            // IBLLException.NO_FIND_EXCEPTION_MSG_MAPPING, is shown as plain text without reading
            // the XML file.
            if (strMsgID == null || IBLLException.NO_FIND_EXCEPTION_MSG_MAPPING.ContainsValue(strMsgID))
            {

                return MessageBox.Show(strMsgID);
            }

            MessageManager manager = new MessageManager(strMsgID);


            string body;
            // A null array leaves the body unformatted; an empty array still sends it through
            // string.Format.
            if (para != null)
            {
                body = string.Format(manager.strMessageBody, para);
            }
            else
            {
                body = manager.strMessageBody;
            }


            
            

            MessageBoxButtons messageBoxButton = MessageBoxButtons.OK;
            MessageBoxDefaultButton messageBoxDefaultButton = MessageBoxDefaultButton.Button1;
            MessageBoxIcon messageBoxIcon = MessageBoxIcon.Error;

            // The values read from the message always replace the defaults assigned just above.
            messageBoxButton = manager.messageBoxButtons;
            messageBoxDefaultButton = manager.messageBoxDefaultButton;
            messageBoxIcon = manager.messageBoxIcon;

            // The solution is appended exactly as stored, without substituting para.
            return MessageBox.Show((body + "\r\n解决方法:" + manager.strSolution), strTitle, messageBoxButton, messageBoxIcon, messageBoxDefaultButton);
        }

        /// <summary>
        /// 根据指定的message 显示对话框，使用指定的标题
        /// </summary>
        /// <param name="strMsgID">消息编号</param>
        /// <param name="strTitle">对话框的标题</param>
        /// <returns>显示对话框的结果</returns>
        public static DialogResult ShowMsgBox(string strMsgID, string strTitle)
        {
            // An empty array routes to the params overload with no substitution values.
            return ShowMsgBox(strMsgID, strTitle, new string[0]);
        }


        /// <summary>
        /// 根据指定的message 显示对话框，用户可以自定义对话框的标题，并在正文前显示操作说明
        /// </summary>
        /// <param name="strMsgID">消息编号</param>
        /// <param name="strTitle">对话框的标题</param>
        /// <param name="strOperate">操作说明</param>
        /// <param name="msgParams">替换值，在显示的message里可以包含0,1,2等等如果需要替换为某值的话</param>
        /// <returns>显示对话框的结果</returns>
        public static DialogResult ShowMsgBox(string strMsgID, string strTitle, string strOperate, params string[] msgParams)
        {
            if (strMsgID == null || IBLLException.NO_FIND_EXCEPTION_MSG_MAPPING.ContainsValue(strMsgID))
            {
                return MessageBox.Show(strMsgID);
            }

            MessageManager manager = new MessageManager(strMsgID);
            string body;

            // Same rule as the title overload: null skips formatting, and an empty array still
            // formats.
            if (msgParams != null)
            {
                body = string.Format(manager.strMessageBody, msgParams);
            }
            else
            {
                body = manager.strMessageBody;
            }

           
            MessageBoxButtons messageBoxButton = MessageBoxButtons.OK;
            MessageBoxDefaultButton messageBoxDefaultButton = MessageBoxDefaultButton.Button1;
            MessageBoxIcon messageBoxIcon = MessageBoxIcon.Error;

            messageBoxButton = manager.messageBoxButtons;
            messageBoxDefaultButton = manager.messageBoxDefaultButton;
            messageBoxIcon = manager.messageBoxIcon;

            // The caller's operation text forms the first line, ahead of the body and the
            // solution.
            return MessageBox.Show((strOperate + "\r\n" + body + "\r\n解决方法:" + manager.strSolution), strTitle, messageBoxButton, messageBoxIcon, messageBoxDefaultButton);
        }

        /// <summary>
        /// 根据指定的message 显示对话框，在正文前列出附加属性，并格式化解决方法
        /// </summary>
        /// <param name="strMsgID">消息编号</param>
        /// <param name="attrsCollection">显示在正文前的属性名和属性值</param>
        /// <param name="msgParam">消息正文的替换值</param>
        /// <param name="solutionParam">解决方法的替换值</param>
        /// <returns>显示对话框的结果</returns>
        public static DialogResult ShowMsgBox(string strMsgID, List<KeyValuePair<string, string>> attrsCollection,
                                        string[] msgParam, string[] solutionParam)
        {
            if (strMsgID == null || IBLLException.NO_FIND_EXCEPTION_MSG_MAPPING.ContainsValue(strMsgID))
            {
                return MessageBox.Show(strMsgID);
            }

            MessageManager manager = new MessageManager(strMsgID);

            string body;
            if (msgParam != null)
            {
                body = string.Format(manager.strMessageBody, msgParam);
            }
            else
            {
                body = manager.strMessageBody;
            }
            // An empty formatted body falls back to GetMessageInfo, which loads the message again
            // and returns its raw body.
            body = (String.IsNullOrEmpty(body) ? MessageManager.GetMessageInfo(strMsgID) : body);

            // For ID 300001 the solution is used as stored; for every other ID, solutionParam
            // fills its placeholders.
            string solution = strMsgID != "300001" ? string.Format(manager.strSolution, solutionParam) : manager.strSolution;

            // This overload always uses the title from the message definition.
            string strTitle = manager.strMessageTitle;

            MessageBoxButtons messageBoxButton = MessageBoxButtons.OK;
            MessageBoxDefaultButton messageBoxDefaultButton = MessageBoxDefaultButton.Button1;
            MessageBoxIcon messageBoxIcon = MessageBoxIcon.Error;

            messageBoxButton = manager.messageBoxButtons;
            messageBoxDefaultButton = manager.messageBoxDefaultButton;
            messageBoxIcon = manager.messageBoxIcon;
            string tip = "";
            // Each pair becomes one line ahead of the body; e.g. key A with value 1 gives " 【A】
            // ：1" followed by CRLF.
            foreach (var v in attrsCollection)
            {
                tip += " 【" + v.Key + "】 ：" + v.Value + "\r\n";

            }

            DialogResult result = DialogResult.No;
            // The composed text and the message's dialog settings are passed to
            // BasePreint.PreShowInfo, and its result is returned.
            result =
                 BasePreint.PreShowInfo(tip + body + "\r\n解决方法:" + solution, strTitle, messageBoxButton, messageBoxIcon
                     , messageBoxDefaultButton);
          
            return result;
        }

        /// <summary>
        /// 根据消息属性设置对话框的按钮、默认按钮和图标
        /// </summary>
        /// <param name="valueTable"></param>
        private void GetMessageBoxObject(Hashtable valueTable)
        {
            //按钮类型
            string strValue = Convert.ToString(valueTable[MSGAttribute.mesMsgBoxButtons]);
            // The table holds enum values, so Convert.ToString yields the member name (e.g.
            // YesNo), which is parsed back here with case ignored.
            messageBoxButtons = (MessageBoxButtons)Enum.Parse(typeof(MessageBoxButtons), strValue, true);

            //默认消息按钮
            strValue = Convert.ToString(valueTable[MSGAttribute.mesMsgBoxDefalutBtn]);
            messageBoxDefaultButton = (MessageBoxDefaultButton)Enum.Parse(typeof(MessageBoxDefaultButton), strValue, true);

            //消息图标
            strValue = Convert.ToString(valueTable[MSGAttribute.mesMsgBoxIcon]);
            messageBoxIcon = (MessageBoxIcon)Enum.Parse(typeof(MessageBoxIcon), strValue, true);
        }
    }
}
