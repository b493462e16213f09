/*
 * A tree view whose nodes are clicked on to toggle between checked and unchecked and are
 * recoloured by hand when checking is turned off. The constructor loads a fixed, ordered set of
 * state images and makes the CheckBoxes property always report true. Refresh and OnLayout refresh
 * twice, first with checkBoxesVisible cleared and then with owner-drawn text. OnNodeMouseClick
 * flips a node's Checked value and its ImageIndex together, and that ImageIndex is what
 * ChangeNodeForeCorlor reads when it picks colours.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.ComponentModel;

namespace Alritec.Framework.Plugin.Core.Controls
{
    public class TriStateTreeView : AlritecTVW
    {
        #region Member Variables

        //ImageList for tri-state checkbox rendering
        private ImageList stateImages;
        /// <summary>
        /// Unless this is true, clicks never toggle nodes and OnLayout only refreshes.
        /// </summary>
        private bool useTriState = false;
        /// <summary>
        /// Cleared during the first refresh in Refresh and OnLayout, so a Refresh call made while
        /// it is false does a plain refresh and returns.
        /// </summary>
        private bool checkBoxesVisible = true;
        /// <summary>
        /// When false, clicks do nothing and top-level nodes are shown in gray.
        /// </summary>
        private bool checkBoxesEnabled = true;
        private bool preventCheckFlag;

        #endregion

        #region Constructor

        public TriStateTreeView()
            : base()
        {
            // The order of the adds sets the indexes used elsewhere: 0 SqlIco, 1 unchecked, 2
            // checked, 3 checked disabled, 4 unchecked disabled, 5 indeterminate, 6 indeterminate
            // disabled.
            ImageList list = new ImageList();
            list.ColorDepth = ColorDepth.Depth32Bit;
            list.ImageSize = new System.Drawing.Size(16, 16);

            using (Bitmap userImage = Properties.Resources.SqlIco)
            {
                // The list keeps the clone, because the loaded bitmap is disposed when the using
                // block ends.
                list.Images.Add((Image)userImage.Clone());
            }

            using (Bitmap chkUnchecked = Properties.Resources.chkUnchecked)
            {
                list.Images.Add((Image)chkUnchecked.Clone());
            }

            using (Bitmap chkChecked = Properties.Resources.chkChecked)
            {
                list.Images.Add((Image)chkChecked.Clone());
            }

            using (Bitmap chkCheckedDisabled = Properties.Resources.chkCheckedDisabled)
            {
                list.Images.Add((Image)chkCheckedDisabled.Clone());
            }

            using (Bitmap chkUncheckedDisabled = Properties.Resources.chkUncheckedDisabled)
            {
                list.Images.Add((Image)chkUncheckedDisabled.Clone());
            }

            using (Bitmap chkIndeterminate = Properties.Resources.chkIndeterminate)
            {
                list.Images.Add((Image)chkIndeterminate.Clone());
            }

            using (Bitmap chkIndeterminateDisabled = Properties.Resources.chkIndeterminateDisabled)
            {
                list.Images.Add((Image)chkIndeterminateDisabled.Clone());
            }

            this.StateImageList = list;

            this.checkBoxesVisible = true;

            this.ItemHeight = 22;

        }

        #endregion

        #region Properties

        [Category("Appearance"), Description("Sets tree view to display checkboxes or not."), DefaultValue(false)]
        public new bool CheckBoxes
        {
            get
            {
                // Always true, and the setter ignores what it is given, so designer or code
                // assignments cannot turn checkboxes off.
                return true;
            }
            set
            {
                /* take no action on this call... */
            }
        }

        [Browsable(false)]
        public new ImageList StateImageList
        {
            get
            {
                return base.StateImageList;
            }
            set
            {
                base.StateImageList = value;
            }
        }

        [Category("Appearance"), Description("Sets tree view to use tri-state checkboxes or not."), DefaultValue(false)]
        public bool CheckBoxesTriState
        {
            get
            {
                return useTriState;
            }
            set
            {
                useTriState = value;
            }
        }

        [Browsable(true)]
        [Description("Sets tree view's checkboxes can enabled or not.")]
        [DefaultValue(true)]
        public bool CheckBoxesEnabled
        {
            get
            {
                return checkBoxesEnabled;
            }
            set
            {
                checkBoxesEnabled = value;
                // Only top-level nodes are recoloured in both branches, and their children keep
                // whatever colour they had.
                if (value == true)
                {
                    ChangeNodeForeCorlor();
                }
                else
                {
                    foreach (TreeNode Node in this.Nodes)
                    {
                        Node.ForeColor = Color.Gray;
                    }
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Sets each top-level node to black when it is unchecked and its ImageIndex is not 3; any
        /// other node gets the control's ForeColor.
        /// </summary>
        private void ChangeNodeForeCorlor()
        {
            foreach (TreeNode Node in this.Nodes)
            {
                int ImageIndex = Node.ImageIndex;
                if (Node.Checked != true && ImageIndex != 3)
                {
                    Node.ForeColor = Color.Black;
                }
                else
                {
                    Node.ForeColor = this.ForeColor;
                }
            }
        }

        #endregion

        #region Overridden Methods

        public override void Refresh()
        {
            // A plain refresh is done when the control paints itself, has no window handle yet, or
            // is already in the middle of this two-step refresh.
            if ((this.GetStyle(ControlStyles.UserPaint) == true) || (!this.IsHandleCreated) || (this.checkBoxesVisible == false))
            {
                base.Refresh();
                return;
            }

            // While this is false, a Refresh call that comes back in during base.Refresh takes the
            // early path instead of starting another two-step refresh.
            this.checkBoxesVisible = false;

            base.Refresh();

            this.checkBoxesVisible = true;
            this.DrawMode = TreeViewDrawMode.OwnerDrawText;

            base.Refresh();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            // Without tri-state, every layout pass ends in a refresh, whatever property changed.
            if (!useTriState)
            {
                base.Refresh();
                return;
            }
            // Only a change of bounds on a control with a handle repeats the two-step refresh.
            if ((levent.AffectedProperty == "Bounds") && (this.IsHandleCreated))
            {
                if ((this.GetStyle(ControlStyles.UserPaint) == true) || (this.checkBoxesVisible == false))
                {
                    base.Refresh();
                    return;
                }
                this.checkBoxesVisible = false;
                base.Refresh();
                this.checkBoxesVisible = true;
                this.DrawMode = TreeViewDrawMode.OwnerDrawText;
            }
        }

        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
            base.OnAfterExpand(e);

            // After a node is expanded, the colour pass is run again, but only when checkboxes are
            // disabled.
            if (checkBoxesEnabled == false)
            {
                ChangeNodeForeCorlor();
            }
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
        }

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseClick(e);
            if (!useTriState || checkBoxesEnabled == false)
            {
                return;
            }

            // Reacts only to a left click inside the node's bounds whose point 20 pixels further
            // left falls outside them, meaning a click in the leftmost 20 pixels of the node.
            if (e.Button == MouseButtons.Left && e.Node.Bounds.Contains(e.Location) && !e.Node.Bounds.Contains(new Point(e.Location.X - 20, e.Location.Y)))
            {
                e.Node.Expand();

                // Traced: a checked node gets index 2, then 3 in the next step, and ends up
                // unchecked; an unchecked node gets 3, then 2, and ends up checked.
                if (e.Node.Checked)
                {
                    e.Node.ImageIndex = 2;
                }
                else
                {
                    e.Node.ImageIndex = 3;
                }

                if (e.Node.ImageIndex == 3 || e.Node.ImageIndex == 5)
                {
                    e.Node.ImageIndex = ((e.Node.ImageIndex == 3) ? 2 : 4);
                }
                else
                {
                    e.Node.ImageIndex = ((e.Node.ImageIndex == 2) ? 3 : 5);
                }

                this.preventCheckFlag = true;
                try
                {
                    // Checked is derived from the final ImageIndex, where 2 and 4 mean checked, so
                    // the flag and the image stay in step.
                    e.Node.Checked = ((e.Node.ImageIndex == 2 || e.Node.ImageIndex == 4) ? true : false);
                }
                finally
                {
                    this.preventCheckFlag = false;
                }
            }
        }
        #endregion
    }
}
