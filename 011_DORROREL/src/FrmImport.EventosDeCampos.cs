/*
 * Configures an import: it loads a sample file picked locally or downloaded over FTP, then keeps
 * the field rows in dtCampos consistent as the user edits them in two grids. Both grids feed the
 * same DataTable dtCampos. The XML grid grvDatosXml is used when the file's extension contains
 * "xml", and grvDatos is used otherwise. Each handler works out the file kind again from
 * txtFichero. An empty txtSeparator means fixed-width fields, handled by FileField; otherwise
 * separated fields are handled by FileSeparator. Edits set the Modificado* flags, and
 * saltaEventoFoco is set before every SeleccionaCampoFoco call made from focus events.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;

using CommonClasses;
using GeneralIntegration;
using DevExpress.XtraEditors;
using System.Data.SqlClient;
using TypeDataFile = GeneralIntegration.FileConfig.TypeDataFile;

namespace DORROREL
{
    public partial class FrmImport : FrmBase
    {
        #region Métodos

        /// <summary>
        /// Inserts a new child row under the top-level row whose CampoInicial equals
        /// campoInicialPadre, placing it after the last row of that group. It returns the insert
        /// index, or int.MinValue when dtCampos is empty or nothing matched. For example, with the
        /// parent at index 2 and its children at 3 and 4, the loop ends with posicion 4, and the
        /// new row goes in at 5 and 5 is returned.
        /// </summary>
        private int AddCampo(string campoInicialPadre)
        {
            // int.MinValue is the "not found" sentinel that SeleccionaCeldaGrid also checks, so
            // the result can be passed straight to it.
            int posicion = int.MinValue;
            string valorXml = string.Empty;

            //En caso de no existir los campos en la tabla los añade
            if (dtCampos.Rows.Count > 0)
            {
                // Longitud and ValorXML are copied only from the parent row. If only children
                // match, the new row gets length 0 and an empty ValorXML.
                int longitud = 0;
                for (int i = 0; i < dtCampos.Rows.Count; i++)
                {
                    // A parent is a row with this CampoInicial and no CampoInicialPadre of its
                    // own. Rows that are themselves children are never taken as the parent.
                    if (dtCampos.Rows[i]["CampoInicial"].Equals(campoInicialPadre) && string.IsNullOrEmpty(Convert.ToString(dtCampos.Rows[i]["CampoInicialPadre"])))
                    {
                        posicion = i;
                        Int32.TryParse(Convert.ToString(dtCampos.Rows[i]["Longitud"]), out longitud);
                        valorXml = Convert.ToString(dtCampos.Rows[i]["ValorXML"]);
                    }
                    // Because the loop scans every row, posicion ends at the last row that belongs
                    // to the group, whether that is the parent or its last child.
                    if (!string.IsNullOrEmpty(Convert.ToString(dtCampos.Rows[i]["CampoInicialPadre"])) && dtCampos.Rows[i]["CampoInicialPadre"].Equals(campoInicialPadre))
                    {
                        posicion = i;
                    }
                }

                if (posicion != int.MinValue)
                {
                    DataRow row;
                    // Adds one so the row lands right after the group instead of replacing its
                    // last member.
                    posicion = posicion + 1;

                    row = dtCampos.NewRow();
                    // The new row starts unplaced at position 0. The user sets its real position
                    // and length afterwards in the grid.
                    row["PosicionInicial"] = 0;
                    row["PosicionInicialReal"] = 0;
                    row["Longitud"] = longitud;
                    row["CampoInicialPadre"] = campoInicialPadre;
                    row["ValorXML"] = valorXml;
                    dtCampos.Rows.InsertAt(row, posicion);
                    // Inserting a row shifts the positions of the rows after it, so the
                    // position-change flag is raised.
                    ModificadoPosicionCamposImportacion = true;
                }
            }
            return posicion;
        }

        /// <summary>
        /// Moves the selection and focus in grv to the row at posicion and scrolls it into view.
        /// Calls with int.MinValue do nothing, so a failed AddCampo leaves the grid as it was.
        /// </summary>
        private void SeleccionaCeldaGrid(GridView grv, GridColumn gc, int posicion)
        {
            if (posicion != int.MinValue)
            {
                for (int i = 0; i < grv.RowCount; i++)
                {
                    grv.UnselectRow(i);
                }

                grv.SelectRow(posicion);
                grv.MakeRowVisible(posicion, true);
                grv.FocusedRowHandle = posicion;
                grv.Focus();
            }
        }

        #endregion

        #region Eventos

        #region Eventos- Botones

        /// <summary>
        /// Deletes the focused field row. With no separator, the row is always handed to
        /// FileField.EliminaCampoGuia, and the table it returns replaces dtCampos. With a
        /// separator, only child rows can be deleted: separated files key children on
        /// PosicionInicialPadre, XML files on CampoInicialPadre. Deleting a top-level row shows a
        /// message instead.
        /// </summary>
        private void btnDeleteCampo_Click(object sender, EventArgs e)
        {
            bool esXml = false;
            // Any extension containing "xml" counts as XML. The same test is repeated in every
            // handler that must choose between the two grids.
            if (Path.GetExtension(txtFichero.Text).ToLower().Contains("xml"))
            {
                esXml = true;
            }

            DataRow dr = null;
            if (esXml)
            {
                // The row is read from whichever grid matches the file kind, so dr belongs to the
                // view the user is working in.
                dr = ((GridView)grvDatosXml).GetDataRow(((GridView)grvDatosXml).FocusedRowHandle);
            }
            else
            {
                dr = ((ColumnView)grvDatos).GetDataRow(((ColumnView)grvDatos).FocusedRowHandle);
            }

            if (dr != null)
            {
                // An empty separator is checked before the file kind, so fixed-width deletion
                // takes priority over both the separated branch and the XML branch.
                if (string.IsNullOrEmpty(txtSeparator.Text))
                {
                    this.Cursor = Cursors.WaitCursor;
                    // EliminaCampoGuia returns the table to keep. Assigning it back is needed or
                    // the deletion would not reach dtCampos.
                    dtCampos = FileField.EliminaCampoGuia(dtCampos, dr);
                    SeleccionaCampoFoco(grvDatos, false);
                    this.Cursor = Cursors.Default;
                }
                else if (!esXml)
                {
                    // A non-empty PosicionInicialPadre marks a child field of a separated line.
                    // Only these may be removed here.
                    if (Convert.ToString(dr["PosicionInicialPadre"]) != string.Empty)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        dtCampos = FileSeparator.EliminaCampoGuia(dtCampos, dr);
                        SeleccionaCampoFoco(grvDatos, false);
                        this.Cursor = Cursors.Default;
                    }
                    else
                    {
                        CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("dat_importacion_EliminarParciales"));
                    }
                }
                else
                {
                    if (Convert.ToString(dr["CampoInicialPadre"]) != string.Empty)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // XML child rows are removed directly from dtCampos, with no helper to
                        // recompute neighbouring rows.
                        dtCampos.Rows.Remove(dr);
                        SeleccionaCampoFoco(grvDatosXml, false);
                        this.Cursor = Cursors.Default; 
                    }
                    else
                    {
                        CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("dat_importacion_EliminarParciales"));
                    }
                    // Set in the XML branch whether or not a row was removed.
                    ModificadoPosicionCamposImportacion = true;
                }

            }
        }

        #endregion

        #region Eventos - Grid
        private void FileField_TxtFieldClick(object sender, EventArgs e)
        {
            // The click on a field guide is forwarded with its sender so EventoSeleccionaCampoGuia
            // can tell which guide was clicked.
            EventoSeleccionaCampoGuia(sender);
        }

        private void btnCargarFichero_MouseMove(object sender, MouseEventArgs e)
        {
            // The tooltip text is looked up through AccesoMensajes on every mouse move, so it
            // follows the current translation.
            toolTip.SetToolTip((Control)sender, AccesoMensajes.ObtenerTraduccion("SeleccionarFichero"));
        }

        private void grvDatosXml_GotFocus(object sender, EventArgs e)
        {
            // Set before SeleccionaCampoFoco, in the same order as in grvDatos_FocusedRowChanged.
            saltaEventoFoco = true;

            // The grid to re-sync is chosen by the file kind, not by the view that raised the
            // event.
            if (Path.GetExtension(txtFichero.Text).ToLower().Contains("xml"))
            {
                SeleccionaCampoFoco(grvDatosXml, false);
            }
            else
            {
                SeleccionaCampoFoco(grvDatos, false);
            }
        }

        /// <summary>
        /// Highlights the position and length cells of XML child rows (rows with a parent) in
        /// yellow with blue text, and gives their CampoInicial cell a white background.
        /// </summary>
        private void grvDatosXml_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            GridView grv = (GridView)sender;
            // Invalid handles and the auto-filter row have no DataRow behind them, so GetDataRow
            // would return null there.
            if (grv.IsValidRowHandle(e.RowHandle) && e.RowHandle != GridControl.AutoFilterRowHandle)
            {
                if ("PosicionInicialReal".Equals(e.Column.FieldName) || "Longitud".Equals(e.Column.FieldName))
                {
                    // The lower-case column name still resolves, because DataTable column lookup
                    // by name falls back to a case-insensitive match.
                    if (!string.IsNullOrEmpty(Convert.ToString((grv.GetDataRow(e.RowHandle))["campoInicialPadre"])))
                    {
                        e.Appearance.BackColor = Color.LightGoldenrodYellow;
                        e.Appearance.ForeColor = Color.RoyalBlue;
                    }
                }

                if ("CampoInicial".Equals(e.Column.FieldName) && !string.IsNullOrEmpty(Convert.ToString((grv.GetDataRow(e.RowHandle))["campoInicialPadre"])))
                {
                    e.Appearance.BackColor = Color.White;
                }

            }

        }
        #endregion
        #region Eventos - Objetos en el Header

        /// <summary>
        /// Evento genérico de apertura de fichero que es cargado
        /// En función del tipo de fichero llama a la función que corresponde con la extensión
        /// para procesarlo de forma correcta.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCargarFichero_Click(object sender, EventArgs e)
        {
            // Both flags describe the chosen file and decide which loader runs and whether the
            // file is rejected.
            bool esXls = false;
            bool esXml = false;
            // Unchecked FTP means a local file chosen through a dialog. Checked means a file
            // downloaded through FrmBuscarFtp, whose local copy is deleted once its fields are
            // read.
            if (!chkFtp.Checked)
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "All files (*.*)|*.*";
                openFileDialog.Title = AccesoMensajes.ObtenerTraduccion("AbreFicheroImportacion"); 
                // Starts the dialog at the file already configured, if any.
                openFileDialog.FileName = txtFichero.Text;

                if (openFileDialog.ShowDialog() == DialogResult.OK && openFileDialog.FileName.Length > 0)
                {
                    string fichero = openFileDialog.FileName.ToString();

                    // The position of the last backslash gives the bare file name. For example,
                    // "C:\datos\f.txt" gives "f.txt". With no backslash, pos is -1 and
                    // Substring(0) keeps the whole text.
                    int pos = fichero.LastIndexOf("\\");
                    if (Path.GetExtension(fichero).ToLower().Contains("xls"))
                    {
                        esXls = true;
                    }

                    if (Path.GetExtension(fichero).ToLower().Contains("xml"))
                    {
                        esXml = true;
                    }

                    var tipofichero = cboTipoFichero.SelectedValue.ToString();
                    {
                        txtFichero.Text = fichero;
                        txtFicheroRegular.Text = txtFichero.Text.Substring(pos + 1);


                        // Every import type is file based: each one resets its type settings before
                        // its fields are read from the sample file.
                        {

                            // Must run before loading, because the loaders that follow read the
                            // type-dependent settings it prepares.
                            InicializaDatosTipoFichero(tipofichero);

                            if (esXml)
                            {
                                // XML files are parsed down to the node level chosen in
                                // seNivelNodo.
                                CargarFicheroXml(true, Convert.ToInt32(seNivelNodo.Value));
                            }
                            else
                            {
                                int longfichero = 0;
                                // For fixed-width files, the display length comes from
                                // FileField.CalculaMaximoCamposGuia over the current fields.
                                // Separated files pass 0.
                                if (txtSeparator.Text == string.Empty)
                                {
                                    longfichero = FileField.CalculaMaximoCamposGuia(dtCampos);
                                }
                                CargaFicheroVariableYGeneraListaCampos(txtSeparator.Text, true, false, false, true, longfichero);
                            }
                        }
                    }
                }

                // Clears the FTP fields whenever a local file is being used, even if the dialog
                // was cancelled.
                txtSitioFtp.Text = string.Empty;
                txtDirectorioFtp.Text = string.Empty;
                txtFicheroFtp.Text = string.Empty;
                txtFtp.Text = string.Empty;
            }
            else
            {
                this.Cursor = Cursors.WaitCursor;

                // The XML grid is hidden during an FTP load, because only plain text files are
                // accepted from FTP.
                grdDatosXml.Visible = false;

                // Disabled while FrmBuscarFtp is open and re-enabled at the end, whether or not a
                // file arrived.
                btnCargarFichero.Enabled = false;

                // A non-numeric site id becomes 0.
                Int32.TryParse(txtSitioFtp.Text, out int idFtp);
                TypeDataFile tFichero = ObtenerTipoFichero();
                FrmBuscarFtp frmBuscarFtp = new FrmBuscarFtp(idFtp, txtDirectorioFtp.Text, txtFicheroFtp.Text, true, tFichero);
                frmBuscarFtp.ShowDialog();

                // An empty FicheroDescargado means nothing was downloaded, and the form is left as
                // it was.
                if (!string.IsNullOrEmpty(frmBuscarFtp.FicheroDescargado))
                {
                    string ficheroFtp = frmBuscarFtp.FicheroDescargado;

                    bool esxls = false;
                    esXml = false;

                    if (Path.GetExtension(ficheroFtp).ToLower().Contains("xls"))
                    {
                        esxls = true;
                    }

                    if (Path.GetExtension(ficheroFtp).ToLower().Contains("xml"))
                    {
                        esXml = true;

                    }

                    // Only text files are loaded from FTP. Spreadsheets and XML get a message.
                    if (!esxls && !esXml)
                    {
                        // Setting txtFichero also raises txtFichero_TextChanged, which clears
                        // errors and refreshes the image folder.
                        txtFichero.Text = ficheroFtp;

                        // The FTP site id, folder and file name are what the configuration keeps.
                        // The local path is only temporary.
                        txtSitioFtp.Text = Convert.ToString(frmBuscarFtp.IdFtp);
                        txtDirectorioFtp.Text = frmBuscarFtp.DirectorioFtp;
                        txtFicheroFtp.Text = frmBuscarFtp.FicheroFtp;

                        MostrarFicheroFtpSeleccionado();

                        var tipofichero = cboTipoFichero.SelectedValue.ToString();

                        InicializaDatosTipoFichero(tipofichero);
                        // Fields are generated from the downloaded copy before it is deleted
                        // below. This order is needed, because the loader reads txtFichero.
                        CargaFicheroVariableYGeneraListaCampos(txtSeparator.Text, true, false, false, true, 0);

                        // Removes the downloaded temporary copy and then clears txtFichero, so the
                        // form keeps only the FTP reference.
                        if (File.Exists(txtFichero.Text))
                        {
                            File.Delete(txtFichero.Text);
                        }

                        txtFichero.Text = string.Empty;
                    }
                    else
                    {
                        CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("dat_importacion_SoloFicheroTexto"));
                    }
                }

                frmBuscarFtp.Dispose();

                // Runs on every FTP path, including cancel and rejected files.
                btnCargarFichero.Enabled = true;

                this.Cursor = Cursors.Default;
            }
        }

        private void txtSeparator_TextChanged(object sender, EventArgs e)
        {
            // Skipped during the form's load and unload, so a separator set from stored data does
            // not rebuild the fields.
            if (!cargando && !descargando)
            {
                // The fields are rebuilt only when the separator differs from
                // separadorOriginalFichero. Retyping the original separator does not rebuild them.
                if (separadorOriginalFichero != txtSeparator.Text)
                {
                    CambioSeparadorCampos(separadorOriginalFichero, txtSeparator.Text);
                }
            }
            // The separator display and the tab button text are refreshed on every change,
            // including during load.
            MostrarSeparadorEnTexto();
            ActualizaTextosBotonSeparadorTabulador();
        }
        #endregion

        #region Eventos - Curcillo intermitente
        private void grvDatos_VisibleRecordIndexChanged(object sender, DevExpress.XtraGrid.Views.Layout.Events.LayoutViewVisibleRecordIndexChangedEventArgs e)
        {
            // grvDatos is used only for non-XML files, so its scrolling re-syncs the highlight
            // only then.
            if (!Path.GetExtension(txtFichero.Text).ToLower().Contains("xml"))
            {
                SeleccionaCampoFoco(grvDatos, false);
            }
        }
        #endregion

        #region Eventos.Modificación valores Gridviews

        /// <summary>
        /// Shared by both views. It accepts a GridView only for XML files and a LayoutView only for
        /// other files, and returns for any other pairing. For the changed column it updates the
        /// focused row and the dependent lists.
        /// </summary>
        private void grvDatos_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            bool posicionvalida = false;
            DataRow row = null;
            bool esXml = false;

            if (Path.GetExtension(txtFichero.Text).ToLower().Contains("xml"))
            {
                esXml = true;
            }

            // The view's type name is compared as text. The non-short-circuit & is harmless here,
            // because both sides are plain values.
            if (sender.GetType().Name.Equals("GridView") & esXml)
            {
                ModificadoCamposImportacion = true;
                
                GridView layout = (GridView)sender;

                // Values are written to the focused row, while validity is checked on e.RowHandle.
                row = layout.GetDataRow(layout.FocusedRowHandle);
                posicionvalida = layout.IsValidRowHandle(e.RowHandle);
            }
            else if (sender.GetType().Name.Equals("LayoutView") & !esXml)
            {
                ModificadoCamposImportacion = true;

                LayoutView layout = (LayoutView)sender;

                row = layout.GetDataRow(layout.FocusedRowHandle);
                posicionvalida = layout.IsValidRowHandle(e.RowHandle);
            }
            else
            {
                return;
            }

            // Picking a field name resolves its IdCampo through dtNombreCampo, then reloads the
            // type and group choices for that field. Returns at the end, so no other column check
            // runs.
            if ("CampoTraducido".Equals(e.Column.FieldName))
            {

                if (posicionvalida)
                {
                    string campo = Convert.ToString(e.Value);
                    string idcampo = ObtenerIdCampoGeneral(campo, dtNombreCampo);
                    if (row != null)
                    {
                        row["IdCampo"] = idcampo;
                        row["CampoTraducido"] = campo;
                    }

                    if (esXml)
                    {
                        // valorTipoCargado carries the type loaded last into the next call, and
                        // its new value decides the default type below.
                        valorTipoCargado = CargarTiposCampo(idcampo, row, ricTypeXml, valorTipoCargado);
                        SeleccionaTipoLista(row, ricTypeXml, 0);

                        // Unless CommonClasses.Globales.CS_1000 is set, the group is cleared, because it may not
                        // fit the newly chosen field.
                        if (!CommonClasses.Globales.CS_1000)
                        {
                            row["GrupoTraducido"] = string.Empty;
                        }

                        CargarGruposCampo(idcampo, row, gcGroupXml, ricGroupNumberXml);
                    }
                    else
                    {
                        valorTipoCargado = CargarTiposCampo(idcampo, row, ricType, valorTipoCargado);
                        // A "decimal_price" field preselects list index 4, or index 1 when
                        // CommonClasses.Globales.CS_1000 is set. Other fields take index 0.
                        if (valorTipoCargado == "decimal_price")
                        {
                            int idposicion = 4;
                            if (CommonClasses.Globales.CS_1000)
                            {
                                idposicion = 1;
                            }

                            SeleccionaTipoLista(row, ricType, idposicion);
                            ricType.Sorted = true;
                        }
                        else
                        {
                            ricType.Sorted = true;
                            SeleccionaTipoLista(row, ricType, 0);
                        }

                        if (!CommonClasses.Globales.CS_1000)
                        {
                            row["IdGrupoArticulo"] = string.Empty;
                            row["GrupoTraducido"] = string.Empty;
                        }

                        // The non-XML grid also passes ricLenghtCode, so the group column can
                        // switch to a code-length editor for some fields.
                        CargarGruposCampo(idcampo, row, gcGroup, ricListaGrupos, ricLenghtCode);
                    }

                    // The transformation list is narrowed to those valid for the new field.
                    FiltrarTransformacionesCampo(idcampo);

                    // Duplicate checking applies only to fixed-width and separated files. Each
                    // uses its own helper on dtCampos.
                    if (!esXml)
                    {
                        if (txtSeparator.Text == string.Empty)
                        {
                            FileField.MuestraCamposRepetidos(dtCampos);
                        }
                        else
                        {
                            FileSeparator.MuestraCamposRepetidos(dtCampos);
                        }
                    }
                }
                return;
            }

            if ("TipoTraducido".Equals(e.Column.FieldName))
            {
                if (posicionvalida)
                {
                    // An empty type is ignored, so clearing the cell keeps the previous IdTipo.
                    if (!string.IsNullOrEmpty(Convert.ToString((e.Value))))
                    {
                        string campo = Convert.ToString(e.Value);
                        string idcampo = ObtenerIdTipoGeneral(campo);
                        // Both the type id and its code id are looked up from the shown name and
                        // stored together, so the row stays consistent.
                        int idTipoCodigo = ObtenerIdCodigoTipoCampo(campo);
                        
                        if (row != null)
                        {
                            row["IdTipo"] = idcampo;
                            row["TipoTraducido"] = campo;
                            row["IdCodigoTipoCampo"] = idTipoCodigo;
                            
                        }

                    }

                }
            }

            if ("Longitud".Equals(e.Column.FieldName))
            {

                if (posicionvalida)
                {
                    // Non-numeric text becomes 0 through TryParse.
                    Int32.TryParse(Convert.ToString(e.Value), out int valor);
                    if (row != null)
                    {
                        if (esXml)
                        {
                            // For XML, only child rows can have their length changed. Top-level
                            // rows keep theirs.
                            if (!string.IsNullOrEmpty(Convert.ToString(row["CampoInicialPadre"])))
                            {
                                CambiaLongitud(row, valor);
                            }
                        }
                        else
                        {
                            // Top-level rows (no PosicionInicialPadre) are fixed-width guides,
                            // handled by FileField. Child rows of separated lines are handled by
                            // FileSeparator.
                            if (Convert.ToString(row["PosicionInicialPadre"]) == string.Empty)
                            {
                                FileField.CambiaLongitud(row, valor);
                            }
                            else
                            {
                                FileSeparator.CambiaLongitud(row, valor);
                            }
                        }
                    }
                }
            }

            // Either position column goes through the same handling, split by file kind and parent
            // as for Longitud.
            if ("PosicionInicial".Equals(e.Column.FieldName)||"PosicionInicialReal".Equals(e.Column.FieldName))
            {
                if (posicionvalida)
                {
                    Int32.TryParse(Convert.ToString(e.Value), out int valor);
                    if (row != null)
                    {
                        if (esXml)
                        {
                            if (!string.IsNullOrEmpty(Convert.ToString(row["CampoInicialPadre"])))
                            {
                                CambiaPosicionInicial(row, valor);
                            }
                        }
                        else
                        {
                            if (Convert.ToString(row["PosicionInicialPadre"]) == string.Empty)
                            {
                                FileField.CambiaPosicionInicial(row, valor);
                            }
                            else
                            {
                                FileSeparator.CambiaPosicionInicial(row, valor);
                            }
                        }
                    }
                }
            }

            if ("GrupoTraducido".Equals(e.Column.FieldName))
            {

                if (posicionvalida)
                {
                    // The editor in use decides how the group value is stored. With a
                    // single-choice list, the chosen value is both the id and the text.
                    if ((e.Column.ColumnEdit == ricListaGrupos))
                    {
                        if (row != null)
                        {
                            row["IdGrupoArticulo"] = e.Value;
                            row["GrupoTraducido"] = e.Value;
                        }
                    }
                    else if (e.Column.ColumnEdit.EditorTypeName.Equals("CheckedComboBoxEdit"))
                    {
                        string valor = string.Empty;
                        // A checked list gives comma-separated names. For example, "A, B" splits
                        // into "A" and " B", each is trimmed and mapped by ObtenerGrupoGeneral,
                        // and the ids are joined again with commas.
                        string[] dato = Convert.ToString(e.Value).Split(Convert.ToChar(","));
                        for (int i = 0; i < dato.Length; i++)
                        {
                            string idgrupo = ObtenerGrupoGeneral(dato[i].Trim());
                            if (i == 0)
                            {
                                valor = idgrupo;
                            }
                            else
                            {
                                valor = valor + "," + idgrupo;
                            }

                        }

                        if (row != null)
                        {
                            row["IdGrupoArticulo"] = valor;
                            row["GrupoTraducido"] = e.Value;
                        }
                    }
                    else if ((e.Column.ColumnEdit == ricLenghtCode))
                    {
                        // With the code-length editor, the value is stored in LongitudCodigo
                        // instead of the group columns.
                        row["LongitudCodigo"] = e.Value;
                    }


                }
            }
        }

        private void grvDatos_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Set before SeleccionaCampoFoco, as in grvDatosXml_GotFocus.
            saltaEventoFoco = true;
            if (Path.GetExtension(txtFichero.Text).ToLower().Contains("xml"))
            {
                SeleccionaCampoFoco(grvDatosXml, false);
            }
            else
            {
                SeleccionaCampoFoco(grvDatos, false);
            }
        }
        #endregion

        #region Eventos- Campos editables
        /// <summary>
        /// ResaltaLineaInicial returns a negative value to reject the starting line, and then the
        /// edit is cancelled. Non-numeric input is not cancelled here.
        /// </summary>
        private void seLineaInicial_EditValueChanging(object sender, ChangingEventArgs e)
        {
            decimal posicionFinal = 0;
            if (decimal.TryParse(Convert.ToString(e.NewValue), out posicionFinal))
            {
                posicionFinal = ResaltaLineaInicial(posicionFinal, rtbFileImportacion);
                if (posicionFinal >= 0)
                {
                    SeleccionaCampoFoco(grvDatos, false);
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Limits a field's start position to the range 0 to the maximum for the focused row. The
        /// maximum comes from MaximaPosicionInicial (XML child rows), FileField (top-level rows) or
        /// FileSeparator (child rows of separated lines).
        /// </summary>
        private void risLocation_EditValueChanging(object sender, ChangingEventArgs e)
        {
            bool esxml = false;
            if (Path.GetExtension(txtFichero.Text).ToLower().Contains("xml"))
            {
                esxml = true;
            }

            decimal posicionFinalContenidomax = 0;


            decimal posicionFinalValor = 0;
            if (decimal.TryParse(Convert.ToString(e.NewValue), out posicionFinalValor))
            {
                DataRow dr = null;
                if (esxml)
                {
                    dr = ((GridView)grvDatosXml).GetDataRow(((GridView)grvDatosXml).FocusedRowHandle);
                    if (dr != null)
                    {
                        if (!string.IsNullOrEmpty(Convert.ToString(dr["CampoInicialPadre"])))
                        {
                            // XML top-level rows, or no focused row, leave the maximum at 0, so
                            // only 0 passes the check below.
                            posicionFinalContenidomax = MaximaPosicionInicial();
                        }
                    }
                }
                else
                {
                    dr = ((ColumnView)grvDatos).GetDataRow(((ColumnView)grvDatos).FocusedRowHandle);
                    if (dr != null)
                    {
                        if (Convert.ToString(dr["PosicionInicialPadre"]) == string.Empty)
                        {
                            posicionFinalContenidomax = FileField.MaximaPosicionInicial();
                        }
                        else
                        {
                            posicionFinalContenidomax = FileSeparator.MaximaPosicionInicial();
                        }
                    }
                }
                // For example, with a maximum of 120, typing 130 cancels the edit and restores the
                // old value.
                if (posicionFinalValor < 0 || posicionFinalValor > posicionFinalContenidomax)
                {
                    e.Cancel = true;
                    e.NewValue = e.OldValue;
                }
            }
        }

        /// <summary>
        /// Checks a new length against the maximum for the focused row. For fixed-width top-level
        /// rows, a length past the end reloads the file wider instead of refusing it.
        /// </summary>
        private void risLenght_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // estatico true means the limit is fixed and an out-of-range value is refused. It is
            // cleared only for fixed-width top-level rows.
            bool estatico = true;
            int logestatico = 0;
            bool esxml = false;
            if (Path.GetExtension(txtFichero.Text).ToLower().Contains("xml"))
            {
                esxml = true;
            }
            decimal posicionFinalContenidomax = 0;


            decimal posicionFinalValor = 0;
            if (decimal.TryParse(Convert.ToString(e.NewValue), out posicionFinalValor))
            {
                if (esxml)
                {
                    DataRow dr = ((GridView)grvDatosXml).GetDataRow(((GridView)grvDatosXml).FocusedRowHandle);
                    if (dr != null)
                    {
                        if (!string.IsNullOrEmpty(Convert.ToString(dr["CampoInicialPadre"])))
                        {
                            posicionFinalContenidomax = MaximaPosicionFinal();
                        }
                    }
                }
                else
                {
                    DataRow dr = ((ColumnView)grvDatos).GetDataRow(((ColumnView)grvDatos).FocusedRowHandle);
                    if (dr != null)
                    {
                        if (Convert.ToString(dr["PosicionInicialPadre"]) == string.Empty)
                        {
                            estatico = false;
                            // FileField.MaximaPosicionFinal also returns, through logestatico, the
                            // base length used when widening.
                            posicionFinalContenidomax = FileField.MaximaPosicionFinal(ref logestatico);
                        }
                        else
                        {
                            posicionFinalContenidomax = FileSeparator.MaximaPosicionFinal();
                        }
                    }
                }

                if (posicionFinalValor <= 0 || posicionFinalValor > posicionFinalContenidomax)
                {
                    if (posicionFinalValor > posicionFinalContenidomax)
                    {
                        if (!estatico)
                        {
                            // Widening is capped at 2048. For example, with logestatico 100 and a
                            // maximum of 150, typing 200 reloads with length 300 and keeps the
                            // edit. Typing 3000 is refused.
                            if (posicionFinalValor <= 2048)
                            {
                                int conteo = logestatico + Convert.ToInt32(posicionFinalValor);
                                CargaFicheroVariableYGeneraListaCampos(txtSeparator.Text, true, false, false, true, conteo);
                            }
                            else
                            {
                                estatico = true;
                            }
                        }
                    }

                    // Rows with a fixed limit, and lengths of 0 or less, get the old value back. For example, a length of 0
                    // on an XML child row is cancelled.
                    if (estatico || posicionFinalValor <= 0)
                    {
                        e.Cancel = true;
                        e.NewValue = e.OldValue;
                    }
                }
            }
        }

        /// <summary>
        /// Changing the operation reloads the field-name list for that operation and file type into
        /// ricName, and dtNombreCampo is replaced.
        /// </summary>
        private void cboTipoOperacion_SelectedIndexChanged(object sender, EventArgs e)
        {
            ModificadoVinculadoImportacion = true;
            if (((ComboBox)sender).SelectedValue != null)
            {
                string operacion = ((ComboBox)sender).SelectedValue.ToString();
                string tipoFichero = cboTipoFichero.SelectedValue.ToString();
                DataDesignManager dataDesign = new DataDesignManager(oConexionImport);
                dtNombreCampo = dataDesign.CargarCamposImportacion(ricName, operacion, tipoFichero);
                // Unless CommonClasses.Globales.CS_1000 is set, the same names are also attached to the XML
                // grid's editor.
                if (!CommonClasses.Globales.CS_1000)
                {
                    dataDesign.AsociarCamposImportacion(dtNombreCampo, ricNameXml);
                   
                }
            }
        }

        private void txtNombreImportacion_TextChanged(object sender, EventArgs e)
        {
            ModificadoVinculadoImportacion = true;
        }

        /// <summary>
        /// Also runs when code sets or clears txtFichero, such as after an FTP load or an FTP
        /// toggle. It clears the errors and mirrors the path into txtCarpetaImagen to refresh the
        /// thumbnails.
        /// </summary>
        private void txtFichero_TextChanged(object sender, EventArgs e)
        {
            ModificadoVinculadoImportacion = true;
            vaciarErrores();

            txtCarpetaImagen.Text = txtFichero.Text;
            MostrarImagenensThumbnail(txtCarpetaImagen.Text);
        }

        private void seLineaInicial_EditValueChanged(object sender, EventArgs e)
        {
            ModificadoVinculadoImportacion = true;
        }

        private void chkActivo_CheckedChanged(object sender, EventArgs e)
        {
            ModificadoVinculadoImportacion = true;
        }

        #endregion

        #region Eventos-FTP

        /// <summary>
        /// Switching between local and FTP files always clears the chosen file and resets the FTP
        /// site to "0". It also swaps which name box is visible: the local name and wildcard label,
        /// or the FTP summary.
        /// </summary>
        private void chkFtp_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkFtp.Checked)
            {
                txtSitioFtp.Text = "0";
                txtSitioFtp.Focus();
                txtDirectorioFtp.Text = string.Empty;
                txtFicheroFtp.Text = string.Empty;
                txtFtp.Text = string.Empty;
                txtFichero.Text = string.Empty;
                txtFichero.BringToFront();
                txtFicheroRegular.Text = string.Empty;
                txtFicheroRegular.Visible = true;
                lblNombreFicheroComodin.Visible = true;
            }
            else
            {
            txtFichero.Text = string.Empty;
            txtFicheroRegular.Text = string.Empty;
            txtFicheroRegular.Visible = false;
            lblNombreFicheroComodin.Visible = false;
            txtSitioFtp.Text = "0";
            txtDirectorioFtp.Text = string.Empty;
            txtFicheroFtp.Text = string.Empty;

            // With the fields just cleared, this shows an empty FTP selection before txtFtp is
            // brought to the front.
            MostrarFicheroFtpSeleccionado();
            txtFtp.BringToFront();
            }



        }


        private void txtSitioFtp_TextChanged(object sender, EventArgs e)
        {
            ModificadoVinculadoImportacion = true;
        }

        private void txtDirectorioFtp_TextChanged(object sender, EventArgs e)
        {
            ModificadoVinculadoImportacion = true;
        }

        private void txtFicheroFtp_TextChanged(object sender, EventArgs e)
        {
            ModificadoVinculadoImportacion = true;
            vaciarErrores();
        }


        #endregion
        #region Eventos-RepositoryItem

        /// <summary>
        /// Validates a group number as it is typed. Text after a dash that is not the first
        /// character is dropped, so "12 - Norte" keeps "12". The number must be from 0 to 9999,
        /// meaning at most four digits. Otherwise the old value is restored and an error is shown
        /// on the group column.
        /// </summary>
        private void ricGroupNumber_EditValueChanging(object sender, ChangingEventArgs e)
        {
            bool esxml = false;
            bool vacio = false;
            DataRow dr = null;
            if (!Path.GetExtension(txtFichero.Text).ToLower().Contains("xml"))
            {
                dr = ((ColumnView)grvDatos).GetDataRow(((ColumnView)grvDatos).FocusedRowHandle);
                // Previous errors are cleared first, so only the current value's error shows.
                if (dr != null)
                {
                    ((ColumnView)grvDatos).ClearColumnErrors();
                }
            }
            else
            {
                esxml = true;
                dr = ((GridView)grvDatosXml).GetDataRow(((GridView)grvDatosXml).FocusedRowHandle);
                if (dr != null)
                {
                    ((GridView)grvDatosXml).ClearColumnErrors();
                }
            }
            if (dr != null)
            {
                int numero = 0;
                string dato = Convert.ToString(e.NewValue);
                int pos = Convert.ToString(e.NewValue).IndexOf("-");
                if (pos > 0)
                {
                    dato = Convert.ToString(e.NewValue).Substring(0, pos).Trim();
                }
                string mensaje = string.Empty;
                // An empty value is accepted unchanged.
                if (!string.IsNullOrEmpty(dato))
                {
                    if (FuncionesComunes.IsNumeric(dato))
                    {

                        Int32.TryParse(dato, out numero);
                        if (numero > 9999)
                        {
                            vacio = true;
                            mensaje = "Error: " + AccesoMensajes.ObtenerTraduccion("MaximaLongitud") + " 4";
                        }
                        else if (numero < 0)
                        {
                            vacio = true;
                            mensaje = "Error: " + AccesoMensajes.ObtenerTraduccion("MinimoValor") + " 0";
                        }
                    }
                    else
                    {
                        vacio = true;
                        mensaje = "Error: " + AccesoMensajes.ObtenerTraduccion("NoNumerico");
                    }

                    if (vacio)
                    {
                        e.Cancel = true;
                        e.NewValue = e.OldValue;
                        if (esxml)
                        {
                            ((GridView)grvDatosXml).SetColumnError(gcGroupXml, mensaje);
                        }
                        else
                        {
                            ((ColumnView)grvDatos).SetColumnError(gcGroup, mensaje);
                        }
                    }
                    else
                    {
                        // Only the numeric part is kept in the cell. For example, "7 - Sur" is
                        // stored as "7".
                        e.NewValue = dato;
                    }
                }
            }
        }

        #endregion

        #region Eventos - Editores gridview

        /// <summary>
        /// Clears the column errors on the view that matches the file kind, so an error set while
        /// typing a group number does not stay after the editor is validated.
        /// </summary>
        private void grvDatos_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            bool esXml = false;
            if (Path.GetExtension(txtFichero.Text).ToLower().Contains("xml"))
            {
                esXml = true;
            }

            if (sender.GetType().Name.Equals("GridView") & esXml)
            {
                ((GridView)grvDatosXml).ClearColumnErrors();
            }
            else if (sender.GetType().Name.Equals("LayoutView") & !esXml)
            {
                ((ColumnView)grvDatos).ClearColumnErrors();
            }
        }
        #endregion

        #endregion
    }
}
