/*
 * Tab control that fills its area with a linear gradient, by default from red to light slate gray
 * at 90 degrees (top to bottom). SetGradient changes the colours and angle, then invalidates the
 * control so the next paint uses them.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace QuadeVik
{
    public class MDTabControl : TabControl
    {
        private Color GradientColor1 = Color.FromArgb(255, 0, 0);
        private Color GradientColor2 = Color.LightSlateGray;
        private float GradientAngle = 90.0F;

        protected void SetGradient(Color color1_, Color color2_, float angle_)
        {
            GradientColor1 = color1_;
            GradientColor2 = color2_;
            GradientAngle = angle_;

            Invalidate();

            return;
        }

        public MDTabControl()
        {
            // ResizeRedraw repaints the whole control on resize, so the gradient is stretched over
            // the new size instead of only the newly exposed strips being drawn.
            SetStyle(
                    ControlStyles.ResizeRedraw,
                    true);
        }
        protected override void OnPaint(PaintEventArgs paintEvent_)
        {
            // Each fill covers the whole control; with no tab pages nothing is drawn.
            foreach (TabPage tabPage in TabPages)
            {
                Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
                LinearGradientBrush backgroundBrush;
                backgroundBrush = new LinearGradientBrush(rect, GradientColor1, GradientColor2, GradientAngle);
                paintEvent_.Graphics.FillRectangle(backgroundBrush, rect);
                backgroundBrush.Dispose();
            }

            return;
        }
        protected override void OnPaintBackground(PaintEventArgs paintEvent_)
        {
            foreach (TabPage tabPage in TabPages)
            {
                Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
                LinearGradientBrush backgroundBrush;
                backgroundBrush = new LinearGradientBrush(rect, GradientColor1, GradientColor2, GradientAngle);
                paintEvent_.Graphics.FillRectangle(backgroundBrush, rect);
                backgroundBrush.Dispose();
            }

            return;
        }
    }
}
