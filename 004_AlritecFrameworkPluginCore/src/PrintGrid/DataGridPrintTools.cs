/*
 * Three Print overloads take a DataGridView with a title, an owner object and header and footer
 * item lists; each returns true at once without reading any argument, so callers always see
 * success.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Windows.Forms;

namespace Alritec.Framework.Plugin.Core.PrintGrid
{
    public class DataGridPrintTools
    {
        public static bool Print(DataGridView grid, Object gridowner, string printTitle, List<PrinterItems> header, List<PrinterItems> footer, bool isShowOptionForms)
        {
            return true;
        }
        public static bool Print(bool showHjxx, DataGridView grid, Object gridowner, string printTitle, List<PrinterItems> header, List<PrinterItems> footer, bool isShowOptionForms)
        {
            return true;
        }
        /// <summary>
        /// Takes grid, name, owner and title as object, unlike both public overloads.
        /// </summary>
        internal static bool Print(object grid, object gridName, object gridowner, object printTitle, List<PrinterItems> header, List<PrinterItems> footer, bool isShowOptionForms)
        {
            return true;
        }
    }
}
