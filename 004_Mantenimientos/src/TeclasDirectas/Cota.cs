/*
 * Draws a dimension mark between two points: a line with a filled triangular arrowhead at each
 * end. Setters store the new value and call Invalidate, so the control repaints. OnPaint passes
 * its Graphics to Draw, which can also be called with any other Graphics.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Mantenimientos.TeclasDirectas
{
    public class Cota : UserControl
    {
        //Extremos
        Point punto1;
        Point punto2;
        //Decoracion
        Pen boli;
        /// <summary>
        /// Length of each arrowhead along the line in pixels; half of it, by integer division, is
        /// each side of the head's base.
        /// </summary>
        int tamanioFlecha;
        // True when boli was created here and may be disposed when replaced.
        bool boliPropio;

        //Accesos
        public Point Punto1 { get => punto1; set { punto1 = value;this.Invalidate(); } }
        public Point Punto2 { get => punto2; set { punto2 = value; this.Invalidate(); } }
        public Pen Boli { get => boli; set { boli = value; boliPropio = false; this.Invalidate(); } }
        /// <summary>
        /// Width and colour setters build a new Pen from the current brush or width, so the other
        /// setting is kept.
        /// </summary>
        public float Grosor { get => boli.Width; set { Pen nuevo; using (Brush b = boli.Brush) nuevo = new Pen(b, value); ReemplazarBoli(nuevo); } }
        public System.Drawing.Color Color { get => boli.Color; set { Pen nuevo; using (SolidBrush b = new SolidBrush(value)) nuevo = new Pen(b, boli.Width); ReemplazarBoli(nuevo); } }

        private void ReemplazarBoli(Pen nuevo)
        {
            if (boliPropio) boli.Dispose();
            boli = nuevo;
            boliPropio = true;
            this.Invalidate();
        }


        //constructores
        public Cota()
        {

            this.punto1 = Point.Empty;
            this.punto2 = System.Drawing.Point.Empty;
            this.tamanioFlecha = 10;
            this.boli = new Pen(Brushes.Black, 1);
            this.boliPropio = true;
        }
        public Cota(Point punto1_, Point punto2_, Pen boli_, int tamanioFlecha_)
        {
            this.punto1 = punto1_;
            this.punto2 = punto2_;
            this.boli = boli_;
            this.tamanioFlecha = tamanioFlecha_;
        }

        //overrides
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics);
        }

        //Metodo
        public void Draw(Graphics graphics)
        {
            // Nothing is drawn while either point equals Point.Empty, so a point at (0,0) also
            // stops drawing.
            if (this.punto1 != Point.Empty && this.punto2 != System.Drawing.Point.Empty)
            {
                Point[] flecha1 = new Point[3];
                flecha1[0] = this.punto1;
                // With punto1 (20,50) and size 10, the head has its tip at (20,50) and base at
                // (30,45) and (30,55), pointing left.
                flecha1[1] = new Point(this.punto1.X + this.tamanioFlecha, this.punto1.Y - this.tamanioFlecha / 2);
                flecha1[2] = new Point(this.punto1.X + this.tamanioFlecha, this.punto1.Y + this.tamanioFlecha / 2);

                graphics.FillPolygon(this.boli.Brush, flecha1);

                // The line runs between the two arrowhead bases; each end takes the Y of its own
                // point.
                graphics.DrawLine(this.boli, new Point(this.punto1.X + this.tamanioFlecha, this.punto1.Y), new Point(this.punto2.X - this.tamanioFlecha, this.punto2.Y));

                Point[] flecha2 = new Point[3];
                // This head mirrors the first, with its base at punto2.X minus the size and its
                // tip at punto2, pointing right.
                flecha2[0] = new Point(this.punto2.X - this.tamanioFlecha, this.punto2.Y + this.tamanioFlecha / 2);
                flecha2[1] = new Point(this.punto2.X - this.tamanioFlecha, this.punto2.Y - this.tamanioFlecha / 2);
                flecha2[2] = this.punto2;

                graphics.FillPolygon(this.boli.Brush, flecha2);
            }
        }

    }
}
