/*
 * Draws a horizontal band element that spans a fixed 640-pixel width at the element's vertical
 * position and height. Width, height and left position are set in user units and stored multiplied
 * by Elemento.EscalaUnidades and Elemento.Factor. Each setter checks the result against
 * Elemento.recLimites. Line thickness follows the same factor, and Scale rescales it when the
 * drawing factor changes.
 */
using System;
using System.Drawing;
using LN.Designs;

namespace LN.Elementos.SerieLP
{
    /// <summary>
    /// Handring Transport object
    /// </summary>
    public class Transporte : Elemento
    {

        #region Campos

        protected int comienzo;
        protected int fin;
        protected int grosor;
        protected int numeroCampo;
        #endregion

        #region Propiedades

        /// <summary>
        /// Width in mm
        /// </summary>
        [System.ComponentModel.DisplayName("Ancho")]
        [System.ComponentModel.Description("InfoAncho")]
        [System.ComponentModel.Browsable(false)]
        public override int  Width 
	    {
            get {
                return width / Elemento.EscalaUnidades / Elemento.Factor;
            }
            // Example: with EscalaUnidades 8, Factor 1, a limit width of 640 and x at 40, the
            // maximum is 600. Setting 80 gives 640, which is too wide, so the setter throws
            // "AnchoMax" with Data["Max"] holding 75 in user units.
            set
            {
                int tam = value * Elemento.EscalaUnidades * Elemento.Factor ;
                int maxAncho = Elemento.recLimites.Width - x;
                if (tam <= maxAncho)
                {
                    width = tam;
                }
                else
                {
                    System.Exception ex = new Exception("AnchoMax");
                    int exAncho = maxAncho / Elemento.EscalaUnidades / Elemento.Factor;

                    ex.Data.Add("Max", exAncho);

                    throw ex;
                }
 
            }
	    }
        /// <summary>
        /// Height in mm
        /// </summary>
        [System.ComponentModel.DisplayName("Alto")]
        [System.ComponentModel.Description("InfoAlto")]
        public override int Height
        {
            get
            {
                return height / Elemento.EscalaUnidades / Elemento.Factor;
            }
            // Same limit test as Width against the bottom of the limits, but a value that is too
            // tall is ignored without an error.
            set
            {
                int tam = value * Elemento.EscalaUnidades * Elemento.Factor  ;
                int maxAlto = Elemento.recLimites.Height - y;
                if (tam <= maxAlto)
                {
                    height = tam;
                }
            }
        }
        /// <summary>
        /// Grid thickness in mm
        /// </summary>
        [System.ComponentModel.DisplayName("Grosor")]
        [System.ComponentModel.Description("InfoGrosor")]
        [System.ComponentModel.Category("Otros")]
        [System.ComponentModel.Browsable(false)]
        public virtual int Grosor
        {
            get { return grosor / Elemento.Factor; }
            // Only 1–99 is accepted. The value is stored times Elemento.Factor and copied to the
            // current pen.
            set
            {
                if (value > 0 && value < 100)
                {
                    grosor = value * Elemento.Factor;
                    lapizTrazo.Width = grosor;
                }
            }
        }
        /// <summary>
        /// Left position in mm
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override int  Left
	    {
            get
            {
                return x / Elemento.escalaUnidades / Elemento.factor;
            }
            set
            {
                // Locked elements ignore the move. For rotations of 90 and 180 the test box is
                // shifted left by the rotated extent, because the element then extends to the left
                // of x.
                value *= Elemento.escalaUnidades * Elemento.factor;
                if (!bloqueado)
                {   
                    //Creamos una recta para probar que no se salga de los limites de la rejilla
                    Rectangle rec = this.Bounds;

                    if (rotacion == ROTACION.R_90)
                    {
                        rec.X = value - Size.Height ;
                    }
                    else if (rotacion == ROTACION.R_180)
                    {
                        rec.X = value - Size.Width ;
                    }
                    else
                    {
                        rec.X = value ;
                    }

                    if (Elemento.recLimites.Contains(rec))
                    {
                        x = value;
                    }
                    else
                    {
                        // A move that stays outside the limits is still allowed if it does not
                        // widen the combined box of limits and element. This lets an element that
                        // is already out of bounds move back toward them.
                        Rectangle union = Rectangle.Union(Elemento.recLimites, this.Bounds);
                        if (Rectangle.Union(Elemento.recLimites, rec).Size.Width <= union.Size.Width)
                        {
                            x = value;
                        }
                    }
                }
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public override LN.Elementos.Elemento.ROTACION Rotacion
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
        [System.ComponentModel.Browsable(false)]
        public int NumeroCampo
        {
            get { return numeroCampo; }
            set { numeroCampo = value; }
        }
        public override System.Drawing.Rectangle Bounds
        {
            get
            {
                //Si la altura o el ancho es menor a 3 pixeles
                if (height <= 2 || width <= 2)
                {
                    Rectangle temp = base.Bounds;
                    //Modificamos entonces los bordes de la caja
                    temp.Inflate(5, 5);
                    return (temp);
                }
                return base.Bounds;
            }
        }
        #endregion

        public Transporte(int idElemento)
            : base(idElemento)
        {
            width  = 100 * Elemento.Factor;
            height = 50  * Elemento.Factor;
            grosor = 1 * Elemento.Factor;
        }

        public Transporte(int idElemento_, int x_, int y_)
            : base(idElemento_, x_, y_ )
        {
            width  = 100 * Elemento.Factor;
            height = 50 *  Elemento.Factor;
            grosor = 1 * Elemento.Factor;
        }

        /// <summary>
        /// Paintthe element in a graphic
        /// </summary>
        /// <param name="gr">Graphicsource</param>
        public override void Pintar(Graphics gr)
        {
            SolidBrush sb = new SolidBrush(Color.Black);

            if (seleccionado)
            {
                if (Design.ElementosSeleccionados.IndexOf(this) == 0)
                {
                    sb = new SolidBrush(Color.DarkRed);
                }
                else
                {
                    sb = new SolidBrush(Color.DarkBlue);
                }
            }
            // Dark red marks the first selected element and dark blue the others. Unselected bands
            // are always black.
            lapizTrazo = new Pen(sb, grosor);

            // The band ignores x and width: it always spans from 0 to 640 pixels.
            Rectangle rec = new Rectangle(0, y, 640, height);

            lapizTrazo.Alignment = System.Drawing.Drawing2D.PenAlignment.Inset;

            // Example: with a height of 50, (640 + 50) / 2 = 345. A thickness of 345 or more fills
            // the band. An Inset pen that thick would otherwise cover the whole area anyway.
            int promedio = Convert.ToInt16(Math.Round(((decimal)(rec.Width + rec.Height)) / 2, MidpointRounding.AwayFromZero));

            if (grosor >= promedio)
            {
                gr.FillRectangle(lapizTrazo.Brush, rec);
            }
            else
            {
                gr.DrawRectangle(lapizTrazo, rec);
            }
        }

        public override void Scale()
        {
            // The base scaling runs first, then the thickness. A factor above 1 multiplies it.
            // Otherwise it is halved with integer division, so 4 becomes 2 and 1 becomes 0.
            base.Scale();
            if (Elemento.factor > 1)
            {
                grosor = grosor * Elemento.factor;
                lapizTrazo.Width = grosor;
            }
            else
            {
                grosor /= 2;
                lapizTrazo.Width = grosor;
            }
        }
    }
}
