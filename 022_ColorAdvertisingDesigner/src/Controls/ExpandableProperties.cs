/*
 * Groups three settings objects for border, font and shape, which the property grid shows as
 * expandable nodes through ExpandableObjectConverter. When a node is collapsed it displays its
 * ToString summary, built from the localized texts in MensajesCDA, so the user sees the current
 * setting without expanding it. The classes only store values and draw nothing themselves.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using ColorAdvertisingDesigner.Traducciones;

namespace ColorAdvertisingDesigner.Controls
{
    /// <summary>
    /// Serves only as a container for the nested classes and has no state of its own.
    /// </summary>
    public class ExpandableProperties
    {
        public ExpandableProperties()
        {
        }

        /// <summary>
        /// ExpandableObjectConverter lets the grid show Borde, Tamanio and Color as child rows
        /// under a single entry.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public class PropertyBorde
        {
            private bool borde;
            /// <summary>
            /// The defaults describe a one-pixel black border, which stays off until Borde is set.
            /// </summary>
            private int tamanio = 1;
            private Color color = Color.Black;

            [System.ComponentModel.Category("Varios")]
            [System.ComponentModel.Browsable(true)]
            public bool Borde
            {
                get
                {
                    return borde;
                }
                set
                {
                    borde = value;
                }
            }

            [System.ComponentModel.Category("Varios")]
            [System.ComponentModel.Browsable(true)]
            public int Tamanio
            {
                get
                {
                    return tamanio;
                }
                set
                {
                    tamanio = value;
                }
            }

            [System.ComponentModel.Category("Varios")]
            [System.ComponentModel.Browsable(true)]
            public Color Color
            {
                get
                {
                    return color;
                }
                set
                {
                    color = value;
                }
            }

            /// <summary>
            /// When the border is off, the summary is just the "Sin borde" text and hides size and
            /// colour. When it is on, size 2 and red give "2,  Red". Color.Name gives a known
            /// colour's name, or a hex ARGB string for an unnamed colour.
            /// </summary>
            public override string ToString()
            {
                string result = string.Empty;
                if (!borde)
                {
                    result = MensajesCDA.SinBorde;
                }
                else
                {
                    result = tamanio + ",  " + color.Name;
                }
                return result;
            }
        }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        public class PropertyFont
        {
            private ContentAlignment alineacion = ContentAlignment.MiddleCenter;
            /// <summary>
            /// Each PropertyFont gets its own Font instance; the default is Arial, 16 point, bold.
            /// </summary>
            private Font fuente = new Font("Arial", 16, FontStyle.Bold);
            private Color color = Color.Black;

            [System.ComponentModel.Category("Varios")]
            [System.ComponentModel.Browsable(true)]
            public ContentAlignment Alineacion
            {
                get
                {
                    return alineacion;
                }
                set
                {
                    alineacion = value;
                }
            }

            [System.ComponentModel.Category("Varios")]
            [System.ComponentModel.Browsable(true)]
            [System.ComponentModel.TypeConverter(typeof(MyFontConverter))]
            public Font Fuente
            {
                get
                {
                    return fuente;
                }
                set
                {
                    fuente = value;
                }
            }

            [System.ComponentModel.Category("Varios")]
            [System.ComponentModel.Browsable(true)]
            public Color Color
            {
                get
                {
                    return color;
                }
                set
                {
                    color = value;
                }
            }

            public override string ToString()
            {
                // The key is "P_" plus the enum name, so MiddleCenter looks up P_MiddleCenter, and
                // all nine ContentAlignment values have such keys. This GetString call uses the
                // current UI culture, not MensajesCDA.Culture.
                string result = MensajesCDA.ResourceManager.GetString("P_" + Convert.ToString(alineacion));

                // With the defaults this gives "Arial, Black, " followed by the localized
                // MiddleCenter text.
                return fuente.Name + ", " + color.Name + ", " + result;
            }
        }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        public class PropertyDesign
        {
            /// <summary>
            /// By default the fill is white, corners are rounded with radius 5 and a shadow is
            /// drawn, all switched on.
            /// </summary>
            private Color color = Color.White;
            private bool rounded = true;
            private bool sombra = true;
            private int radio = 5;

            [System.ComponentModel.Category("Varios")]
            [System.ComponentModel.Browsable(true)]
            public Color Color
            {
                get
                {
                    return color;
                }
                set
                {
                    color = value;
                }
            }

            [System.ComponentModel.Category("Varios")]
            [System.ComponentModel.Browsable(true)]
            public bool Rounded
            {
                get
                {
                    return rounded;
                }
                set
                {
                    rounded = value;
                }
            }

            [System.ComponentModel.Category("Varios")]
            [System.ComponentModel.Browsable(true)]
            public bool Sombra
            {
                get
                {
                    return sombra;
                }
                set
                {
                    sombra = value;
                }
            }

            [System.ComponentModel.Category("Varios")]
            [System.ComponentModel.Browsable(true)]
            public int Radio
            {
                get
                {
                    return radio;
                }
                set
                {
                    radio = value;
                }
            }

            public override string ToString()
            {
                string textRounded = MensajesCDA.SinRedondeo;
                if (rounded)
                {
                    // Any "*" in the Redondeo text is replaced with the radius. Radio is ignored
                    // in the summary when rounding is off.
                    textRounded = MensajesCDA.Redondeo.Replace("*", Convert.ToString(radio));
                }
                string textSombra = MensajesCDA.SinSombra;
                if (sombra)
                {
                    textSombra = MensajesCDA.Sombreado;
                }
                // With the defaults this gives "White, ", then the rounding text for radius 5,
                // then ", Sombreado".
                return color.Name + ", " + textRounded + ", " + textSombra;
            }
        }
    }
}
