/*
 * Interprets XML replies from a remote service, reads the local invoice tables and reports each
 * outcome through MessageBoxExt dialogs. AnalysInfoFromServer turns a reply into either a message
 * or a page number kept in nPages, which GetPageNum hands back. When a reply has no ReturnCode it
 * falls back to ShowErrInfo. DonwloadInInterface loads the TABLE_NEWFPLYB rows for one SLXLH,
 * refreshes the tax card and reports the result. GetSLXLH builds the next SLXLH from the synced
 * date, the card's tax control code and a daily counter.
 */
namespace Alritec.Framework.MainForm.UpDown
{
    using Alritec.Framework.Dao;
    using Alritec.Fwkp.BusinessObject;
    using Alritec.FTaxBase;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.XPath;

    public class ServerUP
    {
        private string OPType = "2";
        /// <summary>
        /// One DAO per instance, shared by DonwloadInInterface, GetSLXLH and ShowErrInfo.
        /// </summary>
        private IBaseDAO dbBase = DbAccess.GetBaseDAO();
        /// <summary>
        /// Holds the CurPageNum of the last reply that carried one of the listed quiet return
        /// codes; it stays 0 until such a reply is parsed.
        /// </summary>
        private int nPages;
        private XMLDocClass _xmlOper;
        /// <summary>
        /// Captured from the Invoice singleton at construction, so DonwloadInInterface works on
        /// that card, while GetSLXLH reads the singleton again on each call.
        /// </summary>
        private TaxCard card = Alritec.FTaxBase.Invoice.GetInstance().TaxCard;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AnalysInfoFromServer(string contentFromServer)
        {
            string str = "";
            if (string.IsNullOrEmpty(contentFromServer))
            {
                MessageBoxExt.Show("对不起，和税务总局交互出现错误。");
            }
            else
            {
                XMLDocClass xmlDoc = new XMLDocClass();
                xmlDoc.LoadXml(contentFromServer);
                if (xmlDoc != null)
                {
                    XmlNode node = xmlDoc.selectSingleNode("Service/ReturnCode");
                    if (node == null)
                    {
                        this.ShowErrInfo();
                    }
                    else
                    {
                        // A non-numeric ReturnCode makes Convert.ToInt32 throw FormatException,
                        // and nothing here catches it.
                        int num = Convert.ToInt32(node.InnerText.Trim());
                        switch (num)
                        {
                            // With 0x12 to 0x15 being 18 to 21, this group covers codes 2 to 7 and
                            // 18 to 21. These codes show nothing and, if CurPageNum exists, update
                            // nPages.
                            case 2:
                            case 3:
                            case 4:
                            case 5:
                            case 6:
                            case 7:
                            case 0x12:
                            case 0x13:
                            case 20:
                            case 0x15:
                            {
                                str = "";
                                XmlNode node3 = xmlDoc.selectSingleNode("Service/Response/CurPageNum");
                                if (node3 != null)
                                {
                                    this.nPages = Convert.ToInt32(node3.InnerText.Trim());
                                }
                                break;
                            }

                            // 0x16 is 22. For 22, 99 and 100 the first ErrorMessage/Message text
                            // is shown, and nothing is shown if that node is absent.
                            case 0x16:
                            case 99:
                            case 100:
                            {
                                XmlNode node2 = xmlDoc.selectSingleNode("Service/ErrorMessages/ErrorMessage/Message");
                                if (node2 != null)
                                {
                                    str = node2.InnerText.Trim();
                                }
                                break;
                            }

                            // Every other code, including 0, 1 and 8 to 17, shows the code text
                            // itself; for example ReturnCode 1 displays "1".
                            default:
                                str = node.InnerText.Trim();
                                break;
                        }
                    }
                }
                else
                {
                    this.ShowErrInfo();
                }
            }
            // str is empty on the empty-input and ShowErrInfo paths and for the quiet codes, so no
            // second dialog follows those.
            if (str != "")
            {
                MessageBoxExt.Show(str.ToString());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AnalysUPInInterfaceDatatbleFromXXFP(DataTable dt)
        {
            int rowCount = dt.Rows.Count;
            if (rowCount != 0)
            {
                this._xmlOper.loadNamedXml("/Service/Request");
                XmlNode node2 = this._xmlOper.selectSingleNode("Service/Request");
                this._xmlOper.appendNode("FPXML", null, node2);
                node2 = this._xmlOper.selectSingleNode("Service/Request/FPXML");

                MessageBoxExt.Show(Convert.ToString(rowCount));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DonwloadInInterface(string slxlh)
        {
            // Single quotes in slxlh are doubled and null becomes empty, so the value stays inside
            // one SQL string literal.
            DataTable tableFromSql = this.dbBase.GetTableFromSql(
                " SELECT SLXLH,FPDM,FPHM,YWBMZL,CL_CODE,CL_MESSAGE,SFZFCG,SFZDY FROM TABLE_NEWFPLYB WHERE SLXLH = '" +
                (slxlh ?? "").Replace("'", "''") + "'");
            if (tableFromSql != null)
            {
                List<Dictionary<string, object>> listFPError = new List<Dictionary<string, object>>();
                string fpsucc = "";
                // fpsucc is passed by value, so it is still an empty string here after the call.
                this.GetDownloadInfoInInterface(fpsucc, listFPError);
                tableFromSql.Dispose();
                try
                {
                    this.card.ServerFlag = "Success";
                    this.card.MakeNoTaxClear();
                    this.card.RefreshTaxCardInformation();
                }
                catch
                {
                }
                if (listFPError.Count > 0)
                {
                    StringBuilder builder = new StringBuilder();
                    // Adds one CRLF to the message body for each entry in listFPError.
                    for (int i = 0; i < listFPError.Count; i++)
                    {
                        builder.Append("\r\n");
                    }
                    string str = "成功下载发票" + fpsucc + "份\r\n" + "下载失败如下\r\n" + builder.ToString();
                    MessageBoxExt.Show(str);
                }
                else
                {
                    MessageBoxExt.Show("下载发票成功");
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetPageNum()
        {
            return this.nPages;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetDownloadInfoInInterface(string fpsucc, List<Dictionary<string, object>> listFPError)
        {
            // This assigns only the local copy of the parameter.
            fpsucc = "0";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetUPFPInfo(string pageNum)
        {
            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetSLXLH()
        {
            // Substring(2, 12) throws ArgumentOutOfRangeException if the tax control code is
            // shorter than 14 characters.
            string taxCode = Alritec.FTaxBase.Invoice.GetInstance().TaxCard.TaxControlCode.Substring(2, 12);
            string sqlText = "SELECT MAX(SLXLH) AS SLXLH " + "FROM TABLE_NEWFPLYB " +
                             "WHERE SLXLH LIKE '________________________'";
            // The underscore-only LIKE pattern keeps the maximum to serials of one fixed length.
            string maxSerial = this.dbBase.GetValueFromSQL(sqlText);
            string counter = string.Empty;
            DateTime time = Alritec.FTaxBase.Invoice.GetInstance().SyncTime();
            string today = time.ToString("yyyyMMdd");
            if (!((maxSerial == null) || string.IsNullOrEmpty(maxSerial)))
            {
                // Characters 8 to 19 sit after the yyyyMMdd prefix, so this compares the stored
                // tax-code part with the current card's.
                string serialTaxCode = maxSerial.Substring(8, 12);
                if (serialTaxCode.Equals(taxCode))
                {
                    // The counter source is the SECOND column of today's rows, taken with SLXLH in
                    // descending order.
                    sqlText = "SELECT SECOND FROM TABLE_NEWFPLYB WHERE SLXLH LIKE '" + today + "%" + "' ORDER BY SLXLH DESC ";
                    counter = this.dbBase.GetValueFromSQL(sqlText);
                    if (!string.IsNullOrEmpty(counter) && !string.IsNullOrWhiteSpace(counter))
                    {
                        // "0007" becomes "0008". PadLeft never truncates, so "9999" becomes
                        // "10000" and the serial grows by one character.
                        counter = (Convert.ToInt32(counter) + 1).ToString().PadLeft(4, '0');
                    }
                    else
                    {
                        counter = "0001";
                    }
                }
                else
                {
                    counter = "0001";
                }
            }
            else
            {
                counter = "0001";
            }
            // A first serial of the day is the eight-digit date, then the 12 tax-code characters,
            // then 0001, 24 characters in all.
            return (today + taxCode + counter);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetUPFPInfoSendToServer(DataTable dt)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TestIsServerUp()
        {
        }

        private void ShowErrInfo()
        {
            // Only the row count of TABLE_UPLOAD_ERR picks between the two fixed messages; the
            // rows' contents are not displayed.
            DataTable tableFromSql = this.dbBase.GetTableFromSql(" SELECT * FROM TABLE_UPLOAD_ERR");
            if (tableFromSql.Rows.Count > 0)
            {
                MessageBoxExt.Show("对不起，联网上传出错，总局服务器返回错误信息");
            }
            else
            {
                MessageBoxExt.Show("对不起，联网上传出错，原因不明");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UPloadInPatch(string fpxl)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UPDownLoadFP()
        {
            // The OK or Cancel choice is not examined; the method returns once the reminder
            // closes.
            MessageBoxExt.Show("一次最多传一个月的发票，请确认选择上传一个月的发票", "提示", MessageBoxButtons.OKCancel,
                               MessageBoxIcon.None);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UPLoadSingleInInterface(string fpdm, string fphm, string fpzl)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ServerUP()
        {
        }
    }
}
