/*
 * Rectangle element, drawn as an outline or as a solid block; thin ones also serve as lines.
 * Width, Height and Grosor are given in display units, while the fields hold internal units
 * multiplied by EscalaUnidades and Factor. The size setters throw with the largest allowed value
 * instead of clipping.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;							// KeyEventArgs

using LN.Designs;

namespace LN.Elementos
{
	/// <summary>
	/// Rectángulo que simula el botón marcar del ticket. Utilizado también para trazado de líneas horizontales.
	/// </summary>
	public class Rectangulo : Elemento
	{
		#region Atributos

		protected int grosorLinea;		// grosor de línea
		protected int numeroCampoBD;	// NumeroCampo para BaseDatos

		#endregion
		#region Propiedades

		[DisplayName("Ancho")]
		[Description("InfoAncho")]
		public override int Width
		{
			get { return this.width / EscalaUnidades / Factor; }
			set
			{
				// The stored value is the display value × EscalaUnidades × Factor. It must fit in
				// the room from x to the right edge of recLimites and must not exceed 999. For
				// example, with both multipliers 1, x at 900 and a limit width of 1000, setting
				// 150 throws "AnchoMax" with Max 100.
				int tmp = value * EscalaUnidades * Factor;
				int aux;
				aux = Elemento.recLimites.Width - this.x;
				if ((tmp <= aux) && (tmp <= 999))
				{
					this.width = tmp;
				}
				else
				{
					Exception ex = new Exception("AnchoMax");
					int anchoPantalla = ((aux > 999) ? 999 : aux) / EscalaUnidades / Factor;
                    ex.Data.Add("Max", anchoPantalla);
					throw ex;
				}
			}
		}

		[DisplayName("Alto")]
		[Description("InfoAlto")]
		public override int Height
		{
			get { return this.height / EscalaUnidades / Factor; }
			set
			{
				int tmp = value * EscalaUnidades * Factor;
				int aux;
				aux = Elemento.recLimites.Height - this.y;
				if ((tmp <= aux) && (tmp <= 999))
				{
					this.height = tmp;
				}
				else
				{
					Exception ex = new Exception("AltoMax");
					int altoPantalla = ((aux > 999) ? 999 : aux) / EscalaUnidades / Factor;
                    ex.Data.Add("Max", altoPantalla);
					throw ex;
				}
			}
		}

		[DisplayName("Grosor")]
		[Description("InfoGrosor")]
		[Category("Otros")]
		virtual public int Grosor
		{
			get { return this.grosorLinea / Factor; }
			set
			{
				// Only 1 to 99 is accepted; other values are ignored without error.
				if (value > 0 && value < 100)
				{
					this.grosorLinea = value * Factor;
					lapizTrazo.Width = grosorLinea;
				}
			}
		}

        [Browsable(false)]
        public override LN.Elementos.Elemento.ROTACION Rotacion
        {
            get{ return base.Rotacion; }
            set { base.Rotacion = value; }
        }

		[Browsable(false)]
		public int NumeroCampo
		{
			get { return this.numeroCampoBD; }
			set { this.numeroCampoBD = value; }
		}

		public override Rectangle Bounds
		{
			get
			{
				// A shape 2 units or thinner in either direction is grown by 5 on every side. A
				// 100×1 line therefore reports a 110×11 box that starts 5 units up and to the
				// left.
				if (height <= 2 || width <= 2)
				{
					Rectangle tmp = base.Bounds;
					tmp.Inflate(5, 5);
					return tmp;
				}
				else
				{
					return base.Bounds;
				}
			}
		}

		#endregion
		#region Contructores 

		public Rectangulo(int idElemento) :
			base(idElemento)
        {
            this.width = 100 * Factor;
            this.height = 50 * Factor;
            this.grosorLinea = 1 * Factor;
        }

        public Rectangulo(int idElemento_, int x_, int y_) :
			base(idElemento_, x_, y_)
        {
            this.width = 100 * Factor;
            this.height = 50 * Factor;
            this.grosorLinea = 1 * Factor;
        }

		#endregion
		#region Métodos 

		public override void Pintar(Graphics gr)
		{
            SolidBrush lapizNegro = new SolidBrush(Color.Black);

            if (this.seleccionado)
            {
                if (Design.ElementosSeleccionados.IndexOf(this) == 0)
                    lapizNegro.Color = Color.DarkRed;
                else
                    lapizNegro.Color = Color.DarkBlue;
            }

			// The pen is rebuilt on every paint and stored in lapizTrazo, with the current thickness grosorLinea.
			if (this.lapizTrazo != null)
				this.lapizTrazo.Dispose();
			this.lapizTrazo = new Pen(lapizNegro, grosorLinea);
			Rectangle rec = new Rectangle(x, y, width, height);

			this.lapizTrazo.Alignment = PenAlignment.Inset;			
			
			// Average of width and height, rounded half away from zero. For example, 4 by 1 gives
			// 2.5, rounded to 3, so a pen 3 or more wide fills the box instead of outlining it.
			int media = Convert.ToInt16(Math.Round((rec.Width + rec.Height) / new decimal(2), MidpointRounding.AwayFromZero));
			if (this.grosorLinea >= media)	// can't draw a rectangle if the pen width is bigger than rectangle width
	            gr.FillRectangle(lapizNegro, rec);
			else
				gr.DrawRectangle(lapizTrazo, rec);
			lapizNegro.Dispose();
		}

		public override void Scale()
		{
			base.Scale();
			// The thickness is multiplied by the factor when the factor is above 1 and halved
			// otherwise, with integer division.
			if (Elemento.factor > 1)
			{
				this.grosorLinea = this.grosorLinea * Elemento.factor;
				this.lapizTrazo.Width = grosorLinea;
			}
			else
			{
				this.grosorLinea = this.grosorLinea / 2;
				this.lapizTrazo.Width = grosorLinea;
			}
		}

		#endregion
	}
}
