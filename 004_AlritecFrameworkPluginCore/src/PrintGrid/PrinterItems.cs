/*
 * One header or footer text entry for grid printing, pairing a string with its horizontal
 * alignment; the constructor sets both, and the properties let either be changed later.
 */
using System.Windows.Forms;

namespace Alritec.Framework.Plugin.Core.PrintGrid
{
    public class PrinterItems
    {
        private string text;
        private HorizontalAlignment align;

        public PrinterItems(string printText, System.Windows.Forms.HorizontalAlignment TextAlign)
        {
            this.text = printText;
            this.align = TextAlign;
        }

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        public HorizontalAlignment Align
        {
            get { return align; }
            set { align = value; }
        }
    }
}
