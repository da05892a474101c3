/*
 * Tab page whose background is a top-to-bottom gradient from a start colour to white, repainted in
 * full on resize. SetGradient replaces the colours and angle and triggers a repaint.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace QuadeVik
{
    public class MDTabPage : TabPage
    {
        private Color GradientColor1 = Color.FromArgb(130, 165, 195);
        private Color GradientColor2 = Color.White;
        private float GradientAngle = 90.0F;

        protected void SetGradient(Color color1_, Color color2_, float angle_)
        {
            GradientColor1 = color1_;
            GradientColor2 = color2_;
            GradientAngle = angle_;

            Invalidate();

            return;
        }

        public MDTabPage()
        {
            SetStyle(
                    ControlStyles.ResizeRedraw,
                    true);
        }
        protected override void OnPaintBackground(PaintEventArgs paintEvent_)
        {
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            // A new brush is built on each paint to match the current size, and it is disposed
            // once the fill is done.
            LinearGradientBrush backgroundBrush = new LinearGradientBrush(rect, GradientColor1, GradientColor2, GradientAngle);
            paintEvent_.Graphics.FillRectangle(backgroundBrush, rect);
            backgroundBrush.Dispose();

            return;
        }
    }
}
