/*
 * Draws a scale key as a Button whose background image is picked from its group, with an optional
 * keycap label and an optional press-type badge, and swaps to a highlighted image while the
 * pointer rests on it. The Grupo setter is the single place that applies the resting look: hover
 * swaps the image, and leaving runs the setter again to restore it. NumeroTecla derives a key
 * number from Text or Text_Aux depending on the group. An optional child button raises
 * DeleteButtonClick, and Copy clones the visual and press settings into a new instance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Mantenimientos.Controls
{
    public class KeyButton : Button
    {
        /// <summary>
        /// Font and white colour for the one-letter press badge drawn in the top-left corner when
        /// MostrarInfoPulsacion is on.
        /// </summary>
        private Font fuentePulsacion = new Font("Space Bd BT", 10, FontStyle.Bold);
        private Color colorPulsacion = Color.White;

        /// <summary>
        /// Font for the secondary label drawn near the top edge of PLU keys; it can be replaced
        /// through FuenteTextoAux.
        /// </summary>
        private Font fuenteTextoAux = new Font("Space Bd BT", 10, FontStyle.Bold);

        /// <summary>
        /// Secondary label drawn on QWERTY PLU keys; NumeroTecla also reads it for several QWERTY
        /// groups.
        /// </summary>
        private string textoAux = string.Empty;

        /// <summary>
        /// Raised with this KeyButton as sender, not the small child button, when the delete button
        /// added by BotonEliminar is clicked.
        /// </summary>
        public event DeleteButtonClickEventHandler DeleteButtonClick;
        public delegate void DeleteButtonClickEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Defaults to TECLA_PLU, but no background image is applied until Grupo is assigned,
        /// because only its setter sets the image.
        /// </summary>
        private GRUPO grupo = GRUPO.TECLA_PLU;
        /// <summary>
        /// Classic keys run from TOTAL = 1 to MACRO = 19, and the QWERTY set starts at 21 in the
        /// same order, so each QWERTY value is its classic counterpart plus 20 (for example TOTAL 1
        /// → TOTAL_QWERTY 21, MACRO 19 → MACRO_QWERTY 39), and 20 is not used.
        /// </summary>
        public enum GRUPO
        {
            TOTAL = 1,
            SUBTOTAL,
            SUMAR,
            RESTAR,
            MULTIPLICAR,
            BORRAR,
            TARAR,
            FIJAR_TARA,
            IMPRIMIR,
            AVANZAR,
            SHIFT,
            MENU,
            NUMBER,
            FUNCION,
            VENDEDOR,
            TECLA_PLU,
            N_LOTE,
            CERO,
            MACRO,
            //Teclado Qwerty
            TOTAL_QWERTY = 21,
            SUBTOTAL_QWERTY,
            SUMAR_QWERTY,
            RESTAR_QWERTY,
            MULTIPLICAR_QWERTY,
            BORRAR_QWERTY,
            TARAR_QWERTY,
            FIJAR_TARA_QWERTY,
            IMPRIMIR_QWERTY,
            AVANZAR_QWERTY,
            SHIFT_QWERTY,
            MENU_QWERTY,
            NUMBER_QWERTY,
            FUNCION_QWERTY,
            VENDEDOR_QWERTY,
            TECLA_PLU_QWERTY,
            N_LOTE_QWERTY,
            CERO_QWERTY,
            MACRO_QWERTY
        }
        /// <summary>
        /// Number reported for the key, chosen by group; groups without a case return Text
        /// unchanged.
        /// </summary>
        public string NumeroTecla
        {
            get
            {
                int id = 0;
                switch (grupo)
                {
                    case GRUPO.FUNCION:
                    case GRUPO.VENDEDOR:
                    case GRUPO.MACRO:
                    case GRUPO.VENDEDOR_QWERTY:
                        // Drops the first character of Text and parses the rest. For example "F12"
                        // gives "12" and "F05" gives "5", because the int round trip strips
                        // leading zeros.
                        if (Int32.TryParse(Text.Remove(0,1), out id))
                        {
                            return id.ToString();
                        }

                        // The remainder is not an integer, so the full caption is returned as it
                        // is.
                        return Text;
                        
                    // QWERTY function keys keep their number in Text_Aux rather than in the
                    // caption; parsing it normalises "07" to "7".
                    case GRUPO.FUNCION_QWERTY:
                        if (Int32.TryParse(Text_Aux, out id))
                        {
                            return id.ToString();
                        }

                        return Text;

                    // These QWERTY groups return Text_Aux as it is, without parsing.
                    case GRUPO.TOTAL_QWERTY:
                    case GRUPO.BORRAR_QWERTY:
                    case GRUPO.TARAR_QWERTY:
                        return Text_Aux;

                    // A QWERTY subtotal key has no number at all.
                    case GRUPO.SUBTOTAL_QWERTY:
                        return string.Empty;

                    default:
                        return Text;
                }
            }
        }

        public Font FuenteTextoAux
        {
            get { return fuenteTextoAux; }
            set { fuenteTextoAux = value;}
        }

        public string Text_Aux
        {
            get { return textoAux; }
            set { textoAux = value; }
        }

        /// <summary>
        /// Press type shown by the badge; it starts at CORTA, the zero value of the enum.
        /// </summary>
        private PULSACION pulsacion;
        
        public enum PULSACION
        {
            CORTA = 0,
            LARGA = 1,
            DELAY = 2
        }

        public KeyButton.PULSACION Pulsacion
        {
            get { return pulsacion; }
            set { pulsacion = value; }
        }

        /// <summary>
        /// Setting a group resets the flat look to borderless and transparent, then picks the
        /// resting image. N_LOTE, CERO, AVANZAR_QWERTY, FIJAR_TARA_QWERTY, N_LOTE_QWERTY,
        /// CERO_QWERTY and MACRO_QWERTY have no case, so they keep whatever BackgroundImage was
        /// there before.
        /// </summary>
        public KeyButton.GRUPO Grupo
        {
            set
            {
                grupo = value;
                // The layout is stretched so each image fills the button whatever its size.
                this.BackgroundImageLayout = ImageLayout.Stretch;
                this.FlatAppearance.BorderSize = 0;
                // The back colour is reset to Transparent on every assignment, so any BackColor
                // must be set after Grupo to take effect.
                this.BackColor = Color.Transparent;
                this.FlatAppearance.MouseOverBackColor = Color.Transparent;
                this.FlatAppearance.MouseDownBackColor = Color.Transparent;

                // The groups are arranged exactly as in OnMouseHover, which uses the matching
                // "seleccionado" image for each, so a change here needs the same change there.
                switch (grupo)
                {
                    case GRUPO.TECLA_PLU:
                        this.BackgroundImage = Mantenimientos.Properties.Resources.boton_plu;
                        break;
                    case GRUPO.VENDEDOR_QWERTY:
                    case GRUPO.TECLA_PLU_QWERTY:
                        this.BackgroundImage = Mantenimientos.Properties.Resources.boton_2letras;
                        break;
                    case GRUPO.VENDEDOR:
                        this.BackgroundImage = Mantenimientos.Properties.Resources.boton_azul;
                        break;
                    case GRUPO.MACRO:
                        this.BackgroundImage = Mantenimientos.Properties.Resources.boton_amarillo;
                        break;
                    case GRUPO.TOTAL:
                    case GRUPO.FUNCION:
                        this.BackgroundImage = Mantenimientos.Properties.Resources.boton_negro;
                        break;
                    case GRUPO.NUMBER:
                        this.BackgroundImage = Mantenimientos.Properties.Resources.boton_blanco;
                        break;
                    // FIJAR_TARA is the only classic group that shares the round grey image of the
                    // QWERTY function keys.
                    case GRUPO.FIJAR_TARA:
                    //Qwerty
                    case GRUPO.TOTAL_QWERTY:
                    case GRUPO.SUBTOTAL_QWERTY:
                    case GRUPO.SUMAR_QWERTY:
                    case GRUPO.RESTAR_QWERTY:
                    case GRUPO.MULTIPLICAR_QWERTY:
                    case GRUPO.BORRAR_QWERTY:
                    case GRUPO.TARAR_QWERTY:
                    case GRUPO.IMPRIMIR_QWERTY:
                    case GRUPO.SHIFT_QWERTY:
                    case GRUPO.MENU_QWERTY:
                    case GRUPO.NUMBER_QWERTY:
                    case GRUPO.FUNCION_QWERTY:
                        this.BackgroundImage = Mantenimientos.Properties.Resources.boton_circular_gris;
                        break;
                    case GRUPO.MENU:
                        this.BackgroundImage = Mantenimientos.Properties.Resources.boton_gris;
                        break;
                    case GRUPO.SUBTOTAL:
                    case GRUPO.SUMAR:
                    case GRUPO.RESTAR:
                    case GRUPO.MULTIPLICAR:
                    case GRUPO.BORRAR:
                    case GRUPO.TARAR:
                    case GRUPO.IMPRIMIR:
                    case GRUPO.AVANZAR:
                    case GRUPO.SHIFT:
                        this.BackgroundImage = Mantenimientos.Properties.Resources.boton_azul;
                        break;
                }
            }

            get { return grupo; }
        }

        /// <summary>
        /// Write-only flag read by OnPaint. It does not invalidate the control, so a change shows
        /// at the next repaint.
        /// </summary>
        private bool mostrarInfoPulsacion;

        public bool MostrarInfoPulsacion
        {
            set 
            {
                mostrarInfoPulsacion = value;
            }
        }

        private bool botonEliminar;

        /// <summary>
        /// Setting true adds a 15×15 red cross button in the top-right corner, placed from the
        /// Width at that moment. The button has no anchor, so the final width must be set first.
        /// Setting false clears every child control of the key.
        /// </summary>
        public bool BotonEliminar
        {
            set 
            {
                botonEliminar = value; 

                if(botonEliminar)
                {
                    Button boton = new Button();
                    boton.Size = new Size(15, 15);
                    boton.Location = new Point(this.Width - boton.Width, 0);
                    boton.BackColor = Color.DarkRed;
                    boton.FlatStyle = FlatStyle.Flat;
                    boton.FlatAppearance.BorderColor = Color.Black;
                    boton.Cursor = Cursors.Hand;
                    boton.BackgroundImage = Mantenimientos.Properties.Resources.ACruzBlanca27x27;
                    boton.BackgroundImageLayout = ImageLayout.Stretch;
                    boton.ForeColor = Color.White;
                    boton.BringToFront();
                    // The handler forwards the click as DeleteButtonClick through boton_Click.
                    boton.Click += boton_Click; 
                    this.Controls.Add(boton);
                }
                else
                {
                    this.Controls.Clear();
                }
            }
        }

        /// <summary>
        /// True only for PLU keys of either layout and for MACRO keys.
        /// </summary>
        public bool PermisoAsignacionMacro
        {
            get
            {
                if(grupo == GRUPO.TECLA_PLU || grupo == GRUPO.MACRO || grupo == GRUPO.TECLA_PLU_QWERTY)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// True only for PLU keys, classic or QWERTY, so of all the groups only these report that a
        /// DELAY press is allowed.
        /// </summary>
        public bool PermisoDelay
        {
            get
            {
                if (grupo == GRUPO.TECLA_PLU || grupo == GRUPO.TECLA_PLU_QWERTY)
                {
                    return true;
                }

                return false;
            }
        }
        
        /// <summary>
        /// When false, hovering and leaving never change the background image.
        /// </summary>
        private bool activateMouseHover;

        public bool ActivateMouseHover
        {
            get { return activateMouseHover; }
            set { activateMouseHover = value; }
        }

        /// <summary>
        /// Returns a new unparented key carrying the caption, auxiliary text, fonts, colours, flat
        /// style and press type. Size, location, the delete button and the hover and badge flags
        /// stay at their defaults.
        /// </summary>
        public KeyButton Copy()
        {
            // Initialisers run in the order written. Grupo comes after BackgroundImage, so the
            // group's resting image replaces the copied one for every group the setter maps.
            // BackColor comes last so the source colour wins over the Transparent that the setter
            // applies. MouseOverBackColor takes the source's BackColor.
            return new KeyButton()
            {
                Pulsacion = this.Pulsacion,
                Text = this.Text,
                Text_Aux = this.Text_Aux,
                TextAlign = this.TextAlign,
                BackgroundImage = this.BackgroundImage,
                BackgroundImageLayout = this.BackgroundImageLayout,
                Grupo = this.Grupo,
                Image = this.Image,
                Font = this.Font,
                FuenteTextoAux = this.FuenteTextoAux,
                ForeColor = this.ForeColor,
                FlatStyle = this.FlatStyle,
                FlatAppearance = { BorderColor = FlatAppearance.BorderColor, MouseOverBackColor = this.BackColor },
                BackColor = this.BackColor
            };
        }

        /// <summary>
        /// Checks for subscribers before raising the event, so a click with no handler attached
        /// does nothing.
        /// </summary>
        private void boton_Click(object sender, EventArgs e)
        {
            if(DeleteButtonClick != null)
            {
                DeleteButtonClick.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// Runs the normal button painting first, then draws the overlays on top of it.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);

            // Classic PLU keys draw a label derived from the numeric caption. For example Text
            // "27" gives "Ç" and "30" gives "; ,". Captions outside "0"–"49", or with any other
            // form such as "07", leave the label empty and nothing is drawn.
            if (grupo == GRUPO.TECLA_PLU)
            {
                string plu = string.Empty;

                switch (this.Text)
                {
                    case "0": plu = "A"; break;
                    case "1": plu = "B"; break;
                    case "2": plu = "C"; break;
                    case "3": plu = "D"; break;
                    case "4": plu = "E"; break;
                    case "5": plu = "F"; break;
                    case "6": plu = "G"; break;
                    case "7": plu = "H"; break;
                    case "8": plu = "I"; break;
                    case "9": plu = "J"; break;
                    case "10": plu = "K"; break;
                    case "11": plu = "L"; break;
                    case "12": plu = "M"; break;
                    case "13": plu = "N"; break;
                    case "14": plu = "O"; break;
                    case "15": plu = "P"; break;
                    case "16": plu = "Q"; break;
                    case "17": plu = "R"; break;
                    case "18": plu = "S"; break;
                    case "19": plu = "T"; break;
                    case "20": plu = "U"; break;
                    case "21": plu = "V"; break;
                    case "22": plu = "W"; break;
                    case "23": plu = "X"; break;
                    case "24": plu = "Y"; break;
                    case "25": plu = "Z"; break;
                    case "26": plu = "Ñ"; break;
                    case "27": plu = "Ç"; break;
                    case "28": plu = "@"; break;
                    case "29": plu = "-"; break;
                    case "30": plu = "; ,"; break;
                    case "31": plu = ": ."; break;
                    case "32": plu = "\""; break;
                    case "33": plu = "= &"; break;
                    case "34": plu = "# %"; break;
                    case "35": plu = "´"; break;
                    case "36": plu = "`"; break;
                    case "37": plu = "^"; break;
                    case "38": plu = "¨"; break;
                    case "39": plu = "º"; break;
                    case "40": plu = "( )"; break;
                    case "41": plu = "\\ /"; break;
                    case "42": plu = "¿ ?"; break;
                    case "43": plu = "¡ !"; break;
                    case "44": plu = "> <"; break;
                    case "45": plu = "+ -"; break;
                    case "46": plu = "% *"; break;
                    case "47": plu = "$"; break;
                    case "48": plu = "£"; break;
                    case "49": plu = "€"; break;
                }

                if (!string.IsNullOrEmpty(plu))
                {
                    SizeF size = pevent.Graphics.MeasureString(plu, fuenteTextoAux);
                    // The label is centred horizontally, 5 pixels below the top edge.
                    pevent.Graphics.DrawString(plu, fuenteTextoAux, Brushes.White, (this.Width - size.Width) / 2, 5);
                }
            }
            else if (grupo == GRUPO.TECLA_PLU_QWERTY)
            {
                // QWERTY PLU keys draw Text_Aux as it is rather than a mapped label.
                if (!string.IsNullOrEmpty(textoAux))
                {
                    SizeF size = pevent.Graphics.MeasureString(textoAux, fuenteTextoAux);
                    // Right-aligned: x is the button width minus the measured text width, so the
                    // text ends at the right edge.
                    pevent.Graphics.DrawString(textoAux, fuenteTextoAux, Brushes.White, this.Width - size.Width, 5);
                }
            }

            // Badge letter and colour by press type: S on red for CORTA, L on purple for LARGA, D
            // on green for DELAY.
            if (mostrarInfoPulsacion)
            {
                Brush color = Brushes.Red;
                string letraPulsacion = "S";
                if (Pulsacion == PULSACION.LARGA)
                {
                    letraPulsacion = "L";
                    color = Brushes.Purple;
                }
                else if (Pulsacion == PULSACION.DELAY)
                {
                    letraPulsacion = "D";
                    color = Brushes.Green;
                }

                // A 15×15 black square at the origin; shrinking it by 1 on each side leaves a
                // 13×13 coloured area, so a one-pixel black frame remains.
                int height = 15;
                RectangleF rectanglePulsacion = new RectangleF(0, 0, height, height);
                pevent.Graphics.FillRectangle(Brushes.Black, rectanglePulsacion);
                rectanglePulsacion.Inflate(-1, -1);
                pevent.Graphics.FillRectangle(color, rectanglePulsacion);

                using (StringFormat stringFormat = new StringFormat())
                using (SolidBrush brushPulsacion = new SolidBrush(colorPulsacion))
                {
                    //Center the string both horizontally and vertically
                    stringFormat.Alignment = StringAlignment.Center;
                    // Centred in both directions within the 13×13 inner square.
                    stringFormat.LineAlignment = StringAlignment.Center;

                    pevent.Graphics.DrawString(letraPulsacion, fuentePulsacion, brushPulsacion, rectanglePulsacion, stringFormat);
                }
            }
        }

        /// <summary>
        /// Fires once the pointer has rested over the key, and swaps to the highlighted variant of
        /// the group's image. Unmapped groups keep their current image.
        /// </summary>
        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);

            if (ActivateMouseHover)
            {
                switch (grupo)
                {
                    case GRUPO.TECLA_PLU:
                        this.BackgroundImage = Mantenimientos.Properties.Resources.boton_plu_seleccionado;
                        break;
                    case GRUPO.VENDEDOR_QWERTY:
                    case GRUPO.TECLA_PLU_QWERTY:
                        this.BackgroundImage = Mantenimientos.Properties.Resources.boton_2letras_seleccionado2;
                        break;
                    case GRUPO.VENDEDOR:
                        this.BackgroundImage = Mantenimientos.Properties.Resources.boton_azul_seleccionado;
                        break;
                    case GRUPO.MACRO:
                        this.BackgroundImage = Mantenimientos.Properties.Resources.boton_amarillo_seleccionado;
                        break;
                    case GRUPO.TOTAL:
                    case GRUPO.FUNCION:
                        this.BackgroundImage = Mantenimientos.Properties.Resources.boton_negro_seleccionado;
                        break;
                    case GRUPO.NUMBER:
                        this.BackgroundImage = Mantenimientos.Properties.Resources.boton_blanco_seleccionado;
                        break;
                    case GRUPO.FIJAR_TARA:
                    //Qwerty
                    case GRUPO.TOTAL_QWERTY:
                    case GRUPO.SUBTOTAL_QWERTY:
                    case GRUPO.SUMAR_QWERTY:
                    case GRUPO.RESTAR_QWERTY:
                    case GRUPO.MULTIPLICAR_QWERTY:
                    case GRUPO.BORRAR_QWERTY:
                    case GRUPO.TARAR_QWERTY:
                    case GRUPO.IMPRIMIR_QWERTY:
                    case GRUPO.SHIFT_QWERTY:
                    case GRUPO.MENU_QWERTY:
                    case GRUPO.NUMBER_QWERTY:
                    case GRUPO.FUNCION_QWERTY:
                        this.BackgroundImage = Mantenimientos.Properties.Resources.boton_circular_gris_seleccionado2;
                        break;
                    case GRUPO.MENU:
                        this.BackgroundImage = Mantenimientos.Properties.Resources.boton_gris_seleccionado;
                        break;
                    case GRUPO.SUBTOTAL:
                    case GRUPO.SUMAR:
                    case GRUPO.RESTAR:
                    case GRUPO.MULTIPLICAR:
                    case GRUPO.BORRAR:
                    case GRUPO.TARAR:
                    case GRUPO.IMPRIMIR:
                    case GRUPO.AVANZAR:
                    case GRUPO.SHIFT:
                        this.BackgroundImage = Mantenimientos.Properties.Resources.boton_azul_seleccionado;
                        break;
                }
            }
        }

        /// <summary>
        /// Restores the resting image by assigning Grupo its own value, which runs the setter
        /// again. This also resets BackColor to Transparent.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            if (ActivateMouseHover)
            {
                Grupo = this.grupo;
            }
        }
    }
}
