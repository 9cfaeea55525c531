/*
 * Shows up to seven lines of a fixed-width text file in a read-only rich text box under a column
 * ruler, and lays one gray box over it for each row of a fields DataTable (PosicionInicial,
 * Longitud), placed at that row's character range. A column becomes a pixel x as column ×
 * anchoLetra + ajusteMargenIzdo, and the two range setters keep that pixel pair in step with the
 * column pair. One field is active at a time: SeleccionaCampoGuia loads its row into the shared
 * range fields and draws a range bar and two draggable marker lines. The bar, the markers,
 * CambiaLongitud and CambiaPosicionInicial all change that shared range, then
 * RedimensionaCampoGuia writes it back into the row and moves the row's box. A file must be loaded
 * first so that numLetrasLinea and the ruler exist before fields are drawn or selected.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using static GeneralIntegration.FileConfig;
using System.Data;
using CommonClasses;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;

namespace DORROREL
{
    public class UcFileField : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Raised with the field TextBox as sender, both on click and on focus, so a subscriber can
        /// read the DataRow from the box's Tag.
        /// </summary>
        internal delegate void TxtFieldClickEventHandler(object sender, System.EventArgs e);
        internal event TxtFieldClickEventHandler TxtFieldClick;

        /// <summary>
        /// The setter only swaps the field reference; the control placed inside pnlContainer by
        /// InitializeComponent is not replaced or re-parented.
        /// </summary>
        internal RichTextBox RtbFile
        {
            get
            {
                return rtbFileField;
            }
            set
            {
                rtbFileField = value;
            }
        }
        private double anchoLetra = 8.01; // Por defecto esta el courier New 9,75	 Para el tamaño de la letra. El control se calcula en mm y ponemos el dato de una letra pequeña a la que se debe de incrementar. (la medicion manual es de 8,01)
        /// <summary>
        /// Maximum number of file lines read into the preview; a newline is appended after every
        /// line but the one at index numLineasMostrar - 1.
        /// </summary>
        private int numLineasMostrar = 7;
        /// <summary>
        /// Extra pixels added to the rich box width beyond the text itself.
        /// </summary>
        private int margenRichRight = 23;
        int ajusteMargenIzdo = 10; // El ajuste se debe de hacer manualmente
        int ajusteRichRight = 2; // Para que no se quede una porcion de letra cortada
        /// <summary>
        /// Width in characters that bounds the ruler, the range bar and the drag limits; the
        /// loaders set it from the longest preview line, then CalculaNumLetrasLineaInicio and
        /// AddCampoGuia overwrite it with the length of the import line.
        /// </summary>
        int numLetrasLinea;
        /// <summary>
        /// Upper limit on the panel width passed in by the caller; every width calculation is
        /// clamped to it.
        /// </summary>
        int anchoContainerMax;
        /// <summary>
        /// Set to true by every change to a field's position or length; nothing in this class sets
        /// it back to false, so callers clear it through the public property.
        /// </summary>
        bool modificadoPosicionCamposImportacion;

        // Propiedades range campos fichero:
        int rangePosicionInicio;
        /// <summary>
        /// Column range of the active field, with the end exclusive (start + length); almost every
        /// method reads or writes this pair, so it must describe the DataRow being edited before
        /// any resize or redraw.
        /// </summary>
        int rangePosicionFin;

        /// <summary>
        /// Setting the column also sets pxPosicionInicio; e.g. column 5 gives 5 × 8.01 + 10 =
        /// 60.05, which rounds to 60 px.
        /// </summary>
        private int RangePosicionInicio
        {
            get { return rangePosicionInicio; }
            set
            {
                rangePosicionInicio = value;
                // int.MinValue is a sentinel; assigning it keeps the previous pixel value.
                if (rangePosicionInicio != int.MinValue)
                {
                    double posicion = rangePosicionInicio * anchoLetra + ajusteMargenIzdo;
                    pxPosicionInicio = Convert.ToInt32(posicion);
                }
            }
        }
        private int RangePosicionFin
        {
            get { return rangePosicionFin; }
            set
            {
                rangePosicionFin = value;
                // int.MaxValue is a sentinel; assigning it keeps the previous pixel value. E.g.
                // end column 11 gives 88.11 + 10 = 98.11, which rounds to 98 px.
                if (rangePosicionFin != int.MaxValue)
                {
                    double posicion = rangePosicionFin * anchoLetra + ajusteMargenIzdo;
                    pxPosicionFin = Convert.ToInt32(posicion);
                }
            }
        }

        public bool ModificadoPosicionCamposImportacion
        {
            get { return modificadoPosicionCamposImportacion; }
            set { modificadoPosicionCamposImportacion = value; }
        }

        public UcFileField()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Uses the culture's ANSI code page as the file encoding.
        /// </summary>
        internal RichTextBox CargarFicheroVariable(string nombreFichero, int container_AnchoMax, bool copiaTexto, string textoFichero, int totalLetrasLinea, decimal lineaInicial, CultureInfo culturaBalanza)
        {
            return CargarFicheroVariable(nombreFichero, container_AnchoMax, copiaTexto, textoFichero, totalLetrasLinea, lineaInicial, culturaBalanza, culturaBalanza.TextInfo.ANSICodePage);
        }

        /// <summary>
        /// Fills the preview from textoFichero when copiaTexto is true, otherwise from the file,
        /// then sizes the box and the panel to the widest line, redraws the ruler and drops any
        /// range bar.
        /// </summary>
        internal RichTextBox CargarFicheroVariable(string nombreFichero, int container_AnchoMax, bool copiaTexto, string textoFichero, int totalLetrasLinea, decimal lineaInicial, CultureInfo culturaBalanza, int codePageFichero)
        {
            this.pnlContainer.Width = container_AnchoMax;
            this.anchoContainerMax = container_AnchoMax;
            rtbFileField.Multiline = true;
            numLetrasLinea = 0;
            int numLineasProcesadas = 0;
            try
            {
                if (copiaTexto)
                {
                    rtbFileField.Text = textoFichero;
                    char[] charSeparators = new char[] { '\n' };
                    string[] result;
                    // With text supplied directly, only the width is measured; nothing is read
                    // from disk and no line limit applies.
                    result = textoFichero.Split(charSeparators);
                    foreach (string var in result)
                    {
                        if (var.Length > numLetrasLinea) numLetrasLinea = var.Length;
                    }
                }
                else
                {
                    StreamReader tr;
                    // For right-to-left cultures the file is read with the "en" ANSI code page,
                    // and codePageFichero is ignored.
                    if (culturaBalanza.TextInfo.IsRightToLeft)
                    {
                        culturaBalanza = new CultureInfo("en");
                        tr = new StreamReader(nombreFichero, Encoding.GetEncoding(culturaBalanza.TextInfo.ANSICodePage));
                    }
                    else
                    {
                        tr = new StreamReader(nombreFichero, Encoding.GetEncoding(codePageFichero));
                    }

                    // Limpiamos la previa
                    string linea;
                    rtbFileField.Text = string.Empty;
                    // Reading stops after numLineasMostrar lines even if the file is longer.
                    while ((linea = tr.ReadLine()) != null && numLineasProcesadas < numLineasMostrar)
                    {
                        // Rellenar espacios en blanco sólo para la linea de importación
                        if (numLineasProcesadas == Convert.ToInt32(lineaInicial) && totalLetrasLinea > linea.Length)
                        {
                            int totalBlancos = totalLetrasLinea - linea.Length;
                            string blancos = string.Empty;
                            for (int i = 0; i < totalBlancos; i++)
                            {
                                    blancos += " ";
                            }
                            linea += blancos;
                        }

                        // Each tab becomes a single "|", so one source character still fills one
                        // preview column and the measured length matches what is shown.
                        string lineaAux = linea.Replace("\t", "|");
                        if (linea.Length > numLetrasLinea) numLetrasLinea = linea.Length;
                        rtbFileField.Text += lineaAux;
                        // A file with fewer than seven lines still gets a trailing newline after
                        // its last line; the Length - 2 checks in CalculaNumLetrasLineaInicio and
                        // AddCampoGuia count on that extra empty segment.
                        if (numLineasProcesadas < numLineasMostrar - 1) rtbFileField.Text += "\n";
                        numLineasProcesadas++;
                    }
                    tr.Close();
                }

                // E.g. 40 characters gives a box of 320.4 + 23 = 343 px and a panel of 343.4 + 12
                // = 355 px, unless anchoContainerMax is smaller.
                double anchoRich = anchoLetra * numLetrasLinea + margenRichRight;
                double anchoContainer = anchoRich + ajusteMargenIzdo + ajusteRichRight;
                if (anchoContainer > anchoContainerMax)
                    anchoContainer = anchoContainerMax;

                pnlContainer.Width = Convert.ToInt32(anchoContainer);
                rtbFileField.Width = Convert.ToInt32(anchoRich);
                DibujaRegla();
                EliminaRangeGuia();
                return rtbFileField;
            }
            catch (System.NotSupportedException)
            {
                CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("CodePageNoValido"), MessageBoxButtons.OK,  MessageBoxIcon.Warning);
                return rtbFileField;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same sizing as CargarFicheroVariable with no text: numLetrasLinea 0 gives a 23 px box, a
        /// 35 px panel and a ruler with the single mark 0.
        /// </summary>
        internal RichTextBox CargarFicheroVacio(int container_AnchoMax)
        {
            this.pnlContainer.Width = container_AnchoMax;
            this.anchoContainerMax = container_AnchoMax;
            rtbFileField.Multiline = true;
            numLetrasLinea = 0;
            // Limpiamos la previa
            rtbFileField.Text = string.Empty;

            double anchoRich = anchoLetra * numLetrasLinea + margenRichRight;
            double anchoContainer = anchoRich + ajusteMargenIzdo + ajusteRichRight;
            if (anchoContainer > anchoContainerMax)
            {
                anchoContainer = anchoContainerMax;
            }

            pnlContainer.Width = Convert.ToInt32(anchoContainer);
            rtbFileField.Width = Convert.ToInt32(anchoRich);
            DibujaRegla();
            EliminaRangeGuia();
            return rtbFileField;
        }

        /// <summary>
        /// Recomputes numLetrasLinea and the widths from the text already in the box without
        /// reloading it, then redraws the ruler.
        /// </summary>
        internal void CalcularAnchoFicheroVariable(int container_AnchoMax)
        {
            this.anchoContainerMax = container_AnchoMax;
            rtbFileField.Multiline = true;
            this.numLetrasLinea = 0;
            int numLineasProcesadas = 0;

            string[] result = rtbFileField.Text.Split(new char[] { Convert.ToChar("\n") });
            for (int i = 0; i < result.Length; i++)
            {
                if (result[i].Length > this.numLetrasLinea) this.numLetrasLinea = result[i].Length;
                numLineasProcesadas++;
            }

            double anchoRich = this.anchoLetra * this.numLetrasLinea + this.margenRichRight;
            double anchoContainer = anchoRich + ajusteMargenIzdo + ajusteRichRight;
            if (anchoContainer > this.anchoContainerMax)
            {
                anchoContainer = this.anchoContainerMax;
            }

            this.pnlContainer.Width = Convert.ToInt32(anchoContainer);
            this.rtbFileField.Width = Convert.ToInt32(anchoRich);
            this.DibujaRegla();
            this.EliminaRangeGuia();
        }

        /// <summary>
        /// Rebuilds the ruler: one 1×14 tick per column from 0 to numLetrasLinea, black every 5
        /// columns and YellowGreen otherwise, plus a number label every 10 columns.
        /// </summary>
        private void DibujaRegla()
        {
            Color colorMarca;

            // Eliminamos los controles previos
            for (int i = 0; i < this.pnlContainer.Controls.Count; i++)
            {
                // Controls are found by name; the designer's labelNumeroRegla also matches and is
                // removed. Decrementing i after Remove stops the next control, which moves into
                // index i, from being skipped.
                Control control = this.pnlContainer.Controls[i];
                if (control is System.Windows.Forms.Label && ((Label)control).Name.Contains("labelNumeroRegla"))
                {
                    this.pnlContainer.Controls.Remove(control);
                    Font fuenteRotulo = control.Font;
                    control.Dispose();
                    fuenteRotulo.Dispose();
                    i--;
                }
                if (control is System.Windows.Forms.Panel && ((Panel)control).Name.Contains("lineRegla"))
                {
                    this.pnlContainer.Controls.Remove(control);
                    control.Dispose();
                    i--;
                }
            }



            colorMarca = Color.YellowGreen;
            for (int numeroRegla = 0; numeroRegla <= this.numLetrasLinea; numeroRegla++)
            {
                // Calculamos la posicion left de la regla
                int left = this.ajusteMargenIzdo + Convert.ToInt32(numeroRegla * this.anchoLetra);
                // AutoScrollPosition.X is zero or negative once the panel is scrolled, and
                // Location is relative to the visible area, so adding it places the mark at its
                // unscrolled position.
                int scroll = this.pnlContainer.AutoScrollPosition.X; // Sea cual sea el left debes de sumarle el scroll

                // Column 10 gives left = 10 + round(80.1) = 90, so the label sits at x 85, 5 px
                // left of the tick so the number is centered on it.
                if (numeroRegla % 10 == 0)
                {
                    Label numeroRotulo = new Label();
                    numeroRotulo.AutoSize = true;
                    numeroRotulo.Font = new Font("Arial", 6F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                    numeroRotulo.Location = new Point(left - 5 + scroll, 52);
                    numeroRotulo.Name = "labelNumeroRegla" + numeroRegla;
                    numeroRotulo.Size = new Size(9, 10);
                    numeroRotulo.Text = Convert.ToString(numeroRegla);
                    this.pnlContainer.Controls.Add(numeroRotulo);
                    numeroRotulo.BringToFront();
                }

                if (numeroRegla % 5 == 0)
                {
                    colorMarca = Color.Black;
                }
                else
                    colorMarca = Color.YellowGreen;


                Panel marcaRegla = new Panel();
                marcaRegla.BackColor = colorMarca;
                marcaRegla.Location = new Point(left + scroll, 60);
                marcaRegla.Name = "lineRegla" + numeroRegla;
                marcaRegla.Size = new Size(1, 14);
                this.pnlContainer.Controls.Add(marcaRegla);
            }
        }

        private void EliminaRangeGuia()
        {
            // Removes only the first range bar found, which on the first call can be the hidden
            // designer rangeField; returning right after Remove avoids going on enumerating a
            // collection that has just changed.
            foreach (Control control in this.pnlContainer.Controls)
            {
                if (control is DevExpress.XtraEditors.RangeTrackBarControl)
                {
                    this.pnlContainer.Controls.Remove(control);
                    return;
                }
            }
        }


        /// <summary>
        /// Sets numLetrasLinea to the length of the import line when that line exists in the
        /// preview; otherwise the current value is kept.
        /// </summary>
        internal void CalculaNumLetrasLineaInicio(int initialLine)
        {
            int longitudMaxima = this.numLetrasLinea;
            string contenidoFichero = rtbFileField.Text;
            // IndexOf > 0 needs a newline after at least one character, so single-line text or
            // text starting with an empty line keeps the old width.
            if (contenidoFichero.IndexOf("\n") > 0)
            {
                string[] lineas = contenidoFichero.Split(new char[] { Convert.ToChar("\n") });
                if (lineas.Length - 2 >= initialLine)
                {
                    longitudMaxima = lineas[initialLine].Length;
                }
            }
            this.numLetrasLinea = longitudMaxima;
        }
        /// <summary>
        /// Adds a new row to dtCampos with a start column from ObtenerPosicionInicialNueva and a
        /// default length of 6 that is shortened to fit the import line, draws its box and focuses
        /// it; the same table is returned.
        /// </summary>
        internal DataTable AddCampoGuia(int initialLine, DataTable dtCampos)
        {
            // Debemos de encontrar la initialLine, y buscar la posicion 0 de inicio más libre
            bool blMaximo = false;
            string contenidoFichero = rtbFileField.Text;
            if (contenidoFichero.IndexOf("\n") > 0)
            {
                string[] lineas = contenidoFichero.Split(new char[] { Convert.ToChar("\n") });
                // The split leaves one extra segment, so initialLine must be at most Length - 2;
                // e.g. three file lines ending in a newline split into 4 parts and allow
                // initialLine 0 to 2.
                if (lineas.Length - 2 >= initialLine)
                {
                    string cadena = lineas[initialLine];
                    this.numLetrasLinea = cadena.Length;

                    int posicionInicioNueva = ObtenerPosicionInicialNueva(dtCampos);

                    int posicionFinalNueva = 6;

                    // A start at or past the end of the line leaves blMaximo false and shows the
                    // LimiteAlcanzado warning instead.
                    if (posicionInicioNueva < this.numLetrasLinea)
                    {
                        // Reducimos el campo hasta que entre
                        while ((posicionInicioNueva + posicionFinalNueva) > this.numLetrasLinea)
                        {
                            if ((posicionInicioNueva + posicionFinalNueva) >= this.numLetrasLinea)
                                posicionFinalNueva--;
                        }
                        blMaximo = true;
                    }

                    if (blMaximo)
                    {
                        System.Data.DataRow drRecord = null;
                        drRecord = dtCampos.NewRow();
                        drRecord["PosicionInicial"] = posicionInicioNueva;
                        drRecord["Longitud"] = posicionFinalNueva;
                        // The box is drawn from the still-detached new row and keeps that same row
                        // object in its Tag, so the reference-based lookups keep working once the
                        // row is added.
                        TextBox txtCampo = DibujaCampoGuia(drRecord);
                        // Debemos de añadir la fila al datatable
                        dtCampos.Rows.Add(drRecord);
                        this.ModificadoPosicionCamposImportacion = true;
                        // Select raises Enter, which fires TxtFieldClick for the new box.
                        if (txtCampo != null)
                            txtCampo.Select();
                    }
                    else
                        CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("LimiteAlcanzado"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            return dtCampos;
        }

        /// <summary>
        /// Returns the column right after the furthest-reaching field, or 0 for an empty table.
        /// When there are gaps, the user chooses from candidate starts in frmPosicionInicial, with
        /// that column as the default.
        /// </summary>
        private int ObtenerPosicionInicialNueva(DataTable dtCampos)
        {
            int posicionSeleccionada = 0;
            int posicionAux = 0;
            List<int> lsPosicionesDisponibles = new List<int>();
            SortedList<int, int> lsPosicionesOrdenadas = new SortedList<int, int>();
            // Each row is keyed by its start column; a value that fails TryParse becomes 0, and a
            // second row with an already-used start makes SortedList.Add throw, so the catch skips
            // it.
            foreach (DataRow drFila in dtCampos.Rows)
            {

                try
                {
                    int posicionInicio;
                    int.TryParse(Convert.ToString(drFila["PosicionInicial"]), out posicionInicio);
                    int longitud;
                    int.TryParse(Convert.ToString(drFila["Longitud"]), out longitud);
                    lsPosicionesOrdenadas.Add(posicionInicio, longitud);
                }
                catch // No debe de preocuparnos, es el iterador de grilla que aun va enviar un datarow vacio al final
                {
                }
            }
            // Keys are visited in ascending order. posicionSeleccionada holds the furthest end so
            // far and posicionAux is the previous end plus one, which is offered when the next
            // field leaves a gap.
            foreach (KeyValuePair<int, int> kvp in lsPosicionesOrdenadas)
            {
                int posicionInicio = kvp.Key;
                int longitud = kvp.Value;

                if (posicionInicio + longitud > posicionSeleccionada)
                    posicionSeleccionada = posicionInicio + longitud;
                posicionAux++;
                // Traces: fields (0,5),(10,5) end at 15 and offer 6; field (5,3) ends at 8 and
                // offers 0, since posicionAux is 1 on the first row; contiguous (0,5),(5,5) offer
                // nothing, so the method returns 10 without a dialog.
                if (posicionSeleccionada > posicionAux + longitud)
                {
                    if (posicionAux == 1)
                        lsPosicionesDisponibles.Add(0);
                    else
                        lsPosicionesDisponibles.Add(posicionAux);
                }
                posicionAux = posicionSeleccionada;
            }

            if (lsPosicionesDisponibles.Count > 0)
            {
                // Hay posiciones previas que se pueden reutilizar por que han quedado libres, ofrecemos la posibilidad de indicar cual de ellas
                frmPosicionInicial frmPI = new frmPosicionInicial(lsPosicionesDisponibles);
                frmPI.PosicionInicial = posicionSeleccionada;
                frmPI.ShowDialog();
                posicionSeleccionada = frmPI.PosicionInicial;
            }

            return posicionSeleccionada;
        }

        /// <summary>
        /// Loads dr into the shared range and pixel fields first, because position, width, name and
        /// caption all come from them, which leaves them describing this row afterwards.
        /// </summary>
        private TextBox DibujaCampoGuia(DataRow dr)
        {
            ActualizaIntervaloLinea(dr);

            TextBox txtCampoGuia = new TextBox();
            txtCampoGuia.BackColor = Color.Gainsboro;
            txtCampoGuia.BorderStyle = BorderStyle.Fixed3D;
            txtCampoGuia.Font = new Font("Lucida Console", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

            txtCampoGuia.ForeColor = System.Drawing.SystemColors.InfoText;
            int scroll = this.pnlContainer.AutoScrollPosition.X; // Sea cual sea el left debes de sumarle el scroll

            txtCampoGuia.Location = new Point(this.pxPosicionInicio + scroll, 3);
            // E.g. start 5, length 6 gives the name "txtField5-6", a 38 px wide box at x 60 and
            // the caption "5(6)" on its second line, pushed down by the leading CRLF.
            txtCampoGuia.Name = "txtField" + Convert.ToString(this.rangePosicionInicio) + "-" + Convert.ToString(this.rangePosicionFin - this.rangePosicionInicio);

            // The DataRow in Tag is what ColoreaCamposGuia, RedimensionaCampoGuia,
            // EliminaCampoGuia and MuestraCamposRepetidos use to match the box to its row.
            txtCampoGuia.Tag = dr;

            txtCampoGuia.Multiline = true;
            txtCampoGuia.Size = new Size(this.pxPosicionFin - this.pxPosicionInicio, 40);
            txtCampoGuia.Text = "\r\n" + Convert.ToString(this.rangePosicionInicio) + "(" + Convert.ToString(this.rangePosicionFin - this.rangePosicionInicio) + ")";
            txtCampoGuia.Cursor = Cursors.Hand;
            txtCampoGuia.ReadOnly = true;
            txtCampoGuia.TextAlign = HorizontalAlignment.Center;
            txtCampoGuia.Click += new System.EventHandler(txtField_Click);
            txtCampoGuia.Enter += new System.EventHandler(txtField_Enter);
            this.pnlContainer.Controls.Add(txtCampoGuia);
            txtCampoGuia.BringToFront();
            return txtCampoGuia;
        }

        /// <summary>
        /// Highlights dr's box and, only when a box for it exists, loads dr into the shared range
        /// before drawing the range bar, which reads that range, and the marker lines.
        /// </summary>
        internal void SeleccionaCampoGuia(DataRow dr)
        {
            TextBox txtCampo = ColoreaCamposGuia(dr);
            if (txtCampo != null)
            {
                ActualizaIntervaloLinea(dr);
                DibujaRangeGuia(dr);
                txtCampo.BringToFront();
                lineIni.BringToFront();
                lineFin.BringToFront();
            }
        }

        /// <summary>
        /// DataRow does not override Equals, so the match is by reference; all other TextBoxes,
        /// including the designer's txtField, become Gainsboro. If several boxes match, the last
        /// one is returned.
        /// </summary>
        private TextBox ColoreaCamposGuia(DataRow dr)
        {
            TextBox txtCampo = null;
            foreach (Control control in this.pnlContainer.Controls)
            {
                if (control is System.Windows.Forms.TextBox)
                {
                    if (dr.Equals((((TextBox)control)).Tag))
                    {
                        ((TextBox)control).BackColor = System.Drawing.Color.RoyalBlue;
                        txtCampo = ((TextBox)control);
                    }
                    else
                        ((TextBox)control).BackColor = Color.Gainsboro;
                }
            }
            return txtCampo;
        }
        /// <summary>
        /// Clears all error icons, then flags each field box whose IdCampo also appears on another
        /// live row with a different PosicionInicial; rows sharing a start are treated as the same
        /// field.
        /// </summary>
        internal void MuestraCamposRepetidos(System.Data.DataTable dt)
        {
            vaciarErrores();
            foreach (Control control in this.pnlContainer.Controls)
            {
                bool encontrado = false;
                // The designer's txtField matches the name test but has a null Tag, so the null
                // check below skips it.
                if (control is System.Windows.Forms.TextBox && control.Name.Contains("txtField"))
                {
                    System.Data.DataRow drTextbox = (System.Data.DataRow)control.Tag;
                    if (drTextbox != null)
                    {
                        try
                        {
                            if (!string.IsNullOrEmpty(Convert.ToString(drTextbox["IdCampo"])))
                            {
                                foreach (DataRow drDt in dt.Rows)
                                {
                                    // Rows in Deleted or Detached state and rows with an empty
                                    // IdCampo are never counted as duplicates.
                                    if (!(drDt.RowState == DataRowState.Deleted || drDt.RowState == DataRowState.Detached))
                                        // Si el datarow se ha eliminado desecharlo
                                        if (!string.IsNullOrEmpty(Convert.ToString(drDt["IdCampo"])))
                                            // Si el campo es vacio no tiene sentido seguridad
                                            if (!Convert.ToString(drTextbox["PosicionInicial"]).Equals(Convert.ToString(drDt["PosicionInicial"])))
                                            // Si el campo no es el mismo que el campo actual
                                            {
                                                {
                                                    if (Convert.ToString(drTextbox["IdCampo"]).Equals(Convert.ToString(drDt["IdCampo"])))
                                                    // El id campo del primer bucle es igual que el del segundo
                                                    {
                                                        // Caso Repetido!
                                                        encontrado = true;
                                                    }
                                                }
                                            }
                                }
                                if (encontrado)
                                {
                                    string txtError = drTextbox["CampoTraducido"].ToString() + " " + AccesoMensajes.ObtenerTraduccion("Repetido");
                                    // A negative padding draws the icon inside the box's top right
                                    // corner instead of beside it.
                                    error.SetIconPadding(control, -15);
                                    error.SetIconAlignment(control, ErrorIconAlignment.TopRight);
                                    error.SetError(control, txtError);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears the error text on every field box so that MuestraCamposRepetidos only shows the
        /// duplicates from its current pass.
        /// </summary>
        private void vaciarErrores()
        {
            foreach (Control control in this.pnlContainer.Controls)
            {
                if (control is System.Windows.Forms.TextBox && control.Name.Contains("txtField"))
                {
                    error.SetError(control, string.Empty);
                }
            }
        }

        /// <summary>
        /// Loads the active range from the row through the property setters, so the pixel fields
        /// update too; a start or length that does not parse counts as 0, e.g. start 5, length 6
        /// gives columns 5 to 11.
        /// </summary>
        internal void ActualizaIntervaloLinea(DataRow dr)
        {
            int posicionInicial;
            int.TryParse(Convert.ToString(dr["PosicionInicial"]), out posicionInicial);
            int longitud;
            int.TryParse(Convert.ToString(dr["Longitud"]), out longitud);
            RangePosicionInicio = posicionInicial;
            RangePosicionFin = posicionInicial + longitud;
        }

        /// <summary>
        /// Writes the current shared range into dr and moves, resizes and relabels the first box
        /// whose Tag is dr; the caller must set the range first. The box's Name keeps its old text.
        /// </summary>
        private void RedimensionaCampoGuia(DataRow dr)
        {
            foreach (Control control in this.pnlContainer.Controls)
            {
                if ((control is System.Windows.Forms.TextBox) && (dr != null))
                {
                    DataRow drDato = (DataRow)((TextBox)control).Tag;
                    if (dr.Equals(drDato))
                    {
                        int anchoControl = this.pxPosicionFin - this.pxPosicionInicio;
                        int longitud = this.rangePosicionFin - this.rangePosicionInicio;

                        dr["PosicionInicial"] = rangePosicionInicio;
                        dr["Longitud"] = longitud;

                        int scroll = this.pnlContainer.AutoScrollPosition.X; // Sea cual sea el left debes de sumarle el scroll

                        
                        ((TextBox)control).Location = new Point(this.pxPosicionInicio + scroll, 3);
                        ((TextBox)control).Size = new Size(anchoControl, 40);
                        ((TextBox)control).Text = "\r\n" + Convert.ToString(rangePosicionInicio) + "(" + Convert.ToString(longitud) + ")";
                        ((TextBox)control).Tag = dr;
                        ((TextBox)control).BringToFront();
                        break;
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Walks the rows from last to first because EliminaCampoGuia takes each row out of the
        /// table, which would shift the indexes in a forward loop.
        /// </summary>
        internal System.Data.DataTable EliminaCamposGuia(System.Data.DataTable dtCampos)
        {
            for (int i = dtCampos.Rows.Count - 1; i >= 0; i--)
            {
                System.Data.DataRow drFila = dtCampos.Rows[i];
                dtCampos = EliminaCampoGuia(dtCampos, drFila);
            }
            return dtCampos;
        }

        /// <summary>
        /// Removes dr's box and range bar, hides the marker lines if they point to dr, then takes
        /// the row out of the table and marks the layout as changed.
        /// </summary>
        internal System.Data.DataTable EliminaCampoGuia(System.Data.DataTable dtCampos, System.Data.DataRow drFila)
        {
            // Debe de hacer invisible el line ini y fin
            for (int i = 0; i < this.pnlContainer.Controls.Count; i++)
            {
                Control control = this.pnlContainer.Controls[i];
                if (control is System.Windows.Forms.TextBox)
                {
                    // The comparison is by reference, so only controls holding this exact DataRow
                    // are affected.
                    if (control.Tag == drFila)
                    {
                        this.pnlContainer.Controls.Remove(control);
                        i--;
                    }
                }
                else if (control is DevExpress.XtraEditors.RangeTrackBarControl)
                {
                    if (control.Tag == drFila)
                    {
                        this.pnlContainer.Controls.Remove(control);
                        i--;
                    }
                }
                else if (control is System.Windows.Forms.Panel)
                {
                    // lineIni and lineFin come from the designer and are reused for every field,
                    // so they are hidden here rather than removed.
                    if (control.Name.ToString() == "lineFin")
                    {
                        if (control.Tag == drFila)
                        {
                            control.Visible = false;
                        }
                    }
                    else
                    {
                        if (control.Name.ToString() == "lineIni")
                        {
                            if (control.Tag == drFila)
                            {
                                control.Visible = false;
                            }
                        }
                    }
                }
            }
            dtCampos.Rows.Remove(drFila);
            this.ModificadoPosicionCamposImportacion = true;
            return dtCampos;
        }
        /// <summary>
        /// Replaces every TextBox in the panel, including the designer's txtField, with one box per
        /// row, then sets the width from the import line and focuses the first box, which raises
        /// TxtFieldClick.
        /// </summary>
        internal void DibujaCamposGuia(System.Data.DataTable dtCampos, int initialLine)
        {
            TextBox txtPrimerCampo;

            // Eliminamos los controles previos
            for (int i = 0; i < this.pnlContainer.Controls.Count; i++)
            {
                Control control = this.pnlContainer.Controls[i];
                if (control is System.Windows.Forms.TextBox)
                {
                    this.pnlContainer.Controls.Remove(control);
                    i--;
                }
            }
            txtPrimerCampo = null;
            foreach (DataRow drFila in dtCampos.Rows)
            {
                TextBox txtCampo = DibujaCampoGuia(drFila);
                if (txtPrimerCampo == null)
                    txtPrimerCampo = txtCampo;
            }
            if (txtPrimerCampo != null)
            {
                CalculaNumLetrasLineaInicio(initialLine);
                txtPrimerCampo.Select();
            }
        }

        /// <summary>
        /// Returns the furthest end column across all rows, e.g. (0,5) and (10,8) give 18; both
        /// columns must hold numeric values, since Convert.ToInt32 throws on DBNull.
        /// </summary>
        public int CalculaMaximoCamposGuia(DataTable dtCampos)
        {
            int longitudMaximaFichero = 0;
            int rangoFinal = 0;
            foreach (DataRow drFila in dtCampos.Rows)
            {
                rangoFinal = Convert.ToInt32(drFila["PosicionInicial"]) + Convert.ToInt32(drFila["Longitud"]);
                if (rangoFinal > longitudMaximaFichero)
                    longitudMaximaFichero = rangoFinal;
            }
            return longitudMaximaFichero;
        }

        /// <summary>
        /// Replaces any range bar with a new one for dr spanning columns 0 to numLetrasLinea, set
        /// to the shared range and tagged with dr, then moves the marker lines.
        /// </summary>
        private void DibujaRangeGuia(DataRow dr)
        {
            EliminaRangeGuia();
            // E.g. 40 columns give round(320.4) + 20 = 340 px.
            int anchoTotal = (Convert.ToInt32(this.anchoLetra * this.numLetrasLinea)) + 2 * ajusteMargenIzdo;
            int longitud = this.rangePosicionFin - this.rangePosicionInicio;
            // Introducimos el range de campo
            RangeTrackBarControl rangeMarcaGuia = new RangeTrackBarControl();
            ((System.ComponentModel.ISupportInitialize)(rangeMarcaGuia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rangeMarcaGuia.Properties)).BeginInit();
            rangeMarcaGuia.EditValue = new DevExpress.XtraEditors.Repository.TrackBarRange(0, this.numLetrasLinea);

            int scroll = this.pnlContainer.AutoScrollPosition.X; // Sea cual sea el left debes de sumarle el scroll

            rangeMarcaGuia.Location = new System.Drawing.Point(scroll, 39);
            rangeMarcaGuia.Margin = new System.Windows.Forms.Padding(0);
            rangeMarcaGuia.Name = "rangeField" + rangePosicionInicio.ToString() + "-" + longitud.ToString();
            rangeMarcaGuia.Tag = dr;
            rangeMarcaGuia.Properties.Appearance.Options.UseTextOptions = true;
            rangeMarcaGuia.Properties.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.Show;
            rangeMarcaGuia.Properties.AutoSize = false;
            rangeMarcaGuia.Properties.Maximum = numLetrasLinea;
            rangeMarcaGuia.Properties.ShowValueToolTip = true;
            rangeMarcaGuia.Size = new System.Drawing.Size(anchoTotal, 15);
            rangeMarcaGuia.Cursor = System.Windows.Forms.Cursors.Hand;
            rangeMarcaGuia.Value = new DevExpress.XtraEditors.Repository.TrackBarRange(rangePosicionInicio, rangePosicionInicio + longitud);
            // The handler is attached only after EditValue and Value are set, so building the bar
            // does not fire rangeField_ValueChanged.
            rangeMarcaGuia.ValueChanged += new System.EventHandler(rangeField_ValueChanged);
            ((System.ComponentModel.ISupportInitialize)(rangeMarcaGuia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rangeMarcaGuia)).EndInit();
            this.pnlContainer.Controls.Add(rangeMarcaGuia);
            PosicionaLineExtremosGuia(dr);
        }
        /// <summary>
        /// Each 2 px marker is set 1 px left of its pixel position so it is centered on the column
        /// boundary; the Tag tells line_MouseUp and EliminaCampoGuia which row it belongs to.
        /// </summary>
        private void PosicionaLineExtremosGuia(DataRow dr)
        {
            int scroll = this.pnlContainer.AutoScrollPosition.X; // Sea cual sea el left debes de sumarle el scroll
            lineIni.Location = new Point(this.pxPosicionInicio - 1 + scroll, 3);
            lineIni.Tag = dr;
            lineIni.Visible = true;
            lineIni.BringToFront();
            lineFin.Location = new Point(this.pxPosicionFin - 1 + scroll, 3);
            lineFin.Tag = dr;
            lineFin.Visible = true;
            lineFin.BringToFront();
        }
        /// <summary>
        /// Pixel x of the active range in unscrolled panel coordinates; written only by the
        /// RangePosicionInicio and RangePosicionFin setters.
        /// </summary>
        int pxPosicionInicio;
        int pxPosicionFin;

        /// <summary>
        /// Keeps the start and sets end = start + nuevaLongitud; the shared range must already
        /// describe dr, as after SeleccionaCampoGuia.
        /// </summary>
        internal void CambiaLongitud(DataRow dr, int nuevaLongitud)
        {
            this.ModificadoPosicionCamposImportacion = true;
            RangePosicionFin = this.rangePosicionInicio + nuevaLongitud;
            RedimensionaCampoGuia(dr);
            DibujaRangeGuia(dr);
        }

        /// <summary>
        /// Moves the field and keeps its length, e.g. start 5, length 6 moved to 12 gives end 18.
        /// </summary>
        internal void CambiaPosicionInicial(DataRow dr, int nuevaPosicionInicial)
        {
            this.ModificadoPosicionCamposImportacion = true;
            int longitud = this.rangePosicionFin - this.rangePosicionInicio;
            RangePosicionInicio = nuevaPosicionInicial;
            RangePosicionFin = this.rangePosicionInicio + longitud;
            RedimensionaCampoGuia(dr);
            DibujaRangeGuia(dr);
        }

        /// <summary>
        /// Largest start that keeps the current length inside the line, e.g. 40 columns and length
        /// 6 give 34.
        /// </summary>
        internal decimal MaximaPosicionInicial()
        {
            return Convert.ToDecimal(this.numLetrasLinea - (this.rangePosicionFin - this.rangePosicionInicio));
        }

        /// <summary>
        /// Largest length from the current start, e.g. 40 columns and start 5 give 35; the start
        /// itself is returned through the ref argument.
        /// </summary>
        internal decimal MaximaPosicionFinal(ref int rangePosicionInicio_)
        {
            int rangoPosicionFinal = this.numLetrasLinea - this.rangePosicionInicio; // Con el fichero corto generan errores de rango
            rangePosicionInicio_ = this.rangePosicionInicio;
            return Convert.ToDecimal(rangoPosicionFinal);
        }
        /// <summary>
        /// Copies only when text is selected, so an empty Ctrl+C leaves the clipboard as it was.
        /// </summary>
        private void CopiaTextoSeleccionadoClipboard()
        {
            if (rtbFileField.SelectionLength > 0)
                rtbFileField.Copy();
        }

        private void txtField_Click(object sender, EventArgs e)
        {
            if (TxtFieldClick != null)
                TxtFieldClick(sender, new EventArgs());
        }

        /// <summary>
        /// Focus reaching a box by keyboard or by Select raises the same event as a click.
        /// </summary>
        private void txtField_Enter(object sender, EventArgs e)
        {
            if (TxtFieldClick != null)
                TxtFieldClick(sender, new EventArgs());
        }


        /// <summary>
        /// Takes the bar's new minimum and maximum as the range, writes them into the bar's row and
        /// moves the box and markers; the bar itself is not rebuilt since it already shows the
        /// value.
        /// </summary>
        private void rangeField_ValueChanged(object sender, EventArgs e)
        {
            this.ModificadoPosicionCamposImportacion = true;

            this.RangePosicionInicio = ((DevExpress.XtraEditors.RangeTrackBarControl)sender).Value.Minimum;
            this.RangePosicionFin = ((DevExpress.XtraEditors.RangeTrackBarControl)sender).Value.Maximum;
            this.RedimensionaCampoGuia((DataRow)(((DevExpress.XtraEditors.RangeTrackBarControl)sender)).Tag);
            this.PosicionaLineExtremosGuia((DataRow)(((DevExpress.XtraEditors.RangeTrackBarControl)sender)).Tag);
        }

        /// <summary>
        /// Mouse x relative to the marker being dragged; reset to 0 on press and after release, so
        /// a click with no movement moves nothing.
        /// </summary>
        int posRaton = 0;
        private void line_MouseDown(object sender, MouseEventArgs e)
        {
            this.posRaton = 0;
        }

        private void line_MouseMove(object sender, MouseEventArgs e)
        {
            // e.Location is in the marker's own coordinates, and the capture taken on MouseDown
            // keeps these events coming outside its 2 px width, so X is the drag offset in pixels.
            this.posRaton = e.Location.X;
            int posicionCursor = Convert.ToInt32(posRaton / this.anchoLetra);
        }

        /// <summary>
        /// Turns the drag offset into whole columns and moves the start or end of the active range
        /// by that much.
        /// </summary>
        private void line_MouseUp(object sender, MouseEventArgs e)
        {
            int posicionMouse;
            int posicionOrigen = rangePosicionInicio;
            int posicionPanel;
            bool blFinal = false;
            if (((Panel)sender).Name.Contains("lineFin"))
            {
                posicionOrigen = rangePosicionFin;
                blFinal = true;
                posicionPanel = rangePosicionFin;
            }
            else
                posicionPanel = rangePosicionInicio;

            // E.g. a 33 px drag to the right gives round(4.12) = 4 columns; -17 px gives -2.
            posicionMouse = Convert.ToInt32(posRaton / this.anchoLetra);
            // El campo de la posicion inicial no se puede mover antes de 0
            if (((posicionPanel + posicionMouse) != posicionOrigen) && ((posicionPanel + posicionMouse) >= 0) && ((posicionPanel + posicionMouse) <= this.numLetrasLinea) && (blFinal ? (posicionPanel + posicionMouse) >= rangePosicionInicio : (posicionPanel + posicionMouse) <= rangePosicionFin))
            {
                this.ModificadoPosicionCamposImportacion = true;
                if (blFinal)
                {
                    RangePosicionFin = rangePosicionFin + posicionMouse;
                }
                else
                {
                    RangePosicionInicio = rangePosicionInicio + posicionMouse;
                }
            RedimensionaCampoGuia((DataRow)(((Panel)sender).Tag));
            DibujaRangeGuia((DataRow)((Panel)sender).Tag);
            }
            this.posRaton = 0;
        }
        // Evitar editar el texto del RichTextBox, permitiendo solo copiar
        private void rtbFile_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key press is suppressed, Delete and Ctrl+V included; Ctrl+C is the only
            // combination acted on.
            e.SuppressKeyPress = true;

            if (e.Control)
            {
                if (e.KeyCode.Equals(Keys.C))
                    CopiaTextoSeleccionadoClipboard();
            }
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.RichTextBox rtbFileField;
        private System.Windows.Forms.Panel pnlContainer;
        private System.Windows.Forms.Panel lineIni;
        private System.Windows.Forms.Panel lineFin;
        /// <summary>
        /// The designer instances rangeField, txtField and labelNumeroRegla start hidden;
        /// EliminaRangeGuia, DibujaCamposGuia and DibujaRegla remove them along with the controls
        /// they create.
        /// </summary>
        private DevExpress.XtraEditors.RangeTrackBarControl rangeField;
        private System.Windows.Forms.TextBox txtField;
        private System.Windows.Forms.Label labelNumeroRegla;
        /// <summary>
        /// Shows the duplicate-field icons set by MuestraCamposRepetidos.
        /// </summary>
        private System.Windows.Forms.ErrorProvider error;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.rtbFileField = new System.Windows.Forms.RichTextBox();
            this.pnlContainer = new System.Windows.Forms.Panel();
            this.labelNumeroRegla = new System.Windows.Forms.Label();
            this.lineIni = new System.Windows.Forms.Panel();
            this.lineFin = new System.Windows.Forms.Panel();
            this.txtField = new System.Windows.Forms.TextBox();
            this.rangeField = new DevExpress.XtraEditors.RangeTrackBarControl();
            this.error = new System.Windows.Forms.ErrorProvider(this.components);
            this.pnlContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rangeField)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rangeField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.SuspendLayout();
            // 
            // rtbFileField
            // 
            this.rtbFileField.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbFileField.Location = new System.Drawing.Point(8, 65);
            this.rtbFileField.Name = "rtbFileField";
            this.rtbFileField.Size = new System.Drawing.Size(406, 120);
            this.rtbFileField.TabIndex = 2;
            this.rtbFileField.Text = " ";
            this.rtbFileField.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rtbFile_KeyDown);
            // 
            // pnlContainer
            // 
            this.pnlContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlContainer.AutoScroll = true;
            this.pnlContainer.BackColor = System.Drawing.Color.Cornsilk;
            this.pnlContainer.Controls.Add(this.labelNumeroRegla);
            this.pnlContainer.Controls.Add(this.lineIni);
            this.pnlContainer.Controls.Add(this.lineFin);
            this.pnlContainer.Controls.Add(this.txtField);
            this.pnlContainer.Controls.Add(this.rtbFileField);
            this.pnlContainer.Controls.Add(this.rangeField);
            this.pnlContainer.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlContainer.Location = new System.Drawing.Point(0, 0);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Size = new System.Drawing.Size(513, 202);
            this.pnlContainer.TabIndex = 0;
            // 
            // labelNumeroRegla
            // 
            this.labelNumeroRegla.AutoSize = true;
            this.labelNumeroRegla.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNumeroRegla.Location = new System.Drawing.Point(7, 55);
            this.labelNumeroRegla.Name = "labelNumeroRegla";
            this.labelNumeroRegla.Size = new System.Drawing.Size(9, 10);
            this.labelNumeroRegla.TabIndex = 230;
            this.labelNumeroRegla.Text = "0";
            // 
            // lineIni
            // 
            this.lineIni.BackColor = System.Drawing.Color.DarkRed;
            this.lineIni.Cursor = System.Windows.Forms.Cursors.SizeWE;
            this.lineIni.Location = new System.Drawing.Point(70, 3);
            this.lineIni.Name = "lineIni";
            this.lineIni.Size = new System.Drawing.Size(2, 180);
            this.lineIni.TabIndex = 0;
            this.lineIni.Visible = false;
            this.lineIni.MouseMove += new System.Windows.Forms.MouseEventHandler(this.line_MouseMove);
            this.lineIni.MouseDown += new System.Windows.Forms.MouseEventHandler(this.line_MouseDown);
            this.lineIni.MouseUp += new System.Windows.Forms.MouseEventHandler(this.line_MouseUp);
            // 
            // lineFin
            // 
            this.lineFin.BackColor = System.Drawing.Color.DarkRed;
            this.lineFin.Cursor = System.Windows.Forms.Cursors.SizeWE;
            this.lineFin.Location = new System.Drawing.Point(219, 3);
            this.lineFin.Name = "lineFin";
            this.lineFin.Size = new System.Drawing.Size(2, 180);
            this.lineFin.TabIndex = 1;
            this.lineFin.Visible = false;
            this.lineFin.MouseMove += new System.Windows.Forms.MouseEventHandler(this.line_MouseMove);
            this.lineFin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.line_MouseDown);
            this.lineFin.MouseUp += new System.Windows.Forms.MouseEventHandler(this.line_MouseUp);
            // 
            // txtField
            // 
            this.txtField.BackColor = System.Drawing.Color.Gainsboro;
            this.txtField.Cursor = System.Windows.Forms.Cursors.Hand;
            this.txtField.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtField.Location = new System.Drawing.Point(8, 3);
            this.txtField.Multiline = true;
            this.txtField.Name = "txtField";
            this.txtField.ReadOnly = true;
            this.txtField.Size = new System.Drawing.Size(212, 40);
            this.txtField.TabIndex = 3;
            this.txtField.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtField.Visible = false;
            this.txtField.Click += new System.EventHandler(this.txtField_Click);
            this.txtField.Enter += new System.EventHandler(this.txtField_Enter);
            // 
            // rangeField
            // 
            this.rangeField.EditValue = new DevExpress.XtraEditors.Repository.TrackBarRange(0, 8);
            this.rangeField.Location = new System.Drawing.Point(0, 39);
            this.rangeField.Margin = new System.Windows.Forms.Padding(0);
            this.rangeField.Name = "rangeField";
            this.rangeField.Properties.Appearance.Options.UseTextOptions = true;
            this.rangeField.Properties.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.Show;
            this.rangeField.Properties.AutoSize = false;
            this.rangeField.Properties.Maximum = 8;
            this.rangeField.Properties.ShowValueToolTip = true;
            this.rangeField.Size = new System.Drawing.Size(240, 15);
            this.rangeField.TabIndex = 229;
            this.rangeField.Value = new DevExpress.XtraEditors.Repository.TrackBarRange(0, 8);
            this.rangeField.Visible = false;
            this.rangeField.ValueChanged += new System.EventHandler(this.rangeField_ValueChanged);
            // 
            // error
            // 
            this.error.ContainerControl = this;
            // 
            // UcFileField
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Cornsilk;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlContainer);
            this.Name = "UcFileField";
            this.Size = new System.Drawing.Size(516, 202);
            this.pnlContainer.ResumeLayout(false);
            this.pnlContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rangeField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rangeField)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
