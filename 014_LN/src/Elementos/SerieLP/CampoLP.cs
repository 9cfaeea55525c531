/*
 * Models one printable text field on a scale label and keeps its on-screen size in step with its
 * text, drawn either with the scale's bitmap font (Fuente) or with a Windows font built from a row
 * of the DAT_FontsVariablesBalanza table. The font mode in tipoFont picks the path throughout:
 * Propio-mode changes rebuild the bitmap font and size with Ajustar and ObtenerAlto, and
 * Windows-mode changes rebuild fontW and size with ObtenerAltoW and AjustarW. The font and text
 * setters, and Pintar on every paint, recompute width and height from the measured text. The
 * Windows setters require tipoFont to be set first, because they return without effect in Propio
 * mode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using LN.Designs;
using LN.Fonts;

namespace LN.Elementos.SerieLP
{
	/// <summary>
	/// Elemento imprimible. Es un texto de tamaño fijo, con un nombre, un valor y un identificador.
	/// El identificador se suele corresponder con el valor en la et/etiquetas de las balanzas.
	/// Permite seleccionar la fuente de entre las disponibles por defecto, y cambiar la magnificación de la misma.
	/// Las propiedades de la fuente y de la magnificación solo se cambian por seguridad, ya que en caso de cambio
	/// de la fuente o de la magnificación, hay que probar que todo se pinta correctamente (no se salen elementos de
	/// la etiqueta, que no se salga del ancho de impresión de la balanza, etc.)
	/// </summary>
	public class CampoLP : Elemento
	{
		#region Declaraciones

		/// <summary>
		/// Fuente por defecto
		/// </summary>
		public const string DEFAULT_FONT = "12x17";
		/// <summary>
		/// Magnificacion por defecto
		/// </summary>
		public const Fuente.MAGNIFICACION DEFAULT_MAGNIFICACION = Fuente.MAGNIFICACION.M_1x1;
		/// <summary>
		/// Valor en base de datos
		/// </summary>
		protected string valorEnBaseDatos;
		/// <summary>
		/// Representación
		/// </summary>
		protected string representacion;
		/// <summary>
		/// Número cabecera
		/// </summary>
		protected int numeroCabecera;
		/// <summary>
		/// Nombre de la fuente
		/// </summary>
		protected string nombreFuente;
		/// <summary>
		/// Fuente
		/// </summary>
		protected Fuente font;
		/// <summary>
		/// Magnificación
		/// </summary>
		protected Fuente.MAGNIFICACION magnificacion;
		/// <summary>
		/// Número del campo
		/// </summary>
		protected int numeroCampo;

		/// <summary>
		/// Tipo de Fuente
		/// </summary>
		protected TIPOFONT tipoFont;

		/// <summary>
		/// Fuente Windows
		/// </summary>
		protected System.Drawing.Font fontW;

		/// <summary>
		/// Numero de la font variable a mostrar
		/// </summary>
		protected FuenteWindows.NUMEROFONTVARIABLE fontVariable;

		/// <summary>
		/// Magnificación
		/// </summary>
		protected MAGNIFICACION_WINDOWS magnificacionWindows;

		/// <summary>
		/// Descripción de la Fuente
		/// </summary>
		protected string descripcionFuente;

		/// <summary>
		/// Estilo que debe de aplicar
		/// </summary>
		protected int estilo;

		/// <summary>
		/// Formato del texto
		/// </summary>
		private StringFormat stringFormat;

		/// <summary>
		/// Tabla de fuentes variables
		/// </summary>
		private DataTable dtFontVariables;

		/// <summary>
		/// Pinceles compartidos para pintar el texto
		/// </summary>
		private static readonly SolidBrush pincelRojo = new SolidBrush(Color.DarkRed);
		private static readonly SolidBrush pincelAzul = new SolidBrush(Color.DarkBlue);
		private static readonly SolidBrush pincelNegro = new SolidBrush(Color.Black);

		/// <summary>
		/// Tipo de fuente, por defecto Propio
		/// </summary>
		public enum TIPOFONT { Propio, Windows };
		/// <summary>
		/// Magnificación, por defecto 1x1
		/// </summary>
		public enum MAGNIFICACION_WINDOWS { M_1x1, M_2x2, M_3x3, M_4x4 };
		#endregion

		#region Propiedades

		/// <summary>
		/// Fuente
		/// </summary>
		[Browsable(false)]
		public virtual Fuente Fuente
		{
			// Stores the bitmap font and copies its face and magnification into the fields that
			// the other setters use to rebuild it. For example, a TipoFuente that prints as F_6x9
			// leaves nombreFuente as 6x9. The field is then resized for that font.
			set
			{
				font = value;

				nombreFuente = font.TipoFuente.ToString().Replace("F_", string.Empty);
				magnificacion = font.Magnificacion;
				Ajustar();
			}
			get
			{
				return font;
			}
		}

		[DisplayName("TipoFont")]
		[Category("E")]
		public virtual TIPOFONT TipoFont
		{
			// Always rebuilds the bitmap font from the stored name and magnification and clears
			// the width. Only the Windows mode resizes here: the height may grow to the measured
			// text and AjustarW then sets both sizes. In Propio mode the new size is applied by
			// Ajustar on the next Pintar.
			set
			{
				tipoFont = value;
				font = new Fuente(nombreFuente, magnificacion);
				this.Width = 0;
				if (tipoFont == TIPOFONT.Windows)
				{
					int height_aux = ObtenerAltoW();
					// Height only grows at this step; AjustarW below then overwrites both height
					// and width from the measured text.
					if (height_aux > height)
					{
						height = height_aux;
					}
					AjustarW();
				}
			}
			get
			{
				return tipoFont;
			}
		}
		

		/// <summary>
		/// Nombre de la fuente Propia
		/// </summary>
		[DisplayName("Fuente")]
		[Description("InfoFuente")]
		[Category("FuentePropia")]
		public virtual string NombreFuente
		{

			set
			{
				// Ignored while the Windows font is active, so the bitmap face can only change in
				// Propio mode.
				if (tipoFont != TIPOFONT.Windows)
				{
					nombreFuente = Convert.ToString(value);
					font = new Fuente(nombreFuente, Magnificacion);
					// The measured size is discarded here; the field is resized afterwards, either
					// by the height recalculation below or by Ajustar in the next Pintar.
					Fuente.MeasureString(representacion);
					// Nutrition text keeps its width and is given the summed height of its lines.
					// Every other field has its width cleared instead.
					if (nombreCampo.Equals("TextoNutricional"))
					{
						height = ObtenerAlto();
					}
					else
					{
						this.Width = 0;
					}
				}

			}
			get
			{
				return font.TipoFuente;
			}
		}

		/// <summary>
		/// Nombre de la Fuente Windows
		/// </summary>
		[DisplayName("Fuente3")]
		[Description("InfoFuente")]
		[TypeConverter(typeof(LN.Fonts.FuenteWindows))]
		[Category("FuenteWindows")]
		[Browsable(true)]
        [ReadOnly(true)]

		public virtual string NombreFuenteWindows
		{
			// Only a display string for the property grid; it is built by the code that sets fontW
			// and is never read back to create a font.
			set
			{
				descripcionFuente = value;
			}
			get
			{
				return descripcionFuente;
			}
		}

		/// <summary>
		/// Fuente Variable
		/// </summary>
		[DisplayName("Fuente")]
		[Category("FuenteWindows")]
		[Browsable(true)]
		[Description("InfoFuente")]
		[TypeConverter(typeof(LN.Fonts.FuenteWindows))]
		public virtual FuenteWindows.NUMEROFONTVARIABLE FontVariable
		{
			set
			{
				// Ignored in Propio mode. dtFontVariables must already be non-null for the table
				// to be re-read for the new font number; the first read happens in the
				// constructors.
				if (this.tipoFont != TIPOFONT.Propio)
				{

					fontVariable = value;
					
					try
					{
						if (dtFontVariables != null)
						{
							string Query = "select * from DAT_FontsVariablesBalanza where Cod_Font=" + (int)fontVariable;
							dtFontVariables = BD.AccesoDatosGenerico.EjecutaQueryAccess(Query).Tables[0];
							// Each branch below builds the font from the row's face name and a
							// size of Size × Elemento.Factor × (magnification index + 1). For
							// example, Size 10 at M_3x3 (index 2) gives 10 × Factor × 3. Assigning
							// through FontW also resizes the field.
							if (dtFontVariables.Rows[0]["Descripcion"] != null && dtFontVariables.Rows[0]["Descripcion"].ToString() != "")
							{
								string estilo = dtFontVariables.Rows[0]["Estilo"].ToString();
								// Turns the row's Estilo text into a code from 0 to 7 (see
								// CalcularEstilo). The code selects the FontStyle combination and
								// the translated words added to the description.
								CalcularEstilo(estilo);
								if (this.estilo == 0)
								{
									FontW = new System.Drawing.Font(dtFontVariables.Rows[0]["Descripcion"].ToString(), (float.Parse(dtFontVariables.Rows[0]["Size"].ToString())) * Elemento.Factor * ((int)magnificacionWindows + 1), System.Drawing.FontStyle.Regular);
									NombreFuenteWindows = dtFontVariables.Rows[0]["Descripcion"].ToString() + ", " + dtFontVariables.Rows[0]["Size"].ToString();
								}
								else if (this.estilo == 1)
								{
									FontW = new System.Drawing.Font(dtFontVariables.Rows[0]["Descripcion"].ToString(), (float.Parse(dtFontVariables.Rows[0]["Size"].ToString())) * Elemento.Factor * ((int)magnificacionWindows + 1), System.Drawing.FontStyle.Bold);
									NombreFuenteWindows = dtFontVariables.Rows[0]["Descripcion"].ToString() + ", " + dtFontVariables.Rows[0]["Size"].ToString() + ", " + Design.traductor.GetString("negrita");
								}
								else if (this.estilo == 2)
								{
									FontW = new System.Drawing.Font(dtFontVariables.Rows[0]["Descripcion"].ToString(), (float.Parse(dtFontVariables.Rows[0]["Size"].ToString())) * Elemento.Factor * ((int)magnificacionWindows + 1), System.Drawing.FontStyle.Italic);
									NombreFuenteWindows = dtFontVariables.Rows[0]["Descripcion"].ToString() + ", " + dtFontVariables.Rows[0]["Size"].ToString() + ", " + Design.traductor.GetString("cursiva");
								}
								else if (this.estilo == 3)
								{
									FontW = new System.Drawing.Font(dtFontVariables.Rows[0]["Descripcion"].ToString(), (float.Parse(dtFontVariables.Rows[0]["Size"].ToString())) * Elemento.Factor * ((int)magnificacionWindows + 1), System.Drawing.FontStyle.Underline);
									NombreFuenteWindows = dtFontVariables.Rows[0]["Descripcion"].ToString() + ", " + dtFontVariables.Rows[0]["Size"].ToString() + ", " + Design.traductor.GetString("subrayado");
								}
								else if (this.estilo == 4)
								{
									FontW = new System.Drawing.Font(dtFontVariables.Rows[0]["Descripcion"].ToString(), (float.Parse(dtFontVariables.Rows[0]["Size"].ToString())) * Elemento.Factor * ((int)magnificacionWindows + 1), System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
									NombreFuenteWindows = dtFontVariables.Rows[0]["Descripcion"].ToString() + ", " + dtFontVariables.Rows[0]["Size"].ToString() + ", " + Design.traductor.GetString("negrita") + ", " + Design.traductor.GetString("cursiva");
								}
								else if (this.estilo == 5)
								{
									FontW = new System.Drawing.Font(dtFontVariables.Rows[0]["Descripcion"].ToString(), (float.Parse(dtFontVariables.Rows[0]["Size"].ToString())) * Elemento.Factor * ((int)magnificacionWindows + 1), System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
									NombreFuenteWindows = dtFontVariables.Rows[0]["Descripcion"].ToString() + ", " + dtFontVariables.Rows[0]["Size"].ToString() + ", " + Design.traductor.GetString("negrita") + ", " + Design.traductor.GetString("subrayado");
								}
								else if (this.estilo == 6)
								{
									FontW = new System.Drawing.Font(dtFontVariables.Rows[0]["Descripcion"].ToString(), (float.Parse(dtFontVariables.Rows[0]["Size"].ToString())) * Elemento.Factor * ((int)magnificacionWindows + 1), System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
									NombreFuenteWindows = dtFontVariables.Rows[0]["Descripcion"].ToString() + ", " + dtFontVariables.Rows[0]["Size"].ToString() + ", " + Design.traductor.GetString("cursiva") + ", " + Design.traductor.GetString("subrayado");
								}
								else if (this.estilo == 7)
								{
									FontW = new System.Drawing.Font(dtFontVariables.Rows[0]["Descripcion"].ToString(), (float.Parse(dtFontVariables.Rows[0]["Size"].ToString())) * Elemento.Factor * ((int)magnificacionWindows + 1), System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
									NombreFuenteWindows = dtFontVariables.Rows[0]["Descripcion"].ToString() + ", " + dtFontVariables.Rows[0]["Size"].ToString() + ", " + Design.traductor.GetString("cursiva") + ", " + Design.traductor.GetString("subrayado") + ", " + Design.traductor.GetString("negrita");
								}
							}
						}
					}
					catch { ;}
				}
			}
			get
			{
				return fontVariable;
			}
		}

		/// <summary>
		/// Fuente
		/// </summary>
		[DisplayName("FuenteWindows")]
		[Description("InfoFuente")]
		[Category("Fuente")]
		[Browsable(false)]
		public virtual System.Drawing.Font FontW
		{
			set
			{
				// Setting a Windows font in Propio mode is ignored, so tipoFont must already be
				// Windows before a font is assigned.
				if (this.tipoFont != TIPOFONT.Propio)
				{
					fontW = value;
					int height_aux = ObtenerAltoW();
					if (height_aux > height)
					{
						height = height_aux;
					}
					AjustarW();
				}
			}
			get
			{
				return fontW;
			}
		}

		/// <summary>
		/// Magnificación de la fuente
		/// </summary>
		[DisplayName("TamanioFuente")]
		[Description("InfoTamanioFuente")]
		[Category("FuentePropia")]
		public virtual LN.Fonts.Fuente.MAGNIFICACION Magnificacion
		{
			set
			{
				// Propio mode only: the bitmap font is rebuilt at the new magnification and the
				// width cleared. The new size is applied on the next Pintar.
				if (tipoFont != TIPOFONT.Windows)
				{
					magnificacion = value;
					font = new LN.Fonts.Fuente(nombreFuente, Magnificacion);
					Fuente.MeasureString(representacion);
					this.Width = 0;
				}
			}
			get
			{
				return magnificacion;
			}
		}

		/// <summary>
		/// Magnificación de la fuente
		/// </summary>
		[DisplayName("TamanioFuenteW")]
		[Description("InfoTamanioFuente")]
		[Category("FuenteWindows")]
		[Browsable(true)]
		public virtual MAGNIFICACION_WINDOWS MagnificacionW
		{
			set
			{
				// Re-reads the table row for the current font number so the font can be rebuilt at
				// the new scale. An empty description falls back to Microsoft Sans Serif at 12 ×
				// factor × (index + 1).
				if (tipoFont != TIPOFONT.Propio)
				{
					magnificacionWindows = value;
					string Query = "select * from DAT_FontsVariablesBalanza where Cod_Font=" + (int)fontVariable;
					try
					{
						// A failed connection or query is absorbed here, leaving dtFontVariables
						// as it was before this call.
						BD.AccesoDatosGenerico.CreateAccessConnection();
						dtFontVariables = BD.AccesoDatosGenerico.EjecutaQueryAccess(Query).Tables[0];
					}
					catch { ;}
					if (dtFontVariables.Rows.Count > 0)
					{
						if (dtFontVariables.Rows[0]["Descripcion"].ToString() == "" || dtFontVariables.Rows[0]["Descripcion"] == null)
						{
							fontW = new System.Drawing.Font("Microsoft Sans Serif", (12 * Elemento.factor) * ((int)MagnificacionW + 1), System.Drawing.FontStyle.Regular);
							NombreFuenteWindows = FontW.Name.ToString() + ", " + (12 * Elemento.factor) * ((int)MagnificacionW + 1);
						}
						else
						{
							// Keeps the style of the current fontW and changes only the face and
							// the scaled size.
							fontW = new System.Drawing.Font(dtFontVariables.Rows[0]["Descripcion"].ToString(), (float.Parse(dtFontVariables.Rows[0]["Size"].ToString())) * Elemento.factor * ((int)magnificacionWindows + 1), fontW.Style);
						}
					}
					int height_aux = ObtenerAltoW();
					if (height_aux > height)
					{
						height = height_aux;
					}
					AjustarW();
				}
			}
			get
			{
				return magnificacionWindows;
			}
		}

		/// <summary>
		/// Representación (Texto)
		/// </summary>
		[Browsable(false)]
		public virtual string Representacion
		{
			set
			{
				// The active font mode decides the sizing. In Windows mode the height can only
				// grow before AjustarW runs. In Propio mode the height is set from the line count
				// and then replaced by Ajustar's single measurement.
				representacion = value;
				if (tipoFont == TIPOFONT.Windows)
				{
					int height_aux = ObtenerAltoW();
					if (height_aux > height)
					{
						height = height_aux;
					}
					AjustarW();
				}
				else
				{
					height = ObtenerAlto();
					Ajustar();
				}
			}
			get
			{
				return representacion;
			}
		}

		/// <summary>
		/// Valor en base de datos
		/// </summary>
		[Browsable(false)]
		public string ValorEnBaseDatos
		{
			get
			{
				return valorEnBaseDatos;
			}
			set
			{
				valorEnBaseDatos = value;
			}
		}
		/// <summary>
		/// Número de campo
		/// </summary>
		[Browsable(false)]
		public int NumeroCampo
		{
			get
			{
				return numeroCampo;
			}
			set
			{
				numeroCampo = value;
			}
		}

		/// <summary>
		/// Anchura del campo
		/// </summary>
		[Browsable(false)]
		public override int Width
		{
			get
			{
				return base.Width;
			}
		}
		/// <summary>
		/// Altura del campo
		/// </summary>
		[Browsable(false)]
		public override int Height
		{
			get
			{
				return base.Height;
			}
		}
		/// <summary>
		/// Número de la cabecera
		/// </summary>
		[Browsable(false)]
		public int NumeroCabecera
		{
			// Read-only; only the six-argument constructor assigns it.
			get
			{
				return numeroCabecera;
			}
		}
		#endregion

		#region Constructores
		/// <summary>
		/// Crea un nuevo objeto de tipo Campo
		/// </summary>
		/// <param name="idCampo_">Número del campo</param>
		/// <param name="nombreCampo_">Nombre del campo</param>
		/// <param name="nombreEnBaseDatos_">Nombre del campo en la base de datos</param>
		/// <param name="agrupacion_">Agrupación</param>
		public CampoLP(int idCampo_, string nombreCampo_, string nombreEnBaseDatos_, string agrupacion_)
			: base(idCampo_)
		{
			this.NombreCampo = nombreCampo_;
			this.idElemento = idCampo_;
			valorEnBaseDatos = nombreEnBaseDatos_;
			this.agrupacion = agrupacion_;
			// Nutrition text starts with the small bitmap face; every other field starts with the
			// default face.
			if (nombreCampo.Equals("TextoNutricional"))
			{
				nombreFuente = "F_6x9";
			}
			else
			{
				nombreFuente = DEFAULT_FONT;
			}
			magnificacion = DEFAULT_MAGNIFICACION;
			font = new Fuente(nombreFuente, magnificacion);

			// The Windows mode and the magnification must be set before the font number is read.
			// The FontVariable setter below only acts outside Propio mode and uses
			// magnificacionWindows to scale the size.
			tipoFont = TIPOFONT.Windows;
			magnificacionWindows = MAGNIFICACION_WINDOWS.M_1x1;
			// fontVariable has not been assigned yet, so its default value casts to 0 and the
			// first table row for font 0 is read.
			string Query = "select * from DAT_FontsVariablesBalanza where Cod_Font=" + (int)fontVariable;
			dtFontVariables = BD.AccesoDatosGenerico.EjecutaQueryAccess(Query).Tables[0];

			// With no row there is nothing to build from, so a default Microsoft Sans Serif at 12
			// × factor is used. Otherwise the FontVariable setter builds the font from row 0.
			if (dtFontVariables.Rows.Count == 0)
			{
				fontW = new System.Drawing.Font("Microsoft Sans Serif", (12 * Elemento.factor) * ((int)MagnificacionW + 1), System.Drawing.FontStyle.Regular);
				NombreFuenteWindows = FontW.Name.ToString() + ", " + (12 * Elemento.factor) * ((int)MagnificacionW + 1);
			}
			else
			{
				FontVariable = FuenteWindows.NUMEROFONTVARIABLE.Font_0;
			}
			// Left-aligned, top-aligned, untrimmed and unwrapped text, so that each line is
			// measured and drawn at its full width.
			stringFormat = new StringFormat();
			stringFormat.Alignment = StringAlignment.Near;
			stringFormat.LineAlignment = StringAlignment.Near;
			stringFormat.Trimming = StringTrimming.None;
			stringFormat.FormatFlags = StringFormatFlags.NoWrap;
		}
		/// <summary>
		/// Crea un nuevo objeto de tipo Campo
		/// </summary>
		/// <param name="idCampo_">Número del campo</param>
		/// <param name="numeroCabecera_">Número de cabecera</param>
		/// <param name="representacion_">Representación</param>
		/// <param name="nombreCampo_">Nombre del campo</param>
		/// <param name="nombreEnBaseDatos_">Nombre del campo en la base de datos</param>
		/// <param name="agrupacion_">Agrupación</param>
		public CampoLP(int idCampo_, int numeroCabecera_, string representacion_, string nombreCampo_, string nombreEnBaseDatos_, string agrupacion_)
			: base(idCampo_)
		{
			this.NombreCampo = nombreCampo_;
			this.idElemento = idCampo_;
			valorEnBaseDatos = nombreEnBaseDatos_;
			this.agrupacion = agrupacion_;
			nombreFuente = DEFAULT_FONT;
			magnificacion = DEFAULT_MAGNIFICACION;
			font = new Fuente(nombreFuente, magnificacion);
			// Set while tipoFont still holds its default Propio value, so the text is first sized
			// with the bitmap font.
			Representacion = representacion_;
			numeroCabecera = numeroCabecera_;
			tipoFont = TIPOFONT.Windows;
			magnificacionWindows = MAGNIFICACION_WINDOWS.M_1x1;
			
			string Query = "select * from DAT_FontsVariablesBalanza where Cod_Font=" + (int)fontVariable;
			dtFontVariables = BD.AccesoDatosGenerico.EjecutaQueryAccess(Query).Tables[0];
			// With no row a default Microsoft Sans Serif at 12 × factor is used; otherwise font 0
			// is applied from row 0.
			if (dtFontVariables.Rows.Count == 0)
			{
				fontW = new System.Drawing.Font("Microsoft Sans Serif", (12 * Elemento.factor) * ((int)MagnificacionW + 1), System.Drawing.FontStyle.Regular);
				NombreFuenteWindows = FontW.Name.ToString() + ", " + (12 * Elemento.factor) * ((int)MagnificacionW + 1);
			}
			else
			{
				FontVariable = FuenteWindows.NUMEROFONTVARIABLE.Font_0;
			}
			stringFormat = new StringFormat();
			stringFormat.Alignment = StringAlignment.Near;
			stringFormat.LineAlignment = StringAlignment.Near;
			stringFormat.Trimming = StringTrimming.None;
			stringFormat.FormatFlags = StringFormatFlags.NoWrap;
		}
		#endregion

		#region Metodos Publicos
		/// <summary>
		/// Pinta el campo
		/// </summary>
		/// <param name="gr">Canvas donde escribir</param>
		public override void Pintar(Graphics gr)
		{
			base.Pintar(gr);

			// The first selected element is shown in dark red and the others in dark blue;
			// unselected fields use black. This colour goes to the bitmap font only.
			if (seleccionado)
			{
				if (Design.ElementosSeleccionados.IndexOf(this) == 0)
				{
					this.Fuente.ColorFuente = pincelRojo;
				}
				else
				{
					this.Fuente.ColorFuente = pincelAzul;
				}
			}
			else
			{
				this.Fuente.ColorFuente = pincelNegro;
			}

			if (representacion != null)
			{
				// The size is recomputed on every paint so the drawing rectangle always matches
				// the current text and font. The Windows path draws with its own black brush.
				if (tipoFont == TIPOFONT.Windows)
				{
					AjustarW();
					Rectangle rectD = new Rectangle(x, y, width, height);
					gr.DrawString(representacion, fontW, pincelNegro, rectD, this.stringFormat);
				}
				else
				{
					Ajustar();
					Rectangle rectD = new Rectangle(x, y, width, height);
					font.DrawString(representacion, gr, rectD);
					
				}
			}
		}
		/// <summary>
		/// Ajusta el campo creando un texto con la fuente de la impresora y la especificada
		/// </summary>
		#region Ajustar
		public virtual void Ajustar()
		{
			// The bitmap font's measurement of the whole text becomes both the width and the
			// height of the field.
			Size size = font.MeasureString(representacion);
			this.width = size.Width;
			this.height = size.Height;
		}
		#endregion

		/// <summary>
		/// Ajusta el campo con la fuente windows
		/// </summary>
		#region FontVariableP
		public virtual void AjustarW()
		{
			Graphics graphicsG1 = System.Drawing.Graphics.FromHwnd(IntPtr.Zero);
			// The height is measured with the old width as the layout width, before the width is
			// recomputed below.
			int height_aux = graphicsG1.MeasureString(representacion, this.fontW, this.width, this.stringFormat).ToSize().Height;

			int width_aux = 0;
			int width_aux2 = 0;
        
			if (representacion != null)
			{
				string[] strings;
				if (representacion.Contains("\r\n"))
				{
					strings = representacion.Split(new string[] { "\r\n" }, System.StringSplitOptions.RemoveEmptyEntries);
				}
				else
				{
					strings = representacion.Split(new string[] { "\u0010" }, System.StringSplitOptions.RemoveEmptyEntries);
				}
				// With several lines the width is that of the widest line. For example, lines
				// measuring 20 and 50 give a width of 50. Each line is measured from a point, so
				// it is not limited to any width.
				if (strings.Length > 1)
				{
					int i = 0;
					foreach (string str in strings)
					{
						width_aux2 = graphicsG1.MeasureString(str, this.fontW, new PointF(0, 0), this.stringFormat).ToSize().Width;
						
						// The first line seeds the maximum so later lines are only compared
						// against a real measurement.
						if (i == 0)
						{
							width_aux = width_aux2;
						}
						if (width_aux2 > width_aux)
						{
							width_aux = width_aux2;
						}
						i++;
					}
				}
				else
				{
					width_aux = graphicsG1.MeasureString(representacion, this.fontW, new PointF(0, 0), this.stringFormat).ToSize().Width;
				}
			}
			else
			{
				width_aux = graphicsG1.MeasureString(representacion, this.fontW, new PointF(0, 0), this.stringFormat).ToSize().Width;
			}
			graphicsG1.Dispose();
			height = height_aux;
			width = width_aux;
		}
		#endregion

		/// <summary>
		/// Measures the text height with fontW at the current width. If no Windows font exists yet,
		/// it first creates the default Microsoft Sans Serif one and its description as a side
		/// effect, so callers can rely on fontW being set afterwards.
		/// </summary>
		private int ObtenerAltoW()
		{
			Graphics graphicsG1 = System.Drawing.Graphics.FromHwnd(IntPtr.Zero);
			int height_aux = 0;
			if (this.fontW != null)
			{
				height_aux = graphicsG1.MeasureString(representacion, this.fontW, this.width, this.stringFormat).ToSize().Height;
			}
			else
			{
				this.fontW = new System.Drawing.Font("Microsoft Sans Serif", (12 * Elemento.factor) * ((int)MagnificacionW + 1), System.Drawing.FontStyle.Regular);
				NombreFuenteWindows = FontW.Name.ToString() + ", " + (12 * Elemento.factor) * ((int)MagnificacionW + 1);
				height_aux = graphicsG1.MeasureString(representacion, this.fontW, this.width, this.stringFormat).ToSize().Height;
			}
			graphicsG1.Dispose();
			return height_aux;
		}
		#endregion

		/// <summary>
		/// Maps the Estilo digits to the style codes used by the FontVariable setter. A single
		/// digit is used as is, and two or three digits are summed plus one: 12 gives 4 (bold and
		/// italic), 13 gives 5, 23 gives 6 and 123 gives 7. Any other length leaves the previous
		/// code unchanged.
		/// </summary>
		private void CalcularEstilo(string estilo_)
		{
			if (estilo_.Length == 1)
			{
				this.estilo = int.Parse(estilo_);
			}
			else if (estilo_.Length == 2)
			{
				this.estilo = int.Parse(estilo_.Substring(0, 1)) + int.Parse(estilo_.Substring(1, 1)) + 1;
			}
			else if (estilo_.Length == 3)
			{
				this.estilo = int.Parse(estilo_.Substring(0, 1)) + int.Parse(estilo_.Substring(1, 1)) + int.Parse(estilo_.Substring(2, 1)) + 1;
			}
		}
		/// <summary>
		/// Bitmap-font height of the text: with several CRLF lines the line heights are added
		/// together. A single line uses the width-limited measurement at the current width. Null
		/// text gives 0.
		/// </summary>
		private int ObtenerAlto()
		{
			int newAltura = 0;
			if (representacion != null)
			{
				string[] strings = representacion.Split(new string[] { "\r\n" }, System.StringSplitOptions.RemoveEmptyEntries);
				if (strings.Length > 1)
				{
					foreach (string str in strings)
					{
						newAltura += font.MeasureString(str).Height;
					}
				}
				else
				{
					newAltura = font.MeasureString(representacion, width);
				}
			}

			return newAltura;
		}
	}
}
