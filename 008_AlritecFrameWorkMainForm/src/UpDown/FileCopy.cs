/*
 * Copies invoice.dat from the process's current directory into FP_BACKUP/<current year>/ under a
 * unique timestamped name, except for tax-disk cards. When the year folder already holds 99 or
 * more files, one of them is deleted first, and any failure is logged through LoggerClass instead
 * of being thrown.
 */
#region

using System;
using System.IO;
using Alritec.FTaxBase;
using Alritec.Framework.Plugin.Core;

#endregion

namespace Alritec.Framework.MainForm.UpDown
{
    internal class FileCopy
    {
        public void BackUpFile()
        {

            try
            {
                TaxCard pTaxCard = TaxCardFactory.CreateTaxCard(CTaxCardType.TAX_CARD_TYPE_NINE_INVOICE_BITRATE_COMPATIBLE);
                // Tax-disk cards return here, before any folder is created or file copied.
                if (pTaxCard.SpecificTaxCardType == SpecificTaxCardType.TaxDisk)
                {
                    return;
                }

                // All paths are relative to the working directory at call time, not to the
                // executable's folder.
                string sFullPath = Directory.GetCurrentDirectory();
                string sDataFile = sFullPath + @"/invoice.dat";
                string sBasePath = sFullPath + @"/FP_BACKUP/";
                if (!Directory.Exists(sBasePath))
                {
                    Directory.CreateDirectory(sBasePath);
                }

                //如果今年的文件夹不存在就新建
                string sYear = DateTime.Now.ToString("yyyy");
                string sDir = sBasePath + sYear;

                if (!Directory.Exists(sDir))
                {
                    Directory.CreateDirectory(sDir);
                }
                if (File.Exists(sDataFile))
                {
                    // The name is the second-resolution timestamp followed by 32 hex digits from
                    // the GUID's "N" format, so two backups in the same second still get distinct
                    // names and Copy never meets an existing target.
                    string tNewName = DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss-") + System.Guid.NewGuid().ToString("N") + ".dat";
                    // The loop breaks after one delete, so each call removes at most one file.
                    // Which file goes depends on GetFiles order, which is not guaranteed to be
                    // oldest first.
                    if (Directory.GetFiles(sDir).Length >= 99)
                    {
                        foreach (string fileName in Directory.GetFiles(sDir))
                        {
                            File.Delete(fileName);
                            break;
                        }
                    }
                    System.IO.File.Copy(sDataFile, sDir + "/" + tNewName);
                }

            }
            catch (Exception ex)
            {
                LoggerClass.WriteLog("EXCEPTION:DATA_BACKUP_INVOICE_DAT:" + "备份发票数据文件到本地时发生异常：" + ex.Message);
            }
        }
    }

}
