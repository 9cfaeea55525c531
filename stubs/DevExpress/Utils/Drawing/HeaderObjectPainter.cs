// Stand-in for DevExpress.Utils.Drawing.HeaderObjectPainter (DevExpress is not served): paints a plain header (background, border and caption).
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Drawing
{
    public class HeaderObjectPainter
    {
        private readonly Graphics g;
        public HeaderObjectPainter(Graphics g) { this.g = g; }

        public void DrawObject(HeaderObjectInfoArgs info)
        {
            if (g == null || info == null) return;
            g.FillRectangle(SystemBrushes.Control, info.Bounds);
            ControlPaint.DrawBorder3D(g, info.Bounds, Border3DStyle.Etched);
            // Caption only, in system colours; DevExpress also paints the InnerElements glyphs.
            TextRenderer.DrawText(g, info.Caption, SystemFonts.DefaultFont, info.Bounds, SystemColors.ControlText, (info.Arriba ? TextFormatFlags.Top | TextFormatFlags.SingleLine : TextFormatFlags.VerticalCenter) | TextFormatFlags.HorizontalCenter);
        }
    }
}
