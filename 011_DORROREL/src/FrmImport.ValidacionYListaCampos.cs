/*
 * Drives the import-job settings form. It shows and hides panels according to the chosen data type
 * and the extension of the sample file, validates a job before it is added, copied or modified,
 * and deletes a job together with its field and transformation rows. Field definitions are built
 * from a sample file shown in rtbFileImportacion: FileField handles the empty-separator (fixed
 * position) case, FileSeparator handles delimited text, and XML uses its own grid. Most methods
 * read txtSeparator to pick a path, so XML and Excel force it to a tab. Inserts, updates and
 * unbound-data updates all save through GuardaCamposImportacionTransformacion.
 */
using System;
using System.Data;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;


using CommonClasses;
using GeneralIntegration;
using DataDesignManager = DORROREL.DataDesignManager;

namespace DORROREL
{
    public partial class FrmImport : FrmBase
    {
        #region Funciones auxiliares
        /// <summary>
        /// Arranges the panels for a data type name, which is the text of a FileConfig.TypeDataFile
        /// value, and for the extension in txtFichero. There are three groups: tabular data types
        /// get the separator or XML panels, restore and configuration types get no field mapping,
        /// and image types get the image panel. A name in none of the groups leaves every control
        /// as it was.
        /// </summary>
        private void InicializaDatosTipoFichero(string tipoFichero)
        {
            // Contains("xls") matches both .xls and .xlsx, so either one counts as Excel; flgXml
            // matches .xml the same way.
            bool flgFichero = false;
            bool flgXml = false;

            if (Path.GetExtension(txtFichero.Text).ToLower().Contains("xls"))
                flgFichero = true;
            if (Path.GetExtension(txtFichero.Text).ToLower().Contains("xml"))
                flgXml = true;

            if (tipoFichero.Equals(FileConfig.TypeDataFile.ARTICLES.ToString())
                || tipoFichero.Equals(FileConfig.TypeDataFile.PROVIDER_INFORMATION.ToString())
                || tipoFichero.Equals(FileConfig.TypeDataFile.TEMPORARYOFFERS.ToString())
                )
            {
                // The types in the next list show only the operation panel; articles reach the
                // else and show both.
                if (tipoFichero.Equals(FileConfig.TypeDataFile.PROVIDER_INFORMATION.ToString())
                    || tipoFichero.Equals(FileConfig.TypeDataFile.TEMPORARYOFFERS.ToString())
                    )
                {
                    panelTipoOperacion.Visible = true;
                    chkSeccionMasCodigo.Visible = false;
                }
                else
                {
                    panelTipoOperacion.Visible = true;
                    chkSeccionMasCodigo.Visible = true;
                }
                // The image panel is hidden for every tabular type, whatever the file turns out to
                // be.
                panelImagenArticulo.Visible = false;

                // XML: the separator is pinned to a tab and hidden, the node-level panel replaces
                // it, FTP is unchecked and disabled, and the XML grid is brought forward instead
                // of the field grid.
                if (flgXml)
                {
                    panelLineaInicial.Visible = false;
                    // A non-empty separator sends btnAddCampo_Click down the delimited path, so
                    // forcing a tab makes XML count as delimited there.
                    if (txtSeparator.Text != "\t")
                        txtSeparator.Text = "\t";
                    panelSeparador.Visible = false;
                    panelNivelNodo.Visible = true;
                    panelNivelNodo.BringToFront();
                    chkFtp.Checked = false;
                    chkFtp.Enabled = false;
                    panelCampos.Visible = false;
                    panelXml.Visible = true;
                    panelXml.BringToFront();
                }
                else
                {
                    panelLineaInicial.Visible = true;
                    panelSeparador.Visible = true;
                    panelSeparador.BringToFront();
                    // Excel sheets are treated as tab-separated: the separator is fixed to a tab
                    // and locked, and FTP is unchecked and disabled. Other text files keep an
                    // editable separator and may use FTP, with the FTP check state kept.
                    if (flgFichero)
                    {
                        if (txtSeparator.Text != "\t")
                            txtSeparator.Text = "\t";
                        txtSeparator.Enabled = false;
                        btnTab.Enabled = false;
                        panelNivelNodo.Visible = false;
                        chkFtp.Checked = false;
                        chkFtp.Enabled = false;
                    }
                    else
                    {
                        txtSeparator.Enabled = true;
                        btnTab.Enabled = true;
                        panelNivelNodo.Visible = false;
                        chkFtp.Enabled = true;
                    }
                    panelCampos.Visible = true;
                    // panelGrid is raised first and panelFile second, so panelFile ends up
                    // frontmost of the two.
                    panelGrid.BringToFront();
                    panelFile.BringToFront();
                    panelXml.Visible = false;
                }
            }
            else if (tipoFichero.Equals(FileConfig.TypeDataFile.IMAGES.ToString())
                )
            {
                // Any path with an extension is cleared. Image jobs are validated on the folder in
                // txtCarpetaImagen rather than on txtFichero.
                if (Path.GetExtension(txtFichero.Text).Trim().Length > 0)
                {
                    txtFichero.Text = string.Empty;
                    txtFicheroRegular.Text = string.Empty;
                    txtSitioFtp.Text = string.Empty;
                    txtDirectorioFtp.Text = string.Empty;
                    txtFicheroFtp.Text = string.Empty;
                    txtFtp.Text = string.Empty;
                }
                panelLineaInicial.Visible = false;
                if (txtSeparator.Text != string.Empty)
                    txtSeparator.Text = string.Empty;
                panelSeparador.Visible = false;
                panelNivelNodo.Visible = false;
                panelTipoOperacion.Visible = false;
                chkFtp.Checked = false;
                chkFtp.Enabled = false;
                chkSeccionMasCodigo.Visible = false;
                // The image list is emptied every time an image type is applied, so it never shows
                // items from an earlier selection.
                lvwImagenes.Items.Clear();
                panelImagenArticulo.Visible = true;
                panelImagenArticulo.BringToFront();
                panelCampos.Visible = false;
                panelXml.Visible = false;

                // The naming choices are filled last, once the image panel is in front.
                CargarTiposImagen(tipoFichero);
            }    
        }

        /// <summary>
        /// Rebuilds dtTipoImagen with the naming rules allowed for an image type. ImagenArticulo
        /// and ImagenArticuloComprobacionNoExiste offer naming by article code and by image id.
        /// ImagenArticuloComprobacionExiste offers only naming by image id. Column 0 holds the enum
        /// name and column 1 the translated text.
        /// </summary>
        private void CargarTiposImagen(string tipoFichero)
        {
            // The old index is read before clearing so it can be restored. For example, index 1
            // survives a switch between the two two-row types, but it falls back to 0 when the
            // one-row type leaves only row 0.
            int index = cboTipoImagen.SelectedIndex;

            // Clearing removes the rows and keeps the columns. A type other than images leaves the
            // table empty, and then no index is set.
            dtTipoImagen.Clear();
            if (tipoFichero == FileConfig.TypeDataFile.IMAGES.ToString())
            {
                DataRow drTipoImagen = dtTipoImagen.NewRow();
                drTipoImagen[0] = FileConfig.TypeImageImport.ARTICLE.ToString();
                drTipoImagen[1] = AccesoMensajes.ObtenerTraduccion("dat_importacion_NombreImagen_CodigoArticulo");
                dtTipoImagen.Rows.Add(drTipoImagen);

                drTipoImagen = dtTipoImagen.NewRow();
                drTipoImagen[0] = FileConfig.TypeImageImport.ORDER.ToString();
                drTipoImagen[1] = AccesoMensajes.ObtenerTraduccion("dat_importacion_NombreImagen_IdImagen");
                dtTipoImagen.Rows.Add(drTipoImagen);
            }
            // The same table object is rebound after being refilled, and Refresh redraws the combo
            // with the new rows.
            cboTipoImagen.DataSource = dtTipoImagen;
            cboTipoImagen.Refresh();
            if (dtTipoImagen.Rows.Count > 0)
            {
                if (index >= 0 && index < dtTipoImagen.Rows.Count)
                    cboTipoImagen.SelectedIndex = index;
                else
                    cboTipoImagen.SelectedIndex = 0;
            }
            // With per-scale images, riTipoImagen's items are replaced by the TextoTipoImagen
            // values, in the same order as the rows.
            if (CommonClasses.Globales.flgImagenesPorBalanza)
            {
                riTipoImagen.Items.Clear();
                foreach (DataRow drTipoImagen in dtTipoImagen.Rows)
                {
                    riTipoImagen.Items.Add(drTipoImagen["TextoTipoImagen"]);
                }
            }
        }
        #endregion Funciones auxiliares

        #region Funciones genericas
        /// <summary>
        /// Checks the form for the named operation and returns false at the first failure, marking
        /// the control with the error provider and giving it focus. Alta and Copiar need a new
        /// unique id and a unique name; Modificacion needs a name not used by another id. Both then
        /// need either an FTP site and remote file or, without FTP, a file, or a folder for image
        /// types. Baja and unknown operations pass.
        /// </summary>
        public override bool ValidarDatos(string Operacion)
        {
            bool returnValue = true;
            string mensaje = string.Empty;

            // Earlier error marks are cleared first, so only the current failure is shown.
            vaciarErrores();

            switch (Operacion)
            {
                case "Alta":
                case "Copiar":
                    // Each break inside an if leaves the switch, so checks after the first failure
                    // never run.
                    if (string.IsNullOrEmpty(txtIdImportacion.Text))
                    {
                        // mensaje is reused. The short text goes to the error icon, then the full
                        // sentence, with [] replaced by the field label, goes to the message box
                        // shown at the end.
                        mensaje = AccesoMensajes.ObtenerTraduccion("CampoObligatorio");
                        error.SetError(txtIdImportacion, mensaje);
                        mensaje = AccesoMensajes.ObtenerTraduccion("ElCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_importacion_IdImportacion"));
                        txtIdImportacion.Focus();
                        returnValue = false;
                        break;
                    }

                    // The id goes into the filter unquoted, so the DataTable expression compares
                    // it as a number. For example, id 12 gives "IdImportacion =12".
                    string filtroIdImportacion = "IdImportacion =" + txtIdImportacion.Text;
                    // Only rows already loaded in the screen table of dsPantalla are searched for
                    // a duplicate id.
                    if (dsPantalla.Tables[tablaPantalla].Select(filtroIdImportacion).Length != 0)
                    {
                        mensaje = AccesoMensajes.ObtenerTraduccion("YaExisteElRegistro");
                        error.SetError(txtIdImportacion, mensaje);
                        txtIdImportacion.Focus();
                        returnValue = false;
                        break;
                    }

                    if (string.IsNullOrEmpty(txtNombreImportacion.Text))
                    {
                        mensaje = AccesoMensajes.ObtenerTraduccion("CampoObligatorio");
                        error.SetError(txtNombreImportacion, mensaje);
                        mensaje = AccesoMensajes.ObtenerTraduccion("ElCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_importacion_NombreImportacion"));
                        txtNombreImportacion.Focus();
                        returnValue = false;
                        break;
                    }

                    #region Control Nombre Importacion
                    {
                        // Single quotes are doubled for the quoted filter literal. For example, a
                        // name written it's becomes it''s, which matches the stored text it's.
                        string nombreImportacion = txtNombreImportacion.Text.Replace("'", "''");

                        if (dsPantalla.Tables[tablaPantalla].Select("NombreImportacion = '" + nombreImportacion + "'").Length != 0)
                        {
                            mensaje = AccesoMensajes.ObtenerTraduccion("YaExisteElRegistro");
                            error.SetError(txtNombreImportacion, mensaje);
                            txtNombreImportacion.Focus();
                            returnValue = false;
                            break;
                        }
                    }
                    #endregion Control Nombre Importacion

                    if (chkFtp.Checked)
                    {
                        // TryParse yields 0 when txtSitioFtp is empty or not numeric, and 0 fails
                        // the positive-site rule. Both FTP errors are shown on txtFtp, not on the
                        // site or file boxes.
                        int sitioFTP = 0;
                        int.TryParse(txtSitioFtp.Text, out sitioFTP);
                        if (sitioFTP <= 0)
                        {
                            mensaje = AccesoMensajes.ObtenerTraduccion("CampoObligatorio");
                            error.SetError(txtFtp, mensaje);
                            mensaje = AccesoMensajes.ObtenerTraduccion("ElCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_importacion_FicheroImportacion"));
                            txtFtp.Focus();
                            returnValue = false;
                            break;
                        }
                        if (string.IsNullOrEmpty(txtFicheroFtp.Text))
                        {
                            mensaje = AccesoMensajes.ObtenerTraduccion("CampoObligatorio");
                            error.SetError(txtFtp, mensaje);
                            mensaje = AccesoMensajes.ObtenerTraduccion("ElCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_importacion_FicheroImportacion"));
                            txtFtp.Focus();
                            returnValue = false;
                            break;
                        }
                    }
                    else
                    {
                        if (!chkFtp.Checked)
                        {
                            // SelectedValue.ToString() needs a type to be selected. The three
                            // image types need a folder, and every other type needs a file path.
                            var tipoFicheroValue = cboTipoFichero.SelectedValue.ToString();
                            if (!tipoFicheroValue.Equals(FileConfig.TypeDataFile.IMAGES.ToString())
                                )
                            {
                                if (string.IsNullOrEmpty(txtFichero.Text))
                                {
                                    mensaje = AccesoMensajes.ObtenerTraduccion("CampoObligatorio");
                                    error.SetError(txtFichero, mensaje);
                                    mensaje = AccesoMensajes.ObtenerTraduccion("ElCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_importacion_FicheroImportacion"));
                                    txtFichero.Focus();
                                    returnValue = false;
                                    break;
                                }
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(txtCarpetaImagen.Text))
                                {
                                    mensaje = AccesoMensajes.ObtenerTraduccion("CampoObligatorio");
                                    error.SetError(txtCarpetaImagen, mensaje);
                                    mensaje = AccesoMensajes.ObtenerTraduccion("ElCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_importacion_CarpetaImportacion"));
                                    txtCarpetaImagen.Focus();
                                    returnValue = false;
                                    break;
                                }
                            }
                        }
                    }
                    break;
                // Same as Alta, but the id is only required and not checked for duplicates,
                // because the job being edited is already in the table.
                case "Modificacion":
                    if (string.IsNullOrEmpty(txtIdImportacion.Text))
                    {
                        mensaje = AccesoMensajes.ObtenerTraduccion("CampoObligatorio");
                        error.SetError(txtIdImportacion, mensaje);
                        mensaje = AccesoMensajes.ObtenerTraduccion("ElCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_importacion_IdImportacion"));
                        txtIdImportacion.Focus();
                        returnValue = false;
                        break;
                    }

                    if (string.IsNullOrEmpty(txtNombreImportacion.Text))
                    {
                        mensaje = AccesoMensajes.ObtenerTraduccion("CampoObligatorio");
                        error.SetError(txtNombreImportacion, mensaje);
                        mensaje = AccesoMensajes.ObtenerTraduccion("ElCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_importacion_NombreImportacion"));
                        txtNombreImportacion.Focus();
                        returnValue = false;
                        break;
                    }

                    // For example, name Stock with id 7 gives NombreImportacion = 'Stock' and
                    // IdImportacion <> 7, so only a different job with the same name fails.
                    if (dsPantalla.Tables[tablaPantalla].Select("NombreImportacion = '"
                        + txtNombreImportacion.Text.Replace("'", "''") + "' and IdImportacion <> " + txtIdImportacion.Text).Length != 0)
                    {
                        mensaje = AccesoMensajes.ObtenerTraduccion("YaExisteElRegistro");
                        error.SetError(txtNombreImportacion, mensaje);
                        txtNombreImportacion.Focus();
                        returnValue = false;
                        break;
                    }
                    if (chkFtp.Checked)
                    {
                        int sitioFTP = 0;
                        int.TryParse(txtSitioFtp.Text, out sitioFTP);
                        if (sitioFTP <= 0)
                        {
                            mensaje = AccesoMensajes.ObtenerTraduccion("CampoObligatorio");
                            error.SetError(txtFtp, mensaje);
                            mensaje = AccesoMensajes.ObtenerTraduccion("ElCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_importacion_FicheroImportacion"));
                            txtFtp.Focus();
                            returnValue = false;
                            break;
                        }
                        if (string.IsNullOrEmpty(txtFicheroFtp.Text))
                        {
                            mensaje = AccesoMensajes.ObtenerTraduccion("CampoObligatorio");
                            error.SetError(txtFtp, mensaje);
                            mensaje = AccesoMensajes.ObtenerTraduccion("ElCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_importacion_FicheroImportacion"));
                            txtFtp.Focus();
                            returnValue = false;
                            break;
                        }
                    }
                    else
                    {
                        if (!chkFtp.Checked)
                        {
                            var tipoFicheroValue = cboTipoFichero.SelectedValue.ToString();
                            if (!tipoFicheroValue.Equals(FileConfig.TypeDataFile.IMAGES.ToString())
                                )
                            {
                                if (string.IsNullOrEmpty(txtFichero.Text))
                                {
                                    mensaje = AccesoMensajes.ObtenerTraduccion("CampoObligatorio");
                                    error.SetError(txtFichero, mensaje);
                                    mensaje = AccesoMensajes.ObtenerTraduccion("ElCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_importacion_FicheroImportacion"));
                                    txtFichero.Focus();
                                    returnValue = false;
                                    break;
                                }
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(txtCarpetaImagen.Text))
                                {
                                    mensaje = AccesoMensajes.ObtenerTraduccion("CampoObligatorio");
                                    error.SetError(txtCarpetaImagen, mensaje);
                                    mensaje = AccesoMensajes.ObtenerTraduccion("ElCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_importacion_CarpetaImportacion"));
                                    txtCarpetaImagen.Focus();
                                    returnValue = false;
                                    break;
                                }
                            }
                        }
                    }
                    break;
                case "Baja":
                    // Deletion always validates; TablasDependientes is reset to empty.
                    TablasDependientes = string.Empty;
                    break;
                default:
                    break;
            }

            // A message box appears only when a failing check set mensaje; the error icon is
            // already in place by then.
            if (!string.IsNullOrEmpty(mensaje))
                CustomMessageBox.Show(mensaje, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);

            return returnValue;
        }

        /// <summary>
        /// Inserts save the import and transformation field lists through the same method used by
        /// updates.
        /// </summary>
        public override void OtrasInserciones()
        {
            GuardaCamposImportacionTransformacion();
        }

        /// <summary>
        /// Updates save through the same method as inserts, so both paths store the field lists
        /// identically.
        /// </summary>
        public override void OtrasActualizaciones()
        {
            GuardaCamposImportacionTransformacion();
        }

        /// <summary>
        /// Se usa para notificar cuando etan modificados los datos que no pertenecen al datasource a la pantalla padre
        /// (Para el control de edición de las detalles principalmente)
        /// </summary>
        /// <param name="valor"></param>
        public override void ModificadoDatosNoVinculados(bool valor)
        {
            // The base is told about a change only when the import-field, transformation or
            // field-position flag is set. In that case valor is forced to true. Otherwise the base
            // is not called, whatever valor holds.
            if (modificadoCamposImportacion || modificadoCamposTransformacion || FileField.ModificadoPosicionCamposImportacion)
            {
                valor = true;
                base.ModificadoDatosNoVinculados(valor);
            }    
        }

        internal override void ActualizaDatosNoVinculados()
        {
            // Unbound data is saved the same way as on insert and update.
            GuardaCamposImportacionTransformacion();
        }

        /// <summary>
        /// Método para borrar varias tablas de la BD ya que no son mostradas en la pantalla
        /// </summary>
        public override void OtrosBorrados()
        {
            // Deletes the job row, its import-field rows and its transformation-field rows for the
            // current company. If the job was active originally or is checked active now, it then
            // regenerates the import XML. A non-numeric id parses to 0, so the deletes then target
            // id 0.
            try
            {
                string sqlDelete = string.Empty;
                int idImportacion = 0;
                int.TryParse(txtIdImportacion.Text, out idImportacion);

                // Each delete runs as a separate statement on the shared connection, in this
                // order: job, import fields, transformation fields.
                sqlDelete = "DELETE FROM dat_importacion WHERE IdEmpresa =" + Globales.IdEmpresa + " AND IdImportacion = " + idImportacion;
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sqlDelete);

                sqlDelete = "DELETE FROM dat_importacion_campos WHERE IdEmpresa =" + Globales.IdEmpresa + " AND IdImportacion = " + idImportacion;
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sqlDelete);

                sqlDelete = "DELETE FROM dat_transformacion_campos WHERE IdEmpresa =" + Globales.IdEmpresa + " AND IdImportacion = " + idImportacion;
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sqlDelete);
                // The regeneration only runs when either the stored active state or the checkbox
                // is non-zero. Deleting a job that is inactive in both skips it.
                if (activoOriginal != 0 || Convert.ToInt32(chkActivo.Checked) != 0)
                {
                    //Recargar Designed
                    if (dsm == null)
                        dsm = new DataDesignManager(oConexionImport);
                    dsm.GenerarXMLImportaciones(-1);
                    dsm.AvisarSiRGIRunning();
                }
            }
            catch (AbrirConexionException ex)
            {
                // AbrirConexionException is passed on to the caller; other exceptions also leave
                // the method uncaught.
                throw ex;
            }
        }

        /// <summary>
        /// Para quitar los errores de los controles de la pantalla
        /// </summary>
        public override void vaciarErrores()
        {
            // Setting an empty string removes the error icon from each of these controls.
            error.SetError(txtIdImportacion, string.Empty);
            error.SetError(txtFichero, string.Empty);
            error.SetError(txtFtp, string.Empty);
            error.SetError(txtNombreImportacion, string.Empty);
            error.SetError(txtCarpetaImagen, string.Empty);
        }
        #endregion
        #region Control eventos
        public override void CerrandoPantalla()
        {
            // descargando is set before the base closing logic runs.
            descargando = true;
            base.CerrandoPantalla();
        }
        #endregion Control eventos

        #region Eventos del grid
        private void btnGenerarListaCampos_MouseMove(object sender, MouseEventArgs e)
        {
            // A tab is invisible in a tooltip, so it is replaced by the translated word for tab.
            string separator = txtSeparator.Text;
            if (txtSeparator.Text == "\t")
                separator = AccesoMensajes.ObtenerTraduccion("dat_importacion_SeparadorCampos_Tabulador");
            toolTip.SetToolTip((Control)sender,
                AccesoMensajes.ObtenerTraduccion("dat_importacion_DividirFicheroCampos") + " '" + separator + "'");
        }

        private void btnGenerarListaCampos_Click(object sender, EventArgs e)
        {
            // Only with a separator: no file is loaded (cargaFichero false), copiaRich is false
            // and no not-found message is shown. The user is asked before the field list is
            // rebuilt from the sample already shown.
            if (!string.IsNullOrEmpty(txtSeparator.Text))
                CargaFicheroVariableYGeneraListaCampos(txtSeparator.Text, false, false, false, true, 0);
        }

        /// <summary>
        /// Loads the sample file into rtbFileImportacion and, for delimited files, may rebuild
        /// dtCampos from it. An empty separator uses FileField, with code page, line length and
        /// starting line, and never generates fields. A separator uses FileSeparator. With
        /// copiaRich set, text is taken from the other loader's box and the path is not checked for
        /// existence.
        /// </summary>
        private void CargaFicheroVariableYGeneraListaCampos(string separadorNuevo, bool cargaFichero, bool mostrarMensajeFicheroNoEncontrado, bool copiaRich,
            bool generarListaCampos, int totalLetrasLinea)
        {
            if (separadorNuevo == string.Empty)
            {
                if (cargaFichero)
                {
                    // int.MinValue is overwritten by TryParse even on failure, so an empty or
                    // invalid code page reaches CargarFicheroVariable as 0.
                    int codePage = int.MinValue;
                    int.TryParse(txtCodePageFichero.Text, out codePage);

                    if (copiaRich)
                    {
                        // The fixed-position loader receives the text currently held by
                        // FileSeparator.RtbFile instead of reading the file.
                        rtbFileImportacion = FileField.CargarFicheroVariable(txtFichero.Text, container_AnchoMax, copiaRich,
                                            FileSeparator.RtbFile.Text, totalLetrasLinea, seLineaInicial.Value, culturaBalanza, codePage);
                    }

                    else if (!string.IsNullOrEmpty(txtFichero.Text))
                    {
                        if (File.Exists(txtFichero.Text))
                        {
                            try
                            {
                                rtbFileImportacion = FileField.CargarFicheroVariable(txtFichero.Text, container_AnchoMax, false,
                                                    string.Empty, totalLetrasLinea, seLineaInicial.Value, culturaBalanza, codePage);
                                rtbFileImportacion.Refresh();
                                // The starting line is highlighted again after every successful
                                // load.
                                ResaltaLineaInicial(seLineaInicial.Value, rtbFileImportacion);
                            }
                            catch (Exception ex)
                            {
                                // Load errors are reported with message and stack trace, and the
                                // previous contents are kept.
                                CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("dat_Importacion_FicheroNoCargado") + ". Error: " + ex.Message + ", " + ex.StackTrace);
                            }
                        }
                        else
                            if (mostrarMensajeFicheroNoEncontrado)
                                CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("dat_importacion_FicheroNoEncontrado"));
                    }
                }
            }
            else
            {
                // pasarMensajeCampos stays true when no load was requested, when copiaRich was
                // used, or when the load succeeded. An empty path, a missing file or a load error
                // turns it off, so no field list is offered.
                bool pasarMensajeCampos = true;
                if (cargaFichero)
                {
                    if (copiaRich)
                        rtbFileImportacion = FileSeparator.CargarFicheroVariable(txtFichero.Text, container_AnchoMax, copiaRich,
                                                    FileField.RtbFile.Text, culturaBalanza);
                    else if (!string.IsNullOrEmpty(txtFichero.Text))
                    {
                        if (File.Exists(txtFichero.Text))
                        {
                            try
                            {
                                // FileSeparator also receives FileField.RtbFile's text; copiaRich
                                // decides whether that text is used.
                                rtbFileImportacion = FileSeparator.CargarFicheroVariable(txtFichero.Text, container_AnchoMax, copiaRich,
                                                                FileField.RtbFile.Text, culturaBalanza);
                                rtbFileImportacion.Refresh();
                                ResaltaLineaInicial(seLineaInicial.Value, rtbFileImportacion);
                            }
                            catch (Exception ex)
                            {
                                CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("dat_Importacion_FicheroNoCargado") + ". Error: " + ex.Message + ", " + ex.StackTrace);
                                pasarMensajeCampos = false;
                            }
                        }
                        else
                        {
                            if (mostrarMensajeFicheroNoEncontrado)
                                CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("dat_importacion_FicheroNoEncontrado"));
                            pasarMensajeCampos = false;
                        }
                    }
                    else
                        pasarMensajeCampos = false;
                }

                if (pasarMensajeCampos)
                {
                    // Skipped when the sample is empty. On Yes, dtCampos is rebuilt from the
                    // starting line and separadorOriginalFichero, and the existing table is passed
                    // in too.
                    if (generarListaCampos
                        && !string.IsNullOrEmpty(rtbFileImportacion.Text))
                    {
                        if (CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("dat_importacion_GenerarCampos") + ". "
                                + AccesoMensajes.ObtenerTraduccion("dat_importacionMantenerCamposImportacion"),
                                AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                                == DialogResult.Yes)
                        {
                            this.Cursor = Cursors.WaitCursor;
                            int idDatos = 0;
                            // An empty or non-numeric job id gives 0.
                            int.TryParse(txtIdImportacion.Text, out idDatos);
                            dtCampos = FileSeparator.GeneraListaCampos(idDatos,
                                Convert.ToInt32(seLineaInicial.Value), separadorOriginalFichero, dtCampos);

                            // The grid is rebound to the table returned by GeneraListaCampos,
                            // which can be a different object from the old dtCampos.
                            grdDatos.DataSource = dtCampos;
                            grdDatos.RefreshDataSource();
                            // Raising ModificadoCamposImportacion marks the rebuilt list as a
                            // change to save.
                            ModificadoCamposImportacion = true;
                            this.Cursor = Cursors.Default;
                        }
                    }
                }
            }
        }

        private void FileSeparator_TxtFieldClick(object sender, EventArgs e)
        {
            // Clicking a field in the delimited sample picks the guide field, except while the
            // screen is in Baja mode.
            if (OperacionPantalla != "Baja")
            {
                EventoSeleccionaCampoGuia(sender);
            }
        }

        #endregion Eventos del grid

        #region Evento botones de la barra de campos
        private void btnDeleteCampo_MouseMove(object sender, MouseEventArgs e)
        {
            // The wording depends on the separator: empty means whole fields are removed, a
            // separator means subfields.
            if (txtSeparator.Text == string.Empty)
                toolTip.SetToolTip((Control)sender, AccesoMensajes.ObtenerTraduccion("dat_importacion_EliminarCampo"));
            else
                toolTip.SetToolTip((Control)sender, AccesoMensajes.ObtenerTraduccion("dat_importacion_EliminarSubcampo"));
        }

        private void btnAddCampo_MouseMove(object sender, MouseEventArgs e)
        {
            // The wording follows the same rule as the delete button: whole fields without a
            // separator, subfields with one.
            if (txtSeparator.Text == string.Empty)
                toolTip.SetToolTip((Control)sender, AccesoMensajes.ObtenerTraduccion("dat_importacion_AddCampo"));
            else
                toolTip.SetToolTip((Control)sender, AccesoMensajes.ObtenerTraduccion("dat_importacion_AddSubcampo"));
        }

        /// <summary>
        /// Adds a field for the current file type; anadiendoCampoHijo is held true for the whole
        /// call. Without a separator it needs loaded sample text or an existing file to load. With
        /// one it needs a focused row in the field grid, or in the XML grid for .xml paths, plus
        /// loaded sample text. A delimited child takes the parent's PosicionInicial, and an XML
        /// child takes its CampoInicial.
        /// </summary>
        private void btnAddCampo_Click(object sender, EventArgs e)
        {
            anadiendoCampoHijo = true;
            bool cargaFichero = false;
            bool continuar = false;
            int posicionInicialPadre = -1;
            string campoInicial = null;
            bool esXML = false;

            #region Comprobaciones
            if (Path.GetExtension(txtFichero.Text).ToLower().Contains("xml"))
                esXML = true;

            if (string.IsNullOrEmpty(txtSeparator.Text)) // No es fichero de longitud variable
            {
                // Text already loaded is used as it is. Otherwise an existing file is loaded
                // later, inside AddCampo.
                if (!string.IsNullOrEmpty(rtbFileImportacion.Text))
                    continuar = true;
                else if (!string.IsNullOrEmpty(txtFichero.Text))
                {
                    if (File.Exists(txtFichero.Text))
                    {
                        cargaFichero = true;
                        continuar = true;
                    }
                    else
                        CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("dat_importacion_FicheroExistente"));
                }
                else
                    CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("dat_importacion_FicheroExistente"));
            }
            else // Es de longitud variable
            {
                if (!esXML)
                {
                    // GetDataRow returns null when no data row is focused, which stops the add
                    // with a message.
                    int indexFilaGrid = grvDatos.FocusedRowHandle;
                    DataRow drSeleccionado = grvDatos.GetDataRow(indexFilaGrid);
                    if (drSeleccionado != null)
                    {
                        // TryParse replaces the -1 default even on failure, setting 0, so a
                        // selected row always makes AddCampo add a child.
                        int.TryParse(Convert.ToString(drSeleccionado["PosicionInicial"]), out posicionInicialPadre);
                        if (!string.IsNullOrEmpty(rtbFileImportacion.Text))
                            continuar = true;
                    }
                    else
                        CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("dat_importacion_CampoNoSeleccionado"));
                }
                else
                {
                    int indexFilaGrid = grvDatosXml.FocusedRowHandle;
                    DataRow drSeleccionado = grvDatosXml.GetDataRow(indexFilaGrid);
                    if (drSeleccionado != null)
                    {
                        // The XML child is keyed by the selected row's CampoInicial text.
                        campoInicial = Convert.ToString(drSeleccionado["CampoInicial"]);
                        if (!string.IsNullOrEmpty(rtbFileImportacion.Text))
                            continuar = true;
                    }
                    else
                        CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("dat_importacion_CampoNoSeleccionado"));
                }
            }
            #endregion Comprobaciones

            if (continuar)
            {
                this.Cursor = Cursors.WaitCursor;
                if (!esXML)
                {
                    // Without a separator posicionInicialPadre is still -1, so a top-level field
                    // is added. With a separator a child of the selected row is added, and the
                    // parent/child separator data is refreshed afterwards.
                    AddCampo(cargaFichero, posicionInicialPadre);

                    if (!string.IsNullOrEmpty(txtSeparator.Text))
                        ActualizaDatosSeparador_PadreHijo(false, esXML);
                }
                else
                {
                    // indice stays int.MinValue when no CampoInicial is known, for example an XML
                    // path with an empty separator. It is still passed to SeleccionaCeldaGrid.
                    int indice = Int32.MinValue;
                    if (!string.IsNullOrEmpty(campoInicial))
                        indice = AddCampo(campoInicial);

                    if (!string.IsNullOrEmpty(txtSeparator.Text))
                        ActualizaDatosSeparador_PadreHijo(false, esXML);
                    // Focus moves to the name cell of the row at indice in the XML grid.
                    SeleccionaCeldaGrid(grvDatosXml, gcNameXml, indice);
                }

                this.Cursor = Cursors.Default;
            }
            // The flag is reset whether or not a field was added.
            anadiendoCampoHijo = false;
        }

        #region Funciones anadir/eliminar campos tipo no XML
        /// <summary>
        /// Appends a field to dtCampos, starting from the current starting line. A parent position
        /// of 0 or more adds a child through FileSeparator.AddCampoGuia. A negative one adds a
        /// top-level field through FileField.AddCampoGuia, loading the file first when asked.
        /// </summary>
        private void AddCampo(bool cargaFichero, int posicionInicialPadre)
        {
            if (posicionInicialPadre >= 0)
                dtCampos = FileSeparator.AddCampoGuia(Convert.ToInt32(seLineaInicial.Value), 
                    dtCampos, posicionInicialPadre);
            else
            {
                if (cargaFichero)
                {
                    try
                    {
                        int codePage = int.MinValue;
                        // As in the loader above, an invalid code page text reaches
                        // CargarFicheroVariable as 0, and the line length passed is 0.
                        int.TryParse(txtCodePageFichero.Text, out codePage);
                        rtbFileImportacion = FileField.CargarFicheroVariable(txtFichero.Text, container_AnchoMax, false,
                                            string.Empty, 0, seLineaInicial.Value, culturaBalanza, codePage);

                        rtbFileImportacion.Refresh();
                        ResaltaLineaInicial(seLineaInicial.Value, rtbFileImportacion);
                    }
                    catch (Exception ex)
                    {
                        // A load error is shown, but the field is still added below from whatever
                        // text is already loaded.
                        CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("dat_Importacion_FicheroNoCargado") + ". Error: " + ex.Message + ", " + ex.StackTrace);
                    }
                }
                // dtCampos is replaced by the returned table, so callers must read the field and
                // not keep an older reference.
                dtCampos = FileField.AddCampoGuia(Convert.ToInt32(seLineaInicial.Value), dtCampos);
            }
        }
        #endregion Funciones anadir/eliminar campos tipo no XML
        #endregion Evento botones de la barra de campos
    }
}
