/*
 * Represents a rectangle on the label with pen width grosorLinea, a corner radius and an optional black or
 * white fill. The Left and Top setters scale the entered value and accept it only when the outline
 * stays inside Elemento.recLimites or, if it is already outside, when the move does not push it
 * further out. Pintar builds a rounded path through GetPath and fills it, strokes it, or both.
 * Cargar rebuilds an instance from fixed child-node positions of a saved XML node. The hidden
 * properties supply the print attributes, most of them constants.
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
	public class CSRectangulo : Rectangulo, ICSElemento {
		// Atributos
		private int curva;
		/// <summary>
		/// When true, Pintar fills the path before drawing the outline; only NEGRO gives a black
		/// fill, and any other value gives white.
		/// </summary>
		protected bool relleno;
		protected CSCampoTamVariable.COLOR colorRelleno;
		protected CSCampoTamVariable.COLOR colorLinea;

		// Variables para asignar
		[DisplayName("X")]
		[Description("InfoX")]
		[Category("PosTam")]
		public override int Left {
			get { return base.Left; }
			set {
				// Multiplies by Elemento.escalaUnidades * Elemento.factor, which turns
				// property-grid units into internal drawing units before the bounds check.
				value *= Elemento.escalaUnidades * Elemento.factor;
				// A locked element ignores the assignment entirely.
				if(!bloqueado){
					//Comprobar si se sale
					Rectangle rec = Bounds;
					// The candidate left edge follows the offsets in CalcularRectanguloRotado:
					// half a height left for 90 and 270, a full width left for 180. The extra grosorLinea/2
					// matches the inflation in Bounds.
					if(this.rotacion == Elemento.ROTACION.R_90 || this.rotacion == Elemento.ROTACION.R_270){
						rec.X = value - this.Size.Height / 2 - grosorLinea / 2;
					} else if(rotacion == Elemento.ROTACION.R_180){
						rec.X = value - this.Size.Width - grosorLinea / 2;
					} else {
						rec.X = value - grosorLinea / 2;
					}
					// An outside position is still accepted if its union with the limits is no
					// wider than the current one, so the element can move back toward the area but
					// not further out. Example: with the current union 420 wide, a move giving 410
					// is taken and one giving 430 is rejected.
					if(!Elemento.recLimites.Contains(rec)){
						Rectangle limites = Rectangle.Union(Elemento.recLimites, Bounds);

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
					Rectangle rec = Bounds;
					// For R_90 the candidate top moves down by half the height, and for R_270 up
					// by width minus half the height, as in CalcularRectanguloRotado; R_0 and
					// R_180 keep y.
					if(rotacion == Elemento.ROTACION.R_90){
						rec.Y = value + this.Size.Height / 2 - grosorLinea / 2;
					} else if(rotacion == Elemento.ROTACION.R_270){
						rec.Y = value - this.Size.Width + this.Size.Height / 2 - grosorLinea / 2;
					} else {
						rec.Y = value - grosorLinea / 2;
					}
					// Same acceptance rule as Left, measured on height.
					if(!Elemento.recLimites.Contains(rec)){
						Rectangle limites = Rectangle.Union(Elemento.recLimites, Bounds);

						if(Rectangle.Union(Elemento.recLimites, rec).Size.Height <= limites.Size.Height){
							y = value;
						}
					} else {
						y = value;
					}
				}
			}
		}
		[DisplayName("Curva")]
		[Description("InfoCurva")]
		[Category("Linea")]
		public virtual int Curva {
			get {
				return curva;
			}
			set {
				// No range check here; GetPath clamps the resulting diameter to the rectangle.
				curva = value;
			}
		}
		[DisplayName("Relleno")]
		[Description("InfoRelleno")]
		[Category("Disenio")]
		public virtual bool Relleno {
			get {
				return relleno;
			}
			set {
				relleno = value;
			}
		}
		[DisplayName("ColorRelleno")]
		[Description("InfoColorRelleno")]
		[Category("Disenio")]
		public virtual CSCampoTamVariable.COLOR ColorRelleno {
			get {
				return colorRelleno;
			}
			set {
				colorRelleno = value;
			}
		}
		[DisplayName("ColorLinea")]
		[Description("InfoColorLinea")]
		[Category("Linea")]
		public CSCampoTamVariable.COLOR ColorLinea {
			get {
				return colorLinea;
			}
			set {
				colorLinea = value;
			}
		}
		[Category("Linea")]
		public override int Grosor {
			get {
				return base.Grosor;
			}
			set {
				base.Grosor = value;
			}
		}
		[Browsable(false)]
		public override Rectangle Bounds {
			get {
				// Grows each edge by half the pen width so the stroke, which straddles the
				// outline, is included; for example grosorLinea = 4 adds 2 on every side.
				Rectangle rec = base.Bounds;
				rec.Inflate(grosorLinea / 2, grosorLinea / 2);
				return rec;
			}
		}

		// Constructor
		public CSRectangulo(int idElemento, string nombreCampo_, string agrupacion_): base(idElemento){
			this.nombreCampo = nombreCampo_;
			this.agrupacion = agrupacion_;
			colorLinea = CSCampoTamVariable.COLOR.NEGRO;
			this.relleno = false;
			this.colorRelleno = CSCampoTamVariable.COLOR.BLANCO;
			// A default radius of 5 gives corners with a 10-unit diameter.
			this.curva = 5;
		}

		/// <summary>
		/// Used by Cargar, which sets colours, fill, radius and geometry afterwards.
		/// </summary>
		public CSRectangulo(): base(int.MinValue){
			this.nombreCampo = "Rectangulo";
			this.agrupacion = string.Empty;
		}
		// Acceso a funciones y atributos
		protected override Rectangle CalcularRectanguloRotado(Elemento.ROTACION rot) {
			// Outline after rotation about (x, y + height/2), the same pivot as
			// ConfigurarGraphics; 90 and 270 swap width and height. Example: x=100, y=50, w=80,
			// h=20 at R_90 gives (90, 60, 20, 80).
			switch(rot){
				case Elemento.ROTACION.R_0:
					return new System.Drawing.Rectangle(x, y, width, height);
				case Elemento.ROTACION.R_90:
					return new System.Drawing.Rectangle(x - height / 2, y + height / 2, height, width);
				case Elemento.ROTACION.R_180:
					return new System.Drawing.Rectangle(x - width, y, width, height);
			}
			// R_270 and any other value end here.
			return new System.Drawing.Rectangle(x - height / 2, y - width + height / 2, height, width);
		}
		
		/// <summary>
		/// Pintar always draws the unrotated rectangle at (x, y), so rotation comes only from this
		/// matrix; any other rotation value leaves the angle at 0.
		/// </summary>
		public override Matrix ConfigurarGraphics() {
			int angulo = 0;
			if(this.rotacion == Elemento.ROTACION.R_90) {
				angulo = 90;
			}
			if(this.rotacion == Elemento.ROTACION.R_180) {
				angulo = 180;
			} else if(this.rotacion == Elemento.ROTACION.R_270) {
				angulo = 270;
			}
			Matrix matrix = new Matrix();
			matrix.RotateAt(angulo, new PointF(this.x, this.y + this.height / 2));
			return matrix;
		}
		
		public override void Pintar(Graphics gr) {
			// The first selected element is drawn dark red and other selected ones dark blue;
			// otherwise COLOR value 0 draws white and anything else black.
			Color colorTrazo = Color.Black;
			if(seleccionado){
				if (Design.ElementosSeleccionados.IndexOf(this) == 0){
					colorTrazo = Color.DarkRed;
				} else {
					colorTrazo = Color.DarkBlue;
				}
			} else if((int)this.ColorLinea == 0){
				colorTrazo = Color.White;
			}
			SolidBrush br = new SolidBrush(colorTrazo);
			if(lapizTrazo != null){
				lapizTrazo.Dispose();
			}
			lapizTrazo = new System.Drawing.Pen(br, this.grosorLinea);
			Rectangle rec = new Rectangle(x, y, width, height);
			// The fill is painted first so the outline stays on top of it.
			if(Relleno){
				Brush relleno = System.Drawing.Brushes.White;
				if(ColorRelleno == CSCampoTamVariable.COLOR.NEGRO){
					relleno = System.Drawing.Brushes.Black;
				}
				using(GraphicsPath path = GetPath(rec, this.curva)){
					gr.FillPath(relleno, path);
				}
			}
			// Average of width and height, rounded half away from zero (80x21 gives 50.5, then
			// 51). A pen at least that thick would cover the whole shape, so the shape is filled
			// with the pen colour instead; grosorLinea of 0 draws no outline.
			int grosor = Convert.ToInt16(Math.Round((decimal)(rec.Width + rec.Height) / 2, MidpointRounding.AwayFromZero));
			if(grosorLinea >= grosor){
				using(GraphicsPath path = GetPath(rec, this.curva)){
					gr.FillPath(br, path);
				}
			} else if(grosorLinea > 0){
				using(GraphicsPath path = GetPath(rec, this.curva)){
					gr.DrawPath(lapizTrazo, path);
				}
			}
			br.Dispose();
		}
		
		/// <summary>
		/// Corner diameter is twice radio, clamped to the smaller side so the arcs stay inside the
		/// rectangle; radio of 0 or less gives square corners. Example: 80x20 with radio 15 gives a
		/// diameter of 30, clamped to 20.
		/// </summary>
		private static GraphicsPath GetPath(Rectangle rec, int radio){
			int x = rec.X;
			int y = rec.Y;
			int width = rec.Width;
			int height = rec.Height;
			int dia = radio * 2;
			GraphicsPath path = new GraphicsPath ();
			if (dia > 0){
				if (dia > height) {
					dia = height ;
				}
				if (dia > width) {
					dia = width;
				}
				// The arcs run clockwise from the top-left; GraphicsPath joins consecutive arcs
				// with straight edges, and CloseFigure adds the last edge.
				path.AddArc(x, y, dia, dia, 180, 90);
				path.AddArc(x + width - dia, y, dia, dia, 270, 90);
				path.AddArc(x + width - dia, y + height - dia, dia, dia, 0, 90);
				path.AddArc(x, y + height - dia, dia, dia, 90, 90);
				path.CloseFigure();
			} else {
				path.AddRectangle(rec);
			}		
			return path ;
		}

		/// <summary>
		/// Leer atributos del nodo y devolver un Rectangulo.
		/// </summary>
		public new static Elemento Cargar (System.Xml.XmlNode nodo) {
			CSRectangulo rect = new CSRectangulo();
			rect.colorLinea = CSCampoTamVariable.COLOR.NEGRO;
			// Reads the value attribute at fixed child positions: 18 line colour, 20 fill colour,
			// 19 fill flag, 17 pen width, 2 radius, 12 to 15 x, y, height and width. A colour
			// other than "0" becomes black. A missing node or attribute, or a number outside the
			// Int16 range, throws.
			if(nodo.ChildNodes.Item(18).Attributes["value"].Value.Equals("0")){
				rect.colorLinea = CSCampoTamVariable.COLOR.BLANCO;
			}
			rect.colorRelleno = CSCampoTamVariable.COLOR.NEGRO;
			if(nodo.ChildNodes.Item(20).Attributes["value"].Value.Equals("0")){
				rect.colorRelleno = CSCampoTamVariable.COLOR.BLANCO;
			}
			// The text must be numeric; any nonzero value means filled.
			rect.relleno = Convert.ToBoolean(Convert.ToInt16(nodo.ChildNodes.Item(19).Attributes["value"].Value));
			rect.grosorLinea = Convert.ToInt16(nodo.ChildNodes.Item(17).Attributes["value"].Value);
			rect.curva = Convert.ToInt16(nodo.ChildNodes.Item(2).Attributes["value"].Value);
			rect.x = Convert.ToInt16(nodo.ChildNodes.Item(12).Attributes["value"].Value);
			rect.y = Convert.ToInt16(nodo.ChildNodes.Item(13).Attributes["value"].Value);
			rect.height = Convert.ToInt16(nodo.ChildNodes.Item(15).Attributes["value"].Value);
			rect.width = Convert.ToInt16(nodo.ChildNodes.Item(14).Attributes["value"].Value);

			return rect;
		}


		/* Para impresion */
		[Browsable(false)]
		public virtual int Trimming {
			// These attributes are hidden from the grid; for a rectangle only Tipo, Texto,
			// RotateFlip, PenWidth, PenColor, Fill, FillColor, FieldName, Ancho and Alto carry
			// element data.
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
				return Convert.ToInt16(Elemento.TIPO_ELEMENTO.RECTANGULO);
			}
		}
		[Browsable(false)]
		public virtual string Texto {
			get {
				// Texto carries the corner radius as a decimal string, for example curva 5 gives
				// "5".
				return Convert.ToString(this.curva);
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
				return 1;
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
				// The numeric value of the rotation enum.
				return Convert.ToInt16(this.rotacion);
			}
		}		
		[Browsable(false)]
		public virtual string Format {
			get {
				return string.Empty;
			}
		}
		[Browsable(false)]
		public virtual int PenWidth {
			get {
				return this.grosorLinea;
			}
		}
		[Browsable(false)]
		public virtual string PenColor {
			get {
				// Colours are exported as "1" for black and "0" for anything else; FillColor
				// follows the same rule.
				string color = "0";
				if(this.colorLinea == CSCampoTamVariable.COLOR.NEGRO){
					color = "1";
				}
				return color;
			}
		}
		[Browsable(false)]
		public virtual bool Fill {
			get {
				return this.relleno;
			}
		}
		[Browsable(false)]
		public virtual string FillColor {
			get {
				string color = "0";
				if(this.colorRelleno == CSCampoTamVariable.COLOR.NEGRO){
					color = "1";
				}
				return color;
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
				// Ancho and Alto are the raw internal width and height, without the grid scaling
				// applied.
				return width;
			}
		}
		[Browsable(false)]
		public virtual int Alto {
			get {
				return height;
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
