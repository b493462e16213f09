/*
 * Adds two buttons to the toolbar of the standard print preview dialog. It finds the dialog's
 * built-in ToolStrip among its child controls, then appends a right-aligned print settings button
 * that opens HeadFootSetForm modally, and inserts a save button at the front. It records the item
 * count after both additions. Each time the toolbar's visibility changes, the save button is
 * enabled only while the toolbar still holds at least that many items.
 */
using Alritec.Framework.Plugin.Core.Controls;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Alritec.Framework.Plugin.Core.Controls.AlritecControls
{
    using Control = System.Windows.Forms.Control;

    public class PrintPreviewDialogEx : System.Windows.Forms.PrintPreviewDialog
    {
        public string _FilePath;
        public System.Windows.Forms.ToolStripButton SaveStripBT;

        #region Constructors

        public PrintPreviewDialogEx()
        {
            ToolStrip tstriplist = null;
            foreach (Control control in Controls)
            {
                // Only an exact ToolStrip type matches here, so a ToolStrip subclass would be
                // passed over.
                if (control.GetType() == typeof(ToolStrip))
                {
                    tstriplist = (ToolStrip)control;
                    break;
                }
            }
            // With no toolbar found, the constructor stops here, so SaveStripBT stays null.
            if (tstriplist == null)
                return;

            var printSetStripBT = CreatePrintsetButton();
            // CreatePrintsetButton returns null when there is no PrintPreviewControl, and then
            // only the save button is added.
            if (printSetStripBT != null)
                tstriplist.Items.Add(printSetStripBT);

            //add the save button to the toolbar:
            SaveStripBT = new ToolStripButton();
            tstriplist.Items.Insert(0, SaveStripBT);
            // The count is taken after both additions: a toolbar with 10 items becomes 12, or 11
            // without the print settings button.
            int fullItemCount = tstriplist.Items.Count;

            tstriplist.ResumeLayout();
            tstriplist.PerformLayout();
            tstriplist.Visible = true;

            // The handler captures fullItemCount and compares against it on every visibility
            // change.
            tstriplist.VisibleChanged += delegate(object sender, EventArgs e)
            {
                ToolStrip ts = sender as ToolStrip;
                ToolStripItemCollection csi = ts.Items;

                // Save is enabled only when the toolbar holds all the items it was built with.
                if (csi.Count >= fullItemCount)
                    SaveStripBT.Enabled = true;
                else
                    SaveStripBT.Enabled = false;
            };
        }

        private ToolStripButton CreatePrintsetButton()
        {
            if (PrintPreviewControl != null)
            {
                ToolStripButton PrintsetBT = new ToolStripButton();
                PrintsetBT.Name = "PrintsetBT";
                PrintsetBT.Image = global::Alritec.Framework.Plugin.StaticResource.Printset;
                PrintsetBT.Alignment = ToolStripItemAlignment.Right;
                PrintsetBT.Visible = true;
                PrintsetBT.Text = "打印参数";
                PrintsetBT.TextImageRelation = TextImageRelation.ImageBeforeText;
                PrintsetBT.AutoToolTip = true;
                PrintsetBT.ToolTipText = "打印参数";
                // Each click opens a new HeadFootSetForm as a modal dialog.
                PrintsetBT.Click += delegate(object sender, EventArgs e)
                {
                    new HeadFootSetForm().ShowDialog();
                };
                return PrintsetBT;
            }
            return null;
        }
        #endregion
    }
}
