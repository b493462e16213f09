/*
 * Settings holder for printing a grid: title text, alignment, font and colour, body font and
 * colour, footer alignment, five boolean print flags, rows per page, and page and printer
 * settings. Values are kept in private fields, several typed as object, and each property simply
 * reads or writes its field, casting on the way out. Being Serializable, binary serialization
 * writes those private fields, including the object-typed ones.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Alritec.Framework.Plugin.Core.PrintGrid
{
    [Serializable]
    class PrintOptionsCurArgs
    {
        /// <summary>
        /// Typed object but only assigned strings through PrintTitle, so the getter's cast holds.
        /// </summary>
        private object printTitle;
        /// <summary>
        /// HorizontalAlignment fields default to Left, the enum's zero value.
        /// </summary>
        private HorizontalAlignment printTitleAlignment;
        /// <summary>
        /// Backs TitleFont; the field defaults to null, which the getter's cast returns as a null
        /// Font.
        /// </summary>
        private object titleFont;
        /// <summary>
        /// Color fields default to Color.Empty until set.
        /// </summary>
        private Color titleColor;
        /// <summary>
        /// Kept separately from titleFont; no code here derives one from the other.
        /// </summary>
        private object titleFontText;
        private object bodyFont;
        private Color bodyColor;
        private object bodyFontText;
        private bool isPrintBorder;
        private bool isPrintCountRow;
        private bool isPrintBlank;
        private bool isPrintSeqno;
        private bool isPrintFooter;
        private HorizontalAlignment footerAlignment;
        /// <summary>
        /// Setter accepts any int, including zero or negative, without checks.
        /// </summary>
        private int printRowsPerPage;
        private object pageSettings;
        /// <summary>
        /// Backs the PrinterSettings property despite its shorter name.
        /// </summary>
        private object printSettings;

        /// <summary>
        /// Leaves every field at its default: null, false, zero, Left or Color.Empty.
        /// </summary>
        public PrintOptionsCurArgs()
        {
        }

        public string PrintTitle
        {
            get { return (string)printTitle; }
            set { printTitle = value; }
        }

        public HorizontalAlignment PrintTitleAlignment
        {
            get { return printTitleAlignment; }
            set { printTitleAlignment = value; }
        }

        public HorizontalAlignment FooterAlignment
        {
            get { return footerAlignment; }
            set { footerAlignment = value; }
        }

        public Font TitleFont
        {
            get { return (Font)titleFont; }
            set { titleFont = value; }
        }

        public Color TitleColor
        {
            get { return titleColor; }
            set { titleColor = value; }
        }

        public string TitleFontText
        {
            get { return (string)titleFontText; }
            set { titleFontText = value; }
        }

        public Font BodyFont
        {
            get { return (Font)bodyFont; }
            set { bodyFont = value; }
        }

        public Color BodyColor
        {
            get { return bodyColor; }
            set { bodyColor = value; }
        }

        public string BodyFontText
        {
            get { return (string)bodyFontText; }
            set { bodyFontText = value; }
        }

        public bool IsPrintBorder
        {
            get { return isPrintBorder; }
            set { isPrintBorder = value; }
        }

        public bool IsPrintCountRow
        {
            get { return isPrintCountRow; }
            set { isPrintCountRow = value; }
        }

        public bool IsPrintBlank
        {
            get { return isPrintBlank; }
            set { isPrintBlank = value; }
        }

        public bool IsPrintSeqno
        {
            get { return isPrintSeqno; }
            set { isPrintSeqno = value; }
        }

        public bool IsPrintFooter
        {
            get { return isPrintFooter; }
            set { isPrintFooter = value; }
        }

        public int PrintRowsPerPage
        {
            get { return printRowsPerPage; }
            set { printRowsPerPage = value; }
        }

        public PageSettings PageSettings
        {
            get { return (PageSettings)pageSettings; }
            set { pageSettings = value; }
        }

        public PrinterSettings PrinterSettings
        {
            get { return (PrinterSettings)printSettings; }
            set { printSettings = value; }
        }
    }
}
