/*
 * Represents a horizontal or vertical line by its start point (x, y), length largo and thickness
 * grosor, with a rotation that gives its direction. Left and Top scale the entered value and use
 * the rectangle's keep-within-limits rule, testing the stroke box from ObtenerLimitesSinMargen.
 * Bounds widens that box by Linea.margen on each side. Cargar turns a saved start and end point
 * into a length and a rotation, and Ancho and Alto turn it back into the end point for printing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LN.Elementos.BalanzaPC;
using LN.Designs;
using System.Xml;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace LN.Elementos.BalanzaPC {
	public class CSLinea : Linea, ICSElemento {
		// Variables para asignar
		[DisplayName("X")]
		[Description("InfoX")]
		[Category("PosTam")]
		public override int Left {
			get { return base.Left; }
			set {
				// Converts grid units to drawing units, as in the rectangle.
				value *= Elemento.escalaUnidades * Elemento.factor;
				if(!bloqueado){
					//Comprobar si se sale
					Rectangle rec = ObtenerLimitesSinMargen();
					// The candidate left edge is the new x for R_0, the new x minus largo for
					// R_180 (the line runs left), and the new x minus Linea.margen for the
					// vertical rotations.
					if(this.rotacion == Elemento.ROTACION.R_0){
						rec.X = value;
					} else if(rotacion == Elemento.ROTACION.R_90){
						rec.X = value - Linea.margen;
					} else if(rotacion == Elemento.ROTACION.R_180){
						rec.X = value - this.largo;
					} else if(rotacion == Elemento.ROTACION.R_270){
						rec.X = value - Linea.margen;
					}
					// An outside position is accepted only if its union with recLimites is no
					// wider than with the current box, so the line can return toward the area but
					// not leave it further.
					if(!Elemento.recLimites.Contains(rec)){
						Rectangle limites = Rectangle.Union(Elemento.recLimites, ObtenerLimitesSinMargen());

						if(Rectangle.Union(Elemento.recLimites, rec).Size.Width <= limites.Size.Width){
							x = value;
						}
					} else {
						x = value;
					}
				}
			}
		}
		[DisplayName("Y")]
		[Description("InfoY")]
		[Category("PosTam")]
		public override int Top {
			get { return base.Top; }
			set {
				value *= Elemento.escalaUnidades * Elemento.factor;
				if(!bloqueado){
					//Comprobar si se sale
					Rectangle rec = ObtenerLimitesSinMargen();
					// The candidate top edge is the new y for R_90, the new y minus largo for
					// R_270 (the line runs upward), and the new y minus Linea.margen for
					// horizontal lines.
					if(this.rotacion == Elemento.ROTACION.R_90){
						rec.Y = value;
					} else if(rotacion == Elemento.ROTACION.R_180){
						rec.Y = value - Linea.margen;
					} else if(rotacion == Elemento.ROTACION.R_270){
						rec.Y = value - this.largo;
					} else if(rotacion == Elemento.ROTACION.R_0){
						rec.Y = value - Linea.margen;
					}
					if(!Elemento.recLimites.Contains(rec)){
						Rectangle limites = Rectangle.Union(Elemento.recLimites, ObtenerLimitesSinMargen());

						// Same rule on height.
						if(Rectangle.Union(Elemento.recLimites, rec).Size.Height <= limites.Size.Height){
							y = value;
						}
					} else {
						y = value;
					}
				}
			}
		}
		[Browsable(true)]
		[DisplayName("Ancho")]
		[Description("InfoAncho")]
		public override int Width {
			get {
				// Shows largo in grid units with integer truncation: with a combined scale of 4,
				// largo 250 shows 62, and entering 62 stores 248.
				return largo / Elemento.escalaUnidades / Elemento.factor;
			}
			set {
				largo = value * Elemento.escalaUnidades * Elemento.factor;
			}
		}
		
		[Browsable(false)]
		public override Rectangle Bounds {
			get {
				// Centred across the line and widened by margen on both sides; for example R_0,
				// y=100, grosor 4 and margen 3 gives top 95 and height 10.
				if(this.rotacion == Elemento.ROTACION.R_0){
					return new Rectangle(x, y - Linea.margen - this.grosor / 2, largo, this.grosor + Linea.margen * 2);
				} else if(this.rotacion == Elemento.ROTACION.R_90){
					return new Rectangle(x - Linea.margen - this.grosor / 2, y, this.grosor + Linea.margen * 2, largo);
				} else if(this.rotacion == Elemento.ROTACION.R_180){
					return new Rectangle(x - largo, y - Linea.margen - this.grosor / 2, largo, this.grosor + Linea.margen * 2);
				}
				// R_270 and any other value: the line runs upward from y.
				return new Rectangle(x - Linea.margen - this.grosor / 2, y - largo, this.grosor + Linea.margen * 2, largo);
			}
		}

		[Browsable(false)]
		public override Size Size {
			get {
				// Reports both length and thickness, but assigning changes only largo.
				return new Size(largo, grosor);
			}
			set {
				this.largo = value.Width;
			}
		}
		
		// Constructor
		public CSLinea(int idElemento, string nombreCampo, string agrupacion): base(idElemento){
			this.nombreCampo = nombreCampo;
			this.agrupacion = agrupacion;
			// The default length is 100 times Elemento.factor.
			this.largo = 100 * Elemento.factor;
		}

		/// <summary>
		/// Used by Cargar; agrupacion is left unset.
		/// </summary>
		public CSLinea(): base(int.MinValue){
			this.nombreCampo = "Linea";
		}
		public override void Pintar(Graphics gr) {
			// Selection colours override the line colour as in the rectangle.
			Color colorTemp = this.color;
			if(seleccionado){
				if(Design.ElementosSeleccionados.IndexOf(this) == 0){
					colorTemp = Color.DarkRed;
				} else {
					colorTemp = Color.DarkBlue;
				}
			}
			// Pen width is Grosor times factor. The drawing always runs right from (x, y) by largo
			// and does not read rotacion.
			if(lapizTrazo != null){
				lapizTrazo.Dispose();
			}
			lapizTrazo = new System.Drawing.Pen(colorTemp, (float)(this.Grosor * Elemento.factor));
			lapizTrazo.DashStyle = this.estilo;
			gr.DrawLine(lapizTrazo, new Point(x, y), new Point(x + largo, y));
		}
		
		/// <summary>
		/// Leer atributos del nodo y devolver una Linea.
		/// </summary>
		public new static Elemento Cargar(System.Xml.XmlNode nodo) {
			CSLinea line = new CSLinea();
			// Reads fixed child positions: 17 thickness, 12 and 13 start, 5 dash style, 14 and 15
			// end point.
			line.grosor = Convert.ToInt16(nodo.ChildNodes.Item(17).Attributes["value"].Value);
			line.x = Convert.ToInt16(nodo.ChildNodes.Item(12).Attributes["value"].Value);
			line.y = Convert.ToInt16(nodo.ChildNodes.Item(13).Attributes["value"].Value);
			line.estilo = (DashStyle)Convert.ToInt16(nodo.ChildNodes.Item(5).Attributes["value"].Value);
			int finX = Convert.ToInt16(nodo.ChildNodes.Item(14).Attributes["value"].Value);
			int finY = Convert.ToInt16(nodo.ChildNodes.Item(15).Attributes["value"].Value);
			// The start and end points pick the direction: (10,50) to (90,50) gives R_0 with largo
			// 80, and (10,50) to (10,20) gives R_270 with largo 30. Diagonal or zero-length lines
			// match no branch and keep largo and rotacion as the constructors left them.
			if(line.x < finX && line.y == finY){
				line.largo = finX - line.x;
				line.rotacion = Elemento.ROTACION.R_0;
			} else if(line.x == finX && line.y < finY){
				line.largo = finY - line.y;
				line.rotacion = Elemento.ROTACION.R_90;
			} else if(line.x > finX && line.y == finY){
				line.largo = line.x - finX;
				line.rotacion = Elemento.ROTACION.R_180;
			} else if(line.x == finX && line.y > finY){
				line.largo = line.y - finY;
				line.rotacion = Elemento.ROTACION.R_270;
			}
			return line;
		}
		// Funciones internas
		private Rectangle ObtenerLimitesSinMargen(){
			// The box the stroke covers, without margen: largo along the line, grosor across it,
			// centred on the line.
			switch (rotacion)
			{
				case Elemento.ROTACION.R_0:     return new System.Drawing.Rectangle(x, y - grosor / 2, largo, grosor);
				case Elemento.ROTACION.R_90:    return new System.Drawing.Rectangle(x - grosor / 2, y, grosor, largo);
				case Elemento.ROTACION.R_180:   return new System.Drawing.Rectangle(x - largo, y - grosor / 2, largo, grosor);
			}
			return new System.Drawing.Rectangle(x - grosor / 2, y - largo, grosor, largo);
		}

		/* Para impresion */
		[Browsable(false)]
		public virtual int Trimming {
			get {
				return 0;
			}
		}
		[Browsable(false)]
		public virtual int FormatFlags {
			get {
				return 0x1000;
			}
		}
		[Browsable(false)]
		public virtual bool Autoextensible {
			get {
				return false;
			}
		}
		[Browsable(false)]
		public virtual int Tipo {
			get {
				return Convert.ToInt16(Elemento.TIPO_ELEMENTO.LINEA);
			}
		}
		[Browsable(false)]
		public virtual string Texto {
			get {
				return string.Empty;
			}
		}
		[Browsable(false)]
		public virtual string FontName {
			get {
				return "Arial";
			}
		}
		[Browsable(false)]
		public virtual float FontSize {
			get {
				return 12;
			}
		}
		[Browsable(false)]
		public virtual int FontStyle{
			get {
				// FontStyle carries the dash style number.
				return Convert.ToInt16(this.estilo);
			}
		}
		[Browsable(false)]
		public virtual string FontColor {
			get {
				return "0";
			}
		}
		[Browsable(false)]
		public virtual int Alignment {
			get {
				return 0;
			}
		}
		[Browsable(false)]
		public virtual int RotateFlip {
			get {
				return Convert.ToInt16(this.rotacion);
			}
		}		
		[Browsable(false)]
		public virtual string Format {
			get {
				return "";
			}
		}
		[Browsable(false)]
		public virtual int PenWidth {
			get {
				return this.grosor;
			}
		}
		[Browsable(false)]
		public virtual string PenColor {
			get {
				// A line always prints with pen colour "1" and no fill.
				return "1";
			}
		}
		[Browsable(false)]
		public virtual bool Fill {
			get {
				return false;
			}
		}
		[Browsable(false)]
		public virtual string FillColor {
			get {
				return "1";
			}
		}
		[Browsable(false)]
		public virtual string FieldName {
			get {
				return this.nombreCampo;
			}
		}
		[Browsable(false)]
		public virtual string FontName2 {
			get {
				return string.Empty;
			}
		}
		[Browsable(false)]
		public virtual float FontSize2 {
			get {
				return 0;
			}
		}
		[Browsable(false)]
		public virtual int FontStyle2 {
			get {
				return Convert.ToInt16(0);
			}
		}
		[Browsable(false)]
		public virtual string FontColor2 {
			get {
				return "1";
			}
		}
		[Browsable(false)]
		public virtual string Prefix {
			get {
				return string.Empty;
			}
		}
		[Browsable(false)]
		public virtual string Sufix {
			get {
				return string.Empty;
			}
		}
		[Browsable(false)]
		public virtual int CodeBarType {
			get {
				return 0;
			}
		}
		[Browsable(false)]
		public virtual int Ancho {
			get {
				// Ancho and Alto give the end point rather than a size, reversing Cargar: R_0 at
				// x=10 with largo 80 gives Ancho 90 and Alto y.
				if(this.rotacion == Elemento.ROTACION.R_0){
					return this.x + this.largo;
				} else if(this.rotacion == Elemento.ROTACION.R_90){
					return this.x;
				} else if(this.rotacion == Elemento.ROTACION.R_180){
					return this.x - largo;
				}
				return this.x;
			}
		}
		[Browsable(false)]
		public virtual int Alto {
			get {
				if(this.rotacion == Elemento.ROTACION.R_0){
					return this.y;
				} else if(this.rotacion == Elemento.ROTACION.R_90){
					return this.y + largo;
				} else if(this.rotacion == Elemento.ROTACION.R_180){
					return this.y;
				}
				return this.y - this.largo;
			}
		}
		[Browsable(false)]
		public virtual float MagnificacionCodBar {
			get {
				return 0;
			}
		}
		[Browsable(false)]
		public virtual int NivelCorrecionErrores {
			get {
				return 0;
			}
		}
	}
}
