/*
 * Models a straight line on a label, drawn as a run of one-pixel strokes in solid, dotted (grey)
 * or custom dashed style. Length and thickness are stored in scaled units, which are display units
 * times Elemento.EscalaUnidades and/or Elemento.Factor. The public properties convert to and from
 * display units. Bounds gives a hit rectangle padded by the shared margen and clipped to the label
 * limits. The Left, Top and Width setters check positions and sizes against that rectangle. The
 * Gris and Inversa flags are mutually exclusive, and each switches idElemento and the dash style.
 */
namespace LN.Elementos.SerieLP
{
    using LN;
    using LN.Designs;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    public class LineaLP : Elemento
    {
        /// <summary>
        /// Padding in pixels added on both sides of the thickness in Bounds; it is static, so it is
        /// shared by every line.
        /// </summary>
        protected static int margen = 5;
        /// <summary>
        /// False only for lines built with the style-and-colour constructor; those can never be
        /// selected.
        /// </summary>
        private bool seleccionable = true;
        protected bool gris;
        protected bool inversa;
        /// <summary>
        /// Length in scaled units, which is the display value × EscalaUnidades × Factor.
        /// </summary>
        protected int largo;
        /// <summary>
        /// Thickness in scaled units, which is the display value × Factor; it is also the number of
        /// strokes Pintar draws.
        /// </summary>
        protected int grosor;
        protected DashStyle estilo;
        /// <summary>
        /// Dash pattern (8 on, 2 off), applied only when the style is DashStyle.Custom.
        /// </summary>
        private float[] puntos;
        protected int numeroCampo;
        protected Color color = Color.Black;

        /// <summary>
        /// Width = 30 runs through the length check in the Width setter, so it throws "AnchoMax" if
        /// 30 display units do not fit.
        /// </summary>
        public LineaLP(int idElemento) : base(idElemento)
        {
            this.Width = 30;
            this.grosor = Elemento.Factor;
        }

        public LineaLP(DashStyle estilo_, Color color_) : base(0)
        {
            this.seleccionable = false;
            this.estilo = estilo_;
            this.puntos = new float[] { 8f, 2f };
            this.color = color_;
            this.Width = 30;
            this.grosor = Elemento.Factor;
        }

        /// <summary>
        /// Draws grosor horizontal one-pixel strokes, stacked downward from y, each from x to x +
        /// largo. The colour is dark red for the first selected element, dark blue for other
        /// selected ones, and the line's own colour otherwise. Thickness therefore comes from the
        /// number of strokes, not from the pen width.
        /// </summary>
        public override void Pintar(Graphics gr)
        {
            Color red = this.color;
            if (this.seleccionado)
            {
                if (Design.ElementosSeleccionados.IndexOf(this) == 0)
                {
                    red = Color.DarkRed;
                }
                else
                {
                    red = Color.DarkBlue;
                }
            }
            if (this.lapizTrazo != null)
            {
                this.lapizTrazo.Dispose();
            }
            this.lapizTrazo = new Pen(red, 1f);
            this.lapizTrazo.DashStyle = this.estilo;
            if ((this.lapizTrazo.DashStyle == DashStyle.Custom) && (this.puntos != null))
            {
                this.lapizTrazo.DashPattern = this.puntos;
            }
            for (int i = 0; i < this.grosor; i++)
            {
                gr.DrawLine(this.lapizTrazo, new Point(this.x, this.y + i), new Point(this.x + this.largo, this.y + i));
            }
        }

        /// <summary>
        /// Multiplies position, length and thickness by factor when factor is above 1, and halves
        /// them otherwise. The halving uses integer division, so odd values round down; for
        /// example, a grosor of 1 becomes 0.
        /// </summary>
        public override void Scale()
        {
            if (Elemento.factor > 1)
            {
                this.x *= Elemento.factor;
                this.y *= Elemento.factor;
                this.largo *= Elemento.factor;
                this.grosor *= Elemento.factor;
                this.lapizTrazo.Width = this.grosor;
            }
            else
            {
                this.x /= 2;
                this.y /= 2;
                this.largo /= 2;
                this.grosor /= 2;
                this.lapizTrazo.Width = this.grosor;
            }
        }

        [Browsable(false)]
        public int NumeroCampo
        {
            get
            {
                return this.numeroCampo;
            }
            set
            {
                this.numeroCampo = value;
            }
        }

        /// <summary>
        /// Shown in display units (grosor / Factor). Only values from 1 to 9999 are accepted;
        /// others are ignored silently. With Factor 2, setting 3 stores 6.
        /// </summary>
        [Description("InfoGrosor"), Category("PosTam"), DisplayName("Grosor")]
        public int Grosor
        {
            get
            {
                return (this.grosor / Elemento.Factor);
            }
            set
            {
                if ((value > 0) && (value < 0x2710))
                {
                    this.grosor = value * Elemento.Factor;
                    this.lapizTrazo.Width = (float) this.grosor;
                }
            }
        }

        /// <summary>
        /// Turning it on clears gris and sets idElemento to 0x9f with a Solid style; turning it off
        /// sets 0x9d and Solid unless gris is on.
        /// </summary>
        [Category("Otros"), DisplayName("inversa"), Browsable(true), Description("InfoInversa")]
        public virtual bool Inversa
        {
            get
            {
                return this.inversa;
            }
            set
            {
                this.inversa = value;
                if (value)
                {
                    if (this.gris)
                    {
                        this.gris = false;
                    }
                    this.idElemento = 0x9f;
                    this.estilo = DashStyle.Solid;
                }
                else if (!this.gris)
                {
                    this.idElemento = 0x9d;
                    this.estilo = DashStyle.Solid;
                }
            }
        }

        /// <summary>
        /// Turning it on clears inversa, sets idElemento to 160 and draws dotted. Turning it off
        /// sets 0x9d and draws solid.
        /// </summary>
        [Category("Otros"), DisplayName("gris"), Description("InfoGris")]
        public virtual bool Gris
        {
            get
            {
                return this.gris;
            }
            set
            {
                this.gris = value;
                if (value)
                {
                    if (this.inversa)
                    {
                        this.inversa = false;
                    }
                    this.idElemento = 160;
                    this.estilo = DashStyle.Dot;
                }
                else
                {
                    this.idElemento = 0x9d;
                    this.estilo = DashStyle.Solid;
                }
            }
        }

        /// <summary>
        /// Converts the display value to scaled units (× escalaUnidades × factor). It is ignored
        /// while the line is locked, and for values of 0 or below. The move is accepted when it is
        /// upward, or when the moved hit rectangle still touches recLimites. For R_180 and R_270
        /// the rectangle is shifted by the height or width, because the line extends upward from y.
        /// </summary>
        [Category("PosTam"), DisplayName("Y"), Description("InfoY")]
        public override int Top
        {
            get
            {
                return base.Top;
            }
            set
            {
                value *= Elemento.escalaUnidades * Elemento.factor;
                if (!this.bloqueado)
                {
                    Rectangle bounds = this.Bounds;
                    if (base.rotacion == Elemento.ROTACION.R_180)
                    {
                        bounds.Y = value - base.height;
                    }
                    else if (base.rotacion == Elemento.ROTACION.R_270)
                    {
                        bounds.Y = value - base.width;
                    }
                    else
                    {
                        bounds.Y = value;
                    }
                    if ((value < base.y) && (value > 0))
                    {
                        base.y = value;
                    }
                    else if (Elemento.recLimites.IntersectsWith(bounds) && (value > 0))
                    {
                        base.y = value;
                    }
                }
            }
        }

        /// <summary>
        /// Same rules as Top, applied to x: for R_90 and R_180 the candidate rectangle is shifted
        /// left by the height or width before the intersection test.
        /// </summary>
        [Category("PosTam"), DisplayName("X"), Description("InfoX")]
        public override int Left
        {
            get
            {
                return base.Left;
            }
            set
            {
                value *= Elemento.escalaUnidades * Elemento.factor;
                if (!this.bloqueado)
                {
                    Rectangle bounds = this.Bounds;
                    if (base.rotacion == Elemento.ROTACION.R_90)
                    {
                        bounds.X = value - base.height;
                    }
                    else if (base.rotacion == Elemento.ROTACION.R_180)
                    {
                        bounds.X = value - base.width;
                    }
                    else
                    {
                        bounds.X = value;
                    }
                    if ((value < base.x) && (value > 0))
                    {
                        base.x = value;
                    }
                    else if (Elemento.recLimites.IntersectsWith(bounds) && (value > 0))
                    {
                        base.x = value;
                    }
                }
            }
        }

        /// <summary>
        /// Hit rectangle: the length is clipped to the space left inside recLimites in the drawing
        /// direction, and the thickness is padded by margen on both sides. For R_0 with margen 5,
        /// x=100, y=50, largo 300, grosor 2 and a limit width of 320, the result is (100, 45, 220,
        /// 12). For R_180 the clip expression reduces to x, so the line runs left from x; R_270
        /// likewise runs up from y.
        /// </summary>
        [Browsable(false)]
        public override Rectangle Bounds
        {
            get
            {
                int width = this.largo;
                if (base.rotacion == Elemento.ROTACION.R_0)
                {
                    if (this.largo > (Elemento.recLimites.Width - this.x))
                    {
                        width = Elemento.recLimites.Width - this.x;
                    }
                    return new Rectangle(this.x, this.y - margen, width, this.grosor + (margen * 2));
                }
                if (base.rotacion == Elemento.ROTACION.R_90)
                {
                    if (this.largo > (Elemento.recLimites.Height - this.y))
                    {
                        width = Elemento.recLimites.Height - this.y;
                    }
                    return new Rectangle((this.x - margen) - this.grosor, this.y, this.grosor + (margen * 2), width);
                }
                if (base.rotacion == Elemento.ROTACION.R_180)
                {
                    if (this.largo > (Elemento.recLimites.Width - (Elemento.recLimites.Width - this.x)))
                    {
                        width = Elemento.recLimites.Width - (Elemento.recLimites.Width - this.x);
                    }
                    return new Rectangle(this.x - width, (this.y - margen) - this.grosor, width, this.grosor + (margen * 2));
                }
                if (this.largo > (Elemento.recLimites.Height - (Elemento.recLimites.Height - this.y)))
                {
                    width = Elemento.recLimites.Height - (Elemento.recLimites.Height - this.y);
                }
                return new Rectangle(this.x - margen, this.y - width, this.grosor + (margen * 2), width);
            }
        }

        /// <summary>
        /// Unlike Width, this returns the thickness in scaled units, not display units.
        /// </summary>
        [Browsable(false)]
        public override int Height
        {
            get
            {
                return this.grosor;
            }
        }

        /// <summary>
        /// Length in display units. The setter limits it to the space right of Bounds.X, up to
        /// Design.ANCHO_LP when that is set, or else to recLimites.Width. For example, with
        /// EscalaUnidades 1, Factor 2, ANCHO_LP 0, a limit width of 400 and Bounds.X 100, the limit
        /// is 300. Setting 200 (400 scaled) throws "AnchoMax" with Data["Max"] = 150, and largo
        /// stays unchanged.
        /// </summary>
        [Category("PosTam"), DisplayName("Largo"), Description("InfoLargo"), Browsable(true)]
        public override int Width
        {
            get
            {
                return ((this.largo / Elemento.EscalaUnidades) / Elemento.Factor);
            }
            set
            {
                int largoNuevo = (value * Elemento.EscalaUnidades) * Elemento.Factor;
                int largoMaximo = 0x3e7;
                if (Design.ANCHO_LP != 0)
                    largoMaximo = Design.ANCHO_LP - this.Bounds.X;
                else
                    largoMaximo = Elemento.recLimites.Width - this.Bounds.X;
                if (largoNuevo <= largoMaximo)
                {
                    this.largo = (value * Elemento.EscalaUnidades) * Elemento.Factor;
                }
                else
                {
                    Exception exception = new Exception("AnchoMax");
                    largoMaximo = (largoMaximo / Elemento.EscalaUnidades) / Elemento.Factor;
                    exception.Data.Add("Max", largoMaximo);
                    throw exception;
                }
            }
        }

        /// <summary>
        /// Lines built as non-selectable always store false, whatever is assigned.
        /// </summary>
        [Browsable(false)]
        public override bool Seleccionado
        {
            get
            {
                return base.Seleccionado;
            }
            set
            {
                if (this.seleccionable)
                {
                    base.Seleccionado = value;
                }
                else
                {
                    base.Seleccionado = false;
                }
            }
        }

        /// <summary>
        /// Static, so changing it changes the hit padding of every line.
        /// </summary>
        [Browsable(false)]
        public static int Margen
        {
            get
            {
                return margen;
            }
            set
            {
                margen = value;
            }
        }

        [Browsable(false)]
        public override Elemento.ROTACION Rotacion
        {
            get
            {
                return base.Rotacion;
            }
            set
            {
                base.Rotacion = value;
            }
        }
    }
}
