/*
 * Provides a variable-size text element for the label designer, plus a property-grid editor that
 * picks an image file through a dialog and previews it. The element keeps position and size in
 * internal units, converting grid values through the Elemento scale and Factor and refusing moves
 * or resizes that would leave the layout limits. Setting Representacion runs the raw value through
 * Formato and wraps it in prefix and suffix. Pintar draws fill, border and text, Cargar rebuilds
 * an element from a saved layout node, and the read-only properties at the end expose its state as
 * plain codes and numbers.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;

using LN.Designs;
using LN.Fonts;

namespace LN.Elementos.BalanzaPC
{
	#region EDITOR_IMAGEN

	class EditorImage : UITypeEditor
	{
		/// <summary>
		/// Returns the chosen path on OK. On cancel it returns the incoming value's text, or an
		/// empty string when there was none, so cancelling keeps the old path.
		/// </summary>
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			OpenFileDialog dSeleccion = new OpenFileDialog();
			dSeleccion.RestoreDirectory = true;
			string archivoImagen = String.Empty;
			string filtroArchivos = "(*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.ico)|*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.ico";
			dSeleccion.Filter = filtroArchivos;
			if (value != null)
			{
				archivoImagen = value.ToString();
			}
			if (dSeleccion.ShowDialog() == DialogResult.OK)
			{
				archivoImagen = dSeleccion.FileName.ToString();
			}
			return archivoImagen;
		}
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}
		public override bool GetPaintValueSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		/// <summary>
		/// Draws the image at the stored path stretched into the preview box. Empty values draw
		/// nothing, and any load or draw failure, such as a missing or unreadable file, is
		/// swallowed so the grid keeps painting.
		/// </summary>
		public override void PaintValue(PaintValueEventArgs e)
		{
			if (e.Value == null || e.Value.ToString() == string.Empty)
				return;
			//Loads the image passed to PaintValueEventArgs.
			try
			{
				Bitmap image = new Bitmap(e.Value.ToString());
				e.Graphics.DrawImage(image, e.Bounds);
				image.Dispose();
			}
			catch
			{ }
		}
	}

	#endregion


	/// <summary>
	/// Clase para un campo de elemento que necesitan texto
	/// de tamaño variable ,basándose en su contenido, por ejemplo
	/// no tendrán tamaño tipo los campos tipo etiqueta,digital
	/// semidigital etc.
	/// </summary>
	public class CSCampoTamVariable : CampoTamVariable, ICSElemento
	{
		#region Atributos

		/// <summary>
		/// Protected so loaders and subclasses can set it directly without the height adjustment
		/// done by the Font setter.
		/// </summary>
		protected Font font;
		protected COLOR colorFuente;

		/// <summary>
		/// Shared by drawing and measuring. Both constructors create it with no wrapping and no
		/// trimming, and Alineacion sets its horizontal alignment.
		/// </summary>
		private StringFormat stringFormat;
		private TicketCampo.ALINEACION alineacion;

		private string prefijo = String.Empty;
		private string sufijo = String.Empty;

		protected bool relleno;
		protected COLOR colorRelleno;

		protected int tamLinea;
		protected COLOR colorLinea;

		/// <summary>
		/// Shared default formats, filled once by CargarFormatos from the culture that is current
		/// when the first full constructor runs.
		/// </summary>
		private static string formatoImporte;
		private static string formatoPeso;
		private static string formatoFecha;

		/// <summary>
		/// Raw value last given to Representacion, kept so that changes to Formato, Prefijo or
		/// Sufijo can rebuild the shown text from it.
		/// </summary>
		private string representacionOriginal = String.Empty;

		protected string formato = String.Empty;


		/// <summary>
		/// BLANCO is the enum default, so a colour field that is never assigned starts white.
		/// </summary>
		public enum COLOR { BLANCO, NEGRO };




		#endregion


		#region Propiedades editables en el escenario

		[DisplayName("X"), Description("InfoX")]
		[Category("PosTam")]
		public override int Left
		{
			get
			{
				return base.Left;
			}
			set
			{
				// Converts the grid value to internal units with both factors, so scale 2 and
				// Factor 1 turn 30 into 60. A locked element ignores every value.
				value *= Elemento.escalaUnidades * Factor;
				if (!bloqueado)
				{
					// Builds the box the element would occupy at the new anchor. The offset
					// depends on rotation, because x is not the left edge when rotated (see
					// CalcularRectanguloRotado). Half the line width is taken off because Bounds
					// includes the border.
					Rectangle recPosible = this.Bounds;
					if (this.rotacion == ROTACION.R_90 || rotacion == ROTACION.R_270)
						recPosible.X = value - Size.Height / 2 - tamLinea / 2;
					else if (rotacion == ROTACION.R_180)
						recPosible.X = value - Size.Width - tamLinea / 2;
					else
						recPosible.X = value - tamLinea / 2;

					// A move fully inside the limits is accepted outright. Otherwise it is
					// accepted only if the union with the limits gets no wider, so an element
					// already sticking out may move back but not further out. Example: with limits
					// 0 to 400 wide, a box at X 390 and width 30 gives a union width of 420.
					// Moving to X 380 gives 410 and is allowed; moving to X 395 gives 425 and is
					// ignored.
					if (Elemento.recLimites.Contains(recPosible))
						x = value;
					else
					{
						//Si en su dia estaba dentro de los límites puede ser que ahora no porque se hayan
						//cambiado estos, por tanto, hay que permitir un movimiento mientras el elemento aporte 
						//mejora y no estorbe más.
						Rectangle unionActual = Rectangle.Union(Elemento.recLimites, this.Bounds);
						Rectangle unionFuturo = Rectangle.Union(Elemento.recLimites, recPosible);
						if (unionFuturo.Size.Width <= unionActual.Size.Width)
							x = value;
					}
				}
			}
		}


		[DisplayName("Y"), Description("InfoY")]
		[Category("PosTam")]
		public override int Top
		{
			get
			{
				return base.Top;
			}
			set
			{
				value *= Elemento.escalaUnidades * Factor;
				if (!bloqueado)
				{
					// Same rule as Left, using heights, with the vertical offset following the
					// rotated boxes of CalcularRectanguloRotado.
					Rectangle recPosible = this.Bounds;

					if (this.rotacion == ROTACION.R_90)
						recPosible.Y = value + Size.Height / 2 - tamLinea / 2;
					else if (rotacion == ROTACION.R_270)
						recPosible.Y = value - Size.Width + Size.Height / 2 - tamLinea / 2;
					else
						recPosible.Y = value - tamLinea / 2;

					if (Elemento.recLimites.Contains(recPosible))
						y = value;
					else
					{
						//Si en su dia estaba dentro de los límites puede ser que ahora no porque se hayan
						//cambiado estos, por tanto, hay que permitir un movimiento mientras el elemento aporte 
						//mejora y no estorbe más.
						Rectangle unionActual = Rectangle.Union(Elemento.recLimites, this.Bounds);
						Rectangle unionFuturo = Rectangle.Union(Elemento.recLimites, recPosible);
						if (unionFuturo.Size.Height <= unionActual.Size.Height)
							y = value;
					}
				}
			}
		}


		[DisplayName("Fuente"), Description("InfoFuente"), CategoryAttribute("Fuente")]
		public virtual Font Font
		{
			get
			{
				return font;
			}
			set
			{
				// The height only grows here, so a smaller font leaves the old height in place.
				font = value;
				//Ajustamos el alto del control si nos viene mayor, para que no se corten los caracteres en desciendentes.
				int nuevoAlto = this.ObtenerAlto();
				if (nuevoAlto > this.height)
					this.height = nuevoAlto;
			}
		}


		[DisplayName("Ancho"), Description("InfoAncho")]
		[Browsable(true)]
		public override int Width
		{
			get
			{
				// Integer division, so an internal 101 at a total scale of 2 reads as 50.
				return width / Elemento.EscalaUnidades / Factor;
			}
			set
			{
				// The maximum depends on which way the text runs. At 0 degrees it is the room to
				// the right of the left edge, and at 90 the room below the top. At 180 and 270 the
				// box grows back toward the origin, so it is the right or bottom edge itself. The
				// value 999 remains only for a rotation outside these four.
				int nuevoAncho = value * Elemento.EscalaUnidades * Factor;
				int anchoMax = 999;
				if (this.rotacion == ROTACION.R_0)
					anchoMax = Elemento.recLimites.Width - Bounds.X;
				else if (rotacion == ROTACION.R_90)
					anchoMax = Elemento.recLimites.Height - Bounds.Top;
				else if (this.rotacion == ROTACION.R_180)
					anchoMax = Bounds.Right;
				else if (rotacion == ROTACION.R_270)
					anchoMax = Bounds.Bottom;
				// A width within range but zero or negative is silently ignored. A width beyond
				// range throws an Exception with message AnchoMax and Data["Max"] set to the limit
				// in grid units, so a room of 80 internal units at a total scale of 2 reports 40.
				if (nuevoAncho <= anchoMax)
				{
					if (value * Elemento.EscalaUnidades * Factor > 0)
						width = value * Elemento.EscalaUnidades * Factor;
				}
				else
				{
					Exception EAncho = new Exception("AnchoMax");
					anchoMax = anchoMax / Elemento.EscalaUnidades / Factor;
					EAncho.Data.Add("Max", anchoMax);
					throw EAncho;
				}
			}
		}


		[DisplayName("Alto"), Description("InfoAlto")]
		[Browsable(true)]
		public override int Height
		{
			get
			{
				return height / Elemento.EscalaUnidades / Factor;
			}
			set
			{
				int nuevoAlto = value * Elemento.EscalaUnidades * Factor;
				// Height is limited by the room below y whatever the rotation. Values over the
				// limit throw the same AnchoMax exception with Data["Max"] in grid units, and
				// values that are not positive are ignored.
				int altoMax = Elemento.recLimites.Height - y;
				if (nuevoAlto <= altoMax)
				{
					if (nuevoAlto > 0)
						height = nuevoAlto;
				}
				else
				{
					Exception EAncho = new Exception("AnchoMax");
					altoMax = altoMax / Elemento.EscalaUnidades / Factor;
					EAncho.Data.Add("Max", altoMax);
					throw EAncho;
				}
			}
		}


		[DisplayName("ColorFuente"), Description("InfoColorFuente"), CategoryAttribute("Fuente")]
		public COLOR ColorFuente
		{
			get
			{
				return colorFuente;
			}
			set
			{
				colorFuente = value;

			}
		}


		[DisplayName("Alineacion"), Description("InfoAlineacion"), CategoryAttribute("Fuente")]
		public TicketCampo.ALINEACION Alineacion
		{
			get
			{
				return alineacion;
			}
			set
			{
				// Left maps to Near, centre to Center and every other value to Far. The
				// stringFormat must already exist, which both constructors ensure.
				alineacion = value;
				if (alineacion == TicketCampo.ALINEACION.IZQUIERDA)
					this.stringFormat.Alignment = StringAlignment.Near;
				else if (alineacion == TicketCampo.ALINEACION.CENTRO)
					this.stringFormat.Alignment = StringAlignment.Center;
				else
					this.stringFormat.Alignment = StringAlignment.Far;
			}
		}


		[DisplayName("Prefijo"), Description("InfoPrefijo"), CategoryAttribute("Otros")]
		public virtual string Prefijo
		{
			get
			{
				return prefijo;
			}
			set
			{
				// Rebuilds the shown text from the stored raw value and the current affixes;
				// Sufijo does the same.
				prefijo = value;
				this.Representacion = this.representacionOriginal;
			}
		}


		[DisplayName("Sufijo"), Description("InfoSufijo"), CategoryAttribute("Otros")]
		public virtual string Sufijo
		{
			get
			{
				return sufijo;
			}
			set
			{
				sufijo = value;
				this.Representacion = this.representacionOriginal;
			}
		}


		[DisplayName("Relleno"), Description("InfoRelleno"), CategoryAttribute("Disenio")]
		public virtual bool Relleno
		{
			get
			{
				return relleno;
			}
			set
			{
				relleno = value;
			}
		}

		[DisplayName("ColorRelleno"), Description("InfoColorRelleno"), CategoryAttribute("Disenio")]
		public virtual COLOR ColorRelleno
		{
			get
			{
				return colorRelleno;
			}
			set
			{
				colorRelleno = value;
			}
		}

		[DisplayName("TamLinea"), Description("InfoTamLinea"), CategoryAttribute("Linea")]
		public int TamLinea
		{
			get
			{
				return tamLinea / Factor;
			}
			set
			{
				// Stored multiplied by Factor, and the getter divides it back, so with Factor 2 a
				// value of 3 is kept as 6.
				tamLinea = value * Factor;
			}
		}

		[DisplayName("ColorLinea"), Description("InfoColorLinea"), CategoryAttribute("Linea")]
		public COLOR ColorLinea
		{
			get
			{
				return colorLinea;
			}
			set
			{
				colorLinea = value;
			}
		}


		[DisplayName("Formato"), Description("InfoFormatoTexto"), CategoryAttribute("Otros")]
		[TypeConverterAttribute(typeof(StringConverter))]
		public virtual object Formato
		{
			get
			{
				return formato;
			}
			set
			{
				// Convert.ToString turns null into an empty string. Reassigning Representacion
				// then applies the new format to the stored raw value.
				formato = Convert.ToString(value);
				this.Representacion = this.representacionOriginal;
			}
		}




		[Browsable(false)]
		public override string Representacion
		{
			set
			{

				representacionOriginal = value;
				string s = representacionOriginal;

				try
				{
					decimal d;
					DateTime f;
					// A format counts as numeric only when it contains '0' and the value parses as
					// a decimal in the current culture. Otherwise a value that parses as a date is
					// formatted with it. Example: format 0.000 and value 1.5 give 1.500, written
					// with the culture's separator. Any exception from formatting is swallowed and
					// the raw text is kept.
					if ((formato.Contains("0")) && decimal.TryParse(s, out d))
					{
						s = d.ToString(formato);
					}
					else
						if (DateTime.TryParse(s, out f))
					{
						s = f.ToString(formato);
					}
				}
				catch
				{
				}
				value = prefijo + s + sufijo;

				representacion = value;
			}
		}


		[Browsable(false)]
		public override string NombreFuente
		{
			get
			{
				return base.NombreFuente;
			}
			set
			{
				base.NombreFuente = value;
			}
		}

		[Browsable(false)]
		public override Fuente.MAGNIFICACION Magnificacion
		{
			get
			{
				return base.Magnificacion;
			}
			set
			{
				base.Magnificacion = value;
			}
		}

		[Browsable(false)]
		public override Rectangle Bounds
		{

			get
			{
				Rectangle r = base.Bounds;
				// Widened by half the line width on every side so that limit checks include the
				// border: tamLinea 4 adds 2 to each side, or 4 to width and height.
				r.Inflate(tamLinea / 2, tamLinea / 2);
				return r;
			}
		}


		[Browsable(false)]
		public override int RotLeft
		{
			set
			{
				// Turns a left edge into the x anchor for the current rotation, the reverse of
				// CalcularRectanguloRotado. It restores the old x if the resulting Bounds leave
				// the limits.
				int valorBase = x;
				if (rotacion == ROTACION.R_90 || rotacion == ROTACION.R_270)
					valorBase = value + height / 2;
				else if (rotacion == ROTACION.R_180)
					valorBase = value + width;
				else
					valorBase = value;
				int antiguo = x;
				x = valorBase;
				if (!Elemento.recLimites.Contains(Bounds))
					x = antiguo;
			}
		}

		[Browsable(false)]
		public override int RotTop
		{
			set
			{
				// Works the same way for y. At 0 and 180 degrees the top edge is y. At 90 the top
				// sits half the height below y. At 270 it sits width minus half the height above
				// y. Results outside the limits are undone.
				int valorBase = y;
				if (rotacion == ROTACION.R_180 || rotacion == ROTACION.R_0)
					valorBase = value;
				else if (rotacion == ROTACION.R_270)
					valorBase = value + width - height / 2;
				else
					valorBase = value - height / 2;
				int antiguo = y;
				y = valorBase;
				if (!Elemento.recLimites.Contains(Bounds))
					y = antiguo;
			}
		}


		#endregion


		#region Constructores

		/// <summary>
		/// Sets a Tahoma 12 font, black text and border on a white fill, and left-aligned text that
		/// does not wrap. The default format is picked from the field name.
		/// </summary>
		public CSCampoTamVariable(int idCampo_, string nombreCampo_, string nombreEnBaseDatos_, string agrupacion_)
			: base(idCampo_, nombreCampo_, nombreEnBaseDatos_, agrupacion_)
		{
			valorAnchoReal = 1;
			this.Font = new Font("Tahoma", 12, System.Drawing.FontStyle.Regular);

			this.colorFuente = COLOR.NEGRO;
			this.colorRelleno = COLOR.BLANCO;
			this.colorLinea = COLOR.NEGRO;

			stringFormat = new StringFormat();
			stringFormat.Alignment = StringAlignment.Near;
			stringFormat.LineAlignment = StringAlignment.Near;
			stringFormat.Trimming = StringTrimming.None;
			stringFormat.FormatFlags = StringFormatFlags.NoWrap;





			// Formats are computed once per process, and an empty weight format marks that they
			// are not loaded yet.
			if (string.IsNullOrEmpty(formatoPeso))
			{
				CargarFormatos();
			}




			// The lower-cased field name picks the format, and the first match wins. A name
			// containing fecha gets the date format; precio or importe get the amount format;
			// peso, cantidad or tara get the weight format; anything else gets none. PrecioPeso
			// matches precio first and so gets the amount format.
			if (nombreCampo.ToLower().Contains("fecha"))
			{
				this.formato = formatoFecha;
			}
			else if (nombreCampo.ToLower().Contains("precio") || nombreCampo.ToLower().Contains("importe"))
			{
				this.formato = formatoImporte;
			}
			else
				if (nombreCampo.ToLower().Contains("peso") || nombreCampo.ToLower().Contains("cantidad") || nombreCampo.ToLower().Contains("tara"))
			{
				this.formato = formatoPeso;
			}
			else
			{
				this.formato = string.Empty;
			}
		}

		/// <summary>
		/// Constructor used by Cargar. It creates the string layout but sets no font and loads no
		/// default formats, leaving colours white and the format empty. Cargar must set the font
		/// before any drawing or measuring.
		/// </summary>
		public CSCampoTamVariable()
			: base(int.MinValue, string.Empty, string.Empty, string.Empty)
		{
			stringFormat = new StringFormat();
			stringFormat.Trimming = StringTrimming.None;
			stringFormat.FormatFlags = StringFormatFlags.NoWrap;
			valorAnchoReal = 1;
		}

		#endregion


		protected override Rectangle CalcularRectanguloRotado(Elemento.ROTACION rot)
		{
			// Maps the anchor x, y and the unrotated width and height to the box the element
			// occupies. With x 100, y 50, width 80 and height 20: R_0 gives (100, 50, 80, 20),
			// R_90 gives (90, 60, 20, 80), R_180 gives (20, 50, 80, 20) and R_270 gives (90, -20,
			// 20, 80).
			if (rot == ROTACION.R_0)
				return new Rectangle(x, y, width, height);
			else if (rot == ROTACION.R_90)
				return new Rectangle(x - height / 2, y + height / 2, height, width);
			else if (rot == ROTACION.R_180)
				return new Rectangle(x - width, y, width, height);
			else
				return new Rectangle(x - height / 2, y - width + height / 2, height, width);
		}


		public override Matrix ConfigurarGraphics()
		{
			Matrix matrix = new Matrix();
			int angulo = 0;
			if (this.rotacion == ROTACION.R_90)
				angulo = 90;

			if (this.rotacion == ROTACION.R_180)
				angulo = 180;
			else if (this.rotacion == ROTACION.R_270)
				angulo = 270;

			// Rotating around the point at x and half the height below y maps the unrotated
			// rectangle exactly onto the box CalcularRectanguloRotado gives for that rotation. Any
			// other rotation value gives 0 degrees.
			matrix.RotateAt(angulo, new PointF(x, y + height / 2));

			return matrix;
		}



		public override void Pintar(Graphics gr)
		{
			// Everything is drawn into the unrotated rectangle at x, y, which the
			// ConfigurarGraphics matrix maps onto the rotated box.
			Rectangle rec = new Rectangle(x, y, width, height);
			Brush brushTexto = Brushes.Black;

			// Selection overrides the text colour. The first element in
			// Design.ElementosSeleccionados is dark red and the others dark blue. Otherwise white
			// text is used only when the font colour is white.
			if (seleccionado)
			{
				if (Design.ElementosSeleccionados.IndexOf(this) == 0)
					brushTexto = new SolidBrush(Color.DarkRed);
				else
					brushTexto = new SolidBrush(Color.DarkBlue);
			}
			else if (colorFuente == COLOR.BLANCO)
				brushTexto = new SolidBrush(Color.White);

			// Fill, then border, then text, so the text stays on top.
			if (relleno)
			{
				Brush brushFondo = Brushes.White;
				if (colorRelleno == COLOR.NEGRO)
					brushFondo = Brushes.Black;
				gr.FillRectangle(brushFondo, rec);
			}
			if (tamLinea > 0)
			{
				Brush brushLinea = Brushes.Black;
				if (colorLinea == COLOR.BLANCO)
					brushLinea = Brushes.White;
				Pen penLinia = new Pen(brushLinea, tamLinea);
				gr.DrawRectangle(penLinia, rec);
				penLinia.Dispose();
			}

			Font tmp = this.font;
			// Above Factor 1, a font scaled by Factor is made for drawing, so the text grows with
			// the scaled geometry.
			if (Factor > 1)
				tmp = new Font(this.font.Name, this.font.Size * Factor, this.font.Style);

			gr.DrawString(this.representacion, tmp, brushTexto, rec, this.stringFormat);
			if (tmp != this.font)
				tmp.Dispose();
			if (brushTexto != Brushes.Black)
				brushTexto.Dispose();

		}


		public override void Scale()
		{
			// The border is kept in scaled units like width and height, so it follows the zoom.
			base.Scale();
			if (Factor > 1)
				tamLinea *= Factor;
			else
				tamLinea /= 2;
		}


		public override void Ajustar()
		{
			// Measures the shown text with no width limit and takes the size as truncated by
			// ToSize, so 57.8 by 19.6 becomes 57 by 19.
			SizeF tamCadena;
			using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
				tamCadena = g.MeasureString(this.representacion, this.font, new PointF(0, 0), this.stringFormat);
			width = tamCadena.ToSize().Width;
			height = tamCadena.ToSize().Height;
		}


		protected int ObtenerAlto()
		{
			// Measures the shown text wrapped at the current internal width and returns its
			// height, truncated to whole units.
			using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
				return g.MeasureString(this.representacion, this.font, width, this.stringFormat).ToSize().Height;
		}

		private static void CargarFormatos()
		{
			// Joins the current culture's short date and short time patterns with a space.
			formatoFecha = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern
				+ " " + System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortTimePattern;

			formatoPeso = "0.000";


			// The amount format has as many decimals as the culture's currency, so 2 gives 0.00
			// and 0 gives 0. Weight always has three decimals.
			int decimales = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalDigits;
			if (decimales > 0)
				formatoImporte = "0." + new string('0', decimales);
			else
				formatoImporte = "0";

		}

		#region Carga del Elemento

		/// <summary>
		/// Reads the node by child position. Colour children holding "0" mean white and others mean
		/// black. Child 11 is the format, 21 the field name, 28 and 29 the prefix and suffix, and
		/// 19 the fill flag, where a nonzero number means on. Only Alineacion goes through its
		/// property. Every other value is written straight to its field, so limit checks, the font
		/// height adjustment and the rebuilding of the shown text do not run.
		/// </summary>
		public static new Elemento Cargar(XmlNode nodo)
		{


			CSCampoTamVariable ctv = new CSCampoTamVariable();



			ctv.Alineacion = (TicketCampo.ALINEACION)Convert.ToInt16(nodo.ChildNodes.Item(7).Attributes["value"].Value);
			ctv.colorFuente = COLOR.NEGRO;

			if (nodo.ChildNodes.Item(6).Attributes["value"].Value.Equals("0"))
			{
				ctv.colorFuente = COLOR.BLANCO;

			}
			ctv.colorLinea = COLOR.NEGRO;

			if (nodo.ChildNodes.Item(18).Attributes["value"].Value.Equals("0"))
			{
				ctv.colorLinea = COLOR.BLANCO;

			}

			ctv.colorRelleno = COLOR.NEGRO;

			if (nodo.ChildNodes.Item(20).Attributes["value"].Value.Equals("0"))
			{
				ctv.colorRelleno = COLOR.BLANCO;

			}
			ctv.formato = nodo.ChildNodes.Item(11).Attributes["value"].Value;
			string nombreFuente = nodo.ChildNodes.Item(3).Attributes["value"].Value;

			float sizeFuente = float.Parse(nodo.ChildNodes.Item(4).Attributes["value"].Value);
			int estiloFuente = Convert.ToInt16(nodo.ChildNodes.Item(5).Attributes["value"].Value);
			ctv.font = new Font(nombreFuente, sizeFuente, (FontStyle)estiloFuente);


			ctv.prefijo = nodo.ChildNodes.Item(28).Attributes["value"].Value;
			ctv.sufijo = nodo.ChildNodes.Item(29).Attributes["value"].Value;
			ctv.relleno = Convert.ToBoolean(Convert.ToInt16(nodo.ChildNodes.Item(19).Attributes["value"].Value));
			ctv.rotacion = (ROTACION)Convert.ToInt16(nodo.ChildNodes.Item(10).Attributes["value"].Value);
			ctv.tamLinea = Convert.ToInt16(nodo.ChildNodes.Item(17).Attributes["value"].Value);
			ctv.x = Convert.ToInt16(nodo.ChildNodes.Item(12).Attributes["value"].Value);
			ctv.y = Convert.ToInt16(nodo.ChildNodes.Item(13).Attributes["value"].Value);
			ctv.nombreCampo = (nodo.ChildNodes.Item(21).Attributes["value"].Value);
			ctv.width = Convert.ToInt16(nodo.ChildNodes.Item(14).Attributes["value"].Value);
			ctv.height = Convert.ToInt16(nodo.ChildNodes.Item(15).Attributes["value"].Value);
			ctv.valorEnBaseDatos = nodo.ChildNodes.Item(2).Attributes["value"].Value;

			return ctv;
		}


		#endregion
		#region Propiedades implementadas

		/// <summary>
		/// Enums and flags are exported as Int16 numbers.
		/// </summary>
		[Browsable(false)]
		public virtual int Trimming
		{ get { return Convert.ToInt16(stringFormat.Trimming); } }

		[Browsable(false)]
		public virtual int FormatFlags
		{ get { return Convert.ToInt16(stringFormat.FormatFlags); } }

		[Browsable(false)]
		public virtual bool Autoextensible
		{ get { return false; } }

		[Browsable(false)]
		public virtual int Tipo
		{ get { return Convert.ToInt16(TIPO_ELEMENTO.CAMPO); } }

		/// <summary>
		/// Reports the database value, not the shown text.
		/// </summary>
		[Browsable(false)]
		public virtual string Texto
		{ get { return valorEnBaseDatos; } }

		[Browsable(false)]
		public virtual string FontName
		{ get { return font.Name; } }

		/// <summary>
		/// Point size rounded to a whole number, with ties to even.
		/// </summary>
		[Browsable(false)]
		public virtual float FontSize
		{ get { return Convert.ToSingle(Convert.ToInt16(font.SizeInPoints)); } }

		[Browsable(false)]
		public virtual int FontStyle
		{ get { return Convert.ToInt16(font.Style); } }

		[Browsable(false)]
		public virtual string FontColor
		{
			get
			{
				// Colour codes here and in PenColor and FillColor are 1 for black and 0 for white.
				string fc = "0";
				if (this.colorFuente == COLOR.NEGRO)
					fc = "1";
				return fc;
			}
		}

		[Browsable(false)]
		public virtual int Alignment
		{ get { return Convert.ToInt16(alineacion); } }

		[Browsable(false)]
		public virtual int RotateFlip
		{ get { return Convert.ToInt16(rotacion); } }

		[Browsable(false)]
		public virtual string Format
		{ get { return formato; } }

		[Browsable(false)]
		public virtual int PenWidth
		{ get { return tamLinea; } }

		[Browsable(false)]
		public virtual string PenColor
		{
			get
			{
				string fc = "0";
				if (this.colorLinea == COLOR.NEGRO)
					fc = "1";
				return fc;
			}
		}

		[Browsable(false)]
		public virtual bool Fill
		{ get { return relleno; } }

		[Browsable(false)]
		public virtual string FillColor
		{
			get
			{
				string fc = "0";
				if (this.colorRelleno == COLOR.NEGRO)
					fc = "1";
				return fc;
			}
		}

		[Browsable(false)]
		public virtual string FieldName
		{ get { return nombreCampo; } }

		/// <summary>
		/// Second-font and barcode values are fixed placeholders here, and CSTrazabilidad overrides
		/// the second-font ones.
		/// </summary>
		[Browsable(false)]
		public virtual string FontName2
		{ get { return string.Empty; } }

		[Browsable(false)]
		public virtual float FontSize2
		{ get { return 0; } }


		[Browsable(false)]
		public virtual int FontStyle2
		{ get { return 0; } }


		[Browsable(false)]
		public virtual string FontColor2
		{ get { return "1"; } }


		[Browsable(false)]
		public virtual string Prefix
		{ get { return prefijo; } }


		[Browsable(false)]
		public virtual string Sufix
		{ get { return sufijo; } }


		[Browsable(false)]
		public virtual int CodeBarType
		{ get { return 0; } }


		/// <summary>
		/// Ancho and Alto return raw internal values, unlike Width and Height, which divide by the
		/// scale factors.
		/// </summary>
		[Browsable(false)]
		public virtual int Ancho
		{ get { return width; } }


		[Browsable(false)]
		public virtual int Alto
		{ get { return height; } }


		[Browsable(false)]
		public virtual float MagnificacionCodBar
		{ get { return 0; } }


		[Browsable(false)]
		public virtual int NivelCorrecionErrores
		{ get { return 0; } }


		#endregion
	}
}
