/*
 * Defines how a data file is imported: which columns or character positions hold which fields,
 * their types, groups and transformations, and where processed files go. The separator decides the
 * editing layout. An empty separator means fixed width, edited in FileField. An extension
 * containing xml uses the XML grid. Anything else is delimited, edited in FileSeparator. Focusing
 * a row runs SeleccionaCampoFoco, which updates the guides, the button state and the type,
 * transformation and group editors. Changing the separator goes through CambioSeparadorCampos,
 * which may clear fields. GuardaCamposImportacionTransformacion later writes whatever the modified
 * flags mark and regenerates the import XML.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Data;
using GeneralIntegration;
using static GeneralIntegration.FileConfig;
using System.Data.OleDb;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using CommonClasses;
using System.Security.AccessControl;
using BackupConfig;
using System.ComponentModel;

namespace DORROREL
{
    public partial class FrmImport : FrmBase
    {
        #region Private methods

        /// <summary>
        /// Carga el combo de los grupos del campo seleccionado
        /// </summary>
        /// <param name="campo">Campo seleccionado</param>
        /// <param name="drFila">Linea de la que se obtienen los datos</param>
        /// <param name="gcGroup">Columna que seleccionar como visible</param>
        /// <param name="ricGroupNumber">Control de grupo numerico que hacer visible</param>
        private void CargarGruposCampo(string campo, DataRow drFila, DevExpress.XtraGrid.Columns.GridColumn gcGroup, DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricGroupNumber)
        {
            //Si estamos en 1000 no se cargan los grupos ya que no se usan
            if (!CommonClasses.Globales.CS_1000)
            {
                string idTipo = ObtenerIdTipoGrupoGeneral(campo);

                //La tabla de grupos es independiente del valor de FlgTraducible
                if (campo.Equals("IdGrupoArticulo"))
                {
                    // There are three outcomes for the group column of the focused field.
                    // IdGrupoArticulo gets the list editor ricGroup and an article-fields caption.
                    // PrecioConIVA and TeclaDirecta get the editor passed in as ricGroupNumber.
                    // Every other field loses its editor, becomes read-only and has a grey header,
                    // so a group can be entered only for these three fields.
                    gcGroup.Caption = AccesoMensajes.ObtenerTraduccion("CamposArticulo");
                    //cargar los items y seleccionar los que procedan.
                    gcGroup.ColumnEdit = ricGroup;
                    gcGroup.OptionsColumn.AllowEdit = true;
                    gcGroup.AppearanceHeader.ForeColor = Color.Black;

                }
                else if ((campo.Equals("PrecioConIVA") || campo.Equals("TeclaDirecta")))
                {
                    // For price and direct-key fields the caption is the translated name of the
                    // article-group field, not the article-fields caption used above.
                    gcGroup.Caption = AccesoMensajes.ObtenerTraduccion("dat_importacion_campo_IdGrupoArticulo");

                    gcGroup.ColumnEdit = ricGroupNumber;
                    gcGroup.OptionsColumn.AllowEdit = true;
                    gcGroup.AppearanceHeader.ForeColor = Color.Black;
                }
                else
                {
                    // Clearing ColumnEdit as well as AllowEdit leaves no editor attached, so the
                    // group editor of the previously focused field does not carry over to this
                    // one.
                    gcGroup.ColumnEdit = null;
                    gcGroup.OptionsColumn.AllowEdit = false;
                    gcGroup.AppearanceHeader.ForeColor = Color.Gray;
                }
            }
            else
            {
                // With CS_1000 set, the column is only hidden; its editor, caption and edit flags
                // keep whatever they held before.
                gcGroup.Visible = false;
            }
        }

        /// <summary>
        /// Obtiene el tipo del campo indicado
        /// </summary>
        /// <param name="campo">campo del que se busca el tipo</param>
        /// <returns>Tipo encontrado en el dtNombreCampo, string.Empty si no lo encuentra</returns>
        private string ObtenerIdTipoGrupoGeneral(string campo)
        {
            string iddevuelto = string.Empty;
            // This is a linear scan where the first match wins. string.Equals is ordinal and
            // case-sensitive, so "idgrupoarticulo" does not match "IdGrupoArticulo", and an
            // unknown field yields string.Empty.
            foreach (DataRow dr in dtNombreCampo.Rows)
            {
                if (campo.Equals(Convert.ToString(dr["Campo"])))
                {
                    iddevuelto = Convert.ToString(dr["Tipo"]);
                    break;
                }
            }
            return iddevuelto;
        }

        /// <summary>
        /// Se encarga de seleccionar el valor de la lista
        /// </summary>
        /// <param name="drFila">fila del datatable en la que se guarda el valor</param>
        /// <param name="riType">lista en la que se guarda el valor</param>
        /// <param name="idSelecciona">id a seleccionar</param>
        private void SeleccionaTipoLista(DataRow drFila, DevExpress.XtraEditors.Repository.RepositoryItemComboBox riType, int idSelecciona)
        {
            string valorSeleccionado = string.Empty;
            // An index at or past the item count leaves valorSeleccionado empty. For example, with
            // three items and idSelecciona 3, nothing is picked.
            if (riType.Items.Count > 0 && riType.Items.Count > idSelecciona)
            {
                valorSeleccionado = Convert.ToString(riType.Items[idSelecciona]);
            }
            
            if (drFila != null)
            {
                // All three type columns derive from the same translated text. An empty or unknown
                // selection therefore writes an empty TipoTraducido, an empty IdTipo and -99 as
                // IdCodigoTipoCampo.
                drFila["TipoTraducido"] = valorSeleccionado;
                string valorSeleccionadoTipoGeneral = ObtenerIdTipoGeneral(valorSeleccionado);
                drFila["IdTipo"] = valorSeleccionadoTipoGeneral;
                drFila["IdCodigoTipoCampo"] = ObtenerIdCodigoTipoCampo(valorSeleccionado);
            }
        }

        /// <summary>
        /// Devuelve el Tipo General buscado a partir del Tipo Traducido
        /// </summary>
        /// <param name="tipoTraducido">Tipo Traducido a buscar</param>
        /// <returns></returns>
        private string ObtenerIdTipoGeneral(string tipoTraducido)
        {
            string valorDevuelto = string.Empty;
            // drwsTipoCampo may be null before types are loaded. In that case, as on no match, the
            // result is string.Empty. Matching against CampoTraducido is exact, and the first hit
            // wins.
            if (drwsTipoCampo != null)
            {
                foreach (DataRow dr in drwsTipoCampo)
                {
                    if (tipoTraducido.Equals(Convert.ToString(dr["CampoTraducido"])))
                    {
                        valorDevuelto = Convert.ToString(dr["Campo"]);
                        break;
                    }
                }
            }
            return valorDevuelto;
        }

        /// <summary>
        /// Obtiene un grupo General a partir del Grupo Trauducido en base a la tabla de grupos generales
        /// </summary>
        /// <param name="grupoTraducido">Grupo Traducido en el que se busca</param>
        /// <returns>El IdGrupo General en caso de encontrarlo</returns>
        private string ObtenerGrupoGeneral(string grupoTraducido)
        {
            string valorDevuelto = string.Empty;
            // Single quotes are doubled so the value stays inside the DataTable filter literal; a
            // group named Men's is searched as 'Men''s'. Only the first matching row is used, and
            // a miss returns string.Empty.
            DataRow[] drwsDevueltos = dtGruposGenerales.Select("GrupoTraducido = '" + grupoTraducido.Replace("'", "''") + "'");
            if (drwsDevueltos.Length > 0)
            {
                valorDevuelto = Convert.ToString(drwsDevueltos[0]["Grupo"]);
            }

            return valorDevuelto;
        }
        
        /// <summary>
        /// Obtiene el IdCodigo del tipo a partir del Tipo Traducido
        /// </summary>
        /// <param name="tipoTraducido">Tipo Traducido a buscar</param>
        /// <returns></returns>
        private int ObtenerIdCodigoTipoCampo(string tipoTraducido)
        {
            // -99 means "not found": no type list is loaded, or no CampoTraducido matches.
            // SeleccionaTipoLista stores this value for an empty selection.
            int valorDevuelto = -99;
            if (drwsTipoCampo != null)
            {
                foreach (DataRow dr in drwsTipoCampo)
                {                    
                    if (tipoTraducido.Equals(Convert.ToString(dr["CampoTraducido"])))
                    {
                        valorDevuelto = Convert.ToInt32(dr["IdCodigo"]);
                        break;
                    }
                }
            }
            return valorDevuelto;
        }

        /// <summary>
        /// Obtiene un CampoGeneral en base al campo traducido
        /// </summary>
        /// <param name="CampoTraducido">campo traducido en el que se busca el CampoGeneral</param>
        /// <returns>CampoGeneral encontrado en el dtCampos, string.Empty si no lo encuentra</returns>
        private string ObtenerIdCampoGeneral(string CampoTraducido, DataTable dtNombre)
        {
            // On a miss this returns the caller's original text, captured before the quotes are
            // doubled, not string.Empty. A translated name with no general equivalent therefore
            // passes through unchanged.
            string iddevuelto = CampoTraducido;
            //Debido a que puede haber campos con comillas las debemos de cambiar para que en el Select no dispare problemas
            CampoTraducido = CampoTraducido.Replace("'", "''");
            // Because this is a DataTable filter expression, matching follows the table's
            // CaseSensitive setting rather than ordinal comparison.
            DataRow[] dr = dtNombre.Select("CampoTraducido = '" + CampoTraducido + "'");
            if (dr.Length > 0)
            {
                iddevuelto = Convert.ToString(dr[0]["Campo"]);
            }
            return iddevuelto;
        }

        /// <summary>
        /// Este metodo resalta la linea indicada en el parametro del fichero de integracion
        /// </summary>
        /// <param name="numero">numero de la linea que se debe de resaltar</param>
        /// <param name="rtbFile">Texto del fichero que se esta mostrando</param>
        /// <returns>En caso de que de todo correcto devolvemos el numero de lineas, caso contrario un -1</returns>
        private decimal ResaltaLineaInicial(decimal numero, RichTextBox rtbFile)
        {
            // -1 means no line was highlighted. When there is no text box at all, the requested
            // number is returned unchanged, exactly as on success.
            decimal numDevuelto = -1;
            if (rtbFile != null)
            {
                //Obtenemos la lista de lineas del fichero y comprobamos que el numero de la linea que nos
                //llega por parametros no es mayor al numero de lineas que tiene el fichero
                if (!string.IsNullOrEmpty(rtbFile.Text.Trim()) && numero >= 0 & numero <= numLineasMostrar - 1)
                {
                    // numero is zero-based. It must be below numLineasMostrar and below the number
                    // of text lines, or nothing is highlighted and -1 is returned.
                    int longitud = 0;
                    int longitudSeleccionar = 0;
                    // SI TODO OK -> CALCULAMOS LAS LINEAS DEL FICHERO
                    string[] lLineasTotales = rtbFile.Text.Split(Convert.ToChar("\n"));
                    //Seleccionamos todo el texto del textBox
                    rtbFile.SelectAll();
                    // The whole text is reset to black first, so at most one line is ever magenta.
                    // This reset also happens when numero is past the last line, which then leaves
                    // no highlight and returns -1.
                    rtbFile.SelectionColor = Color.Black;
                    if (numero < lLineasTotales.Length)
                    {
                        //Cogemos la linea a la que corresponde esa posicion y calculamos su longitud
                        for (int i = 0; i <= numero; i++)
                        {
                            string sLinea = lLineasTotales[i];
                            if (i != numero)
                            {
                                longitud = longitud + (sLinea.Length + 1);
                            }
                            else
                            {
                                longitudSeleccionar = sLinea.Length;
                                //Seleccionamos desde donde a donde debemos de poner en color magenta
                                rtbFile.Select(longitud, longitudSeleccionar);
                                rtbFile.SelectionColor = Color.Magenta;
                                //Comprobamos que estamos en fichero de longitud variable para calcular el numero de letras
                                if (string.IsNullOrEmpty(txtSeparator.Text))
                                {
                                    // In fixed-width mode (empty separator), FileField is also
                                    // given the start line. Delimited files skip this step.
                                    FileField.CalculaNumLetrasLineaInicio(Convert.ToInt32(numero));
                                }
                                numDevuelto = numero;
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                numDevuelto = numero;
            }
            return numDevuelto;
        }

        /// <summary>
        /// Writes the field and transformation definitions of a linked import and regenerates the
        /// import configuration when needed. Nothing happens unless txtIdImportacion holds a
        /// positive number; an empty or non-numeric id parses to 0 and skips the whole method.
        /// </summary>
        private void GuardaCamposImportacionTransformacion()
        {
            //si hay modificaciones en cuanto a los campos
            bool campoModificado = false;
            int.TryParse(txtIdImportacion.Text, out int valorIdImportacion);
            if (valorIdImportacion > 0)// hemos vinculado la importacion a integracion. Si añadimos campos a una importacion no vinculada no hacemos nada
            {
                if (dsm == null)
                {
                    // The data manager is created on the first save and then reused with the same
                    // oConexionImport connection.
                    dsm = new DataDesignManager(oConexionImport);
                }

                // File types fall into two groups. Field-based types save only what changed.
                // Record files always have their fields and transformations deleted.
                string tipoFichero = this.cboTipoFichero.SelectedValue.ToString();
                if (!tipoFichero.Equals(TypeDataFile.REGISTERS.ToString()))
                {
                    // For field-based types, the per-scale images are deleted whenever that flag
                    // is on, whether or not any field changed.
                    if (CommonClasses.Globales.flgImagenesPorBalanza)
                    {
                        //eliminamos las imagenes de campos
                        dsm.EliminaImagenesImportacion(valorIdImportacion);
                    }
                    // Fields are rewritten when the form or either position editor reports a
                    // change: FileField for fixed width, FileSeparator for delimited. dtCampos is
                    // passed whole, not as changed rows.
                    if (modificadoCamposImportacion || FileField.ModificadoPosicionCamposImportacion || FileSeparator.ModificadoPosicionCamposImportacion || modificadoPosicionCamposImportacion)
                    {
                        campoModificado = true;
                        dsm.GuardaCamposImportacion(dtCampos, valorIdImportacion);
                    }
                    if (modificadoCamposTransformacion)
                    {
                        campoModificado = true;
                        dsm.GuardaCamposTransformacion(dtCamposTrans, valorIdImportacion, true);
                    }

                }
                else // en estos tipos de ficheros no existen en ningun caso campos de importacion, y son todos especificos
                {
                    // These types have no field definitions, so campoModificado is set
                    // unconditionally. Every save of such an import therefore reaches the
                    // regeneration check below.
                    campoModificado = true;
                    dsm.EliminaCamposImportacion(valorIdImportacion);
                    dsm.EliminaCamposTransformacion(valorIdImportacion);
                    if (CommonClasses.Globales.flgImagenesPorBalanza)
                    {
                        //eliminamos las imagenes de campos
                        dsm.EliminaImagenesImportacion(valorIdImportacion);
                    }
                }

                // Regeneration needs something written or the link changed. It then also needs the
                // import to have been active before editing or to be active now. So deactivating
                // an active import still regenerates, while one inactive on both sides does not.
                if (campoModificado || modificadoVinculadoImportacion)
                {
                    //Si la importacion original no estaba activa y la nueva en caso de dr en su lugar no la activamos, tambien activaremos si era activo el original y el nuevo
                    if (activoOriginal != 0 || Convert.ToInt32(chkActivo.Checked) != 0)
                    {
                        dsm.GenerarXMLImportaciones(-1);

                        // Una vez generado el XMl dependiendo de la base de datos en la que estemos trabajando, indicaremos que no provoca
                        // parada en la actualización, o indicaremos que si para que se proceda a la generacion del fichero GZP
                        dsm.AvisarSiRGIRunning();
                    }
                }
            }
        }

        private void InicializaDatosSeparador()
        {
            // The extension is tested by substring, so any extension containing "xml" selects the
            // XML layout.
            string extensionfichero = Path.GetExtension(txtFichero.Text).ToLower();
            if (txtSeparator.Text == string.Empty)
            {
                gcInitialLocation.Caption = AccesoMensajes.ObtenerTraduccion("dat_importacion_campos_PosicionInicial");
                // Fixed width means positions are set by hand. Add and delete are enabled at the
                // top, position and length are editable and tinted Thistle, and there is no
                // generated field list.
                btnGenerarListaCampos.Visible = false;
                btnAddCampo.Visible = true;
                btnDeleteCampo.Visible = true;
                this.btnAddCampo.Location = new Point(0, 0);
                this.btnDeleteCampo.Location = new Point(50, 0);
                btnAddCampo.Enabled = true;
                btnDeleteCampo.Enabled = true;

                FileField.Visible = true;
                FileSeparator.Visible = false;
                rtbFileImportacion = FileField.RtbFile;

                gcInitialLocation.OptionsColumn.AllowEdit = true;
                gcLenght.OptionsColumn.AllowEdit = true;
                gcInitialLocation.AppearanceCell.BackColor = System.Drawing.Color.Thistle;
                gcLenght.AppearanceCell.BackColor = System.Drawing.Color.Thistle;
            }
            else
            {
                if (extensionfichero.Contains("xml"))
                {
                    gcInitialLocationXml.Caption = AccesoMensajes.ObtenerTraduccion("NumeroCampo");
                    // In XML mode the buttons and position columns start locked;
                    // ActualizaDatosSeparador_PadreHijo unlocks them once a parent or child row is
                    // focused.
                    btnAddCampoXml.Enabled = false;
                    btnDeleteCampoXml.Enabled = false;

                    FileSeparator.Visible = false;
                    FileField.Visible = false;

                    // Even though it is hidden, the FileSeparator text box serves as
                    // rtbFileImportacion for XML files. VinculaControlTextoSeparador and
                    // ResaltaLineaInicial then work on it.
                    rtbFileImportacion = FileSeparator.RtbFile;
                    gcInitialLocationXml.OptionsColumn.AllowEdit = false;
                    gcLenghtXml.OptionsColumn.AllowEdit = false;


                }
                else
                {
                    // In delimited mode, positions are field numbers, so the position and length
                    // columns start read-only and Gainsboro. Add and delete start disabled, the
                    // generate button appears, and the add/delete buttons move to y=42.
                    gcInitialLocation.Caption = AccesoMensajes.ObtenerTraduccion("NumeroCampo");
                    btnGenerarListaCampos.Visible = true;
                    this.btnAddCampo.Visible = true;
                    this.btnDeleteCampo.Visible = true;
                    btnAddCampo.Enabled = false;
                    btnDeleteCampo.Enabled = false;

                    this.btnAddCampo.Location = new Point(0, 42);
                    this.btnDeleteCampo.Location = new Point(50, 42);

                    FileSeparator.Visible = true;
                    FileField.Visible = false;

                    rtbFileImportacion = FileSeparator.RtbFile;

                    gcInitialLocation.OptionsColumn.AllowEdit = false;
                    gcLenght.OptionsColumn.AllowEdit = false;
                    gcInitialLocation.AppearanceCell.BackColor = System.Drawing.Color.Gainsboro;
                    gcLenght.AppearanceCell.BackColor = System.Drawing.Color.Gainsboro;
                }
            }
            // This separator is the baseline for later change checks; a tab is stored here as "|"
            // rather than as the tab character.
            separadorOriginalFichero = txtSeparator.Text;
            if (separadorOriginalFichero == "\t")
            {
                separadorOriginalFichero = separadorOriginalFichero.Replace("\t", "|");
            }
        }

        /// <summary>
        /// Sets button and column state for the focused row in delimited or XML mode; with an empty
        /// separator it does nothing. A parent row allows adding but not deleting and locks
        /// positions. A child row allows deleting and editing its position and length but not
        /// adding.
        /// </summary>
        private void ActualizaDatosSeparador_PadreHijo(bool esCampoPadre, bool esFicheroXml)
        {
            if (txtSeparator.Text != string.Empty)
            {
                if (esCampoPadre)
                {
                    if (esFicheroXml)
                    {
                        this.gcInitialLocationXml.Caption = AccesoMensajes.ObtenerTraduccion("dat_importacion_campos_PosicionInicial");
                        this.btnAddCampoXml.Enabled = true;
                        this.btnDeleteCampoXml.Enabled = false;
                        this.gcInitialLocationXml.OptionsColumn.AllowEdit = false;
                        this.gcLenghtXml.OptionsColumn.AllowEdit = false;
                    }
                    else
                    {
                        gcInitialLocation.Caption = AccesoMensajes.ObtenerTraduccion("NumeroCampo");
                        this.btnAddCampo.Enabled = true;
                        this.btnDeleteCampo.Enabled = false;
                        gcInitialLocation.OptionsColumn.AllowEdit = false;
                        gcLenght.OptionsColumn.AllowEdit = false;
                        this.gcInitialLocation.AppearanceCell.BackColor = System.Drawing.Color.Gainsboro;
                        this.gcLenght.AppearanceCell.BackColor = System.Drawing.Color.Gainsboro;
                        //borraremos el rango guia, ya que estamos añadiendo un campo padre
                        FileSeparator.EliminaRangeGuia();
                        FileSeparator.EliminaLineasExtremos();
                    }
                }
                else
                {
                    if (esFicheroXml)
                    {
                        this.gcInitialLocationXml.Caption = AccesoMensajes.ObtenerTraduccion("dat_importacion_campos_PosicionInicial");
                        this.btnAddCampoXml.Enabled = false;
                        this.btnDeleteCampoXml.Enabled = true;
                        gcInitialLocationXml.OptionsColumn.AllowEdit = true;
                        gcLenghtXml.OptionsColumn.AllowEdit = true;
                    }
                    else
                    {
                        this.gcInitialLocation.Caption = AccesoMensajes.ObtenerTraduccion("dat_importacion_campos_PosicionInicial");
                        this.btnAddCampo.Enabled = false;
                        this.btnDeleteCampo.Enabled = true;
                        gcInitialLocation.OptionsColumn.AllowEdit = true;
                        gcLenght.OptionsColumn.AllowEdit = true;
                        this.gcInitialLocation.AppearanceCell.BackColor = System.Drawing.Color.Thistle;
                        this.gcLenght.AppearanceCell.BackColor = System.Drawing.Color.Thistle;
                    }
                }
            }
        }

        /// <summary>
        /// Binds Text to TextoImportacion on bmb only once. WinForms rejects a second binding of
        /// the same property, and the count check lets this run on every separator change.
        /// </summary>
        private void VinculaControlTextoSeparador()
        {
            if (rtbFileImportacion.DataBindings.Count == 0)
            {
                {
                    rtbFileImportacion.DataBindings.Add("Text", bmb, "TextoImportacion");
                    rtbFileImportacion.Refresh();
                }
            }
        }

        private void EventoSeleccionaCampoGuia(object sender)
        {
            // The flag is cleared before focusing, so the explicit SeleccionaCampoFoco call below
            // runs unless something reacting to the focus change has set it true.
            saltaEventoFoco = false;
            // The Tag of the clicked guide TextBox holds its dtCampos row. The row's index in
            // dtCampos is converted to a grid row handle.
            int PK = grvDatos.GetRowHandle(dtCampos.Rows.IndexOf((DataRow)((TextBox)((sender))).Tag));
            grvDatos.FocusedRowHandle = PK;
            if (!saltaEventoFoco)
            {
                SeleccionaCampoFoco(grvDatos, false);
                saltaEventoFoco = true;
            }
        }

        /// <summary>
        /// Selecciona el campo en la parte inferior izquierda, marca en la guia el valor correspondiente y muestra la lista de campos y tipos de dichos campos
        /// </summary>
        /// <param name="sender"> campo que se selecciona para mostrar los datos</param>
        /// <param name="forzarSeleccion"> Si queremos que mande al sender aunque no este seleccionado el sender</param>
        private void SeleccionaCampoFoco(object sender, bool forzarSeleccion)
        {
            // cargandoCampoFoco blocks re-entry. Calls that arrive while a selection is loading
            // return at once until the flag is reset at the end.
            if (!cargandoCampoFoco)
            {
                cargandoCampoFoco = true;
                int fokedRowHandle = 0;
                GridView gridView = null;
                LayoutView layoutView;
                bool esFicheroXml = false;
                if (Path.GetExtension(txtFichero.Text).ToLower().Contains("xml"))
                {
                    esFicheroXml = true;
                }

                // The sender type must match the file kind. A GridView is handled only for XML
                // files and a LayoutView only for other files, so a mismatched sender does
                // nothing.
                if (sender.GetType().Name.Equals("GridView") & esFicheroXml)
                {
                    gridView = (GridView)sender;
                    fokedRowHandle = gridView.FocusedRowHandle;
                    // indiceFocoCargado stops the same row from being reloaded on repeated focus
                    // events; forzarSeleccion bypasses that check.
                    if ((fokedRowHandle != indiceFocoCargado) | forzarSeleccion)
                    {
                        indiceFocoCargado = fokedRowHandle;
                        DataRow drFila = gridView.GetDataRow(fokedRowHandle);
                        if (drFila != null)
                        {
                            // In the XML grid, a row with CampoInicialPadre set is a child and
                            // also gets its line interval updated. While anadiendoCampoHijo is
                            // true, the button state of a child is left as it is.
                            if (!string.IsNullOrEmpty(Convert.ToString(drFila["CampoInicialPadre"])))
                            {
                                ActualizaIntervaloLinea(drFila, dtCampos);
                                if (!anadiendoCampoHijo)
                                {
                                    ActualizaDatosSeparador_PadreHijo(false, esFicheroXml);
                                }
                            }
                            else
                            {
                                ActualizaDatosSeparador_PadreHijo(true, esFicheroXml);
                            }

                            string campoIdCampo = drFila["IdCampo"].ToString();
                            //Cargamos tipos y traducimos
                            valorTipoCargado = CargarTiposCampo(campoIdCampo, drFila, ricTypeXml, valorTipoCargado);

                            FiltrarTransformacionesCampo(campoIdCampo);

                            CargarGruposCampo(campoIdCampo, drFila, gcGroupXml, ricGroupNumberXml);
                        }
                    }    
                }
                else if (sender.GetType().Name.Equals("LayoutView") && !esFicheroXml)
                {
                    layoutView = (LayoutView)sender;
                    fokedRowHandle = layoutView.FocusedRowHandle;
                    if ((fokedRowHandle != indiceFocoCargado) | forzarSeleccion)
                    {
                        indiceFocoCargado = fokedRowHandle;
                        DataRow drFila = layoutView.GetDataRow(fokedRowHandle);
                        if (drFila != null)
                        {
                            // The card caption shows the row handle and the total row count. For
                            // example, handle 2 of 10 rows gives "<field label>:2  <total
                            // label>:10".
                            layoutView.CardCaptionFormat = AccesoMensajes.ObtenerTraduccion("dat_importacion_campo_IdCampo") + ":" + fokedRowHandle.ToString() + "  " + AccesoMensajes.ObtenerTraduccion("Total") + ":" + layoutView.RowCount.ToString();

                            // Fixed width highlights the field in FileField and marks overlapping
                            // fields. Delimited mode tells children, which carry
                            // PosicionInicialPadre, apart from parents.
                            if (txtSeparator.Text == string.Empty)
                            {
                                FileField.SeleccionaCampoGuia(drFila);
                                FileField.MuestraCamposRepetidos(dtCampos);
                            }
                            else
                            {
                                //Comprobamos si estamos seleccionando un campo padre o es campo hijo, y actualizamos los datos columnas si es necesario
                                if (Convert.ToString(drFila["PosicionInicialPadre"]) != string.Empty)
                                {
                                    FileSeparator.SeleccionaCampoGuia(drFila, dtCampos); // pondrá en gris el campo en colores
                                    FileSeparator.MuestraCamposRepetidos(dtCampos); // nos marcara los campos repetidos
                                    if (!anadiendoCampoHijo)
                                    {
                                        ActualizaDatosSeparador_PadreHijo(false, esFicheroXml);
                                    }
                                }
                                else
                                {
                                    FileSeparator.ColoreaCamposGuia(drFila); // no se pondrá en gris ya que es campo padre
                                    ActualizaDatosSeparador_PadreHijo(true, esFicheroXml);
                                }
                            }


                            //Cargamos tipos y traducimos
                            string campoIdCampo = drFila["IdCampo"].ToString();
                            valorTipoCargado = CargarTiposCampo(campoIdCampo, drFila, ricType, valorTipoCargado);

                            FiltrarTransformacionesCampo(campoIdCampo);

                            CargarGruposCampo(campoIdCampo, drFila, gcGroup, ricListaGrupos, ricLenghtCode);
                        }
                    }
                }
                cargandoCampoFoco = false;
            }
        }

        /// <summary>
        /// Metodo que se ocupa de comprobar si se han producido los cambios necesarios en el separador y de actuar en consecuencia
        /// </summary>
        /// <param name="separadorOriginal">separador que estaba en el momento de abrir el editor de campos de transformacion</param>
        /// <param name="separadorNuevo">valor en base a la aplicacion el cual es actual en el momento de llamar a este metodo</param>
        private bool CambioSeparadorCampos(string separadorOriginal, string separadorNuevo)
        {
            // Returns true when the change was applied, or when a record-type file was
            // reprocessed. Returns false when nothing changed or the user refused to drop the
            // defined fields.
            bool retorno = false;
            bool fichRegistros = false;
            // fichRegistros forces record-type files through the change logic even when the
            // separator is unchanged.
            if (cboTipoFichero.SelectedValue.ToString().Equals(TypeDataFile.REGISTERS.ToString()))
            {
                fichRegistros = true;
            }

            bool esExcel = false;
            // The extension is matched by substring, so ".xls" and ".xlsx" both count as Excel.
            if (Path.GetExtension(txtFichero.Text).ToLower().Contains("xls"))
            {
                esExcel = true;
            }

            bool esXml = false;
            if (Path.GetExtension(txtFichero.Text).ToLower().Contains("xml"))
            {
                esXml = true;
            }


            if (separadorNuevo != separadorOriginal | fichRegistros)
            {
                retorno = true;
                // Exactly one empty side, for example "" to ";", is a switch between fixed width
                // and delimited. That discards fields and asks first if any exist. Both sides
                // empty happens only for record types forced in above. Changing one separator for
                // another, for example ";" to ",", clears nothing here and only regenerates the
                // list.
                if (separadorNuevo == string.Empty || separadorOriginal == string.Empty)
                {
                    bool confirmaCambioFormatoVariable = false;
                    // PREGUNTA SOBRE ELIMINAR TRANSFORMACIONES
                    if (HayCamposDefinidos(separadorOriginal))
                    {
                        if (CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("dat_importacionEliminarCamposImportacion2"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                        {
                            confirmaCambioFormatoVariable = true; // Aceptada eliminacion de campos
                        }
                    }
                    else
                    {
                        confirmaCambioFormatoVariable = true;
                    }

                    if (confirmaCambioFormatoVariable)
                    {
                        // The layout is switched first, so rtbFileImportacion already points at
                        // the new view's text box when it is bound and the start line is
                        // highlighted.
                        InicializaDatosSeparador();
                        VinculaControlTextoSeparador();
                        LimpiaPantallaCambioSeparador(separadorOriginal, fichRegistros);
                        // Fields are read from the file here only for plain text; record-type,
                        // spreadsheet and XML files are not parsed at this point.
                        if (!fichRegistros && !esExcel && !esXml)
                        {
                            CargaFicheroVariableYGeneraListaCampos(separadorNuevo, true, true, true, true, 0);
                        }
                    } 
                    else
                    {
                        // Refusing skips every reset and makes the method report false, so the
                        // link is not marked modified.
                        retorno = false;
                    }
                }
                else
                {
                    InicializaDatosSeparador();

                    if (!esExcel && !esXml)
                    {
                        CargaFicheroVariableYGeneraListaCampos(separadorNuevo, false, false, false, true, 0);
                    }
                }
                // A successful change marks the link as modified and highlights the start line
                // again in the text box that is now active.
                if (retorno)
                {
                    ModificadoVinculadoImportacion = true;
                    ResaltaLineaInicial(seLineaInicial.Value, rtbFileImportacion);
                }
            }
            return retorno;
        }

        /// <summary>
        /// Limpiamos los campos padre e hijos que estuvieran definidos
        /// </summary>
        private void LimpiaCamposImportacion()
        {
            //Limpiamos transformaciones, cliente no quiere que solo se limpien los campos
            dtCamposTrans.Rows.Clear();
            ModificadoCamposTransformacion = true;

            //Limpiamos los campos
            for (int i = 0; i < dtCampos.Rows.Count; i++)
            {
                // Rows stay in dtCampos with their positions. Only rows that have an IdCampo get
                // their mapping, type and group columns blanked; the group column is skipped under
                // CS_1000. IdCodigoTipoCampo becomes 0 here, not the -99 "not found" value.
                if (!string.IsNullOrEmpty(Convert.ToString(dtCampos.Rows[i]["IdCampo"])))
                {
                    dtCampos.Rows[i]["IdCampo"] = string.Empty;
                    dtCampos.Rows[i]["IdTipo"] = string.Empty;
                    dtCampos.Rows[i]["IdCodigoTipoCampo"] = 0;
                    dtCampos.Rows[i]["CampoTraducido"] = string.Empty;
                    dtCampos.Rows[i]["TipoTraducido"] = string.Empty;
                    if (!CommonClasses.Globales.CS_1000)
                    {
                        dtCampos.Rows[i]["GrupoTraducido"] = string.Empty; 
                    }
                }
            }
            // Both modified flags are now set, so the next save rewrites fields and
            // transformations for field-based file types.
            ModificadoCamposImportacion = true;
        }

        /// <summary>
        /// Limpiamos la pantalla en caso de que el usurio aceptase la eliminacion de campos al cambiar el formato del separador
        /// </summary>
        /// <param name="separadorOriginal">Separador original obtenido en el formlaod para comprarlo una vez cambie el separador</param>
        /// <param name="cambioAFicheroRegistros">Cambiamos a fichero de registros</param>
        private void LimpiaPantallaCambioSeparador(string separadorOriginal, bool cambioAFicheroRegistros)
        {
            // Nos hacemos una copia del datatable en este punto ya que si cambiamos de formato variable a formato anchura fija necesitaremos estos datos para fijarlos
            // respecto al rango guia
            if (separadorOriginal == string.Empty)
            {
                // Going from fixed width to delimited: FileField drops its guides, every field row
                // is removed, and FileSeparator is resized and redrawn with no fields. The redraw
                // is skipped for record-type files.
                dtCampos = FileField.EliminaCamposGuia(dtCampos);
                //Limpiamos transformaciones, cliente no quiere que solo se limpien los campos
                dtCamposTrans.Rows.Clear();
                ModificadoCamposTransformacion = true;

                //Limpiamos los campos
                dtCampos.Rows.Clear();
                ModificadoCamposImportacion = true;
                if (!cambioAFicheroRegistros)
                {                    
                    container_AnchoMax = FileSeparator.Width - 3;
                    FileSeparator.CalcularAnchoFicheroVariable(container_AnchoMax);
                    FileSeparator.DibujaCamposGuia(dtCampos);
                }

            }
            else
            {
                // Going from delimited to fixed width: the same clearing is done. FileField is
                // then always resized and redrawn at the start line taken from seLineaInicial.
                FileSeparator.EliminaCamposGuia(dtCampos);
                //Limpiamos transformaciones, cliente no quiere que solo se limpien los campos
                dtCamposTrans.Rows.Clear();
                ModificadoCamposTransformacion = true;

                //Limpiamos los campos
                dtCampos.Rows.Clear();
                ModificadoCamposImportacion = true;

                container_AnchoMax = FileField.Width - 3;
                FileField.CalcularAnchoFicheroVariable(container_AnchoMax);
                FileField.DibujaCamposGuia(dtCampos, Convert.ToInt32(seLineaInicial.Value));

            }
        }

        private bool HayCamposDefinidos(string separadorOriginal)
        {
            // si estabamos en formato de longitud fija entonces recorremos los campos para ver si cada campo tenia en la columna de campo padre y hijo un número superior a 0
            bool hayCamposDefinidos = false;
            // An empty table never counts as defined. In fixed-width mode any row counts; in
            // delimited mode only rows with an IdCampo do.
            if (dtCampos.Rows.Count > 0)// hay filas de campos
            {
                if (separadorOriginal == string.Empty)
                {
                    // siempre que tiene que hacer un guardado pregunta
                    hayCamposDefinidos = true;

                }
                else
                {
                    // formato longitud variable (fichero separador a separador)
                    foreach (DataRow drFila in dtCampos.Rows)
                    {
                        if (!string.IsNullOrEmpty(drFila["IdCampo"].ToString()))
                        {
                            hayCamposDefinidos = true;
                            break;
                        }
                    }
                }
            }
            return hayCamposDefinidos;
        }

        private void MostrarSeparadorEnTexto()
        {
            // Common separators are shown by their translated name, and anything else, including
            // separators of several characters, is shown literally. The empty string, which means
            // fixed width, gets the "empty" label.
            if (txtSeparator.Text == ",")
            {
                lblSeparatorText.Text = AccesoMensajes.ObtenerTraduccion("dat_importacion_SeparadorCampos_Coma");
            }
            else if (txtSeparator.Text == ".")
            {
                lblSeparatorText.Text = AccesoMensajes.ObtenerTraduccion("dat_importacion_SeparadorCampos_Punto");
            }
            else if (txtSeparator.Text == " ")
            {
                lblSeparatorText.Text = AccesoMensajes.ObtenerTraduccion("dat_importacion_SeparadorCampos_Espacio");
            }
            else if (txtSeparator.Text == "")
            {
                lblSeparatorText.Text = AccesoMensajes.ObtenerTraduccion("dat_importacion_SeparadorCampos_Vacio");
            }
            else if (txtSeparator.Text == ";")
            {
                lblSeparatorText.Text = AccesoMensajes.ObtenerTraduccion("dat_importacion_SeparadorCampos_PuntoYComa");
            }
            else if (txtSeparator.Text == "-")
            {
                lblSeparatorText.Text = AccesoMensajes.ObtenerTraduccion("dat_importacion_SeparadorCampos_Guion");
            }
            else if (txtSeparator.Text == "\t")
            {
                lblSeparatorText.Text = AccesoMensajes.ObtenerTraduccion("dat_importacion_SeparadorCampos_Tabulador");
            }
            else
            {
                lblSeparatorText.Text = txtSeparator.Text;
            }
        }

        private void ActualizaTextosBotonSeparadorTabulador()
        {
            // The tab button toggles: while the separator is a tab it shows the "empty" label,
            // otherwise the "tab" label.
            if (txtSeparator.Text.Equals("\t"))
            {
                btnTab.Text = AccesoMensajes.ObtenerTraduccion("dat_importacion_SeparadorCampos_Vacio");
            }
            else
            {
                btnTab.Text = AccesoMensajes.ObtenerTraduccion("dat_importacion_SeparadorCampos_Tabulador");
            }
        }
        /// <summary>
        /// Muestra un explorador de carpetas para seleccionar una carpeta y conocer la ruta
        /// </summary>
        /// <returns>ruta de la carpeta seleccionada</returns>
        private string CargarPathFichero(string rutaFicheroInicial)
        {
            // Starting from the given path means a cancelled dialog or an exception returns that
            // path unchanged; SelectedPath replaces it only on OK.
            string rutaCompleta = rutaFicheroInicial;
            try
            {
                DialogResult result = folderBrowserDialog1.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    rutaCompleta = folderBrowserDialog1.SelectedPath;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return rutaCompleta;
        }

        private void CargarFicheroProcesado()
        {
            string nombreFicheroDefecto = "*.*";


            if (string.IsNullOrEmpty(txtCarpetaProcesado.Text))
            {
                // An empty processed folder defaults to a sibling of the working folder. With
                // sWorkingPath "C:\App\Data" the last backslash is at index 6, giving "C:\App\"
                // plus the fixed folder name chosen by EsValrorex, then "\" and sRenamedDirectory.
                // With no backslash, limite is -1 and the prefix is empty.
                int limite = sWorkingPath.LastIndexOf(Path.DirectorySeparatorChar);
                string connectionOficial;

                if (CommonClasses.Globales.EsValrorex)
                {
                    connectionOficial = sWorkingPath.Substring(0, limite + 1) + "S61RED";

                }
                else
                {
                    connectionOficial = sWorkingPath.Substring(0, limite + 1) + "RGI";
                }
                txtCarpetaProcesado.Text = connectionOficial + "\\" + sRenamedDirectory;
            }

            // Whatever name was typed before is overwritten in both cases. Unchecked, the name
            // becomes the editable "*.*". Checked, it becomes the read-only timestamped pattern on
            // a yellow background.
            if (!chkDefectoProcesado.Checked)
            {
                //DEBEMOS DE DESLOQUEAR EL TEXT YA QUE EL USUARIO PUEDE UTILIZAR VALORES QUE LE DEVUELVE EL DIALOGO
                txtFicheroProcesado.Text = nombreFicheroDefecto;
                txtFicheroProcesado.BackColor = Color.White;
                txtFicheroProcesado.ReadOnly = false;
            }
            else
            {
                //DEVOLVEMOS EL OBJETO AL ESTADO ORIGINAL
                txtFicheroProcesado.Text = "yyyyMMddHHmmss_" + nombreFicheroDefecto;
                txtFicheroProcesado.BackColor = Color.LightGoldenrodYellow;
                txtFicheroProcesado.ReadOnly = true;
            }

        }

        #endregion
    }
}
