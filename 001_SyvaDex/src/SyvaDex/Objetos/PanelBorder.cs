/*
 * Panel drawn as a rounded rectangle inset 5 pixels from its edges, outlined with a 3-pixel black
 * pen. The fill is dark red when selected and the display blue colour otherwise. Setting
 * Seleccionado stores the flag and invalidates, so the fill changes on the next paint.
 */
#region U S I N G S
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
#endregion

namespace SyvaDex.Objetos
{
    /// <summary>
    /// Panel que puede tener los bordes redondos.
    /// </summary>
    internal class PanelBorder : Panel
    {
        #region P R I V A T E

        #region A T T R I B U T E S

        private Pen borde = new Pen(Brushes.Black, 3f);

        private bool seleccionado = false;

        #endregion

        #region P R O P E R T I E S

        public bool Seleccionado
        {
            get { return seleccionado; }
            set
            {
                seleccionado = value;
                this.Invalidate();
            }
        }

        #endregion

        #region O V E R R I D E

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Both offsets are zero, so the shape is the client area shrunk by 5 pixels on each
            // side; for example, a 100×40 panel gives (5,5,90,30).
            int cabecera = 0;
            int derecha = 0;
            Rectangle rcbg = new Rectangle(
                5,
                5 + cabecera,
                this.Width - 10 - derecha,
                this.Height - 10 - cabecera);

            using (GraphicsPath roundPath = GetPath(rcbg, 10))
            {
                if (seleccionado)
                {
                    using (SolidBrush relleno = new SolidBrush(Color.DarkRed))
                    {
                        e.Graphics.FillPath(relleno, roundPath);
                    }
                }
                else
                {
                    using (SolidBrush relleno = new SolidBrush(Publicidad.ColorDisplayAzul))
                    {
                        e.Graphics.FillPath(relleno, roundPath);
                    }
                }

                e.Graphics.DrawPath(borde, roundPath);
            }
        }

        #endregion

        #region F U N C T I O N S

        private GraphicsPath GetPath(Rectangle rec, int radio)
        {
            int x = rec.X;
            int y = rec.Y;
            int width = rec.Width;
            int height = rec.Height;
            // The radius is doubled into the size of each corner arc's bounding box, so 10 gives
            // 20-pixel corner boxes. It is then capped by the height and width so that opposite
            // arcs never overlap.
            radio <<= 1;
            GraphicsPath path = new GraphicsPath();

            if (radio > height)
            {
                radio = height;
            }

            if (radio > width)
            {
                radio = width;
            }

            if (radio > 0)
            {
                // Corners are added clockwise from top-left, starting at 180 degrees, and
                // CloseFigure joins them with straight edges.
                path.AddArc(x, y, radio, radio, 180f, 90f);
                path.AddArc(x + width - radio, y, radio, radio, 270f, 90f);
                path.AddArc(x + width - radio, y + height - radio,
                    radio, radio, 0f, 90f);
                path.AddArc(x, y + height - radio, radio, radio, 90f, 90f);
                path.CloseFigure();
            }
            else
            {
                // A radius of zero or less gives plain square corners.
                path.AddRectangle(rec);
            }

            return path;            
        }

        #endregion

        #endregion

        #region C O N S T R U C T O R

        public PanelBorder()
        {
        }        

        #endregion
    }
}
