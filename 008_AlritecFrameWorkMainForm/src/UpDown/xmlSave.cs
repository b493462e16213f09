/*
 * Works out three save folders under the directory one level above the program's base directory,
 * the first time the class is used. It then creates those folders, unless the tax card reports an
 * empty tax code. canXmlSave is set to false and no shown code sets it to anything else. The save
 * methods have empty bodies.
 */
using System;
using System.IO;

using Alritec.FTaxBase;


namespace Alritec.Framework.MainForm.UpDown
{
    static class xmlSave
    {
        /// <summary>
        /// The paths are held as object, and later steps read them back with "as string".
        /// </summary>
        internal static object sXmlSavePathLog;
        internal static object sXmlSavePathOutFile;
        internal static object sXmlSavePathOutFileFWPT;
        
        internal static bool canXmlSave = false;
        static xmlSave()
        {
            TaxCard taxcard;

            // CreateDirectory on the base directory supplies a DirectoryInfo whose Parent is the
            // folder above it; for example, base C:\App\bin\ gives C:\App\Data\LOG.
            sXmlSavePathLog = Path.Combine(Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory).Parent.FullName, "Data\\LOG");
            sXmlSavePathOutFile = Path.Combine(Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory).Parent.FullName,
                "Data\\OutFile\\");
            sXmlSavePathOutFileFWPT = Path.Combine(Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory).Parent.FullName,
                "fapiao/Data/OutFile/");
            canXmlSave = false;
            
            taxcard = new TaxCard(CTaxCardType.TAX_CARD_TYPE_FPKJ);
            
            // An empty tax code returns here, leaving all three folders uncreated.
            if (taxcard != null && taxcard.TaxCode == "")
            {
                return;
            }

            // Each folder is created only when its path is non-empty; CreateDirectory leaves
            // existing folders unchanged.
            if (!string.IsNullOrEmpty(sXmlSavePathLog as string))
            {
                Directory.CreateDirectory(sXmlSavePathLog as string);
            }

            if (!string.IsNullOrEmpty(sXmlSavePathOutFile as string))
            {
                Directory.CreateDirectory(sXmlSavePathOutFile as string);
            }
            if (!string.IsNullOrEmpty(sXmlSavePathOutFileFWPT as string))
            {
                Directory.CreateDirectory(sXmlSavePathOutFileFWPT as string);
            }
        }
        
        
        /// <summary>
        /// 保存XML 调试文件
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="sFileName"></param>
        internal static void SaveDebugFile(object xmlDoc, object sFileName)
        {
        }

        /// <summary>
        /// Returns null for every input.
        /// </summary>
        internal static string GetXMLFileFullName(object sFileName, object sXmlSavePathOutFile)
        {
            return null;
        }

        /// <summary>
        /// 保存XML
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="sFileName"></param>
        internal static void Save(object xmlDoc, object sFileName, object sXmlSavePathOutFile)
        {
        }
    }
}
