/*
 * Draws a block of free text inside an Objeto: the base class paints the object's background
 * first, then this class writes the string over it using the alignment, font and colour in
 * ConfigFont. The font size is multiplied by the factor returned by ObtenerFactor, and the drawing
 * area shrinks when a shadow is on. The tipo set to TEXTO is what PanelDisenio.Guardar checks to
 * write the text-specific elements.
 */
using ColorAdvertisingDesigner.Traducciones;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ColorAdvertisingDesigner.Controls
{
    /// <summary>
    /// Clase Texto que hereda de Objeto.
    /// </summary>
    internal class Texto : Objeto
    {
        /// <summary>
        /// Texto del Objeto.
        /// </summary>
        string text = string.Empty;
        /// <summary>
        /// Texto del Objeto.
        /// </summary>
        [Category("Varios")]
        [Browsable(true)]
        public override string Text
        {
            // Text lives in its own field, so the getter returns that field and not the base
            // control's text.
            get
            { return text; }
            set { text = value; }
        }

        /// <summary>
        /// Configuración de la fuente.
        /// </summary>
        ExpandableProperties.PropertyFont configFont = new ExpandableProperties.PropertyFont();
        /// <summary>
        /// Configuración de la fuente.
        /// </summary>
        [Category("Varios")]
        [Browsable(true)]
        public ExpandableProperties.PropertyFont ConfigFont
        {
            // Holds alignment, font and colour, which PanelDisenio saves and restores under
            // Alignment, Font and ForeColor.
            get { return configFont; }
            set { configFont = value; }
        }

        /// <summary>
        /// Constructor de Texto.
        /// </summary>
        public Texto()
        {
            // Tipo decides which extra elements PanelDisenio.Guardar writes for this object.
            tipo = TIPO.TEXTO;
            Text = MensajesCDA.TextoLibre;
        }


        /// <summary>
        /// Al pintar el fondo del Objeto.
        /// </summary>
        /// <param name="e">Información del evento</param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // The base call paints the object's background before the text is drawn over it.
            base.OnPaintBackground(e);
            // A new StringFormat defaults to Near on both axes, so any alignment not matched below
            // draws as top left.
            StringFormat sf = new StringFormat();
            //establecemos la alineación en el formato del texto
            if (configFont.Alineacion == ContentAlignment.TopLeft)
            {
                sf.Alignment = StringAlignment.Near;
                sf.LineAlignment = StringAlignment.Near;
            }
            else if (configFont.Alineacion == ContentAlignment.TopCenter)
            {
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Near;
            }
            else if (configFont.Alineacion == ContentAlignment.TopRight)
            {
                sf.Alignment = StringAlignment.Far;
                sf.LineAlignment = StringAlignment.Near;
            }
            else if (configFont.Alineacion == ContentAlignment.MiddleLeft)
            {
                sf.Alignment = StringAlignment.Near;
                sf.LineAlignment = StringAlignment.Center;
            }
            else if (configFont.Alineacion == ContentAlignment.MiddleCenter)
            {
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
            }
            else if (configFont.Alineacion == ContentAlignment.MiddleRight)
            {
                sf.Alignment = StringAlignment.Far;
                sf.LineAlignment = StringAlignment.Center;
            }
            else if (configFont.Alineacion == ContentAlignment.BottomLeft)
            {
                sf.Alignment = StringAlignment.Near;
                sf.LineAlignment = StringAlignment.Far;
            }
            else if (configFont.Alineacion == ContentAlignment.BottomCenter)
            {
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Far;
            }
            else if (configFont.Alineacion == ContentAlignment.BottomRight)
            {
                sf.Alignment = StringAlignment.Far;
                sf.LineAlignment = StringAlignment.Far;
            }
            //Área de pintado
            Rectangle rect = new Rectangle(0, 0, Width, Height);
            // ObtenerFactor scales the font size below.
            float factor = ObtenerFactor();
            Font fuente;
            //si tiene sombra reducimos el area de pintado
            if (ConfigDesign.Sombra)
            {
                int dist = distanciaSombra;
                // At a factor of exactly 1 the shadow distance is doubled; for example a distance
                // of 5 becomes 10 and a 100 by 40 area shrinks to 90 by 30.
                if (factor == 1)
                {
                    dist *= 2;
                }
                rect.Height -= dist;
                rect.Width -= dist;
            }

            //Creamos la fuente para pintar el texto
            fuente = new Font(configFont.Fuente.Name, configFont.Fuente.Size * factor, configFont.Fuente.Style);
            //Pintamos el texto
            using (SolidBrush brocha = new SolidBrush(configFont.Color))
            {
                e.Graphics.DrawString(Text, fuente, brocha, rect, sf);
            }
            fuente.Dispose();
            sf.Dispose();
        }
    }
}
