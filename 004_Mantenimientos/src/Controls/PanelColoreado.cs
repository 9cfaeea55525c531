/*
 * Paints a panel with a rectangular border whose pen colour and width come from two properties,
 * drawn over the normal panel painting.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Mantenimientos.Controls
{
    public class PanelColoreado : Panel
    {
        private Color color = Color.Red;
        public Color Color
        {
            get { return color; }
            set { color = value; }
        }

        private float borderWidth = 1;
        public float BorderWidth
        {
            get { return borderWidth; }
            set { borderWidth = value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle rectangleOutline = new Rectangle(new Point(0, 0),new Size(this.Width, this.Height));

            // Zero or less draws no border. Width 1 trims one pixel so the right and bottom lines
            // stay inside. Wider pens are centred on the outline, so it is inset by half the width
            // rounded up; for example 3 insets 2 on each side.
            if (borderWidth > 0)
            {
                if (borderWidth == 1)
                {
                    rectangleOutline.Width -= 1;
                    rectangleOutline.Height -= 1;
                }
                else
                {
                    rectangleOutline.Inflate(-(int)Math.Ceiling((double)(borderWidth / 2)), -(int)Math.Ceiling((double)(borderWidth / 2)));
                }
                using (Pen pen = new Pen(color, borderWidth)) e.Graphics.DrawRectangle(pen, rectangleOutline);
            }
        }
    }
}
