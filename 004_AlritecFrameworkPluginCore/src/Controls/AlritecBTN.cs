using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Alritec.Framework.Plugin.Core.Controls
{
    public enum MouseState
    {
        Normal,
        Over,
        Hover,
        Down,
        Leave
    }

    /// <summary>
    /// Branded Button. It keeps the mouse state and the border/shape settings that the owner-drawn
    /// subclasses (AlritecButton, CustomButton) paint with.
    /// </summary>
    public class AlritecBTN : Button
    {
        protected MouseState _MouseState = MouseState.Normal;
        protected float _BorderWidth = 1F;

        public Color BorderColor { get; set; }

        public float BorderWidth
        {
            get { return _BorderWidth; }
            set { _BorderWidth = value; Invalidate(); }
        }

        public int ImageIndent { get; set; }

        public int radius { get; set; }

        public bool EnableGlowingBar { get; set; }

        /// <summary>Rotation angle, in degrees, of the text of left/right aligned buttons.</summary>
        public double Angle { get; set; }

        /// <summary>Outline of the button: its client rectangle.</summary>
        public GraphicsPath Path
        {
            get
            {
                GraphicsPath path = new GraphicsPath();
                path.AddRectangle(ClientRectangle);
                return path;
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            _MouseState = MouseState.Over;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _MouseState = MouseState.Leave;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            _MouseState = MouseState.Down;
            Invalidate();
            base.OnMouseDown(mevent);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            _MouseState = MouseState.Over;
            Invalidate();
            base.OnMouseUp(mevent);
        }

        /// <summary>Centre point of a rectangle.</summary>
        public Point The_Center(Rectangle rect)
        {
            return new Point(rect.Left + rect.Width / 2, rect.Top + rect.Height / 2);
        }

        /// <summary>
        /// Origin of rect, in its own coordinates, turned by angle degrees around the centre (cx, cy).
        /// </summary>
        public PointF RectRotationAngle(Rectangle rect, int cx, int cy, double angle)
        {
            double a = angle * Math.PI / 180;
            double x = -cx, y = -cy;
            return new PointF((float)(x * Math.Cos(a) - y * Math.Sin(a) + cx), (float)(x * Math.Sin(a) + y * Math.Cos(a) + cy));
        }
    }
}
