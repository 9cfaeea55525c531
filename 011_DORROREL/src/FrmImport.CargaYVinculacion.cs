/*
 * Builds the choice lists and grid editors of an import-definition form, binds its controls to the
 * screen's data table, gives new or copied records the next free identifier, and prepares the
 * field grids, separator guides and file preview when the form opens. CargarOtrosDatos fills the
 * file-type and operation combos with enum names as values and translated text for display, and
 * VincularDatos binds those combos' SelectedValue to the record. InicializarVariables then reads
 * those selected values to load field mappings, transformations and per-scale images. In edit mode
 * it may download the configured FTP file through MuestraFicheroFtp to show a preview, and
 * afterwards deletes that local copy. The CS_1000 flag switches the whole form between a reduced
 * set of file types and editors and the full set.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using System.Globalization;
using System.Data.OleDb;
using DevExpress.XtraEditors.Controls;
using System.Linq;
using DevExpress.XtraEditors;
using CommonClasses;
using GeneralIntegration;
using System.Xml; // Importación xml
using System.IO;
using System.Threading;

namespace DORROREL
{
    public partial class FrmImport : FrmBase
    {
        #region Métodos generales
        /// <summary>
        /// Fills every lookup the form needs from in-memory tables and two database queries. Under
        /// CS_1000 the file types are only articles, registers and users, and no grid editors,
        /// scale list or image types are loaded. Otherwise the full list of data and image types is
        /// offered, the code-length, group and group-number editors are filled, and the image-type
        /// combo is set up. Template types are added only when EsValrorex is off and
        /// EsBraritoIntegracion is on.
        /// </summary>
        public override void CargarOtrosDatos()
        {
            try
            {
                // Carga de combo de Tipo Fichero
                DataSet dsTipoFichero = new DataSet();
                dsTipoFichero.Tables.Add(new DataTable());
                dsTipoFichero.Tables[0].Columns.Add(new DataColumn("TipoFichero"));
                dsTipoFichero.Tables[0].Columns.Add(new DataColumn("TextoTipoFichero"));
                
                DataRow nuevaFila = dsTipoFichero.Tables[0].NewRow();
                // The stored value is the enum name, for example "ARTICLES", which is the exact
                // string that ObtenerTipoFichero and InicializarVariables compare against, so the
                // value column must keep these names.
                nuevaFila[0] = GeneralIntegration.FileConfig.TypeDataFile.ARTICLES.ToString();
                nuevaFila[1] = AccesoMensajes.ObtenerTraduccion("dat_importacion_TipoFichero_Articulos");
                dsTipoFichero.Tables[0].Rows.Add(nuevaFila);
                
                nuevaFila = dsTipoFichero.Tables[0].NewRow();
                nuevaFila[0] = GeneralIntegration.FileConfig.TypeDataFile.REGISTERS.ToString();
                nuevaFila[1] = AccesoMensajes.ObtenerTraduccion("dat_importacion_TipoFichero_Registros");
                dsTipoFichero.Tables[0].Rows.Add(nuevaFila);

                // Image, offer, ingredient, nutritional, extra, provider, conservation,
                // traceability, batch and vendor types exist only outside CS_1000 mode.
                if (!CommonClasses.Globales.CS_1000)
                {
                    nuevaFila = dsTipoFichero.Tables[0].NewRow();
                    nuevaFila[0] = GeneralIntegration.FileConfig.TypeDataFile.IMAGES.ToString();
                    nuevaFila[1] = AccesoMensajes.ObtenerTraduccion("dat_importacion_TipoFichero_ImagenesArticulo");
                    dsTipoFichero.Tables[0].Rows.Add(nuevaFila);

                    nuevaFila = dsTipoFichero.Tables[0].NewRow();
                    nuevaFila[0] = GeneralIntegration.FileConfig.TypeDataFile.IMAGESARTICLEADVERT.ToString();
                    nuevaFila[1] = AccesoMensajes.ObtenerTraduccion("dat_importacion_TipoFichero_ImagenesArticuloPublicidad");
                    dsTipoFichero.Tables[0].Rows.Add(nuevaFila);

                    nuevaFila = dsTipoFichero.Tables[0].NewRow();
                    nuevaFila[0] = GeneralIntegration.FileConfig.TypeDataFile.IMAGESADVERTISING.ToString();
                    nuevaFila[1] = AccesoMensajes.ObtenerTraduccion("dat_importacion_TipoFichero_ImagenesPublicidad");
                    dsTipoFichero.Tables[0].Rows.Add(nuevaFila);

                    nuevaFila = dsTipoFichero.Tables[0].NewRow();
                    nuevaFila[0] = GeneralIntegration.FileConfig.TypeDataFile.TEMPORARYOFFERS.ToString();
                    nuevaFila[1] = AccesoMensajes.ObtenerTraduccion("dat_importacion_TipoFichero_OfertasTemporales");
                    dsTipoFichero.Tables[0].Rows.Add(nuevaFila);

                    nuevaFila = dsTipoFichero.Tables[0].NewRow();
                    nuevaFila[0] = GeneralIntegration.FileConfig.TypeDataFile.INGREDIENTS.ToString();
                    nuevaFila[1] = AccesoMensajes.ObtenerTraduccion("dat_importacion_TipoFichero_Ingredientes");
                    dsTipoFichero.Tables[0].Rows.Add(nuevaFila);

                    nuevaFila = dsTipoFichero.Tables[0].NewRow();
                    nuevaFila[0] = GeneralIntegration.FileConfig.TypeDataFile.NUTRITIONALS.ToString();
                    nuevaFila[1] = AccesoMensajes.ObtenerTraduccion("dat_importacion_TipoFichero_Nutricionales");
                    dsTipoFichero.Tables[0].Rows.Add(nuevaFila);

                    // Importación de nuevos tipos de ficheros
                    nuevaFila = dsTipoFichero.Tables[0].NewRow();
                    nuevaFila[0] = GeneralIntegration.FileConfig.TypeDataFile.EXTRA_INFORMATION.ToString();
                    nuevaFila[1] = AccesoMensajes.ObtenerTraduccion("dat_importacion_TipoFichero_InformacionExtra");
                    dsTipoFichero.Tables[0].Rows.Add(nuevaFila);

                    nuevaFila = dsTipoFichero.Tables[0].NewRow();
                    nuevaFila[0] = GeneralIntegration.FileConfig.TypeDataFile.PROVIDER_INFORMATION.ToString();
                    nuevaFila[1] = AccesoMensajes.ObtenerTraduccion("dat_importacion_TipoFichero_Proveedores");
                    dsTipoFichero.Tables[0].Rows.Add(nuevaFila);

                    nuevaFila = dsTipoFichero.Tables[0].NewRow();
                    nuevaFila[0] = GeneralIntegration.FileConfig.TypeDataFile.CONSERVA_INFORMATION.ToString();
                    nuevaFila[1] = AccesoMensajes.ObtenerTraduccion("dat_importacion_TipoFichero_Conservaciones");
                    dsTipoFichero.Tables[0].Rows.Add(nuevaFila);

                    // Importación de clases de trazabilidad
                    nuevaFila = dsTipoFichero.Tables[0].NewRow();
                    nuevaFila[0] = GeneralIntegration.FileConfig.TypeDataFile.TRACEABILITY_CLASSES.ToString();
                    nuevaFila[1] = AccesoMensajes.ObtenerTraduccion("dat_importacion_TipoFichero_Clases");
                    dsTipoFichero.Tables[0].Rows.Add(nuevaFila);

                    //Lotes de trazabilidad
                    nuevaFila = dsTipoFichero.Tables[0].NewRow();
                    nuevaFila[0] = GeneralIntegration.FileConfig.TypeDataFile.BATCHES.ToString();
                    nuevaFila[1] = AccesoMensajes.ObtenerTraduccion("dat_importacion_TipoFichero_Lotes");
                    dsTipoFichero.Tables[0].Rows.Add(nuevaFila);

                    //Vendedores del tpv
                    nuevaFila = dsTipoFichero.Tables[0].NewRow();
                    nuevaFila[0] = GeneralIntegration.FileConfig.TypeDataFile.VENDORS.ToString();
                    nuevaFila[1] = AccesoMensajes.ObtenerTraduccion("dat_importacion_TipoFichero_Vendedores");
                    dsTipoFichero.Tables[0].Rows.Add(nuevaFila);

                    // Both conditions must hold before the two template types are offered; in
                    // every other case the list ends with the vendor type.
                    if (!CommonClasses.Globales.EsValrorex)
                    {
                        if (EsBraritoIntegracion)
                        {
                            // Importación descriptor Plantillas, Plantillas y ArticulosRel
                            nuevaFila = dsTipoFichero.Tables[0].NewRow();
                            nuevaFila[0] = GeneralIntegration.FileConfig.TypeDataFile.TEMPLATES.ToString();
                            nuevaFila[1] = AccesoMensajes.ObtenerTraduccion("dat_importacion_TipoFichero_Plantillas");
                            dsTipoFichero.Tables[0].Rows.Add(nuevaFila);
                        }
                    }

                }
                else
                {
                    // In CS_1000 mode the users type is added instead of every type in the branch
                    // above, so the list is articles, registers and users.
                    nuevaFila = dsTipoFichero.Tables[0].NewRow();
                    nuevaFila[0] = GeneralIntegration.FileConfig.TypeDataFile.USERS.ToString();
                    nuevaFila[1] = AccesoMensajes.ObtenerTraduccion("dat_importacion_TipoFichero_Usuarios");
                    dsTipoFichero.Tables[0].Rows.Add(nuevaFila);
                }

                // Columns[...].ToString() yields the column name, so the combo shows the
                // translated text while its SelectedValue is the enum name bound to TipoFichero in
                // VincularDatos.
                cboTipoFichero.ValueMember = dsTipoFichero.Tables[0].Columns["TipoFichero"].ToString();
                cboTipoFichero.DisplayMember = dsTipoFichero.Tables[0].Columns["TextoTipoFichero"].ToString();
                cboTipoFichero.DataSource = dsTipoFichero.Tables[0];

                // Carga de combo de Tipo Operación
                DataSet dsTipoOperacion = new DataSet();
                dsTipoOperacion.Tables.Add(new DataTable());
                dsTipoOperacion.Tables[0].Columns.Add(new DataColumn("TipoOperacion"));
                dsTipoOperacion.Tables[0].Columns.Add(new DataColumn("TextoTipoOperacion"));

                nuevaFila = dsTipoOperacion.Tables[0].NewRow();
                // Operation values are plain strings; "COMBINE" is also the column default set in
                // VincularDatos and the selected one is passed to CargarCamposImportacion when an
                // existing import loads.
                nuevaFila[0] = "COMBINE";
                nuevaFila[1] = AccesoMensajes.ObtenerTraduccion("dat_importacion_TipoOperacion_Combine");
                dsTipoOperacion.Tables[0].Rows.Add(nuevaFila);

                nuevaFila = dsTipoOperacion.Tables[0].NewRow();
                nuevaFila[0] = "DELETE";
                nuevaFila[1] = AccesoMensajes.ObtenerTraduccion("dat_importacion_TipoOperacion_Delete");
                dsTipoOperacion.Tables[0].Rows.Add(nuevaFila);

                cboTipoOperacion.ValueMember = dsTipoOperacion.Tables[0].Columns["TipoOperacion"].ToString();
                cboTipoOperacion.DisplayMember = dsTipoOperacion.Tables[0].Columns["TextoTipoOperacion"].ToString();
                cboTipoOperacion.DataSource = dsTipoOperacion.Tables[0];


                // The code-length, group, group-number, scale and image-type editors are only
                // filled in full mode, which is also the only mode in which VincularDatos binds
                // the image type.
                if (!CommonClasses.Globales.CS_1000)
                {
                    // Importación clasificación nutricional
                    //Inicialización del combo de desplegable (combo NumeroCodigo)
                    DataTable dtLengthCode = new DataTable
                    {
                        Columns =
                       {
                        { "LongitudCodigo", typeof(string) }
                      }
                    };
                    // The first entry is an empty string so a mapping row can have no length,
                    // followed by the lengths "1" to "5", all kept as strings.
                    DataRow drNewLengthCode = dtLengthCode.NewRow();
                    drNewLengthCode["LongitudCodigo"] = "";
                    dtLengthCode.Rows.Add(drNewLengthCode);
                    drNewLengthCode = dtLengthCode.NewRow();
                    drNewLengthCode["LongitudCodigo"] = "1";
                    dtLengthCode.Rows.Add(drNewLengthCode);
                    drNewLengthCode = dtLengthCode.NewRow();
                    drNewLengthCode["LongitudCodigo"] = "2";
                    dtLengthCode.Rows.Add(drNewLengthCode);
                    drNewLengthCode = dtLengthCode.NewRow();
                    drNewLengthCode["LongitudCodigo"] = "3";
                    dtLengthCode.Rows.Add(drNewLengthCode);
                    drNewLengthCode = dtLengthCode.NewRow();
                    drNewLengthCode["LongitudCodigo"] = "4";
                    dtLengthCode.Rows.Add(drNewLengthCode);
                    drNewLengthCode = dtLengthCode.NewRow();
                    drNewLengthCode["LongitudCodigo"] = "5";
                    dtLengthCode.Rows.Add(drNewLengthCode);

                    // Items are cleared first so that loading the lookups again leaves no
                    // duplicate entries.
                    ricLenghtCode.Items.Clear();
                    foreach (DataRow drLengthCode in dtLengthCode.Rows)
                    {
                        ricLenghtCode.Items.Add(drLengthCode["LongitudCodigo"]);
                    }                                     

                    // Carga de combo de Grupos Generales del repositority item
                    dtGruposGenerales = new DataTable();
                    // The table keeps each internal group key next to its translated text, while
                    // the grid editors below receive only the translated text, so mapping a chosen
                    // item back to its key has to go through this table.
                    dtGruposGenerales.Columns.Add("Grupo", typeof(string));
                    dtGruposGenerales.Columns.Add("GrupoTraducido", typeof(string));

                    DataRow nuevaGrupoGeneral = dtGruposGenerales.NewRow();
                    nuevaGrupoGeneral["Grupo"] = "PrecioConIVA";
                    nuevaGrupoGeneral["GrupoTraducido"] = AccesoMensajes.ObtenerTraduccion("dat_articulo_PrecioConIVA");
                    dtGruposGenerales.Rows.Add(nuevaGrupoGeneral);

                    nuevaGrupoGeneral = dtGruposGenerales.NewRow();
                    nuevaGrupoGeneral["Grupo"] = "TeclaDirecta";
                    nuevaGrupoGeneral["GrupoTraducido"] = AccesoMensajes.ObtenerTraduccion("dat_articulo_TeclaDirecta");
                    dtGruposGenerales.Rows.Add(nuevaGrupoGeneral);
                    
                    
                    
                    ricGroup.Items.Clear();

                    foreach (DataRow grupoGeneral in dtGruposGenerales.Rows)
                    {
                        ricGroup.Items.Add(grupoGeneral["GrupoTraducido"]);
                    }

                    // Carga de los desplegables de Grupos Generales de Xml 
                    ricGroupXml.Items.Clear();
                    // The XML mapping grid gets exactly the same translated group items as the
                    // delimited-file grid.
                    foreach (DataRow grupoGeneral in dtGruposGenerales.Rows)
                    {
                        ricGroupXml.Items.Add(grupoGeneral["GrupoTraducido"]);
                    }

                    // Carga de combo de Grupos Números del repositority item
                    string sConsulta = "SELECT IdGrupo, NombreGrupo, NombreGrupo as GrupoTraducido from dat_grupo_articulos WHERE IdEmpresa = 1 AND Modificado != 'B' ORDER BY IdGrupo";
                    // NombreGrupo is selected twice so that a GrupoTraducido column exists to be
                    // overwritten; only company 1 rows with Modificado other than 'B' are read,
                    // ordered by IdGrupo.
                    dtGruposNumeros = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sConsulta).Tables[0];
                    // Each display text becomes identifier plus name, for example IdGrupo 3 with
                    // NombreGrupo "Fruta" gives "3 - Fruta".
                    for (int i = 0; i < dtGruposNumeros.Rows.Count; i++)
                    {
                        DataRow drGrupo = dtGruposNumeros.Rows[i];
                        dtGruposNumeros.Rows[i]["GrupoTraducido"] = Convert.ToString(drGrupo["IdGrupo"]) + " - " + Convert.ToString(drGrupo["NombreGrupo"]);
                    }
                    // This lookup stores IdGrupo and shows the composed text, whereas the XML
                    // editor filled next holds only the composed text.
                    ricListaGrupos.DataSource = dtGruposNumeros;
                    ricListaGrupos.ValueMember = "IdGrupo";
                    ricListaGrupos.DisplayMember = "GrupoTraducido";

                    ricGroupNumberXml.Items.Clear();
                    foreach (DataRow drGrupo in dtGruposNumeros.Rows)
                    {
                        ricGroupNumberXml.Items.Add(drGrupo["GrupoTraducido"]);
                    }

                    // The scale lookup is loaded only when images are configured per scale; it
                    // stores IdBalanza and shows Nombre, with rows ordered by shop and then scale.
                    if (CommonClasses.Globales.flgImagenesPorBalanza)
                    {
                        dtBalanzasMaestro = null;
                        sConsulta = "SELECT * from dat_balanza WHERE IdEmpresa = 1 ORDER BY IdTienda, IdBalanza";
                        dtBalanzasMaestro = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sConsulta).Tables[0];
                        riBalanza.DataSource = dtBalanzasMaestro;
                        riBalanza.DisplayMember = "Nombre";
                        riBalanza.ValueMember = "IdBalanza";
                    }

                    // Inicialización datatable tipo imagen.
                    dtTipoImagen = new DataTable();
                    // The columns must exist before CargarTiposImagen fills the table, and the
                    // IMAGES file type is used for the first fill because ARTICLES, the default
                    // file type, has no image types of its own.
                    dtTipoImagen.Columns.Add("IdTipoImagen");
                    dtTipoImagen.Columns.Add("TextoTipoImagen");
                    CargarTiposImagen(GeneralIntegration.FileConfig.TypeDataFile.IMAGES.ToString());

                    // Value and display members are set from the column names before the
                    // DataSource, matching the pattern used for the other combos.
                    cboTipoImagen.ValueMember = dtTipoImagen.Columns["IdTipoImagen"].ToString();
                    cboTipoImagen.DisplayMember = dtTipoImagen.Columns["TextoTipoImagen"].ToString();
                    cboTipoImagen.DataSource = dtTipoImagen;

                    // culturaBalanza comes from the shared integration helper in full mode and
                    // from the current UI culture in CS_1000 mode, so it is always set after this
                    // method.
                    culturaBalanza =
                   GeneralIntegration.FuncionesComunes.ObtenerCulturaIdiomaUsuario(62);

                }
                else
                {
                    culturaBalanza = System.Globalization.CultureInfo.CurrentUICulture; 
                }
            }
            catch (Exception e)
            {
                // Any failure while loading the lookups is passed on to the caller.
                throw e;
            }
        }

        public override void VincularDatos()
        {

            bmb = new BindingSource();
            bmb.DataSource = dsPantalla;
            bmb.DataMember = tablaPantalla;

            txtIdImportacion.DataBindings.Add("Text", bmb, "IdImportacion");

            // DefaultValue only affects rows created after this point, which is why every default
            // is assigned before the binding of its control.
            dsPantalla.Tables[tablaPantalla].Columns["Activo"].DefaultValue = "1";
            chkActivo.DataBindings.Add("Checked", bmb, "Activo");

            dsPantalla.Tables[tablaPantalla].Columns["LineaInicio"].DefaultValue = "0";
            seLineaInicial.DataBindings.Add("Value", bmb, "LineaInicio");

            txtNombreImportacion.DataBindings.Add("Text", bmb, "NombreImportacion");

            dsPantalla.Tables[tablaPantalla].Columns["TipoFichero"].DefaultValue = GeneralIntegration.FileConfig.TypeDataFile.ARTICLES.ToString();
            cboTipoFichero.DataBindings.Add("SelectedValue", bmb, "TipoFichero");

            dsPantalla.Tables[tablaPantalla].Columns["TipoOperacion"].DefaultValue = "COMBINE";
            cboTipoOperacion.DataBindings.Add("SelectedValue", bmb, "TipoOperacion");

            dsPantalla.Tables[tablaPantalla].Columns["SeparadorCampos"].DefaultValue = "";
            txtSeparator.DataBindings.Add("Text", bmb, "SeparadorCampos");

            txtFichero.DataBindings.Add("Text", bmb, "FicheroImportacion");

            txtFicheroRegular.DataBindings.Add("Text", bmb, "FicheroRegular");


            dsPantalla.Tables[tablaPantalla].Columns["SeccionMasCodigo"].DefaultValue = "0";
            chkSeccionMasCodigo.DataBindings.Add("Checked", bmb, "SeccionMasCodigo");

            txtCarpetaProcesado.DataBindings.Add("Text", bmb, "DirectorioProcesado");

            txtFicheroProcesado.DataBindings.Add("Text", bmb, "FicheroProcesado");

            dsPantalla.Tables[tablaPantalla].Columns["DefectoProcesado"].DefaultValue = "1";
            chkDefectoProcesado.DataBindings.Add("Checked", bmb, "DefectoProcesado");

            dsPantalla.Tables[tablaPantalla].Columns["NivelXml"].DefaultValue = "2";
            seNivelNodo.DataBindings.Add("Value", bmb, "NivelXml");

            // The code-page default is the ANSI code page of the current thread's UI culture, for
            // example 1252 for a Western European culture.
            dsPantalla.Tables[tablaPantalla].Columns["CodePage"].DefaultValue = System.Threading.Thread.CurrentThread.CurrentUICulture.TextInfo.ANSICodePage;            
            txtCodePageFichero.DataBindings.Add("Text", bmb, "CodePage");

            // An IdFtp of 0 stands for no FTP site; InicializarVariables ticks the FTP box only
            // when this value parses to more than 0.
            dsPantalla.Tables[tablaPantalla].Columns["IdFtp"].DefaultValue = "0";
            txtSitioFtp.DataBindings.Add("Text", bmb, "IdFtp");

            dsPantalla.Tables[tablaPantalla].Columns["DirectorioFtp"].DefaultValue = "";
            txtDirectorioFtp.DataBindings.Add("Text", bmb, "DirectorioFtp");

            dsPantalla.Tables[tablaPantalla].Columns["FicheroFtp"].DefaultValue = "";
            txtFicheroFtp.DataBindings.Add("Text", bmb, "FicheroFtp");

            // The image-type combo is only bound in full mode because its DataSource is only set
            // in that mode by CargarOtrosDatos.
            if (!CommonClasses.Globales.CS_1000)
            {
                dsPantalla.Tables[tablaPantalla].Columns["TipoImagen"].DefaultValue = GeneralIntegration.FileConfig.TypeImageImport.ARTICLE.ToString();
                cboTipoImagen.DataBindings.Add("SelectedValue", bmb, "TipoImagen");
            }
        }



        /// <summary>
        /// When an existing import is edited its identifier is the record key, so the box is
        /// disabled; every other operation leaves it editable.
        /// </summary>
        public override void BloquearClaves()
        {
            switch (OperacionPantalla)
            {
                case "Modificacion":
                    txtIdImportacion.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// For new and copied records the identifier is the highest stored IdImportacion for the
        /// company plus one, or 1 when the company has none; for example a maximum of 7 gives 8.
        /// Other operations keep the loaded identifier.
        /// </summary>
        public override void CalcularDatos()
        {
            try
            {
                switch (OperacionPantalla)
                {
                    case "Alta":
                    case "Copiar":
                        string sSelect = "SELECT MAX(IdImportacion) FROM dat_importacion WHERE IdEmpresa = " + Globales.IdEmpresa;

                        int iNewIdDelPago;
                        // MAX over no rows returns DBNull, whose ToString is an empty string,
                        // which is how the no-records case is detected.
                        if (AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, sSelect).ToString() == string.Empty)
                        {
                            iNewIdDelPago = 1;
                        }
                        else
                        {
                            // The same query runs a second time to read the number that the check
                            // above only tested for emptiness.
                            iNewIdDelPago = Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, sSelect).ToString());
                            iNewIdDelPago++;
                        }

                        // The new identifier reaches the record through the text box binding to
                        // IdImportacion made in VincularDatos.
                        txtIdImportacion.Text = iNewIdDelPago.ToString();
                        break;
                    default:
                        break;
                }
            }
            catch (CommonClasses.AbrirConexionException oEx)
            {
                // Only connection-opening failures are caught here, and they are passed straight
                // on.
                throw oEx;
            }
        }

        /// <summary>
        /// Runs once the record is bound. For an existing import it loads the field names for the
        /// selected operation and file type, the field mapping and transformation tables, the FTP
        /// state and the per-scale images. It then attaches those tables to the grids, draws the
        /// separator and field guides, records baselines for change tracking, and in edit mode may
        /// fetch and preview the import file. Finally it applies per-type settings and, when
        /// deleting, turns off field editing.
        /// </summary>
        public override void InicializarVariables()
        {
            try
            {
                int iIdImportacion;

                if (!string.IsNullOrEmpty(txtIdImportacion.Text))
                {
                    // TryParse leaves 0 on failure, so non-numeric text is treated like a new
                    // import.
                    int.TryParse(txtIdImportacion.Text, out iIdImportacion);
                }
                else
                {
                    iIdImportacion = 0;
                }

                cargando = false;

                if (iIdImportacion != 0)
                {
                    DataDesignManager dataManger = new DataDesignManager(oConexionImport);
                    // These values come from the combo bindings, so they are the enum name and
                    // operation string stored in the record (a stored type the combo does not
                    // offer gives an empty text).
                    string sTipoOperacion = cboTipoOperacion.SelectedValue.ToString();
                    string sTipoFichero = Convert.ToString(cboTipoFichero.SelectedValue);

                    tipoFicheroSeleccionado = sTipoFichero;

                    // The field names loaded for the operation and file type feed the name editor
                    // of the delimited grid and are then shared with the XML grid's name editor.
                    dtNombreCampo = dataManger.CargarCamposImportacion(ricName, sTipoOperacion, sTipoFichero);
                    dataManger.AsociarCamposImportacion(dtNombreCampo, ricNameXml);                                        

                    // For a new import (identifier 0) these tables are not reloaded and keep
                    // whatever they held before.
                    dtCampos = dataManger.CargarCamposFicheroImportacion(iIdImportacion, sTipoFichero);                    
                        dtCamposTrans = dataManger.CargarCamposFicheroTransformacion(iIdImportacion, true);

                    int iSitioFtp = 0;

                    // chkFtp is ticked only for a positive site identifier; the default "0" or
                    // unparsable text leaves it as it is.
                    int.TryParse(txtSitioFtp.Text, out iSitioFtp);

                    if (iSitioFtp > 0)
                    {
                        chkFtp.Checked = true;
                    }
                   

                    if (!CommonClasses.Globales.CS_1000)
                    {
                        // Importación de imágenes de artículos
                        if (CommonClasses.Globales.flgImagenesPorBalanza)
                        {
                            dtImagenesBalanza = dataManger.CargarImagenesBalanzas(iIdImportacion);
                        }
                    }
                }

                // Both the delimited and the XML grids share the same dtCampos and dtCamposTrans
                // tables, so a change made in one grid shows up in the other.
                grdDatos.DataSource = dtCampos;                
                    grdDatosTransformacion.DataSource = dtCamposTrans;
                

                grdDatosXml.DataSource = dtCampos;
                grdDatosTransformacionXml.DataSource = dtCamposTrans;


                if (!CommonClasses.Globales.CS_1000)
                {
                    // Importación de imágenes de artículos
                    grdDatosImagen.DataSource = dtImagenesBalanza;
                }

                InicializaDatosSeparador();
                VinculaControlTextoSeparador();

                FileSeparator.TxtFieldClick += FileSeparator_TxtFieldClick;

                // container_AnchoMax is recomputed from each control's own width right before that
                // control uses it, so the separator and field controls can differ in size.
                container_AnchoMax = this.FileSeparator.Width - 3;
                this.FileSeparator.CalcularAnchoFicheroVariable(container_AnchoMax);
                FileSeparator.DibujaCamposGuia(dtCampos);

                this.FileField.TxtFieldClick += FileField_TxtFieldClick;

                container_AnchoMax = this.FileField.Width - 3;
                this.FileField.CalcularAnchoFicheroVariable(container_AnchoMax);

                // The field guide, unlike the separator guide, also takes the start line so that
                // it lines up with the first imported line.
                this.FileField.DibujaCamposGuia(dtCampos, Convert.ToInt32(seLineaInicial.Value));

                // Records the separator the form opened with, with a tab turned into "|".
                separadorOriginalFichero = txtSeparator.Text;

                if (separadorOriginalFichero == "\t") //8964 - DORROREL - Integration_ En la importación si el separador es tabulador no existen posibilidad para añadir mas campos -  SE ADAPTA EL TABULADOR(cuando lo parsea del xml) PARA QUE LO ADMITA (HE CAMBIADO LA REGULAR EXPRESION Y AHORA DEBE SER "|")
                {
                    separadorOriginalFichero = separadorOriginalFichero.Replace("\t", "|");
                }

                if (OperacionPantalla == "Modificacion")
                {
                    // Refreshes the bound controls from the current row's values without treating
                    // the schema as changed.
                    bmb.ResetBindings(false);
                }

                ResaltaLineaInicial(seLineaInicial.Value,rtbFileImportacion);

                // The change flag is cleared and activoOriginal captures the active state at load
                // time as 1 or 0.
                ModificadoVinculadoImportacion = false;
                activoOriginal = Convert.ToInt32(chkActivo.Checked);

                if (OperacionPantalla == "Modificacion")
                {
                    // MuestraFicheroFtp may replace txtFichero with a locally downloaded copy; its
                    // result tells whether a download was attempted, so that the copy can be
                    // deleted further down.
                    bool MostradoFicheroFtp = MuestraFicheroFtp();

                    // Image types take no regular file name; for other types an empty name is
                    // taken from the file path, for example "C:\in\art.csv" gives "art.csv".
                    // LastIndexOf returns -1 when there is no backslash, so Substring(0) keeps the
                    // whole text.
                    if (!Convert.ToString(cboTipoFichero.SelectedValue).Equals(GeneralIntegration.FileConfig.TypeDataFile.IMAGES.ToString()))
                    {
                        if (!Convert.ToString(cboTipoFichero.SelectedValue).Equals(GeneralIntegration.FileConfig.TypeDataFile.IMAGESADVERTISING.ToString()))
                        {
                            if (!Convert.ToString(cboTipoFichero.SelectedValue).Equals(GeneralIntegration.FileConfig.TypeDataFile.IMAGESARTICLEADVERT.ToString()))
                            {
                                if (txtFicheroRegular.Text == string.Empty)
                                {
                                    int iPos = txtFichero.Text.LastIndexOf("\\");
                                    txtFicheroRegular.Text = txtFichero.Text.Substring(iPos + 1);
                                }
                            }
                        }
                    }

                    // El control del separador todavía sólo puede acceder a ficheros fisicos del cliente    
                    if (cboTipoFichero.SelectedValue != null)
                    {
                        // Only these data types get a preview. Any path whose extension contains
                        // "xml" is loaded as XML at the chosen node level; otherwise the delimited
                        // preview is loaded only when it is still empty, with different flags
                        // depending on whether a file path is set.
                        if (cboTipoFichero.SelectedValue.ToString().Equals(GeneralIntegration.FileConfig.TypeDataFile.ARTICLES.ToString())
                            || cboTipoFichero.SelectedValue.ToString().Equals(GeneralIntegration.FileConfig.TypeDataFile.INGREDIENTS.ToString()) || cboTipoFichero.SelectedValue.ToString().Equals(GeneralIntegration.FileConfig.TypeDataFile.TEMPORARYOFFERS.ToString()) || cboTipoFichero.SelectedValue.ToString().Equals(GeneralIntegration.FileConfig.TypeDataFile.NUTRITIONALS.ToString()) || cboTipoFichero.SelectedValue.ToString().Equals(GeneralIntegration.FileConfig.TypeDataFile.EXTRA_INFORMATION.ToString())
                            || cboTipoFichero.SelectedValue.ToString().Equals(GeneralIntegration.FileConfig.TypeDataFile.PROVIDER_INFORMATION.ToString()) || cboTipoFichero.SelectedValue.ToString().Equals(GeneralIntegration.FileConfig.TypeDataFile.CONSERVA_INFORMATION.ToString()) || cboTipoFichero.SelectedValue.ToString().Equals(GeneralIntegration.FileConfig.TypeDataFile.TRACEABILITY_CLASSES.ToString())
                            || cboTipoFichero.SelectedValue.ToString().Equals(GeneralIntegration.FileConfig.TypeDataFile.VENDORS.ToString()) || cboTipoFichero.SelectedValue.ToString().Equals(GeneralIntegration.FileConfig.TypeDataFile.BATCHES.ToString()))
                        {
                            if (Path.GetExtension(txtFichero.Text).ToLower().Contains("xml"))
                            {
                                CargarFicheroXml(false, Convert.ToInt32(seNivelNodo.Value));
                            }
                            else if (((string.IsNullOrEmpty(rtbFileImportacion.Text)) && (!string.IsNullOrEmpty(txtFichero.Text))))
                            {
                                CargaFicheroVariableYGeneraListaCampos(txtSeparator.Text, true, true, false, true, 0); // El último booleano (generarListaCampos) no tiene valor por defecto y dice si se genera la lista de campos.
                            }
                            else if (string.IsNullOrEmpty(rtbFileImportacion.Text))
                            {
                                CargaFicheroVariableYGeneraListaCampos(txtSeparator.Text, true, false, false, false, 0); // El último booleano (generarListaCampos) no tiene valor por defecto y dice si se genera la lista de campos.
                            }
                        }
                    }

                    // The downloaded copy is deleted only if a path survived the download; a
                    // failed download clears txtFichero, so nothing is deleted then.
                    if (MostradoFicheroFtp && (!string.IsNullOrEmpty(txtFichero.Text)))
                    {
                        EliminarFicheroDescargado(txtFichero.Text);
                    }
                }


                // Per-type settings are applied for every operation, not only when editing.
                if (cboTipoFichero.SelectedValue != null)
                {
                    InicializaDatosTipoFichero(cboTipoFichero.SelectedValue.ToString());
                }

                if (!CommonClasses.Globales.CS_1000)
                {
                    //Inicializar en Globales tamaño maximo nombre articulo y textos de artículo
                    int iNumeroCaracteresNombreArticulo30 = 0;
                    int iNumeroCaracteresTextosArticulo48 = 0;
                    int iNumeroCaracteresTextoLibre3000 = 0;

                    GeneralIntegration.FuncionesComunes.ObtenerDatosArticuloDistintoNumeroCaracteres(ref iNumeroCaracteresNombreArticulo30, ref iNumeroCaracteresTextosArticulo48, ref iNumeroCaracteresTextoLibre3000);

                    // The counts go into static properties of Article, so they apply to all
                    // integration code in the process and not just to this form.
                    GeneralIntegration.Article.NombresArticulo30Caracteres = iNumeroCaracteresNombreArticulo30;
                    GeneralIntegration.Article.TextosArticulo48Caracteres = iNumeroCaracteresTextosArticulo48;
                    GeneralIntegration.Article.TextoLibre3000Caracteres = iNumeroCaracteresTextoLibre3000;
                }
                // Una carpeta de procesado ya guardada no se recarga, así al abrir la pantalla no saltan los eventos de txtCarpetaProcesado
                if (string.IsNullOrEmpty(txtCarpetaProcesado.Text))
                {
                // The processed file settings are loaded only when the processed folder is empty,
                // so a stored folder is never overwritten on open.
                CargarFicheroProcesado();
            }

                // En una baja los controles del fichero se bloquean aquí, con el fichero ya cargado, para que éste se pueda abrir.
                if (OperacionPantalla == "Baja")
                {
                    // When an import is being deleted, an XML file disables the whole XML panel;
                    // any other file disables adding and removing fields, the separator box and
                    // the tab button.
                    if (Path.GetExtension(txtFichero.Text).ToLower().Contains("xml"))
                    {
                        panelXml.Enabled = false;
                    }
                    else
                    {
                        btnAddCampo.Enabled = false;
                        btnDeleteCampo.Enabled = false;
                        txtSeparator.Enabled = false;
                        btnTab.Enabled = false;
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure while opening the screen is passed on to the caller.
                throw e;
            }
        }

        /// <summary>
        /// Returns true only when the FTP box is ticked, the preview is empty, the site identifier
        /// is positive and an FTP file name is set, which is when a download is attempted. The
        /// selected FTP file is shown whenever the box is ticked. If the FTP site can't be found,
        /// txtFichero keeps its value but the result is still true; if the download throws,
        /// txtFichero is cleared and the result is still true.
        /// </summary>
        private bool MuestraFicheroFtp()
        {
            bool bFtp = false;

            CommonClasses.Ftp oFtp = null;

            // Añadir descargar ficheros Ftp.
            if (chkFtp.Checked)
            {
                int iSitioFtp = 0;

                int.TryParse(txtSitioFtp.Text, out iSitioFtp);

                MostrarFicheroFtpSeleccionado();

                if (string.IsNullOrEmpty(rtbFileImportacion.Text) && iSitioFtp > 0 && !string.IsNullOrEmpty(txtFicheroFtp.Text))
                {
                    try
                    {
                        // The flag is set before the download so that the caller knows a download
                        // was tried even when it fails.
                        bFtp = true;

                        oFtp = ObtenerFtpSeleccionado();

                        if (oFtp != null)
                        {
                            oFtp.DirectoryFtp = txtDirectorioFtp.Text;
                            oFtp.FileFtp = txtFicheroFtp.Text;
                            // The downloaded file's path replaces the import file path, and the
                            // file type passed is the one resolved by ObtenerTipoFichero from the
                            // combo.
                            txtFichero.Text = oFtp.ObtenerFicheroFtp(false, true, ObtenerTipoFichero());
                        }                                                                        
                    }
                    catch
                    {
                        txtFichero.Text = string.Empty;
                    }
                }
            }

            return bFtp;
        }

        /// <summary>
        /// Turns the combo's selected enum name into the matching file-type value by exact,
        /// case-sensitive string comparison. Any value not listed, such as IMAGES or USERS, returns
        /// the ARTICLES default. A null selection throws when ToString is called.
        /// </summary>
        private GeneralIntegration.FileConfig.TypeDataFile ObtenerTipoFichero()
        {
            GeneralIntegration.FileConfig.TypeDataFile iTipoFichero = GeneralIntegration.FileConfig.TypeDataFile.ARTICLES;

            if (cboTipoFichero.SelectedValue.ToString().Equals("ARTICLES"))
            {
                iTipoFichero = GeneralIntegration.FileConfig.TypeDataFile.ARTICLES;
            }
            else if (cboTipoFichero.SelectedValue.ToString().Equals("REGISTERS"))
            {
                iTipoFichero = GeneralIntegration.FileConfig.TypeDataFile.REGISTERS;
            }
            else if (cboTipoFichero.SelectedValue.ToString().Equals("INGREDIENTS"))
            {
                iTipoFichero = GeneralIntegration.FileConfig.TypeDataFile.INGREDIENTS;
            }
            else if (cboTipoFichero.SelectedValue.ToString().Equals("NUTRITIONALS"))
            {
                iTipoFichero = GeneralIntegration.FileConfig.TypeDataFile.NUTRITIONALS;
            }
            else if (cboTipoFichero.SelectedValue.ToString().Equals("LOGOS"))
            {
                // "LOGOS" is the only case where the compared string differs from the name of the
                // value returned, INTEGRATION_LOGOS.
                iTipoFichero = GeneralIntegration.FileConfig.TypeDataFile.FicheroLogos;
            }
            else if (cboTipoFichero.SelectedValue.ToString().Equals("TEMPORARYOFFERS"))
            {
                iTipoFichero = GeneralIntegration.FileConfig.TypeDataFile.TEMPORARYOFFERS;
            }
            else if (cboTipoFichero.SelectedValue.ToString().Equals("TEMPLATES"))
            {
                iTipoFichero = GeneralIntegration.FileConfig.TypeDataFile.TEMPLATES;
            }
            // Importación nuevos tipos de ficheros
            else if (cboTipoFichero.SelectedValue.ToString().Equals("EXTRA_INFORMATION"))
            {
                iTipoFichero = GeneralIntegration.FileConfig.TypeDataFile.EXTRA_INFORMATION;
            }
            else if (cboTipoFichero.SelectedValue.ToString().Equals("PROVIDER_INFORMATION"))
            {
                iTipoFichero = GeneralIntegration.FileConfig.TypeDataFile.PROVIDER_INFORMATION;
            }
            else if (cboTipoFichero.SelectedValue.ToString().Equals("CONSERVA_INFORMATION"))
            {
                iTipoFichero = GeneralIntegration.FileConfig.TypeDataFile.CONSERVA_INFORMATION;
            }
            else if (cboTipoFichero.SelectedValue.ToString().Equals("TRACEABILITY_CLASSES")) // Importación clases de trazabilidad
            {
                iTipoFichero = GeneralIntegration.FileConfig.TypeDataFile.TRACEABILITY_CLASSES;
            }
            else if (cboTipoFichero.SelectedValue.ToString().Equals("BATCHES")) //Importación lotes de trazabilidad
            {
                iTipoFichero = GeneralIntegration.FileConfig.TypeDataFile.BATCHES;
            }
            else if (cboTipoFichero.SelectedValue.ToString().Equals("VENDORS")) //Importación de vendedores.
            {
                iTipoFichero = GeneralIntegration.FileConfig.TypeDataFile.VENDORS;
            }

            // Si se añaden más tipos de ficheros a la importación de integración hay que añadir el caso aquí.

            return iTipoFichero;
        }        
        #endregion
    }
}
