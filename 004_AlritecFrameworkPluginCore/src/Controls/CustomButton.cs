/*
 * Derives a button from AlritecBTN whose OnPaint override is empty and never calls base.OnPaint.
 */
using System.Windows.Forms;

namespace Alritec.Framework.Plugin.Core.Controls
{
    /// <summary>
    /// Button控件(自定义的、集成于原生Button)
    /// </summary>
    public class CustomButton : AlritecBTN
    {
        public CustomButton() : base()
        {
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
        }
    }
}
