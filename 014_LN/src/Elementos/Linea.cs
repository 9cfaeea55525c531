/*
 * Represents a straight line on the design page whose position, length and thickness are stored in
 * scaled pixel units. The Left, Top and Grosor setters multiply incoming values by Elemento's
 * scale values before storing them, and the Grosor getter divides back out. Bounds turns the raw
 * length into a hit rectangle. It pads the line by the shared margin and clips it to
 * Elemento.recLimites, and the Left and Top setters use it to reject moves off the page. Pintar
 * draws the thickness as stacked one-pixel lines, and Scale rescales every stored size when the
 * units change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace LN.Elementos
{
	/// <summary>
	/// Clase Linea.
	/// Implementa un elemento de tipo linea.
	/// Pueden definirse determinadas opciones de estilo, color, grosor, etc ...
	/// </summary>
	public class Linea : Elemento {
		#region Variables y Constantes privadas.

		/// <summary>
		/// Indica si el elemento es seleccionable.
		/// </summary>
		bool seleccionable = true;

		/// <summary>
		/// Longitud expresada en pixeles.
		/// </summary>
		protected int largo;

		/// <summary>
		/// Grosor expresado en pixeles
		/// </summary>
		protected int grosor;

		/// <summary>
		/// Define el estilo discont/cont/punteada.
		/// </summary>
		protected DashStyle estilo;
		
		/// <summary>
		/// Define el color
		/// </summary>
		protected System.Drawing.Color color = System.Drawing.Color.Black;

		/// <summary>
		/// Puntos para el estilo punteado.
		/// </summary>
		float[] puntos;

		/// <summary>
		/// Margen en pixeles admitido a cada lado de la linea para el clic del ratón.
		/// </summary>
		protected static int margen = 5;

		#endregion

		#region Propiedades.


		[System.ComponentModel.DisplayName("Grosor")]
		[System.ComponentModel.Description("InfoGrosor")]
		[System.ComponentModel.Category("PosTam")]
		public int Grosor{
			get{
				// Thickness is stored in scaled units, so with Factor 2 a stored grosor of 6 reads
				// back as 3.
				return grosor / Elemento.Factor;   
			}
			set{
				// Values outside 1 to 99 are ignored without error, and the thickness stays
				// unchanged.
				if(value >0 && value < 100){
					grosor = value * Elemento.Factor;
					lapizTrazo.Width = (float)grosor;
				}
			}
		}


		[System.ComponentModel.DisplayName("X")]
		[System.ComponentModel.Description("InfoX")]
		[System.ComponentModel.Category("PosTam")]
		public override int Left {
			get{ 
				return base.Left;
			}
			set {

				// The coordinate is converted to scaled units first, so the comparisons below are
				// against the stored x. For example, 30 with escalaUnidades 1 and factor 2 becomes
				// 60.
				value *= Elemento.escalaUnidades * Elemento.factor;

				if (!bloqueado) {
					// rt is the current hit rectangle moved to the proposed X, offset by the
					// rotated extent so the test covers where the line would lie.
					Rectangle rt = Bounds;
					if (rotacion == Elemento.ROTACION.R_90)
						rt.X = value - height;
					else if (rotacion == Elemento.ROTACION.R_180)
						rt.X = value - width;
					else
						rt.X = value;
					
					// A move to the left that stays positive is accepted without the page test.
					// Any other move needs a positive value and the shifted rectangle touching
					// recLimites; otherwise x keeps its old value.
					if (value < x && value > 0) {
						x = value;
						return;
					}else{
						if (Elemento.recLimites.IntersectsWith (rt)) {
							if (value > 0)
							x = value;
						}
					}
				}
			}
		}

		[System.ComponentModel.DisplayName("Y")]
		[System.ComponentModel.Description("InfoY")]
		[System.ComponentModel.Category("PosTam")]
		public override int Top {
			get{ 
				return base.Top;

			}
			set {
				// Same conversion and acceptance rules as Left, applied to y and the vertical
				// extent for R_180 and R_270.
				value *=  Elemento.escalaUnidades * Elemento.factor;
				
				if (!bloqueado) {
					Rectangle rt = Bounds;
					if (rotacion == Elemento.ROTACION.R_180)
						rt.Y = value - height;
					else if (rotacion == Elemento.ROTACION.R_270)
						rt.Y = value - width;
					else
						rt.Y = value;
					
					if (value < y && value > 0) {
						y = value;
						return;
					}else{
						if (Elemento.recLimites.IntersectsWith (rt)) {
							if (value > 0)
							y = value;
						}
					}
				}
				
			}
			
		}

		[System.ComponentModel.Browsable(false)]
		public override Rectangle Bounds {
			get {
					//La siguiente comprobación se hace en caso de que la linea se salga
					//de la hoja papel definido por rclimites, en cuyo caso modifica
					//el largo pintado para que se adapte.
					int lg = largo;
					// With no rotation, the length is cut to what fits right of x. A page width of
					// 800, x of 100 and largo of 5000 give a width of 700, spanning y minus margen
					// to y plus grosor plus margen.
					if ((int)rotacion == 0) {
						if (largo> Elemento.recLimites.Width-x)
							lg = Elemento.recLimites.Width - x;
						return new Rectangle(x, y - margen, lg, grosor + margen*2);
					} 
				
					if (rotacion == Elemento.ROTACION.R_90) {
						if (largo > Elemento.recLimites.Height - y)
							lg = Elemento.recLimites.Height - y;
						return new Rectangle(x - margen - grosor, y, grosor+margen*2, lg);
					}	
					if (rotacion == Elemento.ROTACION.R_180) {
						// Width minus (Width minus x) equals x, so the length is capped at x and
						// the rectangle extends leftwards from x.
						if (largo> Elemento.recLimites.Width-(Elemento.recLimites.Width-x))
							lg = Elemento.recLimites.Width - (Elemento.recLimites.Width-x);
						return new Rectangle(x-lg,y - margen - grosor,lg,grosor + margen*2);
						
					}
					else {
						// This branch takes every other rotation value. The cap reduces to y, and
						// the rectangle extends upwards from y.
						if (largo > Elemento.recLimites.Height - (Elemento.recLimites.Height - y))
							lg = Elemento.recLimites.Height - (Elemento.recLimites.Height - y);
						
						return new Rectangle(x-margen, y-lg, grosor + margen*2, lg);
					}
			}
		}

		[System.ComponentModel.Browsable(false)]
		public override int Width {
			get { 
				// Width and Height report the unclipped length and thickness, not the clipped
				// Bounds size.
				return largo;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public override int Height {
			get { 
				return grosor;
			}
		}


		/// <summary>
		/// Determina si el elemento está seleccionado.
		/// True seleccionado / False no seleccionado.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public override bool Seleccionado {
			get {
				return base.Seleccionado;
			}
			set {
				// A line built with the style constructor has seleccionable false, so setting this
				// to true still leaves it unselected.
				if (seleccionable) {
					base.Seleccionado = value;
				} else {
					base.Seleccionado = false;
				}
			}
		}

		/// <summary>
		/// Establece o devuelve el margen en pixeles, admitido en cada lado de la 
		/// linea, para determinar el clic del ratón.
		/// Esta propiedad puede establecerse de manera global para todas las lineas
		/// creando una linea cualquiera y estableciendo la propiedad, el resto de
		/// las líneas se comportará del mismo modo que la que se ha establecido 
		/// inicialmente.
		/// Como no tiene sentido establecerlo de manera individual por cada línea y
		/// asi evitar penalizaciones en la aplicación, no puede establecerse su valor
		/// de manera individual.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public static int Margen {
			get { 
				return margen;
			}
			set { 
				margen = value;
			}
		}

		#endregion

		#region Metodos publicos.

		/// <summary>
		/// Constructor del objeto.
		/// </summary>
		/// <param name="estilo_"></param>
		/// <param name="color_"></param>
		public Linea(DashStyle estilo_, Color color_) : base (0){
			seleccionable = false;
			estilo = estilo_;
			puntos = new float[]{8, 2};


			color = color_;
			if (Elemento.recLimites.Width > Elemento.recLimites.Height) {
				// The initial length is the larger page side plus 1000, scaled, so a new line is
				// longer than the page and Bounds clips it at the page edge.
				largo = (Elemento.recLimites.Width + 1000) * Elemento.Factor;
			}else{
				largo = (Elemento.recLimites.Height + 1000) * Elemento.Factor;
			}
			

			grosor = Elemento.Factor ;
			// Takes this instance out of the application's message filters, so it is not handed
			// window messages before dispatch.
			System.Windows.Forms.Application.RemoveMessageFilter(this);
		}

		/// <summary>
		/// Constructor de la clase.
		/// </summary>
		public Linea(int idElemento) : base(idElemento){
			estilo = DashStyle.Solid;
			if (Elemento.recLimites.Width > Elemento.recLimites.Height) {
				largo = (Elemento.recLimites.Width + 1000) * Elemento.Factor;
			}else{
				largo = (Elemento.recLimites.Height + 1000) * Elemento.Factor;
			}
			grosor = Elemento.Factor ;
		}


		/// <summary>
		/// Pinta el elemento.
		/// </summary>
		/// <param name="gr">
		/// Objeto Graphics sobre el que pintar.
		/// </param>
		public override void Pintar(Graphics gr){
			Color colorSeleccion = color;
			// The first element in the selection list is drawn dark red and any other selected
			// line dark blue; an unselected line uses its own colour.
			if (seleccionado)
			{
				if(LN.Designs.Design.ElementosSeleccionados.IndexOf(this) == 0){
					colorSeleccion = Color.DarkRed;
				}else{
					colorSeleccion = Color.DarkBlue;
				}
			}

			// A new one-pixel pen replaces lapizTrazo on every paint, so the drawn thickness comes from
			// the loop below, not from the pen width.
			if (lapizTrazo != null)
				lapizTrazo.Dispose();
			lapizTrazo = new Pen(colorSeleccion, 1);
			lapizTrazo.DashStyle = estilo;
			// The 8-on, 2-off pattern applies only to the Custom style, and only when puntos was
			// set by the style constructor.
			if (lapizTrazo.DashStyle == DashStyle.Custom && puntos != null)
				lapizTrazo.DashPattern = puntos;

            // Draws one horizontal line per unit of grosor, each a pixel lower than the last, from
            // x to x plus largo.
            for (int grb = 0; grb < grosor; grb++)
            {
				gr.DrawLine (lapizTrazo, new Point (x , y + grb), new Point (x + largo , y + grb));
			}

		}

		#endregion

		#region Metodos protejidos.

		/// <summary>
		/// Este método se usa para calcular los x, y, ancho, alto en el caso
		/// de que se cambie el tamaño del papel y por consiguiente las unidades
		/// en pixeles.(forma parte de ConvertirUnidades())
		/// </summary>
		public override void Scale() {
			// A factor above 1 multiplies every stored size by it. Otherwise all sizes are halved
			// with integer division, so x 11 becomes 5 and a grosor of 1 becomes 0, after which
			// Pintar draws nothing.
			if (Elemento.factor > 1) {
				x = x * Elemento.factor;
				y = y * Elemento.factor;
				largo = largo * Elemento.factor;
				grosor = grosor * Elemento.factor;
				lapizTrazo.Width = (float)grosor;
				
			} else {
				x = x / 2;
				y = y / 2;
				largo = largo / 2;
				grosor = grosor / 2;
				lapizTrazo.Width = (float)grosor;
			}		
		}

		#endregion


	}


}
