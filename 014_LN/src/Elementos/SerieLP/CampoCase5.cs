using System;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using LN.Fonts;
using LN.Designs;
using System.Resources;
using System.Data;
using System.Data.SqlClient;


using BD;


namespace LN.Elementos.SerieLP
{
    /// <summary>
    /// Field element whose tipoFont decides which of two parallel sets of fields drives layout:
    /// nombreFuente, magnificacion and font for bitmap text, or fontVariable, magnificacionW, fontW
    /// and nombreFuenteWindows for Windows text.
    /// </summary>
    public class CampoCase5 : Elemento
    {

    #region ENUM

        /// <summary>
        /// ENUMERACIÓN QUE OBTIENE EL TIPO FUENTE. POR DEFECTO, TippoFont es PROPIO.
        /// </summary>
        public enum TIPOFONT { Propio, Windows};
        

        /// <summary>
        /// ENUMERACIÓN QUE INDICA LOS TIPOS DE MODOS DE LOS CAMPOS. POR DEFECTO, EL CAMPO ES GENERAL.
        /// </summary>
        public enum MODO { General, Particular };

        /// <summary>
        /// ENUMERACIÓN QUE INDICA LOS TIPOS DE MAGNIFICACIONES PARA LAS FUENTES DE WINDOWS.
        /// </summary>
        public enum MAGNIFICACION_WINDOWS { M_1x1, M_2x2, M_3x3, M_4x4 };

    #endregion


        #region CONSTANTES

        /// <summary>
        /// Bitmap font name used for every field except TextoNutricional, which the constructor
        /// gives F_6x9.
        /// </summary>
        public const string DEFAULT_FONT = "12x17";
        public const LN.Fonts.Fuente.MAGNIFICACION DEFAULT_MAGNIFICACION = LN.Fonts.Fuente.MAGNIFICACION.M_1x1;

        #endregion

        #region PROPIEDADES

        /// <summary>
        /// PROPIEDAD QUE GUARDA EL NOMBRE DE LA FUENTE
        /// </summary>
        [DisplayName("Fuente"), Description("InfoFuente"),
         Category("FuentePropia")]
        public virtual string NombreFuente
        {
          // Returns font.TipoFuente rather than the stored nombreFuente, so it reflects the Fuente
          // object actually built.
          get
           {
              return (font.TipoFuente);
           }
        set
        {
              // The bitmap font is rebuilt with the current magnification and the field is
              // refitted to the new metrics, whatever tipoFont is.
              nombreFuente = Convert.ToString(value);
               this.font = new Fuente(nombreFuente, this.magnificacion);

                this.Ajustar();
            }
        }


        /// <summary>
        /// PROPIEDAD QUE GUARDA EL TAMAÑO DE LA FUENTE.
        /// </summary>
        [DisplayName("TamanioFuente"), Description("InfoTamanioFuente"),
         Category("FuentePropia")]
        public virtual Fuente.MAGNIFICACION Magnificacion
        {
          get
           {
              return (magnificacion);
           }
        set
        {
              // Keeps nombreFuente and rebuilds the Fuente at the new magnification, then refits
              // width and height with Ajustar.
              this.magnificacion = value;
              this.font = new Fuente(nombreFuente, this.magnificacion);
                this.Ajustar();
            }
        }

        /// <summary>
        /// PROPIEDAD QUE GUARDA EL NOMBRE DE LA FUENTE
        /// </summary>
        [TypeConverter(typeof(FuenteWindows))]
        [DisplayName("Fuente3"), Description("InfoFuente"),
        Category("FuenteWindows")]
        [Browsable(true)]
        [ReadOnly(true)]
        public virtual string NombreFuenteWindows
        {
          get
           {
              return (nombreFuenteWindows);
           }
        set
        {
              // Display text only, composed by the FontVariable and MagnificacionW setters from
              // the description, the size and translated style words; assigning it changes no
              // font.
              this.nombreFuenteWindows = value;
            }
        }


        /// <summary>
        /// PROPIEDAD QUE GUARDA LA LA FUENTE DEL SISTEMA.
        /// </summary>
        [TypeConverter(typeof(FuenteWindows))]
        [DisplayName("Fuente"), Description("InfoFuente"),
        Category("FuenteWindows")]
        [Browsable(true)]
        public virtual FuenteWindows.NUMEROFONTVARIABLE FontVariable
        {
          get
           {
              return (fontVariable);
           }
        set
        {
               // Ignored while the field uses bitmap fonts, so the stored font number does not
               // change either.
               if (tipoFont != TIPOFONT.Propio)
               {
                   this.fontVariable = value;

                   // Any failure, such as no matching row or a Size that does not parse, is
                   // swallowed; the previous Windows font stays in place while fontVariable keeps
                   // the new number.
                   try
                   {
                       // The table is only queried again when an earlier query already produced
                       // one; the constructor runs the first query before assigning this property.
                       if (dtFontVariables != null)
                       {
                           // The first row supplies Descripcion (the Windows font family), Size
                           // and Estilo for the chosen font number.
                           string cadSQL = "select * from DAT_FontsVariablesBalanza where Cod_Font=" + (int)fontVariable;
                           dtFontVariables = AccesoDatosGenerico.EjecutaQueryAccess(cadSQL).Tables[0];

                           // A row with an empty description leaves the current Windows font
                           // untouched.
                           if (dtFontVariables.Rows[0]["Descripcion"] != null && dtFontVariables.Rows[0]["Descripcion"].ToString() != "")
                           {

                               string estilo_ = dtFontVariables.Rows[0]["Estilo"].ToString();
                               // CalcularEstilo turns the Estilo digits into the case number of
                               // the switch below.
                               CalcularEstilo(estilo_);

                               // Each case builds the font at Size times Elemento.Factor times the
                               // magnification multiplier (Size 10 with M_3x3 gives 10 × Factor ×
                               // 3) and writes a matching label. Cases 1 to 3 are bold, italic and
                               // underline alone, 4 to 6 their pairs and 7 all three. Going
                               // through FontW also refits the field, and any other value leaves
                               // the font unchanged.
                               switch (estilo)
                               {
                                   case 0:

                                       this.FontW = new Font(dtFontVariables.Rows[0]["Descripcion"].ToString(), (float.Parse(dtFontVariables.Rows[0]["Size"].ToString()) * Elemento.Factor) * ((int)magnificacionW + 1), FontStyle.Regular);
                                       this.NombreFuenteWindows = dtFontVariables.Rows[0]["Descripcion"].ToString() + ", " + dtFontVariables.Rows[0]["Size"].ToString();
                                       break;

                                   case 1:

                                       this.FontW = new Font(dtFontVariables.Rows[0]["Descripcion"].ToString(), (float.Parse(dtFontVariables.Rows[0]["Size"].ToString()) * Elemento.Factor) * ((int)magnificacionW + 1), FontStyle.Bold);
                                       this.NombreFuenteWindows = dtFontVariables.Rows[0]["Descripcion"].ToString() + ", " + dtFontVariables.Rows[0]["Size"].ToString() + ", " + Design.traductor.GetString("negrita");
                                       break;

                                   case 2:

                                       this.FontW = new Font(dtFontVariables.Rows[0]["Descripcion"].ToString(), (float.Parse(dtFontVariables.Rows[0]["Size"].ToString()) * Elemento.Factor) * ((int)magnificacionW + 1), FontStyle.Italic);
                                       this.NombreFuenteWindows = dtFontVariables.Rows[0]["Descripcion"].ToString() + ", " + dtFontVariables.Rows[0]["Size"].ToString() + ", " + Design.traductor.GetString("cursiva");
                                       break;

                                   case 3:

                                       this.FontW = new Font(dtFontVariables.Rows[0]["Descripcion"].ToString(), (float.Parse(dtFontVariables.Rows[0]["Size"].ToString()) * Elemento.Factor) * ((int)magnificacionW + 1), FontStyle.Underline);
                                       this.NombreFuenteWindows = dtFontVariables.Rows[0]["Descripcion"].ToString() + ", " + dtFontVariables.Rows[0]["Size"].ToString() + ", " + Design.traductor.GetString("subrayado");
                                       break;

                                   case 4:

                                       this.FontW = new Font(dtFontVariables.Rows[0]["Descripcion"].ToString(), (float.Parse(dtFontVariables.Rows[0]["Size"].ToString()) * Elemento.Factor) * ((int)magnificacionW + 1), FontStyle.Bold | FontStyle.Italic);
                                       this.NombreFuenteWindows = dtFontVariables.Rows[0]["Descripcion"].ToString() + ", " + dtFontVariables.Rows[0]["Size"].ToString() + ", " + Design.traductor.GetString("negrita") + ", " + Design.traductor.GetString("cursiva");
                                       break;

                                   case 5:

                                       this.FontW = new Font(dtFontVariables.Rows[0]["Descripcion"].ToString(), (float.Parse(dtFontVariables.Rows[0]["Size"].ToString()) * Elemento.Factor) * ((int)magnificacionW + 1), FontStyle.Bold | FontStyle.Underline);
                                       this.NombreFuenteWindows = dtFontVariables.Rows[0]["Descripcion"].ToString() + ", " + dtFontVariables.Rows[0]["Size"].ToString() + ", " + Design.traductor.GetString("negrita") + ", " + Design.traductor.GetString("subrayado");
                                       break;

                                   case 6:

                                       this.FontW = new Font(dtFontVariables.Rows[0]["Descripcion"].ToString(), (float.Parse(dtFontVariables.Rows[0]["Size"].ToString()) * Elemento.Factor) * ((int)magnificacionW + 1), FontStyle.Italic | FontStyle.Underline);
                                       this.NombreFuenteWindows = dtFontVariables.Rows[0]["Descripcion"].ToString() + ", " + dtFontVariables.Rows[0]["Size"].ToString() + ", " + Design.traductor.GetString("cursiva") + ", " + Design.traductor.GetString("subrayado");
                                       break;

                                   case 7:

                                       this.FontW = new Font(dtFontVariables.Rows[0]["Descripcion"].ToString(), (float.Parse(dtFontVariables.Rows[0]["Size"].ToString()) * Elemento.Factor) * ((int)magnificacionW + 1), FontStyle.Bold | FontStyle.Italic | FontStyle.Underline);
                                       this.NombreFuenteWindows = dtFontVariables.Rows[0]["Descripcion"].ToString() + ", " + dtFontVariables.Rows[0]["Size"].ToString() + ", " + Design.traductor.GetString("cursiva") + ", " + Design.traductor.GetString("subrayado") + ", " + Design.traductor.GetString("negrita");
                                       break;
                               }//switch


                           }//if
                       }//if
                   }//try
                   catch
                   {
                   }

               }//if

            }
        }


        /// <summary>
        /// PROPIEDAD QUE GUARDA LA LA FUENTE DEL SISTEMA.
        /// </summary>
        [DisplayName("FuenteWindows"), Description("InfoFuente"),
        Category("Fuente")]
        [Browsable(false)]
        public virtual Font FontW
        {
          get
           {
              return (fontW);
           }
        set
        {
               // Only applies to Windows-font fields; on a bitmap field the assignment is dropped.
               if (tipoFont != TIPOFONT.Propio)
               {
                   this.fontW = value;
                   // Height is first raised to the wrapped text height at the current width, then
                   // AjustarW recomputes both height and width from the new font.
                   int aux = this.ObtenerAltoW();
                   if (aux > this.height)
                   {
                       this.height = aux;

                   }
                   this.AjustarW();
               }

            }
        }


        /// <summary>
        /// PROPIEDAD QUE GUARDA EL TAMAÑO DE LA FUENTE DEL SISTEMA.
        /// </summary>
        [DisplayName("TamanioFuenteW"), Description("InfoTamanioFuente"),
         Category("FuenteWindows")]
        [Browsable(true)]
        public virtual MAGNIFICACION_WINDOWS MagnificacionW
        {
          get
           {
              return (magnificacionW);
           }
        set
        {

               // Ignored for bitmap fields.
               if (tipoFont != TIPOFONT.Propio)
               {
                   this.magnificacionW = value;

                   // Reads the row of the current font number again, so the size is recomputed
                   // from the stored Size rather than from the already magnified font.
                   string cadSQL = "select * from DAT_FontsVariablesBalanza where Cod_Font=" + (int)fontVariable;

                   // Opens the Access connection first; query errors are swallowed and the
                   // previously loaded table is used.
                   try
                   {
                       AccesoDatosGenerico.CreateAccessConnection();
                       dtFontVariables = AccesoDatosGenerico.EjecutaQueryAccess(cadSQL).Tables[0];
                   }

                   catch
                   {
                   }

                   if (dtFontVariables.Rows.Count > 0)
                   {
                       // With no description, a default 12-point Windows font scaled by the factor
                       // and the multiplier replaces the current one; for example M_2x2 gives 12 ×
                       // factor × 2.
                       if (dtFontVariables.Rows[0]["Descripcion"].ToString() == "" || dtFontVariables.Rows[0]["Descripcion"] == null)
                       {
                           this.fontW = new Font("Microsoft Sans Serif", 12 * Elemento.factor * (float)((int)MagnificacionW + 1), FontStyle.Regular);
                           this.NombreFuenteWindows = FontW.Name.ToString() + ", " + 12 * Elemento.factor * (float)((int)MagnificacionW + 1);
                       }

                       else
                       {
                           // Otherwise the family and size come from the row while the style is
                           // carried over from the current font, so a bold or italic chosen
                           // through FontVariable survives a magnification change.
                           this.fontW = new Font(dtFontVariables.Rows[0]["Descripcion"].ToString(), (float.Parse(dtFontVariables.Rows[0]["Size"].ToString()) * Elemento.factor) * ((int)magnificacionW + 1), fontW.Style);
                       }
                   }


                   // The writes above go to fontW directly, so the height and width refit that the
                   // FontW setter would do is done here.
                   int aux = this.ObtenerAltoW();
                   if (aux > this.height)
                   {
                       this.height = aux;

                   }
                   this.AjustarW();
               }
            }
        }

        /// <summary>
        /// PROPIEDAD QUE GUARDA EL TIPO DE FUENTE.
        /// </summary>
        [DisplayName("TipoFont"),
         Category("E")]
        public virtual TIPOFONT TipoFont
        {
          get
           {
              return (tipoFont);
           }
         set
          {
              // Switching type always rebuilds the bitmap font and clears the width. Only a switch
              // to Windows resizes at once; a bitmap field keeps width zero until Ajustar runs
              // from a later setter or from Pintar.
              this.tipoFont = value;
              font = new Fuente(nombreFuente, this.magnificacion);
              Width = 0;
              if(tipoFont == TIPOFONT.Windows)
              {
                 // Height may only grow here; AjustarW then sets width and height from the Windows
                 // font.
                 int aux = this.ObtenerAltoW();
                 if (aux > this.height)
                 {
                    this.height = aux;
                 }
                 this.AjustarW();
              }
          }
        }

        /// <summary>
        /// PROPIEDAD QUE GUARDA EL MODO DEL CAMPO.
        /// </summary>
        [DisplayName("ModoCampos"), Description("InfoModoCampos"),
         Category("ConfiguracionCampos")]
        public virtual MODO Modo
        {
          get
           {
              return (modo);
           }
         set
          {
              // Stored only; no layout or drawing in this class depends on modo.
              this.modo = value;
          }
        }

        /// <summary>
        /// PROPIEDAD QUE GUARDA SI EL CAMPO VA CENTRADO.
        /// </summary>
        [DisplayName("CentradoCampos"), Description("InfoCentradoCampos"),
         Category("ConfiguracionCampos")]
        public virtual bool Centrado
        {
          get
           {
              return (centrado);
           }
         set
          {
              // Stored only; no layout or drawing in this class reads centrado.
              this.centrado = value;
          }
        }

        /// <summary>
        /// PROPIEDAD QUE GUARDA LA FUENTE.
        /// </summary>
        [Browsable(false)]
        public virtual Fuente Fuente
        {
            get
            {
                return (font);
            }
            set
            {
                this.font = value;
                // Keeps nombreFuente and magnificacion in step with the new Fuente, stripping the
                // F_ prefix (F_6x9 becomes 6x9), so later NombreFuente or Magnificacion changes
                // rebuild from matching values.
                nombreFuente = this.font.TipoFuente.ToString().Replace("F_", string.Empty);
                magnificacion = this.font.Magnificacion;
                this.Ajustar();
            }
        }

        /// <summary>
        /// PROPIEDAD QUE GUARDA LA REPRESENTACIÓN DEL CAMPO.
        /// </summary>
        [Browsable(false)]
        public virtual string Representacion
        {
            get
            {
                return (representacion);
            }
            set
            {
                // Every text change refits the field. Windows fields grow height to the wrapped
                // text and then take AjustarW's size. Bitmap fields take ObtenerAlto's height and
                // then Ajustar's size.
                this.representacion = value;

                if (tipoFont == TIPOFONT.Windows)
                {
                    int aux = this.ObtenerAltoW();
                   if (aux > this.height)
                   {
                       this.height = aux;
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
        /// PROPIEDAD QUE GUARDA VALOR DEL CAMPO EN LA BASE DE DATOS.
        /// </summary>
        [Browsable(false)]
        public string ValorEnBaseDatos
        {
            get
            {
                return (valorEnBaseDatos);
            }
            set
            {
                this.valorEnBaseDatos = value;
            }
        }

        /// <summary>
        /// PROPIEDAD QUE GUARDA EL NÚMERO DEL CAMPO.
        /// </summary>
        [Browsable(false)]
        public int NumeroCampo
        {
            get
            {
                return (numeroCampo);
            }
            set
            {
                this.numeroCampo = value;
            }
        }


        /// <summary>
        /// PROPIEDAD QUE GUARDA EL ANCHO DEL CAMPO EN PUNTOS.
        /// </summary>
        [Browsable(false)]
        public override int Width
        {
            // Width and Height are hidden from the property grid; the setters inherited from
            // Elemento stay usable, as the TipoFont setter shows.
            get
            {
                return (base.Width);
            }
        }

        /// <summary>
        /// PROPIEDAD QUE GUARDA EL ALTO DEL CAMPO EN PUNTOS.
        /// </summary>
        [Browsable(false)]
        public override int Height
        {
            get
            {
                return (base.Height);
            }
        }
        /// <summary>
        /// Read-only view of numeroCabecera, which this class itself never assigns.
        /// </summary>
        [Browsable(false)]
        public int NumeroCabecera
        {
            get
            {
                return (numeroCabecera);
            }
        }

    #endregion

    #region ATRIBUTOS

        /// <summary>
        /// Character count of the widest CRLF line, written by ObtenerAlto and used by Pintar to
        /// pad shorter bitmap lines.
        /// </summary>
        private int numCaracMax;
        protected bool centrado;

        protected string valorEnBaseDatos;
        protected string representacion;
        protected int numeroCabecera;
        protected string nombreFuente;
        protected Fuente font;
        protected Fuente.MAGNIFICACION magnificacion;
        protected int numeroCampo;
        /// <summary>
        /// Shared layout for all Windows text measuring and drawing: top-left aligned, no trimming
        /// and no word wrapping, so lines break only at explicit line breaks.
        /// </summary>
        private StringFormat stringFormat;

        //Atributos Windows
        protected Font fontW;
        protected FuenteWindows.NUMEROFONTVARIABLE fontVariable;
        protected MAGNIFICACION_WINDOWS magnificacionW;
        protected string nombreFuenteWindows;
        protected TIPOFONT tipoFont;
        /// <summary>
        /// Last query result from the font table; the FontVariable setter only queries again while
        /// this is non-null.
        /// </summary>
        private DataTable dtFontVariables;
        /// <summary>
        /// Style case number from 0 to 7 produced by CalcularEstilo.
        /// </summary>
        protected int estilo;
        protected MODO modo;
        /// <summary>
        /// Brushes shared by every paint, so painting creates no new brushes.
        /// </summary>
        private static readonly SolidBrush brochaRoja = new SolidBrush(Color.DarkRed);
        private static readonly SolidBrush brochaAzul = new SolidBrush(Color.DarkBlue);
        private static readonly SolidBrush brochaNegra = new SolidBrush(Color.Black);
    #endregion



        

    #region CONSTRUCTOR

        /// <summary>
        /// Builds the field as a Windows-font field. The order matters because FontVariable does
        /// nothing unless tipoFont is already Windows and dtFontVariables is already loaded.
        /// </summary>
        public CampoCase5(int idCampo_, string nombreCampo_, string nombreEnBaseDatos_,string agrupacion_)
              : base(idCampo_)
        {
           NombreCampo = nombreCampo_;

           idElemento = idCampo_;
           valorEnBaseDatos = nombreEnBaseDatos_;
           agrupacion = agrupacion_;

           // Only the field named TextoNutricional starts with the F_6x9 bitmap font.
           if (nombreCampo.Equals("TextoNutricional"))
           {
               nombreFuente = "F_6x9";
           }
           else 
           {
               nombreFuente = DEFAULT_FONT;
           }

           magnificacion = Fuente.MAGNIFICACION.M_1x1;
           font = new Fuente(nombreFuente, magnificacion);

           // Must come before the FontVariable assignment, which is ignored for bitmap fields.
           tipoFont = TIPOFONT.Windows;
           magnificacionW = MAGNIFICACION_WINDOWS.M_1x1;
           // This first query runs with fontVariable's default value, before Font_0 is assigned,
           // and leaves dtFontVariables non-null so the FontVariable setter will query again.
           string cadSQL = "select * from DAT_FontsVariablesBalanza where Cod_Font=" + (int)fontVariable;
           dtFontVariables = AccesoDatosGenerico.EjecutaQueryAccess(cadSQL).Tables[0];
           // Loads Font_0's row and builds fontW and its display name through the setter.
           FontVariable = FuenteWindows.NUMEROFONTVARIABLE.Font_0;

           stringFormat = new StringFormat();
           stringFormat.Alignment = StringAlignment.Near;
           stringFormat.LineAlignment = StringAlignment.Near;
           stringFormat.Trimming = StringTrimming.None;
           stringFormat.FormatFlags = StringFormatFlags.NoWrap;

           // Builds the bitmap font again from the same name and magnification as the first one.
           font = new Fuente(nombreFuente, this.magnificacion);
        }


    #endregion

    #region MÉTODO PARA PINTAR LOS CAMPOS

        /// <summary>
        /// MÉTODO QUE PINTA LOS CAMPOS.
        /// </summary>
        /// <param name="gr">Se usa para pintar.</param>
        public override void Pintar(Graphics gr)
        {
            // Base drawing runs first. Then the first element in Design.ElementosSeleccionados
            // gets dark red, other selected elements dark blue and unselected ones black. This
            // colour only reaches bitmap text, because Windows text is always drawn with a black
            // brush.
            base.Pintar(gr);

            if (this.seleccionado) 
            {
                if (Design.ElementosSeleccionados.IndexOf(this) == 0)
                {
                    this.Fuente.ColorFuente = brochaRoja;
                }
                else
                {
                    this.Fuente.ColorFuente = brochaAzul;
                }

            }
            else
            {
                this.Fuente.ColorFuente = brochaNegra;
            }

            // Nothing is drawn for null text.
            if (representacion != null)
            {
                if (tipoFont == TIPOFONT.Windows)
                {
                    string[] strlines;

                    if (representacion.Contains("\r\n"))
                    {
                        strlines = representacion.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                    }
                    else
                    {
                        strlines = representacion.Split(new string[] { "\u0010" }, StringSplitOptions.RemoveEmptyEntries);

                    }

                    // Multi-line Windows text grows the height, is refitted and is drawn as one
                    // string inside the field rectangle.
                    if (strlines.Length > 1)
                    {
                        int aux = this.ObtenerAltoW();
                        if (aux > this.height)
                        {
                            this.height = aux;
                        }

                        AjustarW();

                        Rectangle rec1 = new Rectangle(this.x, this.y, width, height);
                        gr.DrawString(representacion, fontW, brochaNegra, rec1, stringFormat);
                        return;
                    }
                }

                Rectangle rec;
                string[] strline;

                if (representacion.Contains("\r\n"))
                {
                    strline = representacion.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                }
                else
                {
                    strline = representacion.Split(new string[] { "\u0010" }, StringSplitOptions.RemoveEmptyEntries);

                }

                // Single-line Windows text is refitted with AjustarW and drawn the same way; both
                // Windows paths return before the bitmap drawing.
                if (tipoFont == TIPOFONT.Windows)
                {
                    AjustarW();

                    rec = new Rectangle(this.x, this.y, width, height);
                    gr.DrawString(representacion, fontW, brochaNegra, rec, stringFormat);
                    return;
                }
                else
                {
                    // Bitmap text with several lines is padded so that every line has numCaracMax
                    // characters.
                    if (strline.Length > 1)
                    {
                        // ObtenerAlto must run here, before the loop, because it sets numCaracMax
                        // and the width of the widest line.
                        int aux = this.ObtenerAlto();
                        if (aux > this.height)
                        {
                            this.height = aux;
                        }

                        Ajustar();

                        string nuevoParrafo = "";

                        // Esta parte es para ajustar las etiquetas de tipo Tabla 

                        aux = 0;
                        // Lines narrower than the field get trailing spaces; with numCaracMax 10
                        // the line abc becomes abc plus 7 spaces. Lines as wide as the field are
                        // kept as they are.
                        foreach (string str in strline)
                        {
                            string nuevoString = "";
                            if (font.MeasureString(str).Width < width)
                            {
                                // Calculo cuantos carácteres faltan para que todas las líneas tengan el mismo que las máximas.

                                int anchoCaracter = font.MeasureString(" ").Width;

                                nuevoString = str + (new string(' ', numCaracMax - (str.Length)));
                            }
                            else
                            {
                                nuevoString = str;
                            }

                            // Height is rebuilt as each line's height plus EspaciadoY, so three
                            // lines of 17 with spacing 2 give 57. The padded lines are joined with
                            // no separator into one string for Fuente.DrawString.
                            aux = aux + font.MeasureString(nuevoString).Height + font.EspaciadoY;
                            nuevoParrafo += nuevoString;
                        }

                        height = aux;
                        rec = new Rectangle(this.x, this.y, width, height);
                        font.DrawString(nuevoParrafo, gr, rec);
                        return;
                    }

                }
                // Single-line bitmap text is refitted to its measured size before drawing.
                Ajustar();
                rec = new Rectangle(this.x, this.y, width, height);
                font.DrawString(representacion, gr, rec);
            }

        }

    #endregion

    #region MÉTODOS PARA AJUSTAR EL ANCHO Y EL ALTO DEL TEXTOS

        /// <summary>
        /// MÉTODO PARA AJUSTAR EL ALTO Y ANCHO DEL CAMPO.
        /// </summary>
        public virtual void Ajustar()
        {
            if (representacion != null)
            {
                string[] strline = representacion.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                
                if (strline.Length > 1)
                {
                    int anchoMax = 0; 
                    int alto = 0;

                    foreach (string str in strline)
                    {
                        alto = alto + font.MeasureString(str).Height + font.EspaciadoY;
                        int anchoF = font.MeasureString(str).Width;
                        if (anchoF > anchoMax)
                        {
                            width = anchoF;
                            anchoMax = anchoF;
                        }
                    }

                    if(alto > height)
                    {
                        height = alto;
                    }
                }
                else
                {
                    // A single line sets width and height exactly to the measured size, so the
                    // field can shrink.
                    Size aux = font.MeasureString(representacion);
                    width = aux.Width;
                    height = aux.Height;
                }
            }
        }

        /// <summary>
        /// Measures the wrapped height of the text with fontW at the current width, using a screen
        /// Graphics obtained from a null window handle.
        /// </summary>
        private int ObtenerAltoW()
        {
            using (Graphics gr = Graphics.FromHwnd(IntPtr.Zero))
            {

            int alto = 0;

            if (this.fontW != null)
            {
                alto = gr.MeasureString(representacion, this.fontW, this.width, this.stringFormat).ToSize().Height;
            }
            else
            {
                // When no Windows font exists yet, a default 12-point font scaled by factor and
                // the magnification multiplier is created and named, so measuring always has a
                // font.
                this.fontW = new Font("Microsoft Sans Serif",12 * Elemento.factor * (float)((int)MagnificacionW + 1), FontStyle.Regular);
                this.NombreFuenteWindows = this.FontW.Name.ToString() + ", " + 12 * Elemento.factor * (float)((int)MagnificacionW + 1);

                alto = gr.MeasureString(representacion, this.fontW, this.width, this.stringFormat).ToSize().Height;
            }

            return (alto);
            }
        }

        /// <summary>
        /// Computes the bitmap text height; for multi-line text it also sets width to the widest
        /// line and numCaracMax to that line's character count.
        /// </summary>
        private int ObtenerAlto()
        {
            int alto = 0;
            if (representacion != null)
            {
                string[] strline = representacion.Split(new string[] { representacion.Contains("\r\n") ? "\r\n" : "\u0010" }, StringSplitOptions.RemoveEmptyEntries);
                if (strline.Length > 1)
                {
                    int anchoMax = 0;

                    // Recorro las líneas de la representación, me guardo el alto de todas ellas y localizo la 
                    // línea más larga, con el ancho obtengo el numero máximo de caracteres.

                    foreach (string str in strline)
                    {
                        alto = alto + font.MeasureString(str).Height + font.EspaciadoY;
                        int anchoF = font.MeasureString(str).Width;

                        if (anchoF > anchoMax)
                        {
                            width = anchoF;
                            anchoMax = anchoF;
                            numCaracMax = str.Length;
                        }
                    }

                }
                else
                {
                    // A single line is measured against the current width with Fuente's own
                    // MeasureString overload, which returns a height.
                    alto = font.MeasureString(representacion, width);
                }
            }

            return (alto);
        }

        /// <summary>
        /// Maps the Estilo digits to a switch case: one digit is used as it is, two or three digits
        /// are summed plus one. So 12 gives 1+2+1 = 4 (bold and italic), 23 gives 6 (italic and
        /// underline) and 123 gives 7; other lengths leave estilo unchanged.
        /// </summary>
        private void CalcularEstilo(string estilo_)
        {
            if (estilo_.Length == 1)
            {
                estilo = int.Parse(estilo_);
                return;
            }

            if (estilo_.Length == 2)
            {
                estilo = int.Parse(estilo_.Substring(0, 1)) + int.Parse(estilo_.Substring(1, 1)) + 1;
                return;

            }

            if (estilo_.Length == 3)
            {
                estilo = int.Parse(estilo_.Substring(0, 1)) + int.Parse(estilo_.Substring(1, 1)) + int.Parse(estilo_.Substring(2, 1)) + 1;
                return;

            }


        }

        /// <summary>
        /// Fits the field to Windows text: height is the text measured at the current width, and
        /// width is the widest line measured with no width limit. Both are overwritten, so the
        /// field can shrink.
        /// </summary>
        public virtual void AjustarW()
        {
            using (Graphics gr = Graphics.FromHwnd(IntPtr.Zero))
            {
            int alto = gr.MeasureString(representacion, this.fontW, this.width, this.stringFormat).ToSize().Height;

            int ancho = 0;
            int anchoAux = 0;

            if (representacion != null)
            {

                string[] strline;

                if (representacion.Contains("\r\n"))
                {
                    strline = representacion.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                }
                else
                {
                    strline = representacion.Split(new string[] { "\u0010" }, StringSplitOptions.RemoveEmptyEntries);

                }

                if (strline.Length > 1)
                {


                    // contador makes the first line seed the maximum before later lines are
                    // compared.
                    int contador = 0;
                    foreach (string str in strline)
                    {
                        anchoAux = gr.MeasureString(str, fontW, new PointF(0, 0), stringFormat).ToSize().Width;

                        if (contador == 0)
                        {
                            ancho = anchoAux;
                        }

                        if (anchoAux > ancho)
                        {
                            ancho = anchoAux;
                        }
                        contador++;
                    }
                }
                else
                {
                    ancho = gr.MeasureString(representacion.ToString(), fontW, new PointF(0, 0), stringFormat).ToSize().Width;
                }



            }
            else
            {
                ancho = gr.MeasureString(representacion, this.fontW, new PointF(0, 0), stringFormat).ToSize().Width;
            }

            // Height comes from the measurement taken before the width changed, so it reflects the
            // previous width.
            height = alto;
            width = ancho;
            }


        }



    #endregion


    }
}
