/*
 * Builds the designer's working surface and its left-hand tool panel. Aumentar switches the design
 * area, the margin panel, both rulers and the horizontal scroll bar between normal and double
 * size, then recomputes the grid spacing. The property grid greys out whichever font rows do not
 * match the record's TipoFont. The Cargar methods clear the left split panel and refill it with
 * stacked buttons: one per field group, carrying a DataTable of its elements in Tag, a header
 * button with a radio list of header groups read from dat_grupo_cabeceras, and a logos button.
 */
using BD;
using LN.Designs;
using LN.Elementos;
using LN.Elementos.SerieLP;
using Lyquidity.UtilityLibrary.Controls;
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace JALNENOR
{
    public partial class FrmPrincipal : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Runs for every value cell the grid paints. It reads the TipoFont value of the record
        /// being drawn. "Windows" greys the own-font rows and blacks the Windows-font rows, and
        /// "Propio" does the reverse. Any other value, including null (Convert.ToString gives an
        /// empty string), leaves every row's colour as it was.
        /// </summary>
        private void propertyGridControl1_CustomDrawRowValueCell(object sender, DevExpress.XtraVerticalGrid.Events.CustomDrawRowValueCellEventArgs e)
        {
            object cellValue = this.propertyGridControl1.GetCellValue(new DevExpress.XtraVerticalGrid.Rows.RowProperties("TipoFont"), e.RecordIndex);
            if ("Windows".Equals(Convert.ToString(cellValue)))
            {
                // The colour is set on the row's own Appearance, so it persists and also applies
                // to cells painted later, until another TipoFont value flips it.
                if (e.Row.Name == "rowNombreFuente" || e.Row.Name == "rowMagnificacion")
                {
                    e.Row.Appearance.ForeColor = Color.DarkGray;
                }
                if (e.Row.Name == "rowMagnificacionW" || e.Row.Name == "rowFontVariable" || e.Row.Name == "rowNombreFuenteWindows")
                {
                    e.Row.Appearance.ForeColor = Color.Black;
                    return;
                }
            }
            else if ("Propio".Equals(Convert.ToString(cellValue)))
            {
                if (e.Row.Name == "rowMagnificacionW" || e.Row.Name == "rowFontVariable" || e.Row.Name == "rowNombreFuenteWindows")
                {
                    e.Row.Appearance.ForeColor = Color.DarkGray;
                }
                if (e.Row.Name == "rowNombreFuente" || e.Row.Name == "rowMagnificacion")
                {
                    e.Row.Appearance.ForeColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// Fires on every mouse move over the grid, so no row stays selected while the pointer is
        /// over it.
        /// </summary>
        private void propertyGridControl1_MouseMove(object sender, EventArgs e)
        {
            this.propertyGridControl1.Rows.Grid.ClearSelection();
        }

        /// <summary>
        /// CloseEditor ends the edit and posts the new font type to the grid at once, so
        /// CustomDrawRowValueCell repaints the font rows with the right colours without waiting for
        /// focus to leave. The four handlers below do the same for the other field kinds.
        /// </summary>
        private void riTipoFontCase3_SelectedValueChanged(object sender, EventArgs e)
        {
            this.propertyGridControl1.CloseEditor();
        }

        private void riTipoFontCase5_SelectedValueChanged(object sender, EventArgs e)
        {
            this.propertyGridControl1.CloseEditor();
        }

        private void riTipoFontCase6_SelectedValueChanged(object sender, EventArgs e)
        {
            this.propertyGridControl1.CloseEditor();
        }

        private void riTipoFontCase8_SelectedValueChanged(object sender, EventArgs e)
        {
            this.propertyGridControl1.CloseEditor();
        }

        private void riTipoFontCampoLP_SelectedValueChanged(object sender, EventArgs e)
        {
            this.propertyGridControl1.CloseEditor();
        }

        /// <summary>
        /// Sets the design zoom to 2 when aumentar is true and to 1 otherwise. The margin panel is
        /// scaled by a relative factor (×2 or ×0.5), but the rulers get an absolute one, so they
        /// only stay in step if calls alternate true and false, starting from normal size.
        /// </summary>
        private void Aumentar(bool aumentar)
        {
            if (aumentar)
            {
                // Control.Scale(SizeF) multiplies both the size and the location of pnlMargenes,
                // so its position is reset below.
                this.pnlMargenes.Scale(new SizeF(2f, 2f));
                this.panelDesign1.Scale(2);
                this.reglaHorizontal.ZoomFactor = 2.0;
                this.reglaVertical.ZoomFactor = 2.0;
            }
            else
            {
                this.pnlMargenes.Scale(new SizeF(0.5f, 0.5f));
                this.panelDesign1.Scale(1);
                this.reglaHorizontal.ZoomFactor = 1.0;
                this.reglaVertical.ZoomFactor = 1.0;
            }
            // Re-anchors the margin panel one pixel inside the rulers' corner and makes each ruler
            // 5 pixels longer than the panel it measures.
            this.pnlMargenes.Left = this.reglaHorizontal.Left + 1;
            this.pnlMargenes.Top = this.reglaVertical.Top + 1;
            this.reglaHorizontal.Width = this.pnlMargenes.Width + 5;
            this.reglaVertical.Height = this.pnlMargenes.Height + 5;
            if (aumentar)
            {
                this.hScrollBar.Location = new Point(this.pnlMargenes.Left - 4, this.pnlMargenes.Bottom + 5);
                this.hScrollBar.Maximum = this.pnlFondo.Width;
                this.hScrollBar.Width = this.pnlFondo.Width + 35;
                // The handler is detached while Value is rescaled, so hScrollBar_ValueChanged does
                // not scroll the design mid-resize. Example: 150 becomes 300 when zooming in, and
                // 301 becomes 150 when zooming out (integer division). The new value must stay
                // within Minimum and Maximum, or WinForms throws.
                this.hScrollBar.ValueChanged -= new EventHandler(this.hScrollBar_ValueChanged);
                this.hScrollBar.Value *= 2;
                this.hScrollBar.ValueChanged += new EventHandler(this.hScrollBar_ValueChanged);
                // LargeChange is the width of the visible part of the design, so one page click
                // scrolls by one visible width.
                this.hScrollBar.LargeChange = this.panelDesign1.Width + 1;
            }
            else
            {
                this.hScrollBar.Location = new Point(this.pnlMargenes.Left - 10, this.pnlMargenes.Bottom + 5);
                this.hScrollBar.Maximum = this.pnlFondo.Width;
                this.hScrollBar.Width = this.pnlFondo.Width + 35;
                this.hScrollBar.ValueChanged -= new EventHandler(this.hScrollBar_ValueChanged);
                this.hScrollBar.Value /= 2;
                this.hScrollBar.ValueChanged += new EventHandler(this.hScrollBar_ValueChanged);
                this.hScrollBar.LargeChange = this.panelDesign1.Width + 1;
            }
            // Grid spacing follows the horizontal ruler. For example, a scale of 20 with
            // MajorInterval 10 gives 20 / 10 × 5 = 10, and 100 when ScaleMode is (enumScaleMode)1.
            this.panelDesign1.DistanciaGrid = this.reglaHorizontal.scale / this.reglaHorizontal.MajorInterval * 5;
            if (this.reglaHorizontal.ScaleMode == (enumScaleMode)1)
            {
                this.panelDesign1.DistanciaGrid *= 10.0;
            }
            this.panelDesign1.Invalidate();
            // Refreshes the property grid so it reflects the element sizes at the new zoom.
            this.MostrarPropiedades();
        }

        /// <summary>
        /// Adds up the offsets of the nested containers down to panelDesign1 to get its origin in
        /// form client coordinates. It converts that origin to screen coordinates and stores it in
        /// the static Elemento.PuntoPanelDesign, which every element shares. It must be called
        /// again after any of those containers moves.
        /// </summary>
        private void EstablecerOffsetCuadroAyudaSeleccion()
        {
            int izquierda = this.clientPanel.Left + this.splitControlesDisenio.Panel2.Location.X + this.pnlMargenes.Left + this.pnlFondo.Left + this.panelDesign1.Left;
            int arriba = this.clientPanel.Top + this.splitControlesDisenio.Panel2.Location.Y + this.pnlMargenes.Top + this.pnlFondo.Top + this.panelDesign1.Top;
            LN.Elementos.Elemento.PuntoPanelDesign = base.PointToScreen(new Point(izquierda, arriba));
            this.reglaHorizontal.Visible = true;
        }

        /// <summary>
        /// Returns a new bitmap 6 pixels wider, with the image drawn at x = 6 and the left strip
        /// left blank. For example, 32×32 becomes 38×32. The pixel format is kept. img must not be
        /// null, and Graphics.FromImage rejects indexed pixel formats.
        /// </summary>
        private Bitmap AniadirMargenIzquierdo(Bitmap img)
        {
            int margen = 6;
            Bitmap bitmap = new Bitmap(img.Width + margen, img.Height, img.PixelFormat);
            Graphics graphics = Graphics.FromImage(bitmap);
            graphics.DrawImage(img, margen, 0, img.Width, img.Height);
            graphics.Dispose();
            return bitmap;
        }

        /// <summary>
        /// Replaces the left panel's contents with a header drop-down button above a radio list of
        /// header groups, then fills that list.
        /// </summary>
        private void CargarCabecerasTicket()
        {
            this.splitControlesDisenio.Panel1.Controls.Clear();
            base.Controls.Add(this.grdCampos);
            System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager("JALNENOR.Properties.Resources", typeof(global::JALNENOR.Traducciones.MensajesNORVOVIK).Assembly);
            DevExpress.XtraEditors.DropDownButton dropDownButton = new DevExpress.XtraEditors.DropDownButton();
            dropDownButton.Font = new Font(dropDownButton.Font.FontFamily, dropDownButton.Font.Size + 1f);
            dropDownButton.Cursor = Cursors.Hand;
            dropDownButton.Height = 35;
            dropDownButton.ImageLocation = (DevExpress.XtraEditors.ImageLocation)1;
            dropDownButton.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            Bitmap image = this.AniadirMargenIzquierdo(resourceManager.GetObject("Cabeceras") as Bitmap);
            dropDownButton.Image = image;
            dropDownButton.Dock = DockStyle.Top;
            dropDownButton.Name = "CabecerasTicket";
            // The caption is looked up in the translator using the button's Name as the key.
            dropDownButton.Text = Design.traductor.GetString(dropDownButton.Name);
            dropDownButton.Click += new EventHandler(this.botonGrupo_Click);
            dropDownButton.ArrowButtonClick += new EventHandler(this.be_ArrowButtonClick);
            dropDownButton.DropDownControl = this.popCabeceras;
            // Among Dock = Top siblings the control added last ends up topmost, so adding
            // radioGroup before the button puts the button above the list.
            this.radioGroup.Dock = DockStyle.Top;
            this.splitControlesDisenio.Panel1.Controls.Add(this.radioGroup);
            this.splitControlesDisenio.Panel1.Controls.Add(dropDownButton);
            this.CargarGruposCabeceras();
        }

        /// <summary>
        /// Rebuilds the radio items from every header group whose row is either unmodified or
        /// modified with an Operacion other than 'B'. The radio value is IdGrupo parsed as an int,
        /// so an id that is not numeric becomes 0.
        /// </summary>
        private void CargarGruposCabeceras()
        {
            this.radioGroup.Properties.Items.Clear();
            foreach (DataRow dataRow in AccesoDatosGenerico.EjecutaQuery("select IdGrupo, Descripcion from dat_grupo_cabeceras where (Modificado = 0 or (Modificado = 1 and Operacion <> 'B'))").Tables[0].Rows)
            {
                int value = 0;
                int.TryParse(Convert.ToString(dataRow["IdGrupo"]), out value);
                DevExpress.XtraEditors.Controls.RadioGroupItem value2 = new DevExpress.XtraEditors.Controls.RadioGroupItem(value, Convert.ToString(dataRow["Descripcion"]));
                this.radioGroup.Properties.Items.Add(value2);
            }
            // The handler is detached while EditValue is set to the design's current group. It is
            // then called once by hand and reattached, so it runs exactly once whether or not the
            // selection actually changed. If the design's group id matches no item, nothing is
            // selected.
            this.radioGroup.SelectedIndexChanged -= new EventHandler(this.radioGroup_SelectedIndexChanged);
            this.radioGroup.EditValue = this.panelDesign1.Design.IdGrupoCabeceras;
            this.radioGroup_SelectedIndexChanged(this.radioGroup, new EventArgs());
            this.radioGroup.SelectedIndexChanged += new EventHandler(this.radioGroup_SelectedIndexChanged);
            // Resizes the list to fit however many groups were loaded.
            this.radioGroup.Height = this.radioGroup.CalcBestSize().Height;
        }

        /// <summary>
        /// Replaces the left panel's contents with one button per distinct Agrupacion among the
        /// scale's elements. Elements with an empty or null Agrupacion are skipped. Each button's
        /// Tag holds a DataTable with one row (Nombre, Object) per element in that group. For
        /// example, elements A and C in group X and B in group Y give two buttons, where X's table
        /// holds A and C in that order.
        /// </summary>
        private void CargarCampos()
        {
            this.splitControlesDisenio.Panel1.Controls.Clear();
            base.Controls.Add(this.grdCampos);
            // Keyed by the untranslated Agrupacion, so elements whose groups translate to the same
            // caption still get separate buttons.
            Hashtable hashtable = new Hashtable();
            foreach (Elemento elemento in this.panelDesign1.Design.Balanza.Elementos)
            {
                string text = elemento.Agrupacion;
                if (!string.IsNullOrEmpty(text))
                {
                    // Button caption: the translated group name, falling back to the raw key when
                    // the translation is empty.
                    if (!string.IsNullOrEmpty(Design.traductor.GetString(elemento.Agrupacion)))
                    {
                        text = Design.traductor.GetString(elemento.Agrupacion);
                    }
                    System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager("JALNENOR.Properties.Resources", typeof(global::JALNENOR.Traducciones.MensajesNORVOVIK).Assembly);
                    DataTable dataTable = null;
                    if (!hashtable.ContainsKey(elemento.Agrupacion))
                    {
                        DevExpress.XtraEditors.SimpleButton simpleButton = new DevExpress.XtraEditors.SimpleButton();
                        simpleButton.Font = new Font(simpleButton.Font.FontFamily, simpleButton.Font.Size + 1f);
                        simpleButton.Cursor = Cursors.Hand;
                        simpleButton.Height = 35;
                        simpleButton.ImageLocation = (DevExpress.XtraEditors.ImageLocation)1;
                        simpleButton.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
                        simpleButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                        simpleButton.Image = this.AniadirMargenIzquierdo(resourceManager.GetObject(elemento.Agrupacion) as Bitmap);
                        simpleButton.Text = text;
                        simpleButton.Dock = DockStyle.Top;
                        simpleButton.Name = elemento.Agrupacion;
                        simpleButton.Click += new EventHandler(this.botonGrupo_Click);
                        dataTable = new DataTable(elemento.Agrupacion);
                        dataTable.Columns.Add("Nombre", typeof(string));
                        dataTable.Columns.Add("Object", typeof(object));
                        hashtable.Add(elemento.Agrupacion, dataTable);
                        // The table is created with the button and reached again through the
                        // hashtable, so rows added for later elements of the group still land in
                        // the table the button shows.
                        simpleButton.Tag = dataTable;
                        this.splitControlesDisenio.Panel1.Controls.Add(simpleButton);
                    }
                    else
                    {
                        dataTable = (hashtable[elemento.Agrupacion] as DataTable);
                    }
                    // Row label: for "cabecera…" fields (any letter case) that are not one of the
                    // listed field types, it is the element's Representacion, translated when a
                    // translation exists. This path casts to Campo, so such an element must be a
                    // Campo or an InvalidCastException is thrown. Every other element is labelled
                    // with its NombreCampo, translated when possible.
                    if (elemento.NombreCampo.ToLower().StartsWith("cabecera") && !(elemento is CampoCase3) && !(elemento is CampoCase5) && !(elemento is CampoCase6) && !(elemento is CampoCase7) && !(elemento is CampoLP) && !(elemento is CampoTamVariableLP))
                    {
                        string traduccion = Design.traductor.GetString(((Campo)elemento).Representacion);
                        if (string.IsNullOrEmpty(traduccion))
                        {
                            text = ((Campo)elemento).Representacion;
                        }
                        else
                        {
                            text = traduccion;
                        }
                    }
                    else
                    {
                        text = elemento.NombreCampo;
                        if (!string.IsNullOrEmpty(Design.traductor.GetString(elemento.NombreCampo)))
                        {
                            text = Design.traductor.GetString(elemento.NombreCampo);
                        }
                    }
                    DataRow dataRow = dataTable.NewRow();
                    dataRow["Nombre"] = text;
                    dataRow["Object"] = elemento;
                    dataTable.Rows.Add(dataRow);
                }
            }
        }

        /// <summary>
        /// Adds a logos drop-down button, except for BASCULA scales, which get none. It does not
        /// clear Panel1, so the button is added on top of whatever buttons are already there.
        /// </summary>
        private void CargarLogos()
        {
            if (this.panelDesign1.Design.Balanza.Modelo == Balanza.MODELO.BALANZA_PC)
            {
                return;
            }
            DevExpress.XtraEditors.DropDownButton dropDownButton = new DevExpress.XtraEditors.DropDownButton();
            dropDownButton.Name = "logos";
            dropDownButton.Font = new Font(dropDownButton.Font.FontFamily, dropDownButton.Font.Size + 1f);
            dropDownButton.Cursor = Cursors.Hand;
            dropDownButton.Height = 35;
            dropDownButton.ImageLocation = (DevExpress.XtraEditors.ImageLocation)1;
            dropDownButton.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            dropDownButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            dropDownButton.Image = this.AniadirMargenIzquierdo(global::JALNENOR.Properties.Resources.logos);
            dropDownButton.Text = global::JALNENOR.Traducciones.MensajesNORVOVIK.Logos;
            dropDownButton.Dock = DockStyle.Top;
            dropDownButton.Click += new EventHandler(this.botonGrupo_Click);
            dropDownButton.ArrowButtonClick += new EventHandler(this.be_ArrowButtonClick);
            dropDownButton.DropDownControl = this.popIconos;
            // Unlike the field tables, Nombre here holds an Image, so code reading Nombre from a
            // button's table must handle both types.
            DataTable dataTable = new DataTable(global::JALNENOR.Traducciones.MensajesNORVOVIK.Logos);
            dataTable.Columns.Add("Nombre", typeof(Image));
            dataTable.Columns.Add("Object", typeof(object));
            // Fixed logos come first, then programmable ones, each in the order the scale lists
            // them.
            foreach (Logo logo in this.panelDesign1.Design.Balanza.LogosFijos)
            {
                DataRow dataRow = dataTable.NewRow();
                dataRow["Nombre"] = logo.Imagen;
                // Label designs get the Logo itself, while ticket designs get a wrapper built from
                // the same data for SERIE_LP or SERIE_L. A ticket design on any other model leaves
                // Object as DBNull.
                if (this.panelDesign1.Design.Tipo == Design.TIPO.ETIQUETA)
                {
                    dataRow["Object"] = logo;
                }
                else if (this.panelDesign1.Design.Balanza.Modelo == Balanza.MODELO.SERIE_LP)
                {
                    dataRow["Object"] = new TicketLogo(logo.IdElemento, logo.IdLogo, logo.NumeroLogo, logo.Nombre, logo.Imagen);
                }
                else if (this.panelDesign1.Design.Balanza.Modelo == Balanza.MODELO.SERIE_L)
                {
                    dataRow["Object"] = new TicketLogoSerieL(logo.IdElemento, logo.IdLogo, logo.NumeroLogo, logo.Nombre, logo.Imagen);
                }
                dataTable.Rows.Add(dataRow);
            }
            foreach (Logo logo2 in this.panelDesign1.Design.Balanza.LogosProgramables)
            {
                DataRow dataRow = dataTable.NewRow();
                dataRow["Nombre"] = logo2.Imagen;
                if (this.panelDesign1.Design.Tipo == Design.TIPO.ETIQUETA)
                {
                    dataRow["Object"] = logo2;
                }
                else if (this.panelDesign1.Design.Balanza.Modelo == Balanza.MODELO.SERIE_LP)
                {
                    dataRow["Object"] = new TicketLogo(logo2.IdElemento, logo2.IdLogo, logo2.NumeroLogo, logo2.Nombre, logo2.Imagen);
                }
                else if (this.panelDesign1.Design.Balanza.Modelo == Balanza.MODELO.SERIE_L)
                {
                    dataRow["Object"] = new TicketLogoSerieL(logo2.IdElemento, logo2.IdLogo, logo2.NumeroLogo, logo2.Nombre, logo2.Imagen);
                }
                dataTable.Rows.Add(dataRow);
            }
            dropDownButton.Tag = dataTable;
            this.splitControlesDisenio.Panel1.Controls.Add(dropDownButton);
        }

        /// <summary>
        /// Fills the Windows magnification drop-down with these four values in this order, which is
        /// the order shown to the user. Items is not cleared first, so a second call duplicates
        /// every entry. The four methods below do the same for the other field kinds, each with its
        /// own enum.
        /// </summary>
        private void CargarMagnificacionesWindows()
        {
            this.riMagnificacionWindows.Items.Add(CampoCase3.MAGNIFICACION_WINDOWS.M_1x1);
            this.riMagnificacionWindows.Items.Add(CampoCase3.MAGNIFICACION_WINDOWS.M_2x2);
            this.riMagnificacionWindows.Items.Add(CampoCase3.MAGNIFICACION_WINDOWS.M_3x3);
            this.riMagnificacionWindows.Items.Add(CampoCase3.MAGNIFICACION_WINDOWS.M_4x4);
        }

        private void CargarMagnificacionesWindowsCase5()
        {
            this.riMagnificacionWindowsCase5.Items.Add(CampoCase5.MAGNIFICACION_WINDOWS.M_1x1);
            this.riMagnificacionWindowsCase5.Items.Add(CampoCase5.MAGNIFICACION_WINDOWS.M_2x2);
            this.riMagnificacionWindowsCase5.Items.Add(CampoCase5.MAGNIFICACION_WINDOWS.M_3x3);
            this.riMagnificacionWindowsCase5.Items.Add(CampoCase5.MAGNIFICACION_WINDOWS.M_4x4);
        }

        private void CargarMagnificacionesWindowsCase6()
        {
            this.riMagnificacionWindowsCase6.Items.Add(CampoCase6.MAGNIFICACION_WINDOWS.M_1x1);
            this.riMagnificacionWindowsCase6.Items.Add(CampoCase6.MAGNIFICACION_WINDOWS.M_2x2);
            this.riMagnificacionWindowsCase6.Items.Add(CampoCase6.MAGNIFICACION_WINDOWS.M_3x3);
            this.riMagnificacionWindowsCase6.Items.Add(CampoCase6.MAGNIFICACION_WINDOWS.M_4x4);
        }

        private void CargarMagnificacionesWindowsCampoLP()
        {
            this.riMagnificacionWindowsCampoLP.Items.Add(CampoLP.MAGNIFICACION_WINDOWS.M_1x1);
            this.riMagnificacionWindowsCampoLP.Items.Add(CampoLP.MAGNIFICACION_WINDOWS.M_2x2);
            this.riMagnificacionWindowsCampoLP.Items.Add(CampoLP.MAGNIFICACION_WINDOWS.M_3x3);
            this.riMagnificacionWindowsCampoLP.Items.Add(CampoLP.MAGNIFICACION_WINDOWS.M_4x4);
        }

        private void CargarMagnificacionesWindowsCase8()
        {
            this.riMagnificacionWindowsCase8.Items.Add(CampoCase8.MAGNIFICACION_WINDOWS.M_1x1);
            this.riMagnificacionWindowsCase8.Items.Add(CampoCase8.MAGNIFICACION_WINDOWS.M_2x2);
            this.riMagnificacionWindowsCase8.Items.Add(CampoCase8.MAGNIFICACION_WINDOWS.M_3x3);
            this.riMagnificacionWindowsCase8.Items.Add(CampoCase8.MAGNIFICACION_WINDOWS.M_4x4);
        }
    }
}
