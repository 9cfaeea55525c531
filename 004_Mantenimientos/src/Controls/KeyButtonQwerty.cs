/*
 * Draws and manages one key of an editable on-screen keyboard layout as a Windows Forms button.
 * Assigning Grupo picks the resting background image and flat styling. OnPaint then overlays a
 * caption looked up from the numeric Text on letter keys, and can add a coloured corner marker for
 * the press kind. When ActivateMouseHover is on, OnMouseHover swaps in a highlighted image and
 * OnMouseLeave reassigns Grupo to restore the resting one. An optional small child button raises
 * DeleteButtonClick with the key itself as sender, and Copy clones a key's look and text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Mantenimientos.Properties;

namespace Mantenimientos.Controls
{
    public class KeyButtonQwerty : Button
    {
        /// <summary>
        /// Font for the single press-kind letter drawn in the corner marker; colorPulsacion is the
        /// colour of that letter.
        /// </summary>
        Font fuentePulsacion = new Font("Space Bd BT", 10, FontStyle.Bold);
        Color colorPulsacion = Color.White;
        /// <summary>
        /// Font for the caption drawn near the top of letter keys; OnPaint measures it on each
        /// paint so the caption can be centred.
        /// </summary>
        Font fuenteTextoAux = new Font("Space Bd BT", 10, FontStyle.Bold);
        /// <summary>
        /// Starts as TECLA_2LETRAS without running the Grupo setter, so no background image or flat
        /// styling is applied until Grupo is assigned.
        /// </summary>
        private GRUPO grupo = GRUPO.TECLA_2LETRAS;

        /// <summary>
        /// Raised from the small delete button. The sender is always this key, not the child
        /// button, so one handler can serve many keys.
        /// </summary>
        public delegate void DeleteButtonClickEventHandler(object sender, EventArgs e);
        public event DeleteButtonClickEventHandler DeleteButtonClick;

        #region Enumeraciones

        /// <summary>
        /// Numbering starts at 1, so 0 is not a named member. A value cast from 0 matches no case
        /// in the switches below and leaves the image unchanged.
        /// </summary>
        public enum GRUPO
        {
            TOTAL = 1, SUBTOTAL, SUMAR, RESTAR, MULTIPLICAR, BORRAR, TARAR, FIJAR_TARA, IMPRIMIR, AVANZAR, SHIFT,
            MENU, NUMBER, FUNCION, VENDEDOR, TECLA_2LETRAS, N_LOTE,CERO, TECLA_3LETRAS
        }

        /// <summary>
        /// Kind of press the key reacts to; OnPaint shows it as S, L or D when MostrarInfoPulsacion
        /// is on.
        /// </summary>
        public enum PULSACION
        {
            CORTA = 0, LARGA = 1, DELAY = 2
        }

        #endregion

        #region Variables Propiedades
        /// <summary>
        /// Key number for FUNCION and VENDEDOR keys, and the raw Text for every other group.
        /// </summary>
        public string NumeroTecla
        {
            get
            {
                // Only these two groups are read as one leading character followed by a number.
                if (grupo == GRUPO.FUNCION || grupo == GRUPO.VENDEDOR)
                {
                    // Drops the first character and parses the rest. Text must be non-empty here,
                    // because Remove throws ArgumentOutOfRangeException otherwise.
                    string num = this.Text.Remove(0, 1);
                    int aux = 0;
                    // For example, Text "X12" gives "12". "X07" gives "7", because the parsed int
                    // loses its leading zeros. "Xab" fails to parse and is returned unchanged.
                    if (int.TryParse(num, out aux))                    
                        return aux.ToString();                    
                    else                    
                        return this.Text;                    
                }
                else
                    return this.Text;
            }
        }

        /// <summary>
        /// A new value shows on the next paint only; nothing here calls Invalidate.
        /// </summary>
        public Font FuenteTextoAux
        {
            get { return fuenteTextoAux; }
            set { fuenteTextoAux = value; }
        }

        /// <summary>
        /// Defaults to CORTA, the first enum value, so a new key shows the red S marker.
        /// </summary>
        private PULSACION pulsacion;

        public PULSACION Pulsacion
        {
            get { return pulsacion; }
            set { pulsacion = value; }
        }

        /// <summary>
        /// Dependiendo del grupo seleccionado el botón asumirá una función u otro, aunque no se mostrará segun sea dicha función, puesto
        /// que está en manos del terminal establecerla para cada grupo
        /// </summary>
        public GRUPO Grupo
        {
            get { return grupo; }
            // Assigning the same value again still does work: OnMouseLeave relies on this to
            // restore the resting image after a hover.
            set
            {
                grupo = value;
                // Stretches the image over a borderless, transparent face so the image is the only
                // visible face. Transparent MouseOver and MouseDown colours keep the button's own
                // highlight from painting over it.
                this.BackgroundImageLayout = ImageLayout.Stretch;
                this.FlatAppearance.BorderSize = 0;
                this.BackColor = Color.Transparent;
                this.FlatAppearance.MouseOverBackColor = Color.Transparent;
                this.FlatAppearance.MouseDownBackColor = Color.Transparent;

                // FIJAR_TARA, N_LOTE and CERO have no case, so they keep whatever BackgroundImage
                // they already had. Every other group gets either a letter-key image or the round
                // grey one.
                switch (grupo)
                {
                    case GRUPO.TECLA_2LETRAS:
                        this.BackgroundImage = Resources.boton_2letras;
                        break;

                    case GRUPO.TECLA_3LETRAS:
                        this.BackgroundImage = Resources.boton_3letras;
                        break;

                    case GRUPO.VENDEDOR:
                        this.BackgroundImage = Resources.boton_2letras;
                        break;

                    case GRUPO.FUNCION:
                    case GRUPO.TOTAL:
                        this.BackgroundImage = Resources.boton_circular_gris;
                        break;

                    case GRUPO.NUMBER:
                        this.BackgroundImage = Resources.boton_circular_gris;
                        break;

                    case GRUPO.MENU:
                        this.BackgroundImage = Resources.boton_circular_gris;
                        break;

                    case GRUPO.IMPRIMIR:                    
                    case GRUPO.AVANZAR:
                    case GRUPO.TARAR:
                    case GRUPO.MULTIPLICAR:
                    case GRUPO.SUMAR:
                    case GRUPO.RESTAR:
                    case GRUPO.SUBTOTAL:
                    case GRUPO.BORRAR:
                    case GRUPO.SHIFT:
                        this.BackgroundImage = Resources.boton_circular_gris;
                        break;
                }
            }
        }

        /// <summary>
        /// Write-only flag read by OnPaint to draw the press-kind marker; a change takes effect on
        /// the next repaint.
        /// </summary>
        private bool mostrarInfoPulsacion;

        public bool MostrarInfoPulsacion
        {
            set { mostrarInfoPulsacion = value; }
        }

        private bool botonEliminar;

        /// <summary>
        /// True adds a 15 by 15 child button in the top-right corner. False clears all child
        /// controls of the key.
        /// </summary>
        public bool BotonEliminar
        {
            set
            {
                botonEliminar = value;
                for (int i = this.Controls.Count - 1; i >= 0; i--)
                    this.Controls[i].Dispose();
                if (botonEliminar)
                {
                    Button boton = new Button();
                    boton.Size = new Size(15, 15);
                    // The position uses the key's Width at the moment of assignment, so size the
                    // key before setting this. With a width of 60, the button sits at x 45.
                    boton.Location = new Point(this.Width - boton.Width, 0);
                    boton.BackColor = Color.DarkRed;
                    boton.FlatStyle = FlatStyle.Flat;
                    boton.FlatAppearance.BorderColor = Color.Black;
                    boton.Cursor = Cursors.Hand;
                    boton.BackgroundImage = Resources.ACruzBlanca27x27;
                    boton.BackgroundImageLayout = ImageLayout.Stretch;
                    boton.ForeColor = Color.White;
                    boton.BringToFront();
                    // Clicks go through boton_Click, so DeleteButtonClick reports the key rather
                    // than this child button.
                    boton.Click += new EventHandler(boton_Click);
                    this.Controls.Add(boton);
                }
                else
                    this.Controls.Clear();
            }
        }

        /// <summary>
        /// Only letter keys, with two or three letters, accept a macro assignment.
        /// </summary>
        public bool PermisoAsignacionMacro
        {
            get
            {
                return (grupo == GRUPO.TECLA_2LETRAS || grupo == GRUPO.TECLA_3LETRAS);
            }
        }

        /// <summary>
        /// Delay is allowed only for two-letter keys, a narrower rule than the one for macro
        /// assignment.
        /// </summary>
        public bool PermisoDelay
        {
            get
            {
                return (grupo == GRUPO.TECLA_2LETRAS);
            }
        }

        /// <summary>
        /// Controls both the hover highlight and the restore on mouse leave. Turning it off while a
        /// key is highlighted leaves the highlight image in place until Grupo is set again.
        /// </summary>
        private bool activateMouseHover;

        public bool ActivateMouseHover
        {
            get { return activateMouseHover; }
            set { activateMouseHover = value; }
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Builds a new key with this key's look, text and press kind. MostrarInfoPulsacion,
        /// BotonEliminar, ActivateMouseHover and event subscribers are left at their defaults on
        /// the copy.
        /// </summary>
        public KeyButtonQwerty Copy()
        {
           KeyButtonQwerty Clave = new KeyButtonQwerty();
           Clave.Pulsacion = this.Pulsacion;
           Clave.Text = this.Text;
           Clave.TextAlign = this.TextAlign;
           Clave.BackgroundImage = this.BackgroundImage;
           Clave.BackgroundImageLayout = this.BackgroundImageLayout;           
           // Grupo is set after BackgroundImage. For any group with a case in the setter, the
           // copied image is therefore replaced by the group's resting image, and BackColor is
           // reset to transparent until it is copied again below.
           Clave.Grupo = this.Grupo;
           Clave.Image = this.Image;
           // Fonts and images are assigned by reference, so the copy shares the same objects with
           // this key.
           Clave.Font = this.Font;
           Clave.FuenteTextoAux = this.FuenteTextoAux;
           Clave.ForeColor = this.ForeColor;
           Clave.FlatStyle = this.FlatStyle;
           Clave.FlatAppearance.BorderColor = this.FlatAppearance.BorderColor;
           // The copy's hover colour comes from this key's BackColor, not from its FlatAppearance.
           Clave.FlatAppearance.MouseOverBackColor = this.BackColor;
           Clave.BackColor = this.BackColor;
           return Clave;
        }

        void boton_Click(object sender, EventArgs e)
        {
            // With no subscribers, the click does nothing.
            if (DeleteButtonClick != null)
                DeleteButtonClick(this, new EventArgs());
        }

        /// <summary>
        /// Paints the normal button first and then draws the caption and the press marker, so both
        /// appear on top of the background and the key text.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            // Captions are drawn only for letter keys; both branches use the same lookup and
            // drawing.
            if (grupo == GRUPO.TECLA_2LETRAS)
            {
                string auxCaracter = string.Empty;

                // Text holds the key index as a decimal string from "0" to "49". "0" to "25" give
                // A to Z, and later indexes give Ñ, Ç, symbols or pairs of symbols. Any other
                // Text, including padded forms like "05", leaves the caption empty and nothing is
                // drawn.
                switch (this.Text)
                {
                    case "0":
                        auxCaracter = "A";
                        break;

                    case "1":
                        auxCaracter = "B";
                        break;

                    case "2":
                        auxCaracter = "C";
                        break;

                    case "3":
                        auxCaracter = "D";
                        break;

                    case "4":
                        auxCaracter = "E";
                        break;

                    case "5":
                        auxCaracter = "F";
                        break;

                    case "6":
                        auxCaracter = "G";
                        break;

                    case "7":
                        auxCaracter = "H";
                        break;

                    case "8":
                        auxCaracter = "I";
                        break;

                    case "9":
                        auxCaracter = "J";
                        break;

                    case "10":
                        auxCaracter = "K";
                        break;

                    case "11":
                        auxCaracter = "L";
                        break;

                    case "12":
                        auxCaracter = "M";
                        break;

                    case "13":
                        auxCaracter = "N";
                        break;

                    case "14":
                        auxCaracter = "O";
                        break;

                    case "15":
                        auxCaracter = "P";
                        break;

                    case "16":
                        auxCaracter = "Q";
                        break;

                    case "17":
                        auxCaracter = "R";
                        break;

                    case "18":
                        auxCaracter = "S";
                        break;

                    case "19":
                        auxCaracter = "T";
                        break;

                    case "20":
                        auxCaracter = "U";
                        break;

                    case "21":
                        auxCaracter = "V";
                        break;

                    case "22":
                        auxCaracter = "W";
                        break;

                    case "23":
                        auxCaracter = "X";
                        break;

                    case "24":
                        auxCaracter = "Y";
                        break;

                    case "25":
                        auxCaracter = "Z";
                        break;

                    case "26":
                        auxCaracter = "Ñ";
                        break;

                    case "27":
                        auxCaracter = "Ç";
                        break;

                    case "28":
                        auxCaracter = "@";
                        break;

                    case "29":
                        auxCaracter = "-";
                        break;

                    case "30":
                        auxCaracter = "; ,";
                        break;

                    case "31":
                        auxCaracter = ": .";
                        break;

                    case "32":
                        auxCaracter = "\"";
                        break;

                    case "33":
                        auxCaracter = "= &";
                        break;

                    case "34":
                        auxCaracter = "# %";
                        break;

                    case "35":
                        auxCaracter = "´";
                        break;

                    case "36":
                        auxCaracter = "`";
                        break;

                    case "37":
                        auxCaracter = "^";
                        break;

                    case "38":
                        auxCaracter = "¨";
                        break;

                    case "39":
                        auxCaracter = "º";
                        break;

                    case "40":
                        auxCaracter = "( )";
                        break;

                    case "41":
                        auxCaracter = @"\ /";
                        break;

                    case "42":
                        auxCaracter = "¿ ?";
                        break;

                    case "43":
                        auxCaracter = "¡ !";
                        break;

                    case "44":
                        auxCaracter = "> <";
                        break;

                    case "45":
                        auxCaracter = "+ -";
                        break;

                    case "46":
                        auxCaracter = "% *";
                        break;

                    case "47":
                        auxCaracter = "$";
                        break;

                    case "48":
                        auxCaracter = "£";
                        break;

                    case "49":
                        auxCaracter = "€";
                        break;
                }

                if (!string.IsNullOrEmpty(auxCaracter))
                {
                    // Centres the caption horizontally, 5 pixels below the top edge. With Width 60
                    // and a measured width of 20, it is drawn at x 20, y 5.
                    SizeF tamTexto = pevent.Graphics.MeasureString(auxCaracter, fuenteTextoAux);
                    pevent.Graphics.DrawString(auxCaracter, fuenteTextoAux, Brushes.White, ((this.Width - tamTexto.Width) / 2), 5);
                }
            }

            else if (grupo == GRUPO.TECLA_3LETRAS)
            {
                // Same table as the two-letter branch; a change to one must be made in both to
                // keep the two key kinds consistent.
                string auxCaracter = string.Empty;
                switch (this.Text)
                {
                    case "0":
                        auxCaracter = "A";
                        break;

                    case "1":
                        auxCaracter = "B";
                        break;

                    case "2":
                        auxCaracter = "C";
                        break;

                    case "3":
                        auxCaracter = "D";
                        break;

                    case "4":
                        auxCaracter = "E";
                        break;

                    case "5":
                        auxCaracter = "F";
                        break;

                    case "6":
                        auxCaracter = "G";
                        break;

                    case "7":
                        auxCaracter = "H";
                        break;

                    case "8":
                        auxCaracter = "I";
                        break;

                    case "9":
                        auxCaracter = "J";
                        break;

                    case "10":
                        auxCaracter = "K";
                        break;

                    case "11":
                        auxCaracter = "L";
                        break;

                    case "12":
                        auxCaracter = "M";
                        break;

                    case "13":
                        auxCaracter = "N";
                        break;

                    case "14":
                        auxCaracter = "O";
                        break;

                    case "15":
                        auxCaracter = "P";
                        break;

                    case "16":
                        auxCaracter = "Q";
                        break;

                    case "17":
                        auxCaracter = "R";
                        break;

                    case "18":
                        auxCaracter = "S";
                        break;

                    case "19":
                        auxCaracter = "T";
                        break;

                    case "20":
                        auxCaracter = "U";
                        break;

                    case "21":
                        auxCaracter = "V";
                        break;

                    case "22":
                        auxCaracter = "W";
                        break;

                    case "23":
                        auxCaracter = "X";
                        break;

                    case "24":
                        auxCaracter = "Y";
                        break;

                    case "25":
                        auxCaracter = "Z";
                        break;

                    case "26":
                        auxCaracter = "Ñ";
                        break;

                    case "27":
                        auxCaracter = "Ç";
                        break;

                    case "28":
                        auxCaracter = "@";
                        break;

                    case "29":
                        auxCaracter = "-";
                        break;

                    case "30":
                        auxCaracter = "; ,";
                        break;

                    case "31":
                        auxCaracter = ": .";
                        break;

                    case "32":
                        auxCaracter = "\"";
                        break;

                    case "33":
                        auxCaracter = "= &";
                        break;

                    case "34":
                        auxCaracter = "# %";
                        break;

                    case "35":
                        auxCaracter = "´";
                        break;

                    case "36":
                        auxCaracter = "`";
                        break;

                    case "37":
                        auxCaracter = "^";
                        break;

                    case "38":
                        auxCaracter = "¨";
                        break;

                    case "39":
                        auxCaracter = "º";
                        break;

                    case "40":
                        auxCaracter = "( )";
                        break;

                    case "41":
                        auxCaracter = @"\ /";
                        break;

                    case "42":
                        auxCaracter = "¿ ?";
                        break;

                    case "43":
                        auxCaracter = "¡ !";
                        break;

                    case "44":
                        auxCaracter = "> <";
                        break;

                    case "45":
                        auxCaracter = "+ -";
                        break;

                    case "46":
                        auxCaracter = "% *";
                        break;

                    case "47":
                        auxCaracter = "$";
                        break;

                    case "48":
                        auxCaracter = "£";
                        break;

                    case "49":
                        auxCaracter = "€";
                        break;
                }

                if (!string.IsNullOrEmpty(auxCaracter))
                {
                    SizeF tamTexto = pevent.Graphics.MeasureString(auxCaracter, fuenteTextoAux);
                    pevent.Graphics.DrawString(auxCaracter, fuenteTextoAux, Brushes.White, ((this.Width - tamTexto.Width) / 2), 5);
                }
            }

            // Corner marker: S on red for CORTA, L on purple for LARGA and D on green for DELAY.
            if (mostrarInfoPulsacion)
            {
                Brush color = Brushes.Red;
                string letra = "S";

                if (Pulsacion == PULSACION.LARGA)
                {
                    letra = "L";
                    color = Brushes.Purple;
                }
                else if (Pulsacion == PULSACION.DELAY)
                {
                    letra = "D";
                    color = Brushes.Green;
                }

                // Draws a 15 by 15 black square at the top-left. Inflating by -1 leaves a 13 by 13
                // coloured square at (1,1), which gives a one-pixel black border. With the delete
                // button at the top-right, both fit side by side while the key is at least 30
                // wide.
                int longLado = 15;
                 RectangleF r = new RectangleF(0, 0, longLado, longLado);
                 pevent.Graphics.FillRectangle(Brushes.Black, r);
                 r.Inflate(-1, -1);
                 pevent.Graphics.FillRectangle(color, r);

                 // Centres the letter both ways inside the inner coloured square.
                 using (StringFormat sf = new StringFormat())
                 using (SolidBrush brochaLetra = new SolidBrush(colorPulsacion))
                 {
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                pevent.Graphics.DrawString(letra, fuentePulsacion, brochaLetra, r, sf);
                 }
            }            
        }

        /// <summary>
        /// Fires once the pointer rests over the key, not on every move. It swaps in the
        /// highlighted image that matches the resting image chosen by the Grupo setter.
        /// </summary>
        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            if (ActivateMouseHover)
            {
                // Groups without a case here, FIJAR_TARA, N_LOTE and CERO, get no highlight.
                switch (grupo)
                {
                    case GRUPO.TECLA_2LETRAS:
                        this.BackgroundImage = Resources.boton_2letras_seleccionado;
                        break;

                    case GRUPO.TECLA_3LETRAS:
                        this.BackgroundImage = Resources.boton_3letras_seleccionado;
                        break;

                    case GRUPO.VENDEDOR:
                        this.BackgroundImage = Resources.boton_2letras_seleccionado;
                        break;

                    case GRUPO.FUNCION:
                    case GRUPO.TOTAL:
                        this.BackgroundImage = Resources.boton_circular_gris_seleccionado;
                        break;

                    case GRUPO.NUMBER:
                        this.BackgroundImage = Resources.boton_circular_gris_seleccionado;
                        break;

                    case GRUPO.MENU:
                        this.BackgroundImage = Resources.boton_circular_gris_seleccionado;
                        break;

                    case GRUPO.IMPRIMIR:
                        this.BackgroundImage = Resources.boton_circular_gris_seleccionado;
                        break;

                    case GRUPO.AVANZAR:
                    case GRUPO.TARAR:
                    case GRUPO.MULTIPLICAR:
                    case GRUPO.SUMAR:
                    case GRUPO.RESTAR:
                    case GRUPO.SUBTOTAL:
                    case GRUPO.BORRAR:
                    case GRUPO.SHIFT:
                        this.BackgroundImage = Resources.boton_circular_gris_seleccionado;
                        break;
                }
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Reassigning Grupo reruns its setter, which restores the resting image together with
            // the flat, transparent styling.
            if(activateMouseHover)
                Grupo = grupo;
        }

        #endregion
    }
}
