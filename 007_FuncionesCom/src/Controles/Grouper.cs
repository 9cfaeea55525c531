/*
 * Group box drawn by hand: a rounded rectangle (RoundCorners radius) filled with BackgroundColor,
 * or a linear gradient from BackgroundColor to BackgroundGradientColor in BackgroundGradientMode,
 * with an optional drop shadow (ShadowControl, ShadowColor, ShadowThickness), a border
 * (BorderColor, BorderThickness) and, when PaintGroupBox is set, a title band in
 * CustomGroupBoxColor holding GroupImage and GroupTitle. Sizes follow GroupBoxConstants.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace FuncionesCom.Controles
{
    public class Grouper : UserControl
    {
        /// <summary>
        /// Values 0 to 3 equal those of System.Drawing.Drawing2D.LinearGradientMode, so OnPaint can
        /// cast directly. None (4) has no counterpart there and is handled by a solid brush
        /// instead.
        /// </summary>
        public enum GroupBoxGradientMode { None = 4, BackwardDiagonal = 3, ForwardDiagonal = 2, Horizontal = 0, Vertical = 1 }

        private Color backgroundColor = Color.White;
        private Color backgroundGradientColor = Color.White;
        private GroupBoxGradientMode backgroundGradientMode = GroupBoxGradientMode.None;
        private Color borderColor = Color.Black;
        private float borderThickness = 1F;
        private Color customGroupBoxColor = Color.White;
        private Image groupImage;
        private string groupTitle = "";
        private bool paintGroupBox;
        private int roundCorners = 10;
        private Color shadowColor = Color.DarkGray;
        private bool shadowControl;
        private int shadowThickness = 3;

        public Grouper()
        {
            // The control paints all of itself, double-buffered. ResizeRedraw repaints on every
            // resize because every shape depends on the size. SupportsTransparentBackColor is
            // required for the Transparent BackColor set next.
            SetStyle(ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
            MinimumSize = new Size(GroupBoxConstants.MinControlWidth, GroupBoxConstants.MinControlHeight);
        }

        /// <summary>
        /// Each setter calls Invalidate, so a change shows at once without the caller having to
        /// refresh.
        /// </summary>
        public Color BackgroundColor { get { return backgroundColor; } set { backgroundColor = value; Invalidate(); } }
        public Color BackgroundGradientColor { get { return backgroundGradientColor; } set { backgroundGradientColor = value; Invalidate(); } }
        public GroupBoxGradientMode BackgroundGradientMode { get { return backgroundGradientMode; } set { backgroundGradientMode = value; Invalidate(); } }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; Invalidate(); } }
        public float BorderThickness { get { return borderThickness; } set { borderThickness = value; Invalidate(); } }
        public Color CustomGroupBoxColor { get { return customGroupBoxColor; } set { customGroupBoxColor = value; Invalidate(); } }
        public Image GroupImage { get { return groupImage; } set { groupImage = value; Invalidate(); } }
        /// <summary>
        /// A null title is stored as "", so DrawText always receives a string.
        /// </summary>
        public string GroupTitle { get { return groupTitle; } set { groupTitle = value ?? ""; Invalidate(); } }
        public bool PaintGroupBox { get { return paintGroupBox; } set { paintGroupBox = value; Invalidate(); } }
        public int RoundCorners { get { return roundCorners; } set { roundCorners = value; Invalidate(); } }
        public Color ShadowColor { get { return shadowColor; } set { shadowColor = value; Invalidate(); } }
        public bool ShadowControl { get { return shadowControl; } set { shadowControl = value; Invalidate(); } }
        public int ShadowThickness { get { return shadowThickness; } set { shadowThickness = value; Invalidate(); } }

        private GraphicsPath Contorno(Rectangle r)
        {
            GraphicsPath path = new GraphicsPath();
            // The corner diameter is twice RoundCorners, clipped to the smaller side and kept at
            // least 1. For example, a radius of 10 on a 200x50 box gives 20; on a 200x12 box it
            // gives 12, so opposite arcs meet; a radius of 0 gives 1.
            int d = System.Math.Max(1, System.Math.Min(roundCorners * 2, System.Math.Min(r.Width, r.Height)));
            // Each arc starts at its corner's angle (180 top-left, 270 top-right, 0 bottom-right,
            // 90 bottom-left). GraphicsPath joins consecutive arcs with straight edges, and
            // CloseFigure adds the last edge.
            path.AddArc(r.X, r.Y, d, d, 180, GroupBoxConstants.SweepAngle);
            path.AddArc(r.Right - d, r.Y, d, d, 270, GroupBoxConstants.SweepAngle);
            path.AddArc(r.Right - d, r.Bottom - d, d, d, 0, GroupBoxConstants.SweepAngle);
            path.AddArc(r.X, r.Bottom - d, d, d, 90, GroupBoxConstants.SweepAngle);
            path.CloseFigure();
            return path;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int sombra = shadowControl ? shadowThickness : 0;
            // The box is reduced by the shadow size plus one pixel, so the offset shadow and the
            // right and bottom border stay inside the control. For example, 200x100 with shadow 3
            // gives a 196x96 box, and its shadow at (3,3) ends at 199x99.
            Rectangle caja = new Rectangle(0, 0, Width - 1 - sombra, Height - 1 - sombra);
            // If the shadow leaves no room, nothing is painted, so no path or gradient brush is
            // built over an empty rectangle.
            if (caja.Width <= 0 || caja.Height <= 0)
                return;
            // The shadow is filled first so that the box drawn over it leaves only the offset edge
            // visible.
            if (shadowControl)
            {
                using (GraphicsPath ps = Contorno(new Rectangle(sombra, sombra, caja.Width, caja.Height)))
                using (Brush bs = new SolidBrush(shadowColor))
                    g.FillPath(bs, ps);
            }
            using (GraphicsPath path = Contorno(caja))
            {
                Brush fondo = backgroundGradientMode == GroupBoxGradientMode.None
                    ? (Brush)new SolidBrush(backgroundColor)
                    : new LinearGradientBrush(caja, backgroundColor, backgroundGradientColor, (LinearGradientMode)backgroundGradientMode);
                // The using statement disposes whichever brush was chosen, solid or gradient.
                using (fondo)
                    g.FillPath(fondo, path);
                // The border is drawn after the fill so the fill does not cover it.
                using (Pen borde = new Pen(borderColor, borderThickness))
                    g.DrawPath(borde, path);
            }
            if (paintGroupBox)
            {
                // The band is inset 8 pixels on each side and 4 from the top, and is 6 pixels
                // taller than the font. With a 15-pixel font it is 21 high, and it gets the same
                // rounded outline (diameter 20 at radius 10).
                Rectangle banda = new Rectangle(caja.X + 8, caja.Y + 4, caja.Width - 16, Font.Height + 6);
                using (GraphicsPath pb = Contorno(banda))
                using (Brush bb = new SolidBrush(customGroupBoxColor))
                    g.FillPath(bb, pb);
                int x = banda.X + 4;
                if (groupImage != null)
                {
                    // The image is a square 4 pixels smaller than the band (17x17 for a 21-pixel
                    // band), and the title then starts one band height further right.
                    g.DrawImage(groupImage, x, banda.Y + 2, banda.Height - 4, banda.Height - 4);
                    x += banda.Height;
                }
                // The title is drawn 3 pixels below the band's top, with no image if GroupImage is
                // null.
                TextRenderer.DrawText(g, groupTitle, Font, new Point(x, banda.Y + 3), ForeColor);
            }
        }
    }
}
