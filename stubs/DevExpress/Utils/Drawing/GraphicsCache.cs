// Stand-in for DevExpress.Utils.Drawing.GraphicsCache (DevExpress is not served): the Graphics a custom-draw handler paints on, with its text helper.
using System.Drawing;

namespace DevExpress.Utils.Drawing
{
    public class GraphicsCache
    {
        public GraphicsCache(Graphics graphics) { Graphics = graphics; }
        public Graphics Graphics { get; }
        public void DrawString(string text, Font font, Brush brush, Rectangle bounds, StringFormat format) => Graphics.DrawString(text, font, brush, bounds, format);
            public Brush GetSolidBrush(Color color) => new SolidBrush(color);
        public Brush GetGradientBrush(Rectangle rect, Color startColor, Color endColor, System.Drawing.Drawing2D.LinearGradientMode mode) =>
            rect.Width > 0 && rect.Height > 0 ? new System.Drawing.Drawing2D.LinearGradientBrush(rect, startColor, endColor, mode) : (Brush)new SolidBrush(startColor);
}
}
