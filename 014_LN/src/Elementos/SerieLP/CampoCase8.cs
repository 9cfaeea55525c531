/*
 * Models one text field on a label, which can be drawn either with the printer's own bitmap fonts
 * (Propio) or with a Windows font. The Windows font's family, size and style are read from the
 * DAT_FontsVariablesBalanza table, using the selected font number as Cod_Font. Setting the text,
 * the font type, the font number or either magnification re-measures the field so that width and
 * height match what Pintar will draw. Ajustar/ObtenerAlto measure with the printer font, and
 * AjustarW/ObtenerAltoW measure with a GDI+ Graphics taken from the desktop window.
 * dtFontVariables holds the last query result, and the FontVariable and MagnificacionW setters
 * read it.
 */
namespace LN.Elementos.SerieLP
{
    using LN;
    using LN.Designs;
    using LN.Fonts;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;

    public class CampoCase8 : Elemento
    {
        /// <summary>
        /// Printer font name given to fields other than "TextoNutricional", which get "F_6x9"
        /// instead.
        /// </summary>
        public const string DEFAULT_FONT = "12x17";
        public const LN.Fonts.Fuente.MAGNIFICACION DEFAULT_MAGNIFICACION = LN.Fonts.Fuente.MAGNIFICACION.M_1x1;
        /// <summary>
        /// Field state; all of it is protected, so subclasses change it directly and bypass the
        /// re-measuring that the property setters do.
        /// </summary>
        protected CampoCase8.SIMBOLO simbolo;
        protected string valorEnBaseDatos;
        protected string representacion;
        protected int numeroCabecera;
        protected int formato;
        protected string nombreFuente;
        /// <summary>
        /// Printer-font object, rebuilt from nombreFuente and magnificacion whenever either
        /// changes; Pintar uses it when tipoFont is Propio.
        /// </summary>
        protected LN.Fonts.Fuente font;
        protected LN.Fonts.Fuente.MAGNIFICACION magnificacion;
        protected int numeroCampo;
        protected CampoCase8.TIPOFONT tipoFont;
        /// <summary>
        /// Windows font used when tipoFont is Windows; its size already includes Elemento.Factor
        /// and the magnificacionW multiplier.
        /// </summary>
        protected Font fontW;
        protected LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE fontVariable;
        protected CampoCase8.MAGNIFICACION_WINDOWS magnificacionW;
        protected string nombreFuenteWindows;
        /// <summary>
        /// Style code produced by CalcularEstilo; values 0 to 7 map to combinations of bold, italic
        /// and underline.
        /// </summary>
        protected int estilo;
        /// <summary>
        /// Shared layout settings: top-left alignment, no trimming and no wrapping, used for every
        /// Windows-font measurement and draw.
        /// </summary>
        private StringFormat stringFormat;
        /// <summary>
        /// Last row set read from DAT_FontsVariablesBalanza; the FontVariable setter re-queries
        /// only when this is already non-null.
        /// </summary>
        private DataTable dtFontVariables;
        protected CampoCase8.MODO modo;

        /// <summary>
        /// Builds a field with no caption text. The order matters: dtFontVariables is loaded first
        /// so that the FontVariable setter (which needs it non-null), and tipoFont is set to
        /// Windows first so that the setter is not skipped.
        /// </summary>
        public CampoCase8(int idCampo_, string nombreCampo_, string nombreEnBaseDatos_, string agrupacion_) : base(idCampo_)
        {
            base.NombreCampo = nombreCampo_;
            this.idElemento = idCampo_;
            this.valorEnBaseDatos = nombreEnBaseDatos_;
            this.agrupacion = agrupacion_;
            if (this.nombreCampo.Equals("TextoNutricional"))
            {
                this.nombreFuente = "F_6x9";
            }
            else
            {
                this.nombreFuente = "12x17";
            }
            this.magnificacion = LN.Fonts.Fuente.MAGNIFICACION.M_1x1;
            this.font = new LN.Fonts.Fuente(this.nombreFuente, this.magnificacion);
            this.tipoFont = CampoCase8.TIPOFONT.Windows;
            this.magnificacionW = CampoCase8.MAGNIFICACION_WINDOWS.M_1x1;
            // fontVariable has not been assigned yet, so this query uses the enum's default value
            // (numeric 0).
            string cmdText = "select * from DAT_FontsVariablesBalanza where Cod_Font=" + ((int) this.fontVariable);
            this.dtFontVariables = BD.AccesoDatosGenerico.EjecutaQueryAccess(cmdText).Tables[0];
            // Goes through the property so that fontW and NombreFuenteWindows are built from the
            // database row.
            this.FontVariable = LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_0;
            this.stringFormat = new StringFormat();
            this.stringFormat.Alignment = StringAlignment.Near;
            this.stringFormat.LineAlignment = StringAlignment.Near;
            this.stringFormat.Trimming = StringTrimming.None;
            this.stringFormat.FormatFlags = StringFormatFlags.NoWrap;
        }

        /// <summary>
        /// Same as the other constructor, but it also sets the caption text and header number and
        /// always uses the "12x17" printer font. Representacion is set before tipoFont becomes
        /// Windows, so that first measurement uses the printer-font path.
        /// </summary>
        public CampoCase8(int idCampo_, int numeroCabecera_, string representacion_, string nombreCampo_, string nombreEnBaseDatos_, string agrupacion_) : base(idCampo_)
        {
            base.NombreCampo = nombreCampo_;
            this.idElemento = idCampo_;
            this.valorEnBaseDatos = nombreEnBaseDatos_;
            this.agrupacion = agrupacion_;
            this.nombreFuente = "12x17";
            this.magnificacion = LN.Fonts.Fuente.MAGNIFICACION.M_1x1;
            this.font = new LN.Fonts.Fuente(this.nombreFuente, this.magnificacion);
            // The setter measures the text immediately, so the printer font must already exist.
            this.Representacion = representacion_;
            this.numeroCabecera = numeroCabecera_;
            this.tipoFont = CampoCase8.TIPOFONT.Windows;
            this.magnificacionW = CampoCase8.MAGNIFICACION_WINDOWS.M_1x1;
            string cmdText = "select * from DAT_FontsVariablesBalanza where Cod_Font=" + ((int) this.fontVariable);
            this.dtFontVariables = BD.AccesoDatosGenerico.EjecutaQueryAccess(cmdText).Tables[0];
            this.FontVariable = LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_0;
            this.stringFormat = new StringFormat();
            this.stringFormat.Alignment = StringAlignment.Near;
            this.stringFormat.LineAlignment = StringAlignment.Near;
            this.stringFormat.Trimming = StringTrimming.None;
            this.stringFormat.FormatFlags = StringFormatFlags.NoWrap;
        }

        /// <summary>
        /// Turns the Estilo column into a style code. One digit is taken as is; two or three digits
        /// are summed plus one. For example "1" gives 1 (bold), "12" gives 1+2+1=4 (bold italic),
        /// "13" gives 5, "23" gives 6, and "123" gives 7 (all three). Any other length leaves
        /// estilo unchanged, and a non-digit makes int.Parse throw.
        /// </summary>
        private void CalcularEstilo(string estilo_)
        {
            if (estilo_.Length == 1)
            {
                this.estilo = int.Parse(estilo_);
            }
            else if (estilo_.Length == 2)
            {
                this.estilo = (int.Parse(estilo_.Substring(0, 1)) + int.Parse(estilo_.Substring(1, 1))) + 1;
            }
            else if (estilo_.Length == 3)
            {
                this.estilo = ((int.Parse(estilo_.Substring(0, 1)) + int.Parse(estilo_.Substring(1, 1))) + int.Parse(estilo_.Substring(2, 1))) + 1;
            }
        }

        /// <summary>
        /// Sizes the field to the text as drawn by the printer font.
        /// </summary>
        public virtual void Ajustar()
        {
            Size size = this.font.MeasureString(this.representacion);
            this.width = size.Width;
            this.height = size.Height;
        }

        public virtual void AjustarW()
        {
            // Graphics for the desktop window (handle zero), used only for measuring; the result
            // therefore follows the screen's DPI.
            Graphics graphics = Graphics.FromHwnd(IntPtr.Zero);
            int height = graphics.MeasureString(this.representacion, this.fontW, this.width, this.stringFormat).ToSize().Height;
            int width = 0;
            int anchoLinea = 0;
            if (this.representacion != null)
            {
                string[] strArray;
                if (this.representacion.Contains("\r\n"))
                {
                    strArray = this.representacion.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                }
                else
                {
                    strArray = this.representacion.Split(new string[] { "\u0010" }, StringSplitOptions.RemoveEmptyEntries);
                }
                if (strArray.Length > 1)
                {
                    // lineasMedidas counts lines so that the first line seeds the maximum; later lines
                    // replace it only when wider.
                    int lineasMedidas = 0;
                    foreach (string str in strArray)
                    {
                        anchoLinea = graphics.MeasureString(str, this.fontW, new PointF(0f, 0f), this.stringFormat).ToSize().Width;
                        if (lineasMedidas == 0)
                        {
                            width = anchoLinea;
                        }
                        if (anchoLinea > width)
                        {
                            width = anchoLinea;
                        }
                        lineasMedidas++;
                    }
                }
                else
                {
                    width = graphics.MeasureString(this.representacion, this.fontW, new PointF(0f, 0f), this.stringFormat).ToSize().Width;
                }
            }
            else
            {
                width = graphics.MeasureString(this.representacion, this.fontW, new PointF(0f, 0f), this.stringFormat).ToSize().Width;
            }
            graphics.Dispose();
            this.height = height;
            this.width = width;
        }

        /// <summary>
        /// Height of the text in the printer font. With several "\r\n" lines, the per-line heights
        /// are added up. Otherwise the width-constrained MeasureString overload is used, and its
        /// int result is taken as the height. Null text gives 0.
        /// </summary>
        private int ObtenerAlto()
        {
            int alto = 0;
            if (this.representacion != null)
            {
                string[] strArray = this.representacion.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                if (strArray.Length > 1)
                {
                    foreach (string str in strArray)
                    {
                        alto += this.font.MeasureString(str).Height;
                    }
                    return alto;
                }
                alto = this.font.MeasureString(this.representacion, this.width);
            }
            return alto;
        }

        /// <summary>
        /// Height of the text in the Windows font, measured within the current width. If no Windows
        /// font exists yet, a default Microsoft Sans Serif is created first at 12 × Elemento.factor
        /// × (magnification + 1). For example, factor 2 and M_2x2 give 48. That is why setters call
        /// this before AjustarW, which needs fontW.
        /// </summary>
        private int ObtenerAltoW()
        {
            Graphics graphics = Graphics.FromHwnd(IntPtr.Zero);
            int height = 0;
            if (this.fontW != null)
            {
                height = graphics.MeasureString(this.representacion, this.fontW, this.width, this.stringFormat).ToSize().Height;
                graphics.Dispose();
                return height;
            }
            this.fontW = new Font("Microsoft Sans Serif", (float) ((12 * Elemento.factor) * (((int) this.MagnificacionW) + 1)), FontStyle.Regular);
            // The displayed size includes the factor and the magnification, unlike the
            // FontVariable path, which shows the raw Size column.
            this.NombreFuenteWindows = this.FontW.Name.ToString() + ", " + ((12 * Elemento.factor) * (((int) this.MagnificacionW) + 1));
            height = graphics.MeasureString(this.representacion, this.fontW, this.width, this.stringFormat).ToSize().Height;
            graphics.Dispose();
            return height;
        }

        /// <summary>
        /// Draws the field at (x, y). The colour of the printer font is set from the selection:
        /// dark red for the first selected element, dark blue for other selected ones, black
        /// otherwise. The Windows-font path always draws with a black brush. Each call re-measures
        /// the field before drawing, so width and height follow the current text and font.
        /// </summary>
        public override void Pintar(Graphics gr)
        {
            base.Pintar(gr);
            if (this.seleccionado)
            {
                if (Design.ElementosSeleccionados.IndexOf(this) == 0)
                {
                    this.Fuente.ColorFuente = (SolidBrush) Brushes.DarkRed;
                }
                else
                {
                    this.Fuente.ColorFuente = (SolidBrush) Brushes.DarkBlue;
                }
            }
            else
            {
                this.Fuente.ColorFuente = (SolidBrush) Brushes.Black;
            }
            if (this.representacion != null)
            {
                if (this.tipoFont == CampoCase8.TIPOFONT.Windows)
                {
                    this.AjustarW();
                    Rectangle rect = new Rectangle(this.x, this.y, this.width, this.height);
                    gr.DrawString(this.representacion, this.fontW, Brushes.Black, rect, this.stringFormat);
                }
                else
                {
                    this.Ajustar();
                    Rectangle layoutRectangle = new Rectangle(this.x, this.y, this.width, this.height);
                    this.font.DrawString(this.representacion, gr, layoutRectangle);
                }
            }
        }

        /// <summary>
        /// Replacing the printer font copies its name (without the "F_" prefix, so "F_6x9" becomes
        /// "6x9") and its magnification into the fields that rebuild it, then resizes.
        /// </summary>
        [Browsable(false)]
        public virtual LN.Fonts.Fuente Fuente
        {
            get
            {
                return this.font;
            }
            set
            {
                this.font = value;
                this.nombreFuente = this.font.TipoFuente.ToString().Replace("F_", string.Empty);
                this.magnificacion = this.font.Magnificacion;
                this.Ajustar();
            }
        }

        /// <summary>
        /// Changing the font type rebuilds the printer font, passes 0 to the inherited Width
        /// setter, and, in Windows mode, re-measures with the Windows font. The Windows-font path
        /// creates a default font if none exists.
        /// </summary>
        [Category("E"), DisplayName("TipoFont")]
        public virtual CampoCase8.TIPOFONT TipoFont
        {
            get
            {
                return this.tipoFont;
            }
            set
            {
                this.tipoFont = value;
                this.font = new LN.Fonts.Fuente(this.nombreFuente, this.magnificacion);
                this.Width = 0;
                if (this.tipoFont == CampoCase8.TIPOFONT.Windows)
                {
                    int alto = this.ObtenerAltoW();
                    if (alto > this.height)
                    {
                        this.height = alto;
                    }
                    this.AjustarW();
                }
            }
        }

        /// <summary>
        /// Ignored in Propio mode. In Windows mode it stores the font and re-measures, so that
        /// width and height match the new font.
        /// </summary>
        [DisplayName("FuenteWindows"), Category("Fuente"), Description("InfoFuente"), Browsable(false)]
        public virtual Font FontW
        {
            get
            {
                return this.fontW;
            }
            set
            {
                if (this.tipoFont != CampoCase8.TIPOFONT.Propio)
                {
                    this.fontW = value;
                    int alto = this.ObtenerAltoW();
                    if (alto > this.height)
                    {
                        this.height = alto;
                    }
                    this.AjustarW();
                }
            }
        }

        /// <summary>
        /// Selects a font number from the database. In Windows mode it re-reads that row and builds
        /// fontW as Descripcion at Size × Elemento.Factor × (magnificacionW + 1) in the style
        /// decoded from Estilo. For example, Size 10, Factor 2 and M_3x3 give 60. Any failure, such
        /// as no row, an unparsable Size or Estilo, or a bad family name, is swallowed by the
        /// catch, and the previous font is kept. A style code above 7 also leaves the font
        /// unchanged.
        /// </summary>
        [DisplayName("Fuente"), TypeConverter(typeof(FuenteWindows)), Category("FuenteWindows"), Browsable(true), Description("InfoFuente")]
        public virtual LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE FontVariable
        {
            get
            {
                return this.fontVariable;
            }
            set
            {
                if (this.tipoFont != CampoCase8.TIPOFONT.Propio)
                {
                    this.fontVariable = value;
                    try
                    {
                        if (this.dtFontVariables != null)
                        {
                            string cmdText = "select * from DAT_FontsVariablesBalanza where Cod_Font=" + ((int) this.fontVariable);
                            this.dtFontVariables = BD.AccesoDatosGenerico.EjecutaQueryAccess(cmdText).Tables[0];
                            if ((this.dtFontVariables.Rows[0]["Descripcion"] != null) && ((this.dtFontVariables.Rows[0]["Descripcion"].ToString() != "") || ((this.dtFontVariables.Rows[0]["Descripcion"].ToString() != "") || ((this.dtFontVariables.Rows[0]["Descripcion"].ToString() != "") || ((this.dtFontVariables.Rows[0]["Descripcion"].ToString() != "") || ((this.dtFontVariables.Rows[0]["Descripcion"].ToString() != "") || ((this.dtFontVariables.Rows[0]["Descripcion"].ToString() != "") || (this.dtFontVariables.Rows[0]["Descripcion"].ToString() != ""))))))))
                            {
                                string estilo_ = this.dtFontVariables.Rows[0]["Estilo"].ToString();
                                this.CalcularEstilo(estilo_);
                                if (this.estilo == 0)
                                {
                                    // Assigning through FontW, not the field, makes the setter
                                    // re-measure the field with the new font.
                                    this.FontW = new Font(this.dtFontVariables.Rows[0]["Descripcion"].ToString(), (float) ((float.Parse(this.dtFontVariables.Rows[0]["Size"].ToString()) * Elemento.Factor) * (((int) this.magnificacionW) + 1)), FontStyle.Regular);
                                    // The display name shows the raw Size from the row, not the
                                    // scaled size used for the font. The style words come from
                                    // Design.traductor.
                                    this.NombreFuenteWindows = this.dtFontVariables.Rows[0]["Descripcion"].ToString() + ", " + this.dtFontVariables.Rows[0]["Size"].ToString();
                                }
                                else if (this.estilo == 1)
                                {
                                    this.FontW = new Font(this.dtFontVariables.Rows[0]["Descripcion"].ToString(), (float) ((float.Parse(this.dtFontVariables.Rows[0]["Size"].ToString()) * Elemento.Factor) * (((int) this.magnificacionW) + 1)), FontStyle.Bold);
                                    this.NombreFuenteWindows = this.dtFontVariables.Rows[0]["Descripcion"].ToString() + ", " + this.dtFontVariables.Rows[0]["Size"].ToString() + ", " + Design.traductor.GetString("negrita");
                                }
                                else if (this.estilo == 2)
                                {
                                    this.FontW = new Font(this.dtFontVariables.Rows[0]["Descripcion"].ToString(), (float) ((float.Parse(this.dtFontVariables.Rows[0]["Size"].ToString()) * Elemento.Factor) * (((int) this.magnificacionW) + 1)), FontStyle.Italic);
                                    this.NombreFuenteWindows = this.dtFontVariables.Rows[0]["Descripcion"].ToString() + ", " + this.dtFontVariables.Rows[0]["Size"].ToString() + ", " + Design.traductor.GetString("cursiva");
                                }
                                else if (this.estilo == 3)
                                {
                                    this.FontW = new Font(this.dtFontVariables.Rows[0]["Descripcion"].ToString(), (float) ((float.Parse(this.dtFontVariables.Rows[0]["Size"].ToString()) * Elemento.Factor) * (((int) this.magnificacionW) + 1)), FontStyle.Underline);
                                    this.NombreFuenteWindows = this.dtFontVariables.Rows[0]["Descripcion"].ToString() + ", " + this.dtFontVariables.Rows[0]["Size"].ToString() + ", " + Design.traductor.GetString("subrayado");
                                }
                                else if (this.estilo == 4)
                                {
                                    this.FontW = new Font(this.dtFontVariables.Rows[0]["Descripcion"].ToString(), (float) ((float.Parse(this.dtFontVariables.Rows[0]["Size"].ToString()) * Elemento.Factor) * (((int) this.magnificacionW) + 1)), FontStyle.Bold | FontStyle.Italic);
                                    this.NombreFuenteWindows = this.dtFontVariables.Rows[0]["Descripcion"].ToString() + ", " + this.dtFontVariables.Rows[0]["Size"].ToString() + ", " + Design.traductor.GetString("negrita") + ", " + Design.traductor.GetString("cursiva");
                                }
                                else if (this.estilo == 5)
                                {
                                    this.FontW = new Font(this.dtFontVariables.Rows[0]["Descripcion"].ToString(), (float) ((float.Parse(this.dtFontVariables.Rows[0]["Size"].ToString()) * Elemento.Factor) * (((int) this.magnificacionW) + 1)), FontStyle.Bold | FontStyle.Underline);
                                    this.NombreFuenteWindows = this.dtFontVariables.Rows[0]["Descripcion"].ToString() + ", " + this.dtFontVariables.Rows[0]["Size"].ToString() + ", " + Design.traductor.GetString("negrita") + ", " + Design.traductor.GetString("subrayado");
                                }
                                else if (this.estilo == 6)
                                {
                                    this.FontW = new Font(this.dtFontVariables.Rows[0]["Descripcion"].ToString(), (float) ((float.Parse(this.dtFontVariables.Rows[0]["Size"].ToString()) * Elemento.Factor) * (((int) this.magnificacionW) + 1)), FontStyle.Italic | FontStyle.Underline);
                                    this.NombreFuenteWindows = this.dtFontVariables.Rows[0]["Descripcion"].ToString() + ", " + this.dtFontVariables.Rows[0]["Size"].ToString() + ", " + Design.traductor.GetString("cursiva") + ", " + Design.traductor.GetString("subrayado");
                                }
                                else if (this.estilo == 7)
                                {
                                    this.FontW = new Font(this.dtFontVariables.Rows[0]["Descripcion"].ToString(), (float) ((float.Parse(this.dtFontVariables.Rows[0]["Size"].ToString()) * Elemento.Factor) * (((int) this.magnificacionW) + 1)), FontStyle.Bold | FontStyle.Italic | FontStyle.Underline);
                                    this.NombreFuenteWindows = this.dtFontVariables.Rows[0]["Descripcion"].ToString() + ", " + this.dtFontVariables.Rows[0]["Size"].ToString() + ", " + Design.traductor.GetString("cursiva") + ", " + Design.traductor.GetString("subrayado") + ", " + Design.traductor.GetString("negrita");
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        [DisplayName("ModoCampos"), Category("ConfiguracionCampos"), Description("InfoModoCampos")]
        public virtual CampoCase8.MODO Modo
        {
            get
            {
                return this.modo;
            }
            set
            {
                this.modo = value;
            }
        }

        [Browsable(false)]
        public virtual int NumeroCampo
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
        /// Read-only; only the second constructor sets it.
        /// </summary>
        [Browsable(false)]
        public int NumeroCabecera
        {
            get
            {
                return this.numeroCabecera;
            }
        }

        /// <summary>
        /// Overridden only to hide the size from the property grid; setting it still goes to the
        /// inherited setter.
        /// </summary>
        [Browsable(false)]
        public override int Width
        {
            get
            {
                return base.Width;
            }
        }

        [Browsable(false)]
        public override int Height
        {
            get
            {
                return base.Height;
            }
        }

        [Category("ConfiguracionCampos"), Description("InfoSimboloCampos"), DisplayName("SimboloCampos")]
        public virtual CampoCase8.SIMBOLO Simbolo
        {
            get
            {
                return this.simbolo;
            }
            set
            {
                this.simbolo = value;
            }
        }

        [Browsable(false)]
        public string ValorEnBaseDatos
        {
            get
            {
                return this.valorEnBaseDatos;
            }
            set
            {
                this.valorEnBaseDatos = value;
            }
        }

        /// <summary>
        /// Setting the text re-measures the field for the active font type. In Windows mode the
        /// font is created if missing, and AjustarW then sets both dimensions. In Propio mode the
        /// height comes from ObtenerAlto before Ajustar sizes the field to the text.
        /// </summary>
        [Browsable(false)]
        public virtual string Representacion
        {
            get
            {
                return this.representacion;
            }
            set
            {
                this.representacion = value;
                if (this.tipoFont == CampoCase8.TIPOFONT.Windows)
                {
                    int alto = this.ObtenerAltoW();
                    if (alto > this.height)
                    {
                        this.height = alto;
                    }
                    this.AjustarW();
                }
                else
                {
                    this.height = this.ObtenerAlto();
                    this.Ajustar();
                }
            }
        }

        /// <summary>
        /// The getter reports the name held by the printer-font object. The setter is ignored in
        /// Windows mode. After a change, "TextoNutricional" keeps its width and recomputes only its
        /// height, so its multi-line block stays the same width; other fields pass 0 to the Width
        /// setter.
        /// </summary>
        [Category("FuentePropia"), DisplayName("Fuente"), Description("InfoFuente")]
        public virtual string NombreFuente
        {
            get
            {
                return this.font.TipoFuente;
            }
            set
            {
                if (this.tipoFont != CampoCase8.TIPOFONT.Windows)
                {
                    this.nombreFuente = Convert.ToString(value);
                    this.font = new LN.Fonts.Fuente(this.nombreFuente, this.Magnificacion);
                    this.font.MeasureString(this.representacion);
                    if (this.nombreCampo.Equals("TextoNutricional"))
                    {
                        this.height = this.ObtenerAlto();
                    }
                    else
                    {
                        this.Width = 0;
                    }
                }
            }
        }

        [Category("FuenteWindows"), DisplayName("Fuente3"), TypeConverter(typeof(FuenteWindows)), Browsable(true), ReadOnly(true), Description("InfoFuente")]
        public virtual string NombreFuenteWindows
        {
            get
            {
                return this.nombreFuenteWindows;
            }
            set
            {
                this.nombreFuenteWindows = value;
            }
        }

        /// <summary>
        /// Printer-font magnification; ignored in Windows mode. Rebuilds the printer font with the
        /// current name and passes 0 to the Width setter.
        /// </summary>
        [Category("FuentePropia"), DisplayName("TamanioFuente"), Description("InfoTamanioFuente")]
        public virtual LN.Fonts.Fuente.MAGNIFICACION Magnificacion
        {
            get
            {
                return this.magnificacion;
            }
            set
            {
                if (this.tipoFont != CampoCase8.TIPOFONT.Windows)
                {
                    this.magnificacion = value;
                    this.font = new LN.Fonts.Fuente(this.nombreFuente, this.Magnificacion);
                    this.font.MeasureString(this.representacion);
                    this.Width = 0;
                }
            }
        }

        /// <summary>
        /// Windows-font magnification; ignored in Propio mode. It re-reads the current font
        /// number's row. A failed query keeps the previous table. With a row and an empty
        /// Descripcion it falls back to Microsoft Sans Serif at 12 × factor × (value + 1).
        /// Otherwise it rebuilds the font at Size × factor × (value + 1), keeping the existing
        /// style, so fontW must already be set. With no row the font is kept as is but is still
        /// re-measured.
        /// </summary>
        [Category("FuenteWindows"), DisplayName("TamanioFuenteW"), Browsable(true), Description("InfoTamanioFuente")]
        public virtual CampoCase8.MAGNIFICACION_WINDOWS MagnificacionW
        {
            get
            {
                return this.magnificacionW;
            }
            set
            {
                if (this.tipoFont != CampoCase8.TIPOFONT.Propio)
                {
                    this.magnificacionW = value;
                    string cmdText = "select * from DAT_FontsVariablesBalanza where Cod_Font=" + ((int) this.fontVariable);
                    try
                    {
                        BD.AccesoDatosGenerico.CreateAccessConnection();
                        this.dtFontVariables = BD.AccesoDatosGenerico.EjecutaQueryAccess(cmdText).Tables[0];
                    }
                    catch
                    {
                    }
                    if (this.dtFontVariables.Rows.Count > 0)
                    {
                        if ((this.dtFontVariables.Rows[0]["Descripcion"].ToString() == "") || (this.dtFontVariables.Rows[0]["Descripcion"] == null))
                        {
                            this.fontW = new Font("Microsoft Sans Serif", (float) ((12 * Elemento.factor) * (((int) this.MagnificacionW) + 1)), FontStyle.Regular);
                            this.NombreFuenteWindows = this.FontW.Name.ToString() + ", " + ((12 * Elemento.factor) * (((int) this.MagnificacionW) + 1));
                        }
                        else
                        {
                            this.fontW = new Font(this.dtFontVariables.Rows[0]["Descripcion"].ToString(), (float) ((float.Parse(this.dtFontVariables.Rows[0]["Size"].ToString()) * Elemento.factor) * (((int) this.magnificacionW) + 1)), this.fontW.Style);
                        }
                    }
                    int alto = this.ObtenerAltoW();
                    if (alto > this.height)
                    {
                        this.height = alto;
                    }
                    this.AjustarW();
                }
            }
        }

        /// <summary>
        /// Windows-font multiplier; each value's numeric value plus one scales the size, so M_1x1
        /// is ×1 and M_4x4 is ×4.
        /// </summary>
        public enum MAGNIFICACION_WINDOWS
        {
            M_1x1,
            M_2x2,
            M_3x3,
            M_4x4
        }

        public enum MODO
        {
            General,
            Particular
        }

        public enum SIMBOLO
        {
            No,
            Si,
            Delante
        }

        /// <summary>
        /// Propio draws with the printer's own fonts; Windows draws with a GDI+ Font.
        /// </summary>
        public enum TIPOFONT
        {
            Propio,
            Windows
        }
    }
}
