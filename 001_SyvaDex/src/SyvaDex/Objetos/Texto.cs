/*
 * Text element of the display scene that renders its string through a Fuente font and sizes itself
 * from the measured string times Factor. Effects are kept as a list of EFECTO_TEXTO flags.
 * GetEfectos and GetValorEfectos convert that list to and from a 0–15 code, and the property grid
 * edits it as a comma-separated string. A one-second timer toggles a flag that hides and shows
 * FLASH text. On screen it paints in design mode or once played, and is transparent otherwise;
 * DibujarObjeto writes the text into a display bitmap at the object's position.
 */
#region U S I N G S
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;

using SyvaDex.Traducciones;
using System.Windows.Forms;
#endregion

namespace SyvaDex.Objetos
{
    internal class Texto : Objeto
    {
        #region P R I V A T E

        #region E N U M S

        /// <summary>
        /// Each value is a single bit, so any combination is the sum of its parts:
        /// INVERSO+FLASH+SUBRAYADO = 1+4+8 = 13.
        /// </summary>
        public enum EFECTO_TEXTO
        {
            INVERSO = 1,
            ENCUADRADO = 2,
            FLASH = 4,
            SUBRAYADO = 8
        }

        #endregion

        /// <summary>
        /// Starts true, and FLASH text is drawn only while it is false, so flashing text stays
        /// hidden for the first second after the timer starts.
        /// </summary>
        private bool flash = true;

        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread and can call Invalidate directly;
        /// it runs only while FLASH is in the effects list.
        /// </summary>
        private Timer timerFlash = new Timer();

        /// <summary>
        /// Texto asociado a este objeto de Display.
        /// </summary>
        private string texto = MensajesPRISAVIA.TextoDefecto;

        /// <summary>
        /// Lista de estilos que deben recibir las letras que forman el texto.
        /// </summary>
        private List<EFECTO_TEXTO> lstEfectos = new List<EFECTO_TEXTO>();

        /// <summary>
        /// Fuente a emplear para representar la cadena de texto.
        /// </summary>
        private BRALATRA.Fonts.Fuente fuente;

        /// <summary>
        /// Indice de este objeto de texto.
        /// </summary>
        int indiceTexto;

        #endregion

        #region P U B L I C

        #region S T A T I C S

        /// <summary>
        /// Decodes a 0–15 code into effect flags, added in the order INVERSO, ENCUADRADO, FLASH,
        /// SUBRAYADO. Both 0 and any value outside the range give an empty list. Example: 6 = 2+4
        /// gives ENCUADRADO, FLASH.
        /// </summary>
        public static List<EFECTO_TEXTO> GetEfectos(int valor)
        {
            List<EFECTO_TEXTO> lstEfectos = new List<EFECTO_TEXTO>();

            switch (valor)
            {
                case 0:
                    lstEfectos.Clear();
                    break;
                case 1:
                    lstEfectos.Add(EFECTO_TEXTO.INVERSO);
                    break;
                case 2:
                    lstEfectos.Add(EFECTO_TEXTO.ENCUADRADO);
                    break;
                case 3:
                    lstEfectos.Add(EFECTO_TEXTO.INVERSO);
                    lstEfectos.Add(EFECTO_TEXTO.ENCUADRADO);
                    break;
                case 4:
                    lstEfectos.Add(EFECTO_TEXTO.FLASH);
                    break;
                case 5:
                    lstEfectos.Add(EFECTO_TEXTO.INVERSO);
                    lstEfectos.Add(EFECTO_TEXTO.FLASH);
                    break;
                case 6:
                    lstEfectos.Add(EFECTO_TEXTO.ENCUADRADO);
                    lstEfectos.Add(EFECTO_TEXTO.FLASH);
                    break;
                case 7:
                    lstEfectos.Add(EFECTO_TEXTO.INVERSO);
                    lstEfectos.Add(EFECTO_TEXTO.ENCUADRADO);
                    lstEfectos.Add(EFECTO_TEXTO.FLASH);
                    break;
                case 8:
                    lstEfectos.Add(EFECTO_TEXTO.SUBRAYADO);
                    break;
                case 9:
                    lstEfectos.Add(EFECTO_TEXTO.INVERSO);
                    lstEfectos.Add(EFECTO_TEXTO.SUBRAYADO);
                    break;
                case 10:
                    lstEfectos.Add(EFECTO_TEXTO.ENCUADRADO);
                    lstEfectos.Add(EFECTO_TEXTO.SUBRAYADO);
                    break;
                case 11:
                    lstEfectos.Add(EFECTO_TEXTO.INVERSO);
                    lstEfectos.Add(EFECTO_TEXTO.ENCUADRADO);
                    lstEfectos.Add(EFECTO_TEXTO.SUBRAYADO);
                    break;
                case 12:
                    lstEfectos.Add(EFECTO_TEXTO.FLASH);
                    lstEfectos.Add(EFECTO_TEXTO.SUBRAYADO);
                    break;
                case 13:
                    lstEfectos.Add(EFECTO_TEXTO.INVERSO);
                    lstEfectos.Add(EFECTO_TEXTO.FLASH);
                    lstEfectos.Add(EFECTO_TEXTO.SUBRAYADO);
                    break;
                case 14:
                    lstEfectos.Add(EFECTO_TEXTO.ENCUADRADO);
                    lstEfectos.Add(EFECTO_TEXTO.FLASH);
                    lstEfectos.Add(EFECTO_TEXTO.SUBRAYADO);
                    break;
                case 15:
                    lstEfectos.Add(EFECTO_TEXTO.INVERSO);
                    lstEfectos.Add(EFECTO_TEXTO.ENCUADRADO);
                    lstEfectos.Add(EFECTO_TEXTO.FLASH);
                    lstEfectos.Add(EFECTO_TEXTO.SUBRAYADO);
                    break;
                default:
                    break;
            }

            return lstEfectos;
        }

        /// <summary>
        /// Inverse of GetEfectos: returns the sum of the listed effects' bits, whatever the list
        /// order; for example, [SUBRAYADO, INVERSO] gives 9. Matching starts from the list length,
        /// so a repeated flag such as [FLASH, FLASH] matches no pair and gives 0, and any four
        /// entries give 15.
        /// </summary>
        public static int GetValorEfectos(List<EFECTO_TEXTO> lstEfectos)
        {
            // Obtener los valores..
            int dalbebexValue = 0;
            if (lstEfectos.Count > 0)
            {
                if (lstEfectos.Count == 1) // Hay 4 posibles
                {
                    if (lstEfectos.Contains(EFECTO_TEXTO.SUBRAYADO))
                    {
                        dalbebexValue = 8;
                    }
                    else if (lstEfectos.Contains(EFECTO_TEXTO.FLASH))
                    {
                        dalbebexValue = 4;
                    }
                    else if (lstEfectos.Contains(EFECTO_TEXTO.ENCUADRADO))
                    {
                        dalbebexValue = 2;
                    }
                    else if (lstEfectos.Contains(EFECTO_TEXTO.INVERSO))
                    {
                        dalbebexValue = 1;
                    }
                }
                else if (lstEfectos.Count == 2) // Hay 6 combinaciones posibles
                {
                    if (lstEfectos.Contains(EFECTO_TEXTO.SUBRAYADO) &&
                        lstEfectos.Contains(EFECTO_TEXTO.FLASH))
                    {
                        dalbebexValue = 12;
                    }
                    else if (lstEfectos.Contains(EFECTO_TEXTO.SUBRAYADO) &&
                        lstEfectos.Contains(EFECTO_TEXTO.ENCUADRADO))
                    {
                        dalbebexValue = 10;
                    }
                    else if (lstEfectos.Contains(EFECTO_TEXTO.FLASH) &&
                        lstEfectos.Contains(EFECTO_TEXTO.ENCUADRADO))
                    {
                        dalbebexValue = 6;
                    }
                    else if (lstEfectos.Contains(EFECTO_TEXTO.SUBRAYADO) &&
                        lstEfectos.Contains(EFECTO_TEXTO.INVERSO))
                    {
                        dalbebexValue = 9;
                    }
                    else if (lstEfectos.Contains(EFECTO_TEXTO.FLASH) &&
                        lstEfectos.Contains(EFECTO_TEXTO.INVERSO))
                    {
                        dalbebexValue = 5;
                    }
                    else if (lstEfectos.Contains(EFECTO_TEXTO.ENCUADRADO) &&
                        lstEfectos.Contains(EFECTO_TEXTO.INVERSO))
                    {
                        dalbebexValue = 3;
                    }
                }
                else if (lstEfectos.Count == 3) // Hay 4 combinaciones posibles
                {
                    if (lstEfectos.Contains(EFECTO_TEXTO.SUBRAYADO) &&
                        lstEfectos.Contains(EFECTO_TEXTO.FLASH) &&
                        lstEfectos.Contains(EFECTO_TEXTO.ENCUADRADO))
                    {
                        dalbebexValue = 14;
                    }
                    else if (lstEfectos.Contains(EFECTO_TEXTO.SUBRAYADO) &&
                        lstEfectos.Contains(EFECTO_TEXTO.FLASH) &&
                        lstEfectos.Contains(EFECTO_TEXTO.INVERSO))
                    {
                        dalbebexValue = 13;
                    }
                    else if (lstEfectos.Contains(EFECTO_TEXTO.SUBRAYADO) &&
                        lstEfectos.Contains(EFECTO_TEXTO.ENCUADRADO) &&
                        lstEfectos.Contains(EFECTO_TEXTO.INVERSO))
                    {
                        dalbebexValue = 11;
                    }
                    else if (lstEfectos.Contains(EFECTO_TEXTO.FLASH) &&
                        lstEfectos.Contains(EFECTO_TEXTO.ENCUADRADO) &&
                        lstEfectos.Contains(EFECTO_TEXTO.INVERSO))
                    {
                        dalbebexValue = 7;
                    }
                }
                else if (lstEfectos.Count == 4) // Hay 1 combinación posible
                {
                    dalbebexValue = 15;
                }
            }

            return dalbebexValue;
        }

        #endregion

        #region O V E R R I D E D

        #region P R O P E R T I E S

        /// <summary>
        /// Texto asociado a este objeto de Display.
        /// </summary>
        [DisplayNameAttribute("Texto")]
        [DescriptionAttribute("InfoTexto")]
        [BrowsableAttribute(true)]
        [CategoryAttribute("Varios")]
        public string Letras
        {
            get { return texto; }
            set
            {
                texto = value;
                // Reassigning the current font type rebuilds the font and re-measures the new
                // string, so the panel resizes to fit it; the font must already exist.
                this.NombreFuente = fuente.TipoFuente;
            }
        }
        
        /// <summary>
        /// Lista de estilos que deben recibir las letras que forman el texto.
        /// </summary>
        [DisplayNameAttribute("EfectosTexto")]
        [DescriptionAttribute("InfoEfectosTexto")]
        [BrowsableAttribute(true)]
        [CategoryAttribute("Varios")]
        [TypeConverterAttribute(typeof(StringConverter))]
        public object EfectosTexto
        {
            get
            {
                // Builds a string in the fixed order ENCUADRADO, FLASH, INVERSO, SUBRAYADO, joined
                // by commas, whatever the list order; an empty list gives an empty string.
                string efectosTexto = string.Empty;
                if (lstEfectos.Contains(EFECTO_TEXTO.ENCUADRADO))
                {
                    efectosTexto += EFECTO_TEXTO.ENCUADRADO.ToString();
                }

                if (lstEfectos.Contains(EFECTO_TEXTO.FLASH))
                {
                    if (!string.IsNullOrEmpty(efectosTexto))
                    {
                        efectosTexto += ", ";
                    }
                    efectosTexto += EFECTO_TEXTO.FLASH.ToString();
                }

                if (lstEfectos.Contains(EFECTO_TEXTO.INVERSO))
                {
                    if (!string.IsNullOrEmpty(efectosTexto))
                    {
                        efectosTexto += ", ";
                    }
                    efectosTexto += EFECTO_TEXTO.INVERSO.ToString();
                }

                if (lstEfectos.Contains(EFECTO_TEXTO.SUBRAYADO))
                {
                    if (!string.IsNullOrEmpty(efectosTexto))
                    {
                        efectosTexto += ", ";
                    }
                    efectosTexto += EFECTO_TEXTO.SUBRAYADO.ToString();
                }

                return efectosTexto;
            }
            set
            {
                // Parses by a case-sensitive substring search for each enum name, so separators
                // and order don't matter and unknown words are ignored. A null value converts to
                // an empty string and clears every effect. Example: "FLASH INVERSO" gives [FLASH,
                // INVERSO].
                List<EFECTO_TEXTO> lstEfect_ = new List<EFECTO_TEXTO>();
                if (Convert.ToString(value).Contains(Convert.ToString(EFECTO_TEXTO.ENCUADRADO)))
                {
                    lstEfect_.Add(EFECTO_TEXTO.ENCUADRADO);
                }

                if (Convert.ToString(value).Contains(Convert.ToString(EFECTO_TEXTO.FLASH)))
                {
                    lstEfect_.Add(EFECTO_TEXTO.FLASH);
                }

                if (Convert.ToString(value).Contains(Convert.ToString(EFECTO_TEXTO.INVERSO)))
                {
                    lstEfect_.Add(EFECTO_TEXTO.INVERSO);
                }

                if (Convert.ToString(value).Contains(Convert.ToString(EFECTO_TEXTO.SUBRAYADO)))
                {
                    lstEfect_.Add(EFECTO_TEXTO.SUBRAYADO);
                }

                // The list is replaced, not edited, so a list obtained earlier from
                // LstEfectosTexto no longer reflects this object.
                lstEfectos = lstEfect_;

                // The flash timer follows the new list; stopping it leaves flash at whatever value
                // it last had.
                if (lstEfectos.Contains(EFECTO_TEXTO.FLASH))
                {
                    timerFlash.Start();
                }
                else
                {
                    timerFlash.Stop();
                }
            }
        }

        /// <summary>
        /// Consulta la fuente a emplear para representar la cadena de texto.
        /// </summary>
        [DisplayNameAttribute("Fuente")]
        [DescriptionAttribute("InfoFuente")]
        [BrowsableAttribute(true)]
        [CategoryAttribute("Varios")]
        public virtual BRALATRA.Fonts.Fuente.TIPO_FUENTE NombreFuente
        {
            get { return fuente.TipoFuente; }
            set 
            {
                // A new font is built at 1×1 magnification with the current Factor; the panel is
                // scaled below by multiplying.
                fuente = new BRALATRA.Fonts.Fuente(value.ToString(), 
                    BRALATRA.Fonts.Fuente.MAGNIFICACION.M_1x1, this.Factor);

                Size size = fuente.MeasureString(texto);
                this.Width = size.Width;
                this.Height = size.Height;
                // Tag keeps the bounds before Factor is applied. Example: text measured at 35×11
                // with Factor 3 leaves Tag at 35×11 and makes the panel 105×33.
                this.Tag = this.Bounds;

                // Factor escala.
                this.Width = size.Width * this.Factor;
                this.Height = size.Height * this.Factor;
            }
        }

        [BrowsableAttribute(false)]
        public List<EFECTO_TEXTO> LstEfectosTexto
        {
            get { return this.lstEfectos; }
        }

        [BrowsableAttribute(false)]
        public int IndiceTexto
        {
            set { indiceTexto = value; }
        }

        [BrowsableAttribute(false)]
        public override int Factor
        {
            get
            {
                return base.Factor;
            }

            set
            {
                // Keeps the font's factor in step with the object's; the panel is resized only
                // when NombreFuente or Letras is set, not here. The base constructor writes the
                // factor field directly, so this override, which needs fuente, never runs before
                // the font exists.
                base.Factor = value;
                fuente.Factor = value;
            }
        }

        #endregion

        #endregion

        #endregion

        #region F U N C T I O N S

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            // Draws only in design mode or once playback has changed the state; otherwise the
            // panel turns transparent so the scene shows through.
            if (ModoDisenio || (Estado != ESTADO.INACTIVO))
            {
                // BackColor is assigned only when it differs, because setting it makes the control
                // repaint.
                if (this.BackColor != Publicidad.ColorDisplayAzul)
                {
                    this.BackColor = Publicidad.ColorDisplayAzul;
                }

                // Equivalent to "not (FLASH and flash)": text without FLASH always draws, and
                // flashing text draws on alternate timer ticks.
                if (!lstEfectos.Contains(EFECTO_TEXTO.FLASH) ||
                    lstEfectos.Contains(EFECTO_TEXTO.FLASH) && !flash)
                {
                    ConfigurarGraphics(e.Graphics);

                    Brush colorFondo = new SolidBrush(Publicidad.ColorPixelDisplayAzul);

                    // Inverse swaps the colours: the panel is filled with the pixel colour and the
                    // glyphs use the display blue.
                    if (lstEfectos.Contains(EFECTO_TEXTO.INVERSO))
                    {
                        colorFondo.Dispose();
                        colorFondo = new SolidBrush(Publicidad.ColorDisplayAzul);

                        using (Brush relleno = new SolidBrush(Publicidad.ColorPixelDisplayAzul))
                        {
                            e.Graphics.FillRectangle(relleno, new Rectangle(0, 0, this.Width, this.Height));
                        }
                    }

                    // The frame is a 1-pixel white rectangle on the outermost rows and columns of
                    // the panel.
                    if (lstEfectos.Contains(EFECTO_TEXTO.ENCUADRADO))
                    {
                        using (Pen marco = new Pen(Brushes.White, 1f))
                        {
                            e.Graphics.DrawRectangle(marco, new Rectangle(0, 0, this.Width - 1, this.Height - 1));
                        }
                    }
                    if (lstEfectos.Contains(EFECTO_TEXTO.SUBRAYADO))
                    {
                        using (Pen linea = new Pen(Brushes.White, 1))
                        {
                            e.Graphics.DrawLine(linea, new Point(0, this.Height - 1), new Point(this.Width, this.Height - 1));
                        }
                    }

                    // The base paint has already called Sombrear. While hovering, its shadow
                    // colour is kept; otherwise the normal or inverse colour replaces it.
                    if (!cursorDentro)
                    {
                        fuente.ColorFuente = colorFondo;
                    }
                    else
                    {
                        colorFondo.Dispose();
                    }
                  
                    fuente.DrawString(texto, e.Graphics, new Rectangle(0,0,this.Width,this.Height));

                    // The index marker is drawn last so that it sits above the text.
                    if (ModoDisenio)
                    {
                        PintarIndiceObjeto(e.Graphics);
                    }
                }
            }
            else if (this.BackColor != Color.Transparent)
            {
                this.BackColor = Color.Transparent;
            }
        }

        /// <summary>
        /// Pintar el texto sobre el bitmap de Display.
        /// </summary>
        /// <param name="bmp">Bitmap de Display sobre el que se pinta todo el contenido del video en memoria.</param>
        public override void DibujarObjeto(Bitmap bmp)
        {
            // Draws only the glyphs, at the object's scene position and size; the effects list is
            // not applied to the bitmap.
            using (Graphics gr = Graphics.FromImage(bmp))
            {
                this.ConfigurarGraphics(gr);
                fuente.DrawString(texto, gr, new Rectangle(this.Left, this.Top, this.Width, this.Height));
            }
        }

        void timerFlash_Tick(object sender, EventArgs e)
        {
            // With the 1000 ms interval, the text is hidden for one second and shown for the next.
            flash = !flash;
            this.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timerFlash.Stop();
                timerFlash.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void Sombrear(bool activar)
        {
            if (activar)
            {
                // Only the font colour changes, and the next DrawString uses it.
                fuente.ColorFuente = new SolidBrush(Publicidad.ColorSombra);
            }
            else
            {
                fuente.ColorFuente = new SolidBrush(Publicidad.ColorPixelDisplayAzul);
            }
        }

        #endregion

        #region C O N S T R U C T O R

        /// <summary>
        /// Realizar las operaciones necesarias para iniciar correctamente este objeto.
        /// </summary>
        public Texto(int factor_)
            : base(Objeto.TIPO.TEXTO, factor_)
        {
            // Configurar la fuente
            fuente = new BRALATRA.Fonts.Fuente(
                BRALATRA.Fonts.Fuente.TIPO_FUENTE.F_7x11.ToString(), 
                BRALATRA.Fonts.Fuente.MAGNIFICACION.M_1x1, this.Factor);
            // The initial size is the measured string, without the Factor multiplication that
            // NombreFuente applies.
            this.Size = fuente.MeasureString(texto);

            timerFlash.Interval = 1000;
            // The handler is attached once here; Start and Stop are driven by the EfectosTexto
            // setter.
            timerFlash.Tick += new EventHandler(timerFlash_Tick);
        }        

        #endregion
    }
}
