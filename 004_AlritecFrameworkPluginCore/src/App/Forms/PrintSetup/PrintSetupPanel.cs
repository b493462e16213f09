/*
 * Stores the options of a print setup panel as a serializable record with no behaviour: text and
 * image alignment, title, caption and label strings, two fonts, two colours, five state flags, a
 * maximum length, and page and printer settings. Every property is an expression-bodied
 * pass-through to its own private field, so a read returns exactly what was last written, and
 * nothing is checked or raised on change. Reference values sit in object fields and are cast back
 * to their declared type when read.
 */
using System;
using System.Windows.Forms.VisualStyles;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing;
using System.Drawing.Printing;

namespace App.Forms.PrintSetup
{
    [Serializable]
    internal class PrintSetupPanel
    {
        private object title;
        /// <summary>
        /// Defaults to HorizontalAlignment.Left, the enum's zero value, until it is assigned.
        /// </summary>
        private HorizontalAlignment textAlign;
        private object font;
        private Color backColor;
        private object caption;
        private object headerFont;
        private Color foreColor;
        private object label;
        private bool enabled;
        private bool visible;
        /// <summary>
        /// The word checked is a C# keyword, so the field cannot use that bare name, and the
        /// Checked property exposes it instead.
        /// </summary>
        private bool isChecked;
        private bool allowDrop;
        private bool autoSize;
        private HorizontalAlignment imageAlignment;
        /// <summary>
        /// Defaults to 0, and the setter accepts any int, including negative values, without a
        /// range check.
        /// </summary>
        private int maxLength;
        private object pageSetup;
        /// <summary>
        /// This field is typed object like the other reference fields, and only the Printer setter
        /// writes it, so the getter's cast yields a PrinterSettings or null.
        /// </summary>
        private object printer;

        public string Title
        {
            get => (string)title;
            set => title = value;
        }

        public HorizontalAlignment TextAlign
        {
            get => textAlign;
            set => textAlign = value;
        }

        public HorizontalAlignment ImageAlignment
        {
            get => imageAlignment;
            set => imageAlignment = value;
        }

        public Font Font
        {
            get => (Font)font;
            set => font = value;
        }

        public Color BackColor
        {
            get => backColor;
            set => backColor = value;
        }

        public string Caption
        {
            get => (string)caption;
            set => caption = value;
        }

        public Font HeaderFont
        {
            get => (Font)headerFont;
            set => headerFont = value;
        }

        public Color ForeColor
        {
            get => foreColor;
            set => foreColor = value;
        }

        public string Label
        {
            get => (string)label;
            set => label = value;
        }

        public bool Enabled
        {
            get => enabled;
            set => enabled = value;
        }

        public bool Visible
        {
            get => visible;
            set => visible = value;
        }

        public bool Checked
        {
            get => isChecked;
            set => isChecked = value;
        }

        public bool AllowDrop
        {
            get => allowDrop;
            set => allowDrop = value;
        }

        public bool AutoSize
        {
            get => autoSize;
            set => autoSize = value;
        }

        public int MaxLength
        {
            get => maxLength;
            set => maxLength = value;
        }

        public PageSettings PageSetup
        {
            get => (PageSettings)pageSetup;
            set => pageSetup = value;
        }

        public PrinterSettings Printer
        {
            get => (PrinterSettings)printer;
            set => printer = value;
        }
    }
}
