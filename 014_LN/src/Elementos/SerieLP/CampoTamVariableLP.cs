/*
 * Provides a label-design text field that sizes itself to its text and draws it either with the
 * scale's own Fuente or with a GDI+ Font built from a DAT_FontsVariablesBalanza row. The setters
 * for text, font, magnification, font type and position all feed into the Width setter, Ajustar,
 * AjustarW and the two height helpers, which rewrite the width and height fields. valorAnchoReal
 * is the shared mode flag: zero means the width is fitted to the text and clamped to the label
 * area, and any other value means a fixed width. Font type should be set before the font
 * properties, because each font setter is ignored under the other type.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.Data;

using LN.Fonts;
using LN.Designs;

namespace LN.Elementos.SerieLP
{
	/// <summary>
	/// Keeps two parallel font states, font with magnificacion for TIPOFONT.Propio and fontW with
	/// magnificacionW for TIPOFONT.Windows. Most setters check tipoFont first and do nothing when
	/// it selects the other font, so a value set under the wrong type is silently dropped.
	/// </summary>
	public class CampoTamVariableLP : CampoLP
	{
        //Enumeración
        public enum MAGNIFICACION_WINDOWS
        {
            /// <summary>
            /// The integer index of each value plus one is the size multiplier for the Windows
            /// font, so M_1x1 gives 1 and M_4x4 gives 4, as in Size * Factor * ((int)magnificacionW
            /// + 1).
            /// </summary>
            M_1x1,
            M_2x2,
            M_3x3,
            M_4x4
        }

        /// <summary>
        /// Propio draws through font.DrawString and measures with font.MeasureString, while Windows
        /// draws with Graphics.DrawString using fontW and stringFormat.
        /// </summary>
        public enum TIPOFONT
        {
            Propio,
            Windows,
        }

        //Objetos  propios        
        protected int valorAnchoReal;
        /// <summary>
        /// Holds the GDI+ font used only in Windows mode; ObtenerAltoW creates a default one when
        /// it is still null, so measuring never runs without a font.
        /// </summary>
        protected System.Drawing.Font fontW;
        /// <summary>
        /// Shared by drawing and by every Windows-font measurement, so the measured size and the
        /// drawn text use the same near alignment and no-wrap rules.
        /// </summary>
        private System.Drawing.StringFormat stringFormat;

        //Atributos 

        protected LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE fontVariable;
        /// <summary>
        /// Starts at M_1x1 in the constructor, and the FontVariable setter reads it when it scales
        /// the font size, so it must be set before FontVariable for the size to include it.
        /// </summary>
        protected MAGNIFICACION_WINDOWS magnificacionW;
        /// <summary>
        /// Only display text for the property grid, of the form "name, size[, styles]", filled by
        /// FontVariable, MagnificacionW and ObtenerAltoW; nothing reads it back to build a font.
        /// </summary>
        protected String nombreFuenteWindows;
        
        /// <summary>
        /// Set to Windows in the constructor before any font property is assigned, so FontVariable
        /// takes effect there and the Propio-only setters are ignored until TipoFont changes it.
        /// </summary>
        protected TIPOFONT tipoFont;
        protected int numeroCampo;
        //Tabla con las fonts
        private DataTable dtFontVariables;
        //estilo del font
        protected int estilo;

      

        /// <summary>
        /// valorAnchoReal drives this property: when it is zero the getter reports 0, which marks
        /// an auto-fitted width, and otherwise it reports base.Width; Size, TipoFont, the
        /// constructor and the Propio branch of the setter are what change it.
        /// </summary>
        [DisplayName("Ancho"), Description("InfoAncho"), Browsable(true)]
        public override int Width
        {
            get
            {
                // A zero here means auto-fit mode, so the property grid shows 0 instead of the
                // fitted pixel width.
                if (valorAnchoReal == 0)
                {
                    return valorAnchoReal;
                }
                else
                {
                    return base.Width;
                }
            }
            set
            {
                
                // Only the Propio branch records value in valorAnchoReal, so assigning 0 switches
                // auto-fit mode on only for the scale font; the Windows branch leaves the mode
                // flag as it was.
                if (tipoFont == TIPOFONT.Propio)
                {
                    
                    valorAnchoReal = value;
                    // Converts the entered width into drawing units; for example value 30 with
                    // EscalaUnidades 2 and Factor 3 gives valor 180.
                    int valor = ((value * Elemento.EscalaUnidades) * Elemento.Factor);
                    int Max = 999;

                    // Max is the room left from the field's anchor to the label edge along the
                    // direction the text runs; for R_0 with recLimites.Width 400 and Bounds.X 100
                    // it is 300. Any other rotation keeps the 999 fallback.
                    if (rotacion == ROTACION.R_0)
                    {
                        Max = Elemento.recLimites.Width - Bounds.X;
                    }
                    else if (rotacion == ROTACION.R_90)
                    {
                        Max = Elemento.recLimites.Height - Bounds.Top;
                    }
                    else if (rotacion == ROTACION.R_180)
                    {
                        Max = Bounds.Right;
                    }
                    else if (rotacion == ROTACION.R_270)
                    {
                        Max = Bounds.Bottom;
                    }

                    // TextoNutricional keeps 12 units of margin back from the edge, so in the R_0
                    // example it may use only 288.
                    if (nombreCampo.Equals("TextoNutricional"))
                        Max -= 12;

                    if (valor <= Max)
                    {

                        // TextoNutricional always takes the requested width and then recomputes
                        // its height, because its text is measured against that width.
                        if (nombreCampo.Equals("TextoNutricional"))
                        {
                            width = ((value * Elemento.EscalaUnidades) * Elemento.Factor);
                            height = ObtenerAlto();
                        }
                        else if (((value * Elemento.EscalaUnidades) * Elemento.Factor) > font.Ancho)
                        {
                            width = ((value * Elemento.EscalaUnidades) * Elemento.Factor);
                            height = ObtenerAlto();
                        }
                        else if ((value) == 0)
                        {
                            int ImpresionMaxima = Max;
                            int MayorLineaTexto = 0;

                            // Lines are split on "\n" with empty entries removed, so "\r\n" text
                            // is also handled here, although each measured line still ends in
                            // "\r".
                            string[] lineasTexto = representacion.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
                            if (lineasTexto.Length > 1)
                            {
                                foreach (string str in lineasTexto)
                                {
                                    int anchoActual = (font.MeasureString(str)).Width;
                                    if (anchoActual > MayorLineaTexto)
                                        MayorLineaTexto = anchoActual;

                                }
                            }
                            else
                            {
                                MayorLineaTexto = (font.MeasureString(representacion)).Width;
                            }

                            if (MayorLineaTexto > ImpresionMaxima)
                            {
                                width = ImpresionMaxima;
                            }
                            else
                            {
                                width = MayorLineaTexto;
                            }

                            // Height is recomputed after width because ObtenerAlto measures a
                            // single line against the new width.
                            height = ObtenerAlto();
                        }
                    }
                    else
                    {
                        // The limit travels in Exception.Data under "Max", converted back to
                        // entered units with integer division; Max 300 with EscalaUnidades 2 and
                        // Factor 3 gives 50, so callers can show the largest allowed value.
                        Exception e = new Exception("AnchoMax");

                        Max = Max / Elemento.EscalaUnidades / Elemento.Factor;
                        e.Data.Add("Max", Max);
                        throw e;
                    }
                }
                else
                {
                    // In the Windows branch the same limit applies, but only the width changes:
                    // the height is left to the FontW, MagnificacionW and Representacion setters,
                    // and valorAnchoReal is not touched.
                    int valor = ((value * Elemento.EscalaUnidades) * Elemento.Factor);
                    int Max = 999;

                    if (rotacion == ROTACION.R_0)
                    {
                        Max = Elemento.recLimites.Width - Bounds.X;
                    }
                    else if (rotacion == ROTACION.R_90)
                    {
                        Max = Elemento.recLimites.Height - Bounds.Top;
                    }
                    else if (rotacion == ROTACION.R_180)
                    {
                        Max = Bounds.Right;
                    }
                    else if (rotacion == ROTACION.R_270)
                    {
                        Max = Bounds.Bottom;
                    }

                    if (valor <= Max)
                    {
                        // A zero or negative result leaves the width unchanged, so Width = 0 in
                        // Windows mode only checks the limit and does not auto-fit.
                        if (((value * Elemento.EscalaUnidades) * Elemento.Factor) > 0)
                        {
                            width = ((value * Elemento.EscalaUnidades) * Elemento.Factor);
                        }
                    }
                    else
                    {
                        Exception e = new Exception("AnchoMax");

                        Max = Max / Elemento.EscalaUnidades / Elemento.Factor;
                        e.Data.Add("Max", Max);
                        throw e;
                    }
                }
            }
        }


        /// <summary>
        /// Propiedad NombreFuente
        /// esta propiedad es accesible de manera publica
        /// </summary>
        [DisplayName("Fuente"), Description("InfoFuente"), Category("FuentePropia")]
        public override String NombreFuente
        {
            get
            {
                // Reports the name stored in the current Fuente object, not the nombreFuente
                // field, so the two stay in step only while the setter below keeps rebuilding
                // font.
                return font.TipoFuente;
            }
            set
            {
                // Ignored in Windows mode; in Propio mode it rebuilds the scale font with the
                // current magnification before measuring.
                if (tipoFont != TIPOFONT.Windows)
                {
                    nombreFuente = Convert.ToString(value);

                    font = new Fuente(nombreFuente, Magnificacion);

                    // Measures the text with the new font before the size is recomputed; the
                    // result is not kept here.
                    font.MeasureString(representacion);
                    // TextoNutricional keeps its width and only refits its height; every other
                    // field goes through Width = 0, which sets valorAnchoReal to 0 and refits
                    // width and height.
                    if (nombreCampo.Equals("TextoNutricional"))
                        height = ObtenerAlto();
                    else
                        Width = 0;
                }
            }
        }


        /// <summary>
        /// Propiedad NombreFuenteW
        /// esta propiedad es accesible de manera publica
        /// </summary>
        [DisplayName("Fuente3"), Description("InfoFuente"), TypeConverter(typeof(LN.Fonts.FuenteWindows)), Category("FuenteWindows"), Browsable(true), ReadOnly(true)]
        public virtual String NombreFuenteWindows
        {
            get
            {
                // Read-only in the property grid; the font properties fill it in.
                return nombreFuenteWindows;
            }
            set
            {
                nombreFuenteWindows = value;
            }
        }

        /// <summary>
        /// Propiedad FuenteWindows
        /// esta propiedad es accesible de manera publica
        /// </summary>
        [DisplayName("Fuente"), Description("InfoFuente"),TypeConverter(typeof(LN.Fonts.FuenteWindows)),Category("FuenteWindows"), Browsable(true)]
        public virtual LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE FontVariable
        {
            get
            {
                return fontVariable;
            }
            set
            {
                // Only takes effect in Windows mode. The lookup runs only when dtFontVariables is
                // already loaded, so during construction, when the table is still null, this only
                // stores the font number.
                if (tipoFont != TIPOFONT.Propio)
                {
                    fontVariable = value;
                    // Any failure inside, such as an empty result, a missing column or a bad Size
                    // or Estilo value, is swallowed. fontVariable still holds the new value, while
                    // fontW and NombreFuenteWindows keep their old ones.
                    try
                    {
                        if (dtFontVariables != null)
                        {
                            // The table is reloaded with the row for the selected font number, and
                            // only its first row is used.
                            string sql = "select * from DAT_FontsVariablesBalanza where Cod_Font=" + (int)fontVariable;
                            dtFontVariables = BD.AccesoDatosGenerico.EjecutaQueryAccess(sql).Tables[0];
                            if ((dtFontVariables.Rows[0]["Descripcion"] != null) && (dtFontVariables.Rows[0]["Descripcion"].ToString() != ""))
                            {
                                string estilo_ = dtFontVariables.Rows[0]["Estilo"].ToString();

                                // Decodes the Estilo column into estilo, a code from 0 to 7 that
                                // picks the FontStyle combination below.
                                CalcularEstilo(estilo_);
                                if (estilo == 0)
                                {
                                    // Size is the row's Size times Elemento.Factor times the
                                    // magnification multiplier; Size 10, Factor 2 and M_2x2 give
                                    // 40. Assigning through FontW, not the field, also refits the
                                    // height and the width.
                                    FontW = new Font(dtFontVariables.Rows[0]["Descripcion"].ToString(), (float.Parse(dtFontVariables.Rows[0]["Size"].ToString()) * Elemento.Factor * ((int)magnificacionW + 1)));
                                    NombreFuenteWindows = dtFontVariables.Rows[0]["Descripcion"].ToString() + ", " + dtFontVariables.Rows[0]["Size"].ToString();
                                }
                                else if (estilo == 1)
                                {
                                    // Codes 1 to 3 map to Bold, Italic and Underline, and the
                                    // display name gets the matching translated style word.
                                    FontW = new Font(dtFontVariables.Rows[0]["Descripcion"].ToString(), (float.Parse(dtFontVariables.Rows[0]["Size"].ToString()) * Elemento.Factor * ((int)magnificacionW + 1)), FontStyle.Bold);
                                    NombreFuenteWindows = dtFontVariables.Rows[0]["Descripcion"].ToString() + ", " + dtFontVariables.Rows[0]["Size"].ToString() + ", " + Design.traductor.GetString("negrita");
                                }
                                else if (estilo == 2)
                                {
                                    FontW = new Font(dtFontVariables.Rows[0]["Descripcion"].ToString(), (float.Parse(dtFontVariables.Rows[0]["Size"].ToString()) * Elemento.Factor * ((int)magnificacionW + 1)), FontStyle.Italic);
                                    NombreFuenteWindows = dtFontVariables.Rows[0]["Descripcion"].ToString() + ", " + dtFontVariables.Rows[0]["Size"].ToString() + ", " + Design.traductor.GetString("cursiva");
                                }
                                else if (estilo == 3)
                                {
                                    FontW = new Font(dtFontVariables.Rows[0]["Descripcion"].ToString(), (float.Parse(dtFontVariables.Rows[0]["Size"].ToString()) * Elemento.Factor * ((int)magnificacionW + 1)), FontStyle.Underline);
                                    NombreFuenteWindows = dtFontVariables.Rows[0]["Descripcion"].ToString() + ", " + dtFontVariables.Rows[0]["Size"].ToString() + ", " + Design.traductor.GetString("subrayado");
                                }
                                else if (estilo == 4)
                                {
                                    // Codes 4 to 7 are the combinations CalcularEstilo gives for
                                    // multi-digit styles: 4 is bold and italic, 5 bold and
                                    // underline, 6 italic and underline, 7 all three. Any other
                                    // code leaves the font unchanged.
                                    FontW = new Font(dtFontVariables.Rows[0]["Descripcion"].ToString(), (float.Parse(dtFontVariables.Rows[0]["Size"].ToString()) * Elemento.Factor * ((int)magnificacionW + 1)), FontStyle.Bold | FontStyle.Italic);
                                    NombreFuenteWindows = dtFontVariables.Rows[0]["Descripcion"].ToString() + ", " + dtFontVariables.Rows[0]["Size"].ToString() + ", " + Design.traductor.GetString("negrita") + ", " + Design.traductor.GetString("cursiva");
                                }
                                else if (estilo == 5)
                                {
                                    FontW = new Font(dtFontVariables.Rows[0]["Descripcion"].ToString(), (float.Parse(dtFontVariables.Rows[0]["Size"].ToString()) * Elemento.Factor * ((int)magnificacionW + 1)), FontStyle.Bold | FontStyle.Underline);
                                    NombreFuenteWindows = dtFontVariables.Rows[0]["Descripcion"].ToString() + ", " + dtFontVariables.Rows[0]["Size"].ToString() + ", " + Design.traductor.GetString("negrita") + ", " + Design.traductor.GetString("subrayado");
                                }
                                else if (estilo == 6)
                                {
                                    FontW = new Font(dtFontVariables.Rows[0]["Descripcion"].ToString(), (float.Parse(dtFontVariables.Rows[0]["Size"].ToString()) * Elemento.Factor * ((int)magnificacionW + 1)), FontStyle.Italic | FontStyle.Underline);
                                    NombreFuenteWindows = dtFontVariables.Rows[0]["Descripcion"].ToString() + ", " + dtFontVariables.Rows[0]["Size"].ToString() + ", " + Design.traductor.GetString("cursiva") + ", " + Design.traductor.GetString("subrayado");
                                }
                                else if (estilo == 7)
                                {
                                    FontW = new Font(dtFontVariables.Rows[0]["Descripcion"].ToString(), (float.Parse(dtFontVariables.Rows[0]["Size"].ToString()) * Elemento.Factor * ((int)magnificacionW + 1)), FontStyle.Bold | FontStyle.Italic | FontStyle.Underline);
                                    NombreFuenteWindows = dtFontVariables.Rows[0]["Descripcion"].ToString() + ", " + dtFontVariables.Rows[0]["Size"].ToString() + ", " + Design.traductor.GetString("cursiva") + ", " + Design.traductor.GetString("subrayado") + ", " + Design.traductor.GetString("negrita");
                                }

                            }

                        }
                    }
                    catch { }
                }
            }

        }
        /// <summary>
        /// Propiedad FuenteWindows
        /// esta propiedad es accesible de manera publica
        /// </summary>
        [DisplayName("FuenteWindows"), Description("InfoFuente"), Category("Fuente"), Browsable(false)]
        public virtual System.Drawing.Font FontW
        {
            // Exposed for drawing and measuring; hidden from the property grid, where FontVariable
            // and MagnificacionW are edited instead.
            get
            {
                return fontW;
            }
            set
            {

                // Ignored in Propio mode, so a Windows font cannot be attached while the scale
                // font is active.
                if (tipoFont != TIPOFONT.Propio)
                {
                    fontW = value;

                    // Height only grows here, but AjustarW then sets height to the measured height
                    // of the text, so the final height is whatever AjustarW measures.
                    int alto = ObtenerAltoW();
                    if (alto > height)
                        height = alto;
                    AjustarW();
                }
            }
        }
        /// <summary>
        /// Propiedad Magnificacion
        /// esta propiedad es accesible de manera publica
        /// </summary>
        [DisplayName("TamanioFuente"), Description("InfoTamanioFuente"), Category("FuentePropia")]
        public virtual Fuente.MAGNIFICACION Magnificacion
        {
            get
            {
                // Read even in Windows mode: TipoFont rebuilds font from it, so the scale-font
                // setting survives a switch of font type.
                return magnificacion;
            }
            set
            {
                // Ignored in Windows mode. In Propio mode the scale font is rebuilt at the new
                // size, and Width = 0 puts the field into auto-fit mode and refits it.
                if (tipoFont != TIPOFONT.Windows)
                {
                    magnificacion = value;
                    font = new Fuente(nombreFuente, Magnificacion);

                    font.MeasureString(representacion);

                    Width = 0;
                }
            }
        }

        /// <summary>
        /// Propiedad MagnificacionW
        /// esta propiedad es accesible de manera publica
        /// </summary>
        [DisplayName("TamanioFuenteW"), Description("InfoTamanioFuente"), Category("FuenteWindows"), Browsable(true)]
        public virtual MAGNIFICACION_WINDOWS MagnificacionW
        {
            get
            {
                return magnificacionW;
            }
            set
            {

                // Ignored in Propio mode. A new multiplier needs the base Size from the font
                // table, so the row for the current fontVariable is read again.
                if (tipoFont != TIPOFONT.Propio)
                {
                    magnificacionW = value;

                    string sql = "select * from DAT_FontsVariablesBalanza where Cod_Font=" +(int)fontVariable;
                    // The connection is created before the query. A failure is swallowed and
                    // leaves the previously loaded table in dtFontVariables, so the rebuild below
                    // uses the old rows.
                    try
                    {
                        BD.AccesoDatosGenerico.CreateAccessConnection();
                        dtFontVariables = BD.AccesoDatosGenerico.EjecutaQueryAccess(sql).Tables[0];
                    }
                    catch { }
                    // With no row the new multiplier is stored but fontW is not rebuilt, so the
                    // font keeps its old size until the next successful lookup.
                    if (dtFontVariables.Rows.Count > 0)
                    {
                        if ((dtFontVariables.Rows[0]["Descripcion"].ToString() == "") || (dtFontVariables.Rows[0]["Descripcion"] == null))
                        {
                            // An empty description falls back to Microsoft Sans Serif at base size
                            // 12, so Elemento.factor 1 with M_3x3 gives 36.
                            fontW = new Font("Microsoft Sans Serif", (12 * Elemento.factor * ((int)MagnificacionW + 1)));
                            NombreFuenteWindows = FontW.Name.ToString() + ", " + (12 * Elemento.factor * ((int)MagnificacionW + 1));
                        }
                        else
                            fontW = new Font(dtFontVariables.Rows[0]["Descripcion"].ToString(), (float.Parse(dtFontVariables.Rows[0]["Size"].ToString()) * Elemento.factor * ((int)magnificacionW + 1)), fontW != null ? fontW.Style : FontStyle.Regular);
                    }
                    // Same refit as the FontW setter: grow the height, then let AjustarW set both
                    // height and width from the text.
                    int alto = ObtenerAltoW();
                    if (alto > height)
                        height = alto;
                    AjustarW();
                }
            }
        }
        /// <summary>
        /// Propiedad tipoFont
        /// esta propiedad es accesible de manera publica
        /// </summary>
        [DisplayName("TipoFont"), Category("E")]
        public virtual TIPOFONT TipoFont
        {
            get
            {
                return tipoFont;
            }
            set
            {

                // tipoFont is assigned first because the Width setter below branches on it.
                tipoFont = value;

                // Both modes rebuild the scale font from the stored name and magnification, so
                // Propio mode always starts from the current font settings.
                font = new Fuente(nombreFuente, magnificacion);

                // In Propio mode this turns on auto-fit (valorAnchoReal 0) and fits the text. In
                // Windows mode it only checks the label limit, and the measurement below does the
                // fitting.
                Width = 0;
                if (tipoFont == TIPOFONT.Windows)
                {
                    int alto = ObtenerAltoW();
                    if (alto > height)
                        height = alto;
                    AjustarW();
                    // Windows mode leaves auto-fit mode here, so Width reports base.Width and
                    // later text changes go through AjustarW instead of Width = 0.
                    valorAnchoReal = 1;

                }
            }
        }

        /// <summary>
        /// Propiedad X
        /// esta propiedad es accesible de manera publica
        /// </summary>
        [DisplayName("X"), Description("InfoX")]
        public override int Left
        {
           get
           {
               return base.Left;
           }
           set
           {
               base.Left = value;
               // In auto-fit mode the limit depends on Bounds.X, so moving the field reruns the
               // fit: a field moved right can be clamped to less room.
               if (valorAnchoReal == 0)
               {
                   Width = 0;
               }
           }
        }

        /// <summary>
        /// Propiedad Representacion
        /// esta propiedad es accesible de manera publica
        /// </summary>
        [Browsable(false)]
        public override String Representacion
        {
            set
            {
                 representacion = value;
                 // Auto-fit mode refits through Width = 0. A fixed width refits through the mode's
                 // own helpers, which still replace the width with the widest line of the new
                 // text.
                 if (valorAnchoReal == 0)
                 {
                     Width = 0;
                 }
                 else
                 {
                     if (tipoFont == TIPOFONT.Windows)
                     {
                         int alto = ObtenerAltoW();
                         if (alto > height)
                             height = alto;
                         AjustarW();
                     }
                     else
                     {
                         // Propio mode replaces the height with the measured height, while Windows
                         // mode only lets it grow before AjustarW; Ajustar sets the width
                         // afterward.
                         height = ObtenerAlto();
                         Ajustar();
                     }
                }
            }

        }
 
        /// <summary>
        /// Propiedad Height
        /// esta propiedad es accesible de manera publica
        /// </summary>
        [Browsable(false)]
        public override int Height
        {
           // Only a getter is overridden, so the property grid cannot set the height; the field
           // code changes the height field instead.
           get
           {
               return base.Height;
           }

        }

        /// <summary>
        /// Propiedad NumeroCampo
        /// esta propiedad es accesible de manera publica
        /// </summary>
        [Browsable(false)]
        public int NumeroCampo
        {
            get
            {
                // Only stored and returned here, with no effect on sizing or drawing.
                return numeroCampo;
            }
            set
            {
                numeroCampo = value;
            }
        }

        [Browsable(false)]
        public override System.Drawing.Size Size
        {
            get
            {
                return base.Size;
            }
            // Sets the size directly without the label-limit check and records the new width in
            // valorAnchoReal, so a Size with width 0 switches the field into auto-fit mode.
            set
            {
                base.Size = value;
                valorAnchoReal = value.Width;
            }
        }
		
        		/// <summary>
        		/// After the base constructor the field starts in Windows mode at magnification 1x1
        		/// and font number Font_0. FontVariable runs while dtFontVariables is still null,
        		/// so it only stores the number; the table is loaded afterward and fontW stays null
        		/// until a later font setter or ObtenerAltoW creates it.
        		/// </summary>
        		public CampoTamVariableLP(int idCampo_, String nombreCampo_,String nombreEnBaseDatos_, String agrupacion_):base(idCampo_,nombreCampo_,nombreEnBaseDatos_,agrupacion_)
		{

            magnificacion = Fuente.MAGNIFICACION.M_1x1;
            tipoFont = TIPOFONT.Windows;
            magnificacionW = MAGNIFICACION_WINDOWS.M_1x1;
            FontVariable = LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_0;
            string sql = "select * from DAT_FontsVariablesBalanza where Cod_Font=" + (int)fontVariable;
            dtFontVariables = BD.AccesoDatosGenerico.EjecutaQueryAccess(sql).Tables[0];

            // Near alignment on both axes, no trimming and no wrapping mean each line is drawn and
            // measured at full length from the top-left of the field rectangle.
            stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Near;
            stringFormat.LineAlignment = StringAlignment.Near;
            stringFormat.Trimming = StringTrimming.None;
            stringFormat.FormatFlags = StringFormatFlags.NoWrap;
            // Starts in fixed-width mode, so the Width getter reports base.Width.
            valorAnchoReal = 1;
		}
        /// <summary>
        /// Método que pinta la representación del elemento
        /// es escalable
        /// </summary>
        /// <param name="gr">Superficie de pintado</param>
        public override void Pintar(Graphics gr)
        {
            //pintado del rectangulo del campo-texto
            base.Pintar(gr);
                //pintado del campo-texto
            if (seleccionado)
            {
                // The first element in Design.ElementosSeleccionados is drawn in dark red and
                // every other selected element in dark blue; unselected fields get black.
                if (Design.ElementosSeleccionados.IndexOf(this) == 0)
                {
                    Fuente.ColorFuente = new SolidBrush(Color.DarkRed);

                }
                else
                {
                    Fuente.ColorFuente = new SolidBrush(Color.DarkBlue);
                }
            }
            else
            {
                Fuente.ColorFuente = new SolidBrush(Color.Black);
            }
           

            // A null text draws nothing beyond what base.Pintar drew.
            if (representacion != null)
            {

                Rectangle r;
                String[]  mrepresentaciones;
                if (representacion.Contains("\r\n"))
                {
                    mrepresentaciones = representacion.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                }
                else
                {
                    mrepresentaciones = representacion.Split(new string[] { "\u0010" }, StringSplitOptions.RemoveEmptyEntries);
                }
                   if (mrepresentaciones.Length > 1)
                   {
                       String textoPintado = null;
                       int ii = 0;
                       foreach (String s in mrepresentaciones)
                       {
                           if (ii != 0)
                           {

                               textoPintado += "\r\n";
                               textoPintado += s;
                               ii++;
                           }
                           else
                           {
                               textoPintado = s;
                               ii++;
                           }
                       }
                    // The Windows-font path always draws with a black brush of its own, so the
                    // selection colors set above do not apply to it.
                    if (tipoFont == TIPOFONT.Windows)
                    {
                        int alto = ObtenerAltoW();
                        // Painting can grow the height, but it never shrinks it or changes the
                        // width, so stale widths stay until a setter refits them.
                        if (alto > height)
                            height = alto;
                        r = new Rectangle(x, y, width, height);
                        gr.DrawString(textoPintado, fontW, Brushes.Black, r, stringFormat);
                        
                    }
                    else
                    {
                        int alto = ObtenerAlto();
                        if (alto > height)
                            height = alto;
                        r = new Rectangle(x, y, width, height);
                        // Multi-line scale-font text also grows the height to its measured total
                        // before drawing.
                        font.DrawString(textoPintado,gr, r);
                    }
                       
                   }
                   else
                   {
                       if (tipoFont == TIPOFONT.Windows)
                       {
                           int alto = ObtenerAltoW();
                           if (alto > height)
                               height = alto;
                           r = new Rectangle(x, y, width, height);
                           gr.DrawString(representacion, fontW, Brushes.Black, r, stringFormat);
                           
                       }
                       else
                       {
                           // Single-line scale-font text is drawn in the existing rectangle
                           // without remeasuring its height.
                           r = new Rectangle(x, y, width, height);
                           font.DrawString(representacion, gr,r);

                       }
                }
            }
        }
       
        
        /// <summary>
        /// Metodo que modifica el ancho del campo a partir de su representacion
        /// </summary>
        public virtual void Ajustar()
        {
            // The width becomes the widest segment, for example segments measuring 40, 75 and 60
            // give 75; only width is set, so callers recompute height first.
            int max = 0;
            int ancho = 0;

            Graphics gr = Graphics.FromHwnd(IntPtr.Zero);

            if (representacion != null)
            {
                String[] mrepresentaciones;
                // Uses the same separators as Pintar, so the measured lines match the drawn ones.
                if (representacion.Contains("\r\n"))
                {
                    mrepresentaciones = representacion.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                }
                else
                {
                    mrepresentaciones = representacion.Split(new string[] { "\u0010" }, StringSplitOptions.RemoveEmptyEntries);
                }
                if (mrepresentaciones.Length > 1)
                {
                    int i = 0;
                    foreach (String s in mrepresentaciones)
                    {
                        ancho = font.MeasureString(s).Width;
                        if (i == 0)
                            max = ancho;
                        if (ancho > max)
                            max = ancho;
                        i++;
                    }
                }
                else
                    max = font.MeasureString(representacion).Width;
            }
            else
            {
                // This branch runs only when the text is null and passes it straight to
                // font.MeasureString.
                max = font.MeasureString(representacion).Width;
            }
            gr.Dispose();
            width = max;
        }
       
       
       
        /// <summary>
        /// Metodo que modifica el ancho del campo a partir de su representacion
        /// con la fuente windows
        /// </summary>
        public virtual void AjustarW()
        {
            // Measuring uses a Graphics for the whole screen, with the same fontW and stringFormat
            // that Pintar draws with.
            Graphics gr  = Graphics.FromHwnd(IntPtr.Zero);
            // The height is measured first against the current width, before the width changes,
            // with stringFormat's no-wrap setting.
            int alto = gr.MeasureString(representacion, fontW, width,stringFormat).ToSize().Height;
            int max = 0;
            int ancho=0;
            
            if (representacion != null)
            {
                String[] mrepresentaciones;
                if (representacion.Contains("\r\n"))
                {
                    mrepresentaciones = representacion.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                }
                else
                {
                    mrepresentaciones = representacion.Split(new string[] { "\u0010" }, StringSplitOptions.RemoveEmptyEntries);
                }
                   if (mrepresentaciones.Length > 1)
                   {
                       int i=0;
                       foreach (String s in mrepresentaciones)
                       {
                           // Each segment is measured from the origin with no width limit, so the
                           // widest line sets the width whatever the old width was.
                           ancho = gr.MeasureString(s, fontW, new PointF(0, 0), stringFormat).ToSize().Width;
                           if(i==0)
                               max = ancho; 
                           if (ancho>max)
                               max=ancho; 
                           i++;
                       }
                   }
                   else
                   {
                        max = gr.MeasureString(representacion, fontW, new PointF(0, 0), stringFormat).ToSize().Width;
                   }
                   
                
            }
            else
            {
                max = gr.MeasureString(representacion, fontW, new PointF(0, 0), stringFormat).ToSize().Width;
            }
            // Unlike Ajustar, this sets both dimensions: height from the whole text at the old
            // width, width from the widest line.
            gr.Dispose();
            height = alto;
            width = max;
        }
        /// <summary>
        /// OBTENER ALTURA DEL ELEMENTO
        /// </summary>
        /// <returns>altura</returns>
        private int ObtenerAlto()
        {

            // Returns 0 for null text, so a field with no text gets zero height in Propio mode.
            int alto = 0;
            if (representacion != null)
            {
                string[] lineasTexto = representacion.Split(new string[] { "\r\n", "\u0010" }, StringSplitOptions.RemoveEmptyEntries);
                if (lineasTexto.Length > 1)
                {
                    foreach (string str in lineasTexto)
                    {
                        alto += (font.MeasureString(str)).Height;

                    }
                }
                else
                {
                    // A single line uses the width-taking overload of font.MeasureString, whose
                    // int result becomes the height.
                    alto = font.MeasureString(representacion,width);
                }
            }
             return alto;
        }
        /// <summary>
        /// METODO PARA OBTENER ALTURA DEL ELEMENTO
        /// </summary>
        /// <returns>Altura</returns>
        private int ObtenerAltoW()
        {

            // Needs fontW to measure; when it is still null, a default Microsoft Sans Serif font
            // is created here, at 12 times Elemento.factor times the magnification multiplier, and
            // the display name is set to match.
            Graphics gr = Graphics.FromHwnd(IntPtr.Zero);
             int alto = 0;
             // Lines joined by the 0x10 separator are measured as the separate lines Pintar draws.
             string texto = representacion != null ? representacion.Replace("\u0010", "\r\n") : null;
             if (fontW != null)
             {
                 // The height is taken for the whole text against the current width.
                 alto = gr.MeasureString(texto, fontW, width, stringFormat).ToSize().Height;
             }
             else
             {
                 fontW = new Font("Microsoft Sans Serif", (12 * Elemento.factor) * ((int)MagnificacionW + 1));
                 NombreFuenteWindows = FontW.Name.ToString() + ", " + (12 * Elemento.factor * ((int)MagnificacionW + 1));
                 alto = gr.MeasureString(texto, fontW, width, stringFormat).ToSize().Height;
             } 
            gr.Dispose();
            return alto;
        }

        /// <summary>
        /// Turns the table's Estilo text into the code used by the FontVariable setter. One
        /// character is read as the code itself; two or three characters are digits summed plus
        /// one, so "12" gives 4, "13" gives 5, "23" gives 6 and "123" gives 7. Any other length
        /// leaves estilo unchanged, and a non-digit makes int.Parse throw.
        /// </summary>
        private void CalcularEstilo(string estilo_)
        {
            if (estilo_.Length == 1)
                estilo = int.Parse(estilo_);
            else if (estilo_.Length == 2)
                estilo = int.Parse(estilo_.Substring(0, 1)) + int.Parse(estilo_.Substring(1, 1)) + 1;
            else if (estilo_.Length == 3)
                estilo = int.Parse(estilo_.Substring(0, 1)) + int.Parse(estilo_.Substring(1, 1)) + int.Parse(estilo_.Substring(2, 1)) + 1;
                        
        }
	}
}
