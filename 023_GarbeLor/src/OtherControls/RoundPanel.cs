/*
 * Draws a panel as a filled rounded shape with an outline, instead of the standard rectangular
 * background. The fill brush and the outline pen are cached in fields and rebuilt by the property
 * setters, so OnPaint only reads them. The constructor turns on user painting and double
 * buffering, so each repaint draws the whole shape in one pass. When Efecto3D is set, shadow
 * strips are painted along the bottom and right edges before the outline.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace GarbeLor.OtherControls
{
    public class RoundPanel : Panel
    {
        /// <summary>
        /// Outline pen. The constructor creates it, so TamLinea can always read its brush.
        /// </summary>
        private Pen boli;

        /// <summary>
        /// Default outline colour, slightly transparent (alpha 225 of 255).
        /// </summary>
        private Color colorLinea = Color.FromArgb(225, 150, 153, 152);
        private int radio = 4;
        private Color colorFondo = Color.White;
        private bool efecto3D;
        private Brush color = Brushes.White;
        private int tamLinea = 1;


        public Color ColorFondo
        {
            get { return colorFondo; }
            set
            {
                colorFondo = value;
                // OnPaint fills the shape with this brush, not with the control's BackColor.
                color = new SolidBrush(colorFondo);
            }
        }

        public Color ColorLinea
        {
            get { return colorLinea; }
            set
            {
                colorLinea = value;
                boli = new Pen(new SolidBrush(colorLinea), tamLinea);
            }
        }

        public int TamLinea
        {
            get { return tamLinea; }
            set
            {
                tamLinea = value;
                // Keeps the current pen's brush, so changing the width preserves the colour set
                // through ColorLinea.
                boli = new Pen(boli.Brush, tamLinea);
            }
        }

        public int Radio
        {
            get { return radio; }
            set { radio = value; }
        }

        public bool Efecto3D
        {
            get { return efecto3D; }
            set { efecto3D = value; }
        }

        public RoundPanel()
        {

            boli = new Pen(colorLinea, tamLinea);
            this.DoubleBuffered = true;
            // ResizeRedraw is needed because the shape and shadow depend on Width and Height, so a
            // resize must repaint everything.
            SetStyle(
                            ControlStyles.UserPaint |
                            ControlStyles.ResizeRedraw |
                            ControlStyles.SupportsTransparentBackColor |
                            ControlStyles.AllPaintingInWmPaint |
                            ControlStyles.OptimizedDoubleBuffer,
                            true);

          
            SetStyle(ControlStyles.Opaque, false);
            UpdateStyles();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            // One pixel is subtracted from each side so the outline stays inside the client area;
            // on a 200x100 panel it spans 0..199 by 0..99.
            Rectangle rx = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
            using (GraphicsPath ruta = ImageButton.GetPath(rx, radio))
                e.Graphics.FillPath(color, ruta);

            if (efecto3D)
            {
                // On a 200x100 panel, the Gainsboro strips are at y=94 and x=194, and the darker
                // Silver strips at y=97 and x=197. Each strip is 3 pixels thick.
                e.Graphics.FillRectangle(Brushes.Gainsboro, new Rectangle(2, this.Height - 6, this.Width - 3, 3));
                e.Graphics.FillRectangle(Brushes.Gainsboro, new Rectangle(this.Width - 6, 0, 3, this.Height));

                e.Graphics.FillRectangle(Brushes.Silver, new Rectangle(2, this.Height - 3, this.Width - 3, 3));
                e.Graphics.FillRectangle(Brushes.Silver, new Rectangle(this.Width - 3, 0, 3, this.Height));
            }

            // The outline is drawn last so it lies over the fill and the shadow strips.
            using (GraphicsPath ruta = ImageButton.GetPath(rx, radio))
                e.Graphics.DrawPath(boli, ruta);

           

       
        }

    }

   
}
