/*
 * Shows one label field as text in either a built-in printer font (Fuente) or a Windows font whose
 * face, size and style come from the DAT_FontsVariablesBalanza table, and keeps the field's width
 * and height in step with its text. tipoFont picks which path is used: the setters of the other
 * path ignore new values, and Pintar and the sizing methods branch on it. Each font or text setter
 * rebuilds the relevant font and then re-measures through Ajustar/ObtenerAlto (built-in) or
 * ObtenerAltoW/AjustarW (Windows). The constructors load a table row first and then pick variable
 * font 0, so the Windows font exists before any sizing runs.
 */
using System;
using System.Text;
using LN.Designs;
using System.Drawing;
using LN.Fonts;
using System.ComponentModel;
using BD;
using System.Data;
using System.IO.Ports;
using System.Data.OleDb;
using System.Drawing.Design;
using System.Windows.Forms;

namespace LN.Elementos.SerieLP
{
    /// <summary>
    /// Width and height are recomputed from the text on every font change and again on every paint,
    /// so they are never edited directly.
    /// </summary>
    public class CampoCase6 : Elemento
    {
        #region Campos
        /// <summary>
        /// Definicion de Modo General o Particular
        /// </summary>
        public enum MODO { General, Particular };

        #region Fuente Propia

        /// <summary>
        /// Both constructors use this built-in font name, except the first one, which uses "F_6x9"
        /// for the field named "TextoNutricional".
        /// </summary>
        public const string DEFAULT_FONT = "12x17";
        public const Fuente.MAGNIFICACION DEFAULT_MAGNIFICACION = Fuente.MAGNIFICACION.M_1x1;
        protected bool centrado;
        protected String valorEnBaseDatos;
        protected String representacion;
        /// <summary>
        /// Only the six-argument constructor sets this, and it is exposed read-only.
        /// </summary>
        protected int numeroCabecera;

        /// <summary>
        /// Kept as a number but shown and set as a two-digit string through Formato.
        /// </summary>
        protected int formato;
        protected String nombreFuente;
        /// <summary>
        /// Rebuilt whenever the built-in name or magnification changes; Pintar also sets its
        /// ColorFuente to mark selection.
        /// </summary>
        protected Fuente font;
        protected Fuente.MAGNIFICACION magnificacion;
        protected int numeroCampo;

        #endregion

        #region Fuentes Windows

        /// <summary>
        /// Selects the font path; every font setter checks it first and ignores the change when the
        /// field is on the other path.
        /// </summary>
        protected TIPOFONT tipoFont;
        public enum TIPOFONT { Propio, Windows };

        protected System.Drawing.Font fontW;
        protected FuenteWindows.NUMEROFONTVARIABLE fontVariable;

        public enum MAGNIFICACION_WINDOWS { M_1x1, M_2x2, M_3x3, M_4x4 };
        /// <summary>
        /// The enum index plus one multiplies the table font size, so M_1x1 gives ×1 and M_4x4
        /// gives ×4.
        /// </summary>
        protected MAGNIFICACION_WINDOWS magnificacionW;

        protected string nombreFuenteWindows;
        /// <summary>
        /// A style code from 0 to 7 worked out by CalcularEstilo: 0 is regular, 1 bold, 2 italic, 3
        /// underline, and 4 to 7 are the combinations.
        /// </summary>
        protected int estilo;

        /// <summary>
        /// The same near-aligned, no-wrap format is used to measure and to draw, so the measured
        /// box matches the drawn text.
        /// </summary>
        private StringFormat stringFormat;
        /// <summary>
        /// Holds the last table query; the FontVariable setter only queries again when this is
        /// already non-null.
        /// </summary>
        private DataTable dtFontVariables;

        #endregion

        protected MODO modo;
        

        #endregion
        #region Definiciones Propiedades Publicas

        #region Propiedades Para el Editor de propiedades

        #region TipoFuente    

        [DisplayName("TipoFont")]
        [Category("E")]
        public virtual CampoCase6.TIPOFONT TipoFont
        {
            get { return tipoFont; }
            set
            {
                // The built-in font is rebuilt even when switching to Windows, so the Fuente
                // property that Pintar colours is never stale.
                tipoFont = value;
                font = new Fuente(nombreFuente, magnificacion);
                this.Width = 0;

                // On the Windows path the height can only grow from the first measurement, and
                // AjustarW then sets the final width and height.
                if (tipoFont == TIPOFONT.Windows)
                {
                    int auxAlto = ObtenerAltoW();
                    if (auxAlto > this.height)
                    {
                        this.height = auxAlto;
                    }
                    AjustarW();
                }
            }
        }
        #endregion

        #region Fuente Propia
        [DisplayName("Fuente")]
        [Description("InfoFuente")]
        [Category("FuentePropia")]
        public virtual string NombreFuente
        {
            get
            {
                return font.TipoFuente;
            }
            set
            {
                // This is ignored on the Windows path; the getter returns font.TipoFuente rather
                // than the name stored here.
                if (tipoFont != TIPOFONT.Windows)
                {
                    this.nombreFuente = System.Convert.ToString(value);
                    font = new Fuente(nombreFuente, this.Magnificacion);
                    font.MeasureString(representacion);
                    // The nutrition-text field keeps its width and recomputes its height from the
                    // text; every other field resets Width instead.
                    if (nombreCampo.Equals("TextoNutricional"))
                        this.height = ObtenerAlto();
                    else
                        this.Width = 0;
                }
            }
        }
        #endregion

        #region Fuente Windows
        [DisplayName("Fuente3")]
        [Description("InfoFuente")]
        [TypeConverter(typeof(FuenteWindows))]
        [Category("FuenteWindows")]
        [Browsable(true)]
        [ReadOnly(true)]
        public virtual string NombreFuenteWindows
        {
            get
            {
                return nombreFuenteWindows;
            }
            set
            {
                nombreFuenteWindows = value;
            }
        }

        [DisplayName("Fuente")]
        [Description("InfoFuente")]
        [TypeConverter(typeof(FuenteWindows))]
        [Category("FuenteWindows")]
        [Browsable(true)]
        public virtual FuenteWindows.NUMEROFONTVARIABLE FontVariable
        {
            get
            {
                return fontVariable;
            }
            set
            {
                // This is ignored on the built-in path. It reads the chosen font's row
                // (Descripcion, Size, Estilo) and builds FontW from it.
                if (tipoFont != TIPOFONT.Propio)
                {
                    this.fontVariable = value;
                    try
                    {
                        // This only runs after a constructor has loaded the table once; while
                        // dtFontVariables is null, only the enum value is stored.
                        if (dtFontVariables != null)
                        {
                            string strCommand = "select * from DAT_FontsVariablesBalanza where Cod_Font=" + (int)fontVariable;
                            dtFontVariables = AccesoDatosGenerico.EjecutaQueryAccess(strCommand).Tables[0];

                            // A row with an empty Descripcion leaves FontW and the display name
                            // unchanged.
                            if (dtFontVariables.Rows[0]["Descripcion"] != null && dtFontVariables.Rows[0]["Descripcion"].ToString() != "")
                            {
                                string estiloFuente=dtFontVariables.Rows[0]["Estilo"].ToString();
                                // CalcularEstilo turns the Estilo text into a code from 0 to 7;
                                // each branch below maps one code to FontStyle flags and a
                                // translated suffix for the display name.
                                CalcularEstilo(estiloFuente);

                                if (estilo == 0)
                                {
                                    // The size is Size × Factor × (magnification index + 1); for
                                    // example, a Size of 10 at M_3x3 gives 10 × Factor × 3.
                                    // Assigning FontW runs its setter, which re-measures the
                                    // field.
                                    FontW = new System.Drawing.Font(dtFontVariables.Rows[0]["Descripcion"].ToString(),
                                        ((float.Parse(dtFontVariables.Rows[0]["Size"].ToString()) * Factor) * ((int)magnificacionW + 1)), System.Drawing.FontStyle.Regular);
                                    NombreFuenteWindows = dtFontVariables.Rows[0]["Descripcion"].ToString() + ", " + dtFontVariables.Rows[0]["Size"].ToString();
                                }
                                else if (estilo == 1)
                                {
                                    FontW = new System.Drawing.Font(dtFontVariables.Rows[0]["Descripcion"].ToString(),
                                        ((float.Parse(dtFontVariables.Rows[0]["Size"].ToString()) * Factor) * ((int)magnificacionW + 1)), System.Drawing.FontStyle.Bold);
                                    NombreFuenteWindows = dtFontVariables.Rows[0]["Descripcion"].ToString() + ", " + dtFontVariables.Rows[0]["Size"].ToString() + ", " + LN.Designs.Design.traductor.GetString("negrita");
                                }
                                else if (estilo == 2)
                                {
                                    FontW = new System.Drawing.Font(dtFontVariables.Rows[0]["Descripcion"].ToString(),
                                        ((float.Parse(dtFontVariables.Rows[0]["Size"].ToString()) * Factor) * ((int)magnificacionW + 1)), System.Drawing.FontStyle.Italic);
                                    NombreFuenteWindows = dtFontVariables.Rows[0]["Descripcion"].ToString() + ", " + dtFontVariables.Rows[0]["Size"].ToString() + ", " + LN.Designs.Design.traductor.GetString("cursiva");
                                }
                                else if (estilo == 3)
                                {
                                    FontW = new System.Drawing.Font(dtFontVariables.Rows[0]["Descripcion"].ToString(),
                                        ((float.Parse(dtFontVariables.Rows[0]["Size"].ToString()) * Factor) * ((int)magnificacionW + 1)), System.Drawing.FontStyle.Underline);
                                    NombreFuenteWindows = dtFontVariables.Rows[0]["Descripcion"].ToString() + ", " + dtFontVariables.Rows[0]["Size"].ToString() + ", " + LN.Designs.Design.traductor.GetString("subrayado");
                                }
                                else if (estilo == 4)
                                {
                                    FontW = new System.Drawing.Font(dtFontVariables.Rows[0]["Descripcion"].ToString(),
                                        ((float.Parse(dtFontVariables.Rows[0]["Size"].ToString()) * Factor) * ((int)magnificacionW + 1)), System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
                                    NombreFuenteWindows = dtFontVariables.Rows[0]["Descripcion"].ToString() + ", " + dtFontVariables.Rows[0]["Size"].ToString() + ", " + LN.Designs.Design.traductor.GetString("negrita") + ", " + LN.Designs.Design.traductor.GetString("cursiva");
                                }
                                else if (estilo == 5)
                                {
                                    FontW = new System.Drawing.Font(dtFontVariables.Rows[0]["Descripcion"].ToString(),
                                        ((float.Parse(dtFontVariables.Rows[0]["Size"].ToString()) * Factor) * ((int)magnificacionW + 1)), System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
                                    NombreFuenteWindows = dtFontVariables.Rows[0]["Descripcion"].ToString() + ", " + dtFontVariables.Rows[0]["Size"].ToString() + ", " + LN.Designs.Design.traductor.GetString("negrita") + ", " + LN.Designs.Design.traductor.GetString("subrayado");
                                }
                                else if (estilo == 6)
                                {
                                    FontW = new System.Drawing.Font(dtFontVariables.Rows[0]["Descripcion"].ToString(),
                                        ((float.Parse(dtFontVariables.Rows[0]["Size"].ToString()) * Factor) * ((int)magnificacionW + 1)), System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
                                    NombreFuenteWindows = dtFontVariables.Rows[0]["Descripcion"].ToString() + ", " + dtFontVariables.Rows[0]["Size"].ToString() + ", " + LN.Designs.Design.traductor.GetString("cursiva") + ", " + LN.Designs.Design.traductor.GetString("subrayado");
                                }
                                else if (estilo == 7)
                                {
                                    FontW = new System.Drawing.Font(dtFontVariables.Rows[0]["Descripcion"].ToString(),
                                        ((float.Parse(dtFontVariables.Rows[0]["Size"].ToString()) * Factor) * ((int)magnificacionW + 1)), System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
                                    // For code 7 the translated words are listed as italic,
                                    // underline and then bold, although the font gets all three
                                    // flags.
                                    NombreFuenteWindows = dtFontVariables.Rows[0]["Descripcion"].ToString() + ", " + dtFontVariables.Rows[0]["Size"].ToString() + ", " + LN.Designs.Design.traductor.GetString("cursiva") + ", " + LN.Designs.Design.traductor.GetString("subrayado") + ", " + LN.Designs.Design.traductor.GetString("negrita");
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
        
        

        [DisplayName("FuenteWindows")]
        [Description("InfoFuente")]
        [Category("Fuente")]
        [Browsable(false)]
        public virtual System.Drawing.Font FontW
        {
            get
            {
                return fontW;
            }
            set
            {
                // On the Windows path a new font can only raise the height at first; AjustarW then
                // sets both size values from the text.
                if (tipoFont != TIPOFONT.Propio)
                {
                    this.fontW = value;
                    int auxAlto = ObtenerAltoW();
                    if (auxAlto > this.height)
                    {
                        this.height = auxAlto;
                    }
                    AjustarW();
                }
            }
        }

        [DisplayName("TamanioFuente")]
        [Description("InfoTamanioFuente")]
        [Category("FuentePropia")]
        public virtual Fuente.MAGNIFICACION Magnificacion
        {
            get { return magnificacion; }
            set
            {
                // This is ignored on the Windows path; it rebuilds the built-in font and resets
                // Width.
                if (tipoFont != TIPOFONT.Windows)
                {
                    magnificacion = value;
                    font = new Fuente(nombreFuente, this.Magnificacion);
                    font.MeasureString(representacion);
                    this.Width = 0;
                }
            }
        }
        
        [DisplayName("TamanioFuenteW")]
        [Description("InfoTamanioFuente")]
        [Category("FuenteWindows")]
        [Browsable(true)]
        public virtual MAGNIFICACION_WINDOWS MagnificacionW
        {
            get { return magnificacionW; }
            set
            {
                // This is ignored on the built-in path. It opens the Access connection and queries
                // the row for the current fontVariable again before resizing.
                if (tipoFont != TIPOFONT.Propio)
                {
                    magnificacionW = value;
                    string strCommand = "select * from DAT_FontsVariablesBalanza where Cod_Font=" + (int)fontVariable;
                    try
                    {
                        AccesoDatosGenerico.CreateAccessConnection();
                        dtFontVariables = AccesoDatosGenerico.EjecutaQueryAccess(strCommand).Tables[0];
                    }
                    catch (Exception){ 
                    }
                    if (dtFontVariables.Rows.Count > 0)
                    {
                        // An empty Descripcion falls back to a fixed Windows font at 12 × factor ×
                        // (index + 1), for example 24 × factor at M_2x2.
                        if (dtFontVariables.Rows[0]["Descripcion"].ToString() == "" || dtFontVariables.Rows[0]["Descripcion"] == null)
                        {
                            fontW = new System.Drawing.Font("Microsoft Sans Serif", (12 * factor) * ((int)this.MagnificacionW + 1), System.Drawing.FontStyle.Regular);
                            NombreFuenteWindows = FontW.Name.ToString() + ", " + (12 * factor) * ((int)this.MagnificacionW + 1);
                        }
                        else
                        {
                            // This keeps the current fontW.Style, so it needs fontW to be non-null
                            // already; only the size and face change with the magnification.
                            fontW = new System.Drawing.Font(dtFontVariables.Rows[0]["Descripcion"].ToString(), (float.Parse(dtFontVariables.Rows[0]["Size"].ToString()) * factor) * ((int)magnificacionW + 1), fontW.Style);
                        }
                    }
                    int auxAlto = ObtenerAltoW();
                    if (auxAlto > this.height)
                    {
                        this.height = auxAlto;
                    }
                    AjustarW();
                }
            }
        }
        #endregion
        #region Formatos

        #region Modo
        [DisplayName("ModoCampos")]
        [Description("InfoModoCampos")]
        [Category("ConfiguracionCampos")]
        public virtual MODO Modo
        {
            get { return modo; }
            set { modo = value; }
        }
        #endregion

        #region Formato
        [DisplayName("FormatoCampos")]
        [Description("InfoFormatoCampos")]
        [Category("ConfiguracionCampos")]
        public virtual string Formato
        {
            get
            {
                // A value of 7 is shown as "07".
                return formato.ToString("00");
            }
            set
            {
                // Convert.ToInt16 throws on text that is not a number or does not fit in Int16.
                // Values above 99 throw an exception whose message is a translation key, with
                // Data["Max"] set to 99.
                if (System.Convert.ToInt16(value) > 99)
                {
                    System.Exception f = new System.Exception("ErrorDigitosMaximosFormato");
                    f.Data.Add("Max", 99);
                    throw f;
                }
                this.formato = System.Convert.ToInt16(value);
            }
        }
        #endregion

        #endregion

        #region Ocultado
        [Browsable(false)]
        public virtual Fuente Fuente
        {
            get
            {
                return this.font;
            }
            set
            {
                this.font = value;
                // The built-in name is taken from TipoFuente with the "F_" prefix removed, so
                // "F_12x17" becomes "12x17".
                nombreFuente = this.font.TipoFuente.ToString().Replace("F_", string.Empty);
                magnificacion = this.font.Magnificacion;
                this.Ajustar();
            }
        }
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
                // On the Windows path the height grows before AjustarW re-measures. On the
                // built-in path the height comes from ObtenerAlto, and Ajustar then overwrites
                // both values with the single measurement of the whole text.
                if (tipoFont == TIPOFONT.Windows)
                {
                    int auxAlto = ObtenerAltoW();
                    if (auxAlto > this.height)
                    {
                        this.height = auxAlto;
                    }
                    AjustarW();
                }
                else
                {
                    this.height = ObtenerAlto();
                    this.Ajustar();
                }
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

        [Browsable(false)]
        public String ValorEnBaseDatos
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
        /// Width and Height are overridden only to hide them from the property grid; reads still
        /// come from the base.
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
        [Browsable(false)]
        public int NumeroCabecera
        {
            get
            {
                return numeroCabecera;
            }
        }
        #endregion
        #endregion
        #endregion
        #region Constructor
        /// <summary>
        /// The order matters here: tipoFont is set to Windows and the table is loaded before
        /// FontVariable is assigned, because that setter ignores the built-in path and a null
        /// table.
        /// </summary>
        public CampoCase6(int idCampo_, string nombreCampo_, String nombreEnBaseDatos_, string agrupacion_)
            : base(idCampo_)
        {
            this.NombreCampo = nombreCampo_;
            this.idElemento = idCampo_;
            valorEnBaseDatos = nombreEnBaseDatos_;
            this.agrupacion = agrupacion_;
            if (this.nombreCampo.Equals("TextoNutricional"))
                this.nombreFuente = "F_6x9";
            else
                this.nombreFuente = CampoCase6.DEFAULT_FONT;
            this.magnificacion = CampoCase6.DEFAULT_MAGNIFICACION;
            this.font = new Fuente(this.nombreFuente, this.magnificacion);

            tipoFont = TIPOFONT.Windows;
            magnificacionW = MAGNIFICACION_WINDOWS.M_1x1;
            string strCommand = "select * from DAT_FontsVariablesBalanza where Cod_Font=" + (int)fontVariable;
            // fontVariable still holds its default value here, so this loads the row with Cod_Font
            // 0.
            dtFontVariables = AccesoDatosGenerico.EjecutaQueryAccess(strCommand).Tables[0];
            // This runs before stringFormat is created below, so the measurements made through the
            // FontW setter use a null format.
            FontVariable = FuenteWindows.NUMEROFONTVARIABLE.Font_0;
            stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Near;
            stringFormat.LineAlignment = StringAlignment.Near;
            stringFormat.Trimming = StringTrimming.None;
            stringFormat.FormatFlags = StringFormatFlags.NoWrap;
        }

        /// <summary>
        /// Unlike the first constructor, this one always uses DEFAULT_FONT, even for the
        /// nutrition-text field.
        /// </summary>
        public CampoCase6(int idCampo_, int numeroCabecera_, string representacion_, string nombreCampo_, String nombreEnBaseDatos_, string agrupacion_)
            : base(idCampo_)
        {
            this.NombreCampo = nombreCampo_;
            this.idElemento = idCampo_;
            valorEnBaseDatos = nombreEnBaseDatos_;
            this.agrupacion = agrupacion_;

            this.nombreFuente = CampoCase6.DEFAULT_FONT;
            this.magnificacion = CampoCase6.DEFAULT_MAGNIFICACION;
            this.font = new Fuente(this.nombreFuente, this.magnificacion);
            // tipoFont still holds its default, Propio, at this point, so the text is first sized
            // with the built-in font; the Windows font assigned below re-measures it.
            this.Representacion = representacion_;
            this.numeroCabecera = numeroCabecera_;

            tipoFont = TIPOFONT.Windows;
            magnificacionW = MAGNIFICACION_WINDOWS.M_1x1;
            string strCommand = "select * from DAT_FontsVariablesBalanza where Cod_Font=" + (int)fontVariable;
            dtFontVariables = AccesoDatosGenerico.EjecutaQueryAccess(strCommand).Tables[0];
            FontVariable = FuenteWindows.NUMEROFONTVARIABLE.Font_0;
            stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Near;
            stringFormat.LineAlignment = StringAlignment.Near;
            stringFormat.Trimming = StringTrimming.None;
            stringFormat.FormatFlags = StringFormatFlags.NoWrap;
        }
        #endregion
        #region Metodos


        /// <summary>
        /// The first selected element is highlighted dark red, other selected ones dark blue, and
        /// unselected ones black. Only the built-in path draws with that colour, because the
        /// Windows path always draws with a black brush.
        /// </summary>
        public override void Pintar(System.Drawing.Graphics gr)
        {
            base.Pintar(gr);
            if (seleccionado)
            {
                if (LN.Designs.Design.ElementosSeleccionados.IndexOf(this) == 0)
                {
                    this.Fuente.ColorFuente = new SolidBrush(Color.DarkRed);
                }
                else
                {
                    this.Fuente.ColorFuente = new SolidBrush(Color.DarkBlue);
                }
            }
            else
            {
                this.Fuente.ColorFuente = new SolidBrush(Color.Black);
            }


            if (representacion != null)
            {
                if (tipoFont == TIPOFONT.Windows)
                {
                    // The size is re-measured on every paint, so the drawn rectangle always fits
                    // the current text and font.
                    AjustarW();
                    Rectangle auxR = new Rectangle(x, y, width, height);
                    gr.DrawString(this.representacion, this.fontW, Brushes.Black, auxR, stringFormat);
                }
                else
                {
                    Ajustar();
                    Rectangle auxR = new Rectangle(x, y, width, height);
                    font.DrawString(this.representacion, gr, auxR);
                }
            }
        }
        #region Ajustar

        /// <summary>
        /// The height is measured with the current width as the layout width, before the width
        /// itself is updated. The width is the widest single line, measured without a width limit.
        /// </summary>
        public virtual void AjustarW()
        {
            Graphics tmpG = Graphics.FromHwnd(System.IntPtr.Zero);
            int newAlto = tmpG.MeasureString(representacion, fontW, width, stringFormat).ToSize().Height;
            int aux1 = 0;
            int aux2 = 0;
            if (representacion != null)
            {
                string[] lineas;
                //Usar split por retorno de carro dependiendo de la impresora
                if (representacion.Contains("\r\n"))
                {
                    lineas = representacion.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                }
                else
                {
                    lineas = representacion.Split(new string[] { "\u0010" }, StringSplitOptions.RemoveEmptyEntries);
                }

                if (lineas.Length > 1)
                {
                    //Si hay mas de una linea buscar la mas larga y asignar a width
                    int alinea = 0;
                    foreach (string linea in lineas)
                    {
                        aux2 = tmpG.MeasureString(linea, fontW, new PointF(0f, 0f), stringFormat).ToSize().Width;
                        // The first line seeds the maximum, and later lines replace it only when
                        // wider; for example, lines "AB" and "ABCD" give the width of "ABCD".
                        if (alinea == 0)
                        {
                            aux1 = aux2;
                        }

                        if (aux2 > aux1)
                        {
                            aux1 = aux2;
                        }
                        alinea++;
                    }
                }
                else
                {
                    aux1 = tmpG.MeasureString(representacion, fontW, new PointF(0f, 0f), stringFormat).ToSize().Width;
                }
            }
            else
            {
                aux1 = tmpG.MeasureString(representacion, fontW, new PointF(0f, 0f), stringFormat).ToSize().Width;
            }

            tmpG.Dispose();
            height = newAlto;
            width = aux1;
        }

        /// <summary>
        /// The built-in font measures the whole text in one call, and both size values are
        /// replaced.
        /// </summary>
        public virtual void Ajustar()
        {
            System.Drawing.Size aux = font.MeasureString(representacion);
            width = aux.Width;
            height = aux.Height;
        }

        /// <summary>
        /// Le hemos puesto el siguiente codigo para que cuando cargue un proyecto guardado sin fuente, le ponga una por defecto para no dar error
        /// </summary>
        /// <returns>Alo de la fuente</returns>
        private int ObtenerAltoW()
        {
            // A screen Graphics object is used for measuring, so no canvas is needed. When fontW
            // is null, a fixed fallback font at 12 × factor × (index + 1) is created and named, so
            // both fontW and NombreFuenteWindows change as a side effect.
            Graphics tmpG = Graphics.FromHwnd(System.IntPtr.Zero);
            int newAlto = 0;
            if (fontW != null)
            {
                newAlto = tmpG.MeasureString(representacion, fontW, width, stringFormat).ToSize().Height;
            }
            else
            {
                fontW = new System.Drawing.Font("Microsoft Sans Serif", (12 * factor) * ((int)this.MagnificacionW + 1), System.Drawing.FontStyle.Regular);
                NombreFuenteWindows = fontW.Name.ToString() + ", " + (12 * factor) * ((int)this.MagnificacionW + 1);
                newAlto = tmpG.MeasureString(representacion, fontW, width, stringFormat).ToSize().Height;
            }
            
            tmpG.Dispose();
            return newAlto;
        }

        private void CalcularEstilo(string estilo_)
        {
            // Each Estilo digit stands for one style (1 bold, 2 italic, 3 underline). Two digits
            // add up plus one, so "12" gives 4 (bold and italic) and "23" gives 6. Three digits
            // give "123", which is 7. Any other length leaves estilo unchanged.
            if (estilo_.Length == 1)
            {
                estilo = int.Parse(estilo_);
            }
            else if (estilo_.Length == 2)
            {
                estilo = int.Parse(estilo_.Substring(0, 1)) + int.Parse(estilo_.Substring(1, 1)) + 1;
            }
            else if (estilo_.Length == 3)
            {
                estilo = int.Parse(estilo_.Substring(0, 1)) + int.Parse(estilo_.Substring(1, 1)) + int.Parse(estilo_.Substring(2, 1)) + 1;
            }
        }
        

        /// <summary>
        /// This returns 0 for null text. Multi-line text sums the height of each line measured
        /// alone, and a single line uses the Fuente overload that measures against the current
        /// width.
        /// </summary>
        private int ObtenerAlto()
        {
            int newAlto = 0;
            if (representacion != null)
            {
                // Empty lines are dropped, so "A\r\n\r\nB" counts as two lines.
                string[] lineas = representacion.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                if (lineas.Length > 1)
                {
                    foreach (string linea in lineas)
                    {
                        newAlto += font.MeasureString(linea).Height;
                    }
                }
                else
                {
                    newAlto = font.MeasureString(representacion, width);
                }
            }
            return newAlto;
        }

        #endregion

        #endregion
    }
}
