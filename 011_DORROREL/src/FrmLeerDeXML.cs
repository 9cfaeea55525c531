/*
 * Reads import and export design XML files and writes their settings into the database, and can
 * also process per-customer design folders and move the processed files into the RGI tree. The
 * accept button reads the two paths, saves them if they were edited, and calls
 * CargaXMLImportaciones and CargaXMLExportaciones. Each loader parses its file and builds one long
 * batch of INSERT statements through the Sql* helpers. It runs that batch on a new connection,
 * then stores the general settings and, in full mode, regenerates the XML through the shared
 * DataDesignManager. New ids for field types and FTP sites are taken as MAX plus one and cached in
 * fields, so that several new rows in one batch get consecutive ids before anything is written.
 * GestionaXMLDesigns_Customers runs the same loaders without deactivating or activating anything,
 * then moves every file it visits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using GeneralIntegration;
using CommonClasses;
using Resizer;


namespace DORROREL
{
    /// <summary>
    /// Formulario que carga las configuraciones de importación y exportación
    /// desde los ficheros de diseño XML
    /// </summary>
    public class FrmLeerDeXML : FrmBasicoSimple
    {
        #region PROPIEDADES
        /// <summary>
        /// Set by the TextChanged handler of either path box. When it is true, accepting saves both
        /// paths before loading. Load clears it at the end, because filling the boxes there also
        /// raises TextChanged.
        /// </summary>
        private bool modificado;
        /// <summary>
        /// Shared design manager. It reads and saves the design paths, stores the general import
        /// and export settings, regenerates the XML files and sends the RGI signal. Load creates
        /// it; if it is still null, a loader creates it with the batch connection.
        /// </summary>
        private DataDesignManager dsm;
        /// <summary>
        /// Import design parsed most recently; each import load overwrites it.
        /// </summary>
        private GeneralConfig ficheroImportacion;
        /// <summary>
        /// Cache of the last code handed out for dat_importacion_tipo_campo. Zero means the next
        /// request reads MAX from the table. The value survives between loads on the same form
        /// instance, so later loads continue from it without reading the table again.
        /// </summary>
        private int idCodigoTipoImportacion;
        /// <summary>
        /// Import types given a new code during the current import load but not yet written, keyed
        /// by type text, so a repeated new type reuses its code.
        /// </summary>
        private Dictionary<string, string> tiposImportacionNuevos = new Dictionary<string, string>();
        /// <summary>
        /// Export design parsed most recently; each export load overwrites it.
        /// </summary>
        private GeneralConfigExport ficheroExportacion;
        /// <summary>
        /// Same cache as idCodigoTipoImportacion, but for the IdTipo values of
        /// dat_exportacion_tipo_campo.
        /// </summary>
        private int idCodigoTipoExportacion;
        /// <summary>
        /// Export types allocated during the current export load but not yet written, recorded with
        /// their group type, group name and format. A new format that appears again reuses the
        /// recorded id instead of getting another one. It is rebuilt at the start of each export
        /// load and must exist before any export field SQL is built.
        /// </summary>
        private DataTable dtTiposNuevos;
        /// <summary>
        /// Cache of the last IdFtp handed out. Zero means the next request reads MAX(IdFtp) from
        /// dat_ftp.
        /// </summary>
        private int idFtpGeneral;
        /// <summary>
        /// Folder suffix that is appended directly to Application.StartupPath when passed to
        /// GestionaXMLDesigns_Customers, which is why it starts with a backslash.
        /// </summary>
        public string carpetaCustomers = "\\LineData_Customers";
        /// <summary>
        /// Second customer folder suffix, built the same way as carpetaCustomers.
        /// </summary>
        public string carpetaCustomers2 = "\\Designs_Customers";
        #endregion

        #region CONSTRUCTORES
        public FrmLeerDeXML()
        {
            InitializeComponent();
        }
        #endregion

        #region MÉTODOS
        private void FrmLeerDeXML_Load(object sender, EventArgs e)
        {
            try
            {
                // Translates the labels first, so the checkbox texts are ready before they are
                // used as prefixes in result messages.
                this.TraducirPantalla();

                #region Carga LinedataXML
                string rutaDiseñoImportacion = string.Empty;
                string rutaDiseñoExportacion = string.Empty;
                if (this.dsm == null)
                {
                    this.dsm = new DataDesignManager();
                }
                // Reads the stored import and export design paths under key 59. btnAceptar saves
                // under the same key, so the two values must always change together.
                this.dsm.ObtenerFicherosDiseno(59, out rutaDiseñoImportacion, out rutaDiseñoExportacion);

                this.txtImportacion.Text = rutaDiseñoImportacion;
                this.txtExportacion.Text = rutaDiseñoExportacion;
                
                #endregion

                // Setting the Text of both boxes above raised TextChanged and set the flag.
                // Clearing it here means the paths are saved only after a real edit or a browse.
                this.modificado = false;
            }
            catch (Exception ex)
            {
                // A failure here is only shown; the form stays open with whatever was loaded.
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs the whole accept sequence: save edited paths, check that a checked box has a path,
        /// ask for confirmation, then load the checked files in full mode. The form closes in every
        /// case, including after No, after the warning and after an exception.
        /// </summary>
        private void btnAceptar_Click(object sender, EventArgs e)
        {
            try
            {
                // #LECTURA DE DATALINE
                string rutaDiseñoImportacion = this.txtImportacion.Text.Trim();
                string rutaDiseñoExportacion = this.txtExportacion.Text.Trim();
                if (this.modificado)
                {
                    // The paths are stored before any loading, so they stay saved even if the user
                    // then answers No or a load fails.
                    this.dsm.GuardarFicherosDiseno(59, rutaDiseñoImportacion, rutaDiseñoExportacion);
                }

                // Because && binds tighter than ||, this reads as (import checked with a path) or
                // (export checked with a path). One usable pair is enough to continue.
                if (this.chkImportacion.CheckState == CheckState.Checked && !string.IsNullOrEmpty(rutaDiseñoImportacion)
                    || this.chkExportacion.CheckState == CheckState.Checked && !string.IsNullOrEmpty(rutaDiseñoExportacion))
                {
                    // Answering No loads nothing, but any edited paths are already saved and the
                    // form still closes below.
                    if (CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("ActivarDesignImportados"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        FrmEspera.MostrarReloj(AccesoMensajes.ObtenerTraduccion("ImportandoDisenos"));

                        // NoCargada marks a side that was not attempted. The loaders themselves
                        // return only CargaCorrecta or CargaError, so any side that ran always
                        // adds a line to the summary.
                        TipoCarga cargaImportacion = TipoCarga.NoCargada;
                        TipoCarga cargaExportacion = TipoCarga.NoCargada;
                        string textoImportacion = string.Empty;
                        string textoExportacion = string.Empty;
                        if (this.chkImportacion.CheckState == CheckState.Checked && !string.IsNullOrEmpty(rutaDiseñoImportacion))
                        {
                            // Full mode: every older import of the company is deactivated, the new
                            // rows are inserted active, and the LineData XML is regenerated.
                            cargaImportacion = this.CargaXMLImportaciones(rutaDiseñoImportacion, out textoImportacion, true, true, true);
                        }
                        if (this.chkExportacion.CheckState == CheckState.Checked && !string.IsNullOrEmpty(rutaDiseñoExportacion))
                        {
                            cargaExportacion = this.CargaXMLExportaciones(rutaDiseñoExportacion, out textoExportacion, true, true, true);
                        }

                        // Builds the summary as checkbox text plus loader message, one line per
                        // side. If both sides ran, the two lines are separated by a newline; if
                        // only export ran, there is a single line with no leading newline.
                        string texto = string.Empty;
                        if (cargaImportacion != TipoCarga.NoCargada)
                        {
                            texto = this.chkImportacion.Text + " " + textoImportacion;
                        }
                        if (cargaExportacion != TipoCarga.NoCargada)
                        {
                            if (!string.IsNullOrEmpty(texto))
                            {
                                texto += "\n";
                            }
                            texto += this.chkExportacion.Text + " " + textoExportacion;
                        }

                        FrmEspera.OcultarReloj();
                        if (!string.IsNullOrEmpty(texto))
                        {
                            CustomMessageBox.Show(texto, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        // Either side succeeding is enough to send the signal; a failed import
                        // does not stop a successful export from triggering it.
                        if (cargaImportacion == TipoCarga.CargaCorrecta || cargaExportacion == TipoCarga.CargaCorrecta)
                        {
                            //Fuerza la reinicialización del configurador de lineas a través de un file lock
                            this.dsm.AvisarSiRGIRunning();
                        }
                    }
                }
                else
                {
                    CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("FicheroNoDefinido"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                // The exception can come from a loader while the wait cursor is still shown, so it
                // is hidden here too.
                FrmEspera.OcultarReloj();
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            this.Close();
        }

        private void txtImportacion_TextChanged(object sender, EventArgs e)
        {
            // Any change marks the paths for saving, including changes made by Load and by the
            // browse button.
            this.modificado = true;
        }

        private void txtExportacion_TextChanged(object sender, EventArgs e)
        {
            this.modificado = true;
        }

        private void btnImportacion_Click(object sender, EventArgs e)
        {
            string ruta = string.Empty;
            // The box text is replaced only when the user picked a file; that change also sets the
            // modified flag through TextChanged.
            if (this.CargarFichero(this.txtImportacion.Text, out ruta))
            {
                this.txtImportacion.Text = ruta;
            }
        }

        private void btnExportacion_Click(object sender, EventArgs e)
        {
            string ruta = string.Empty;
            if (this.CargarFichero(this.txtExportacion.Text, out ruta))
            {
                this.txtExportacion.Text = ruta;
            }
        }

        /// <summary>
        /// Traduce los controles del diálogo
        /// </summary>
        private void TraducirPantalla()
        {
            this.lblTitulo.Text = AccesoMensajes.ObtenerTraduccion("ImportarDesign");
            this.lblFicherosDesign.Text = AccesoMensajes.ObtenerTraduccion("Design");
            // The checkbox texts carry the expected file names and are reused as prefixes in load
            // result messages, so changing them changes those messages too.
            this.chkImportacion.Text = AccesoMensajes.ObtenerTraduccion("Importaciones") + " (LineData.xml)" + AccesoMensajes.ObtenerTraduccion("DosPuntos");
            this.chkExportacion.Text = AccesoMensajes.ObtenerTraduccion("Exportaciones") + " (ExportData.xml)" + AccesoMensajes.ObtenerTraduccion("DosPuntos");
        }

        /// <summary>
        /// Abre la pantalla de búsqueda de fichero
        /// </summary>
        /// <param name="ficheroEntrada">ruta inicial del fichero</param>
        /// <param name="ficheroSalida">Devuelve la ruta final del fichero</param>
        /// <returns></returns>
        private bool CargarFichero(string ficheroEntrada, out string ficheroSalida)
        {
            bool ok = false;
            // Starts from the input, so a cancelled dialog returns the current path together with
            // false.
            ficheroSalida = ficheroEntrada;
            OpenFileDialog odd = new OpenFileDialog();
            odd.Filter = "xml files (*.xml)|*.xml";
            odd.Title = AccesoMensajes.ObtenerTraduccion("AbreFicheroDesign");
            // The dialog lists only .xml files and proposes the current box text as the file name.
            odd.FileName = ficheroEntrada;

            try
            {
                if (odd.ShowDialog() == DialogResult.OK && odd.FileName.Length > 0)
                {
                    ficheroSalida = odd.FileName.ToString();
                    ok = true;
                }
            }
            catch (Exception)
            {
                // If showing the dialog with the current text throws, it is shown once more with
                // no proposed name. An exception from this second attempt is not caught here.
                odd.FileName = String.Empty;
                if (odd.ShowDialog() == DialogResult.OK && odd.FileName.Length > 0)
                {
                    ficheroSalida = odd.FileName.ToString();
                    ok = true;
                }
            }

            return ok;
        }

        /// <summary>
        /// Mueve el fichero ya procesado a la carpeta correspondiente
        /// </summary>
        /// <param name="ficheroOrigen"></param>
        private void MueveFichero(string ficheroOrigen)
        {
            // Elimina la dirección en la que se ejecuta el programa
            string pathApp = System.Windows.Forms.Application.StartupPath;
            // Builds the target root by replacing "\DORROREL" with "\RGI" in the startup path, then
            // puts that root into the file path. Example: startup X\DORROREL and file
            // X\DORROREL\Designs_Customers\C1\LineData.xml give
            // X\RGI\Designs_Customers\C1\LineData.xml. String.Replace acts on every occurrence,
            // not only on the prefix.
            string pathRGI = pathApp.Replace("\\DORROREL", "\\RGI");

            // Crea los directorios en caso de que no existan (sólo de la parte del RG1)
            string fichero = ficheroOrigen.Replace(pathApp, pathRGI);
            // DirectoryInfo.Create builds the whole missing folder chain, intermediate folders
            // included.
            DirectoryInfo di = new DirectoryInfo(Path.GetDirectoryName(fichero));
            if (!di.Exists)
            {
                di.Create();
            }

            // Copia el fichero
            FileInfo fi = new FileInfo(ficheroOrigen);
            // Overwrites any file with the same name in the target. The source is deleted only
            // after the copy returns, so a failed copy leaves the source where it was.
            fi.CopyTo(fichero, true);

            // Elimina el fichero origen
            fi.Delete();
        }

        /// <summary>
        /// Se recorren los directorios en búsqueda de ficheros xml, para enlazarlos con los flujos derivados
        /// </summary>
        /// <param name="folderCustomers"></param>
        public void GestionaXMLDesigns_Customers(string folderCustomers)
        {
            // Walks each direct subfolder of StartupPath plus folderCustomers, one level deep
            // only. Each LineData.xml or ExportData.xml is loaded as an import or export design in
            // customer mode: nothing is deactivated, new rows stay inactive and no XML is
            // regenerated. Every file found, design or not, is then moved to the RGI tree. The
            // messages of all loads are joined and shown once at the end.
            string rutaDiseñoImportacion = string.Empty;
            string infoTotalCarga = string.Empty;
            bool ficheroCargado = false;

            try
            {
                DirectoryInfo diCustomers = new DirectoryInfo(Application.StartupPath + folderCustomers);

                // If the folder does not exist, nothing happens: no message and no signal.
                if (diCustomers.Exists)
                {
                    foreach (DirectoryInfo diCustomer in diCustomers.GetDirectories())
                    {
                        foreach (FileInfo fiXml in diCustomer.GetFiles())
                        {
                            rutaDiseñoImportacion = fiXml.FullName;
                            if (File.Exists(rutaDiseñoImportacion) && !string.IsNullOrEmpty(rutaDiseñoImportacion))
                            {
                                // File names are compared in lower case, so LineData.XML and
                                // linedata.xml both match. Other files are not loaded but are
                                // still moved below.
                                if (Path.GetFileName(rutaDiseñoImportacion).ToLower().Equals("linedata.xml")
                                    || Path.GetFileName(rutaDiseñoImportacion).ToLower().Equals("exportdata.xml"))
                                {
                                    // #LECTURA DE DATALINE
                                    FrmEspera.MostrarReloj(AccesoMensajes.ObtenerTraduccion("ImportandoDisenos"));

                                    string carga = string.Empty;
                                    TipoCarga cargaImporta = TipoCarga.NoCargada;
                                    if (Path.GetFileName(rutaDiseñoImportacion).ToLower().Equals("linedata.xml"))
                                    {
                                        // The subfolder name is passed on only to label the result
                                        // message and any error.
                                        cargaImporta = this.CargaXMLImportaciones_Customer(diCustomer.Name, rutaDiseñoImportacion, out carga);
                                    }
                                    else
                                    {
                                        cargaImporta = this.CargaXMLExportaciones_Customer(diCustomer.Name, rutaDiseñoImportacion, out carga);
                                    }

                                    // A single successful load in any folder is enough to send the
                                    // signal at the end.
                                    if (cargaImporta == TipoCarga.CargaCorrecta)
                                    {
                                        ficheroCargado = true;
                                    }
                                    if (!string.IsNullOrEmpty(carga))
                                    {
                                        // Each non-empty result adds one line. For example, two
                                        // customer folders give two lines, each starting with the
                                        // checkbox text and the folder name.
                                        infoTotalCarga += carga + "\n";
                                    }

                                    FrmEspera.OcultarReloj();
                                }

                                // Runs after the load, so a file is moved only if its load did not
                                // throw. The first exception stops the walk, and files already
                                // moved stay moved.
                                this.MueveFichero(rutaDiseñoImportacion);
                            }
                        }
                    }
                    if (!string.IsNullOrEmpty(infoTotalCarga))
                    {
                        CustomMessageBox.Show(infoTotalCarga, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    if (ficheroCargado)
                    {
                        //Fuerza la reinicialización del configurador de lineas a través de un file lock
                        this.dsm.AvisarSiRGIRunning();
                    }
                }
            }
            catch (Exception e)
            {
                // Hides any wait cursor left by the failing load, then passes the exception to the
                // caller. The caller receives the customer-labelled message built by the wrapper.
                FrmEspera.OcultarReloj();
                throw e;
            }
        }

        /// <summary>
        /// Llamada a la carga de Importaciones de cada Customer
        /// </summary>
        /// <param name="rutaFileDatosLinea"></param>
        /// <param name="textoSalida"></param>
        /// <returns></returns>
        private TipoCarga CargaXMLImportaciones_Customer(string carpetaCustomer, string rutaFileDatosLinea, out string textoSalida)
        {
            // Runs the import loader in customer mode (no deactivation, new rows inactive, no XML
            // regeneration). Its message is prefixed with the checkbox text and the customer
            // folder name. An empty path returns NoCargada with no text.
            TipoCarga cargaXML = TipoCarga.NoCargada;
            textoSalida = string.Empty;
            // LEER FICHERO Y CARGAR LA INFORMACIÓN EN LAS TABLAS
            if (!string.IsNullOrEmpty(rutaFileDatosLinea))
            {
                try
                {
                    string textoazo = string.Empty;
                    cargaXML = CargaXMLImportaciones(rutaFileDatosLinea, out textoazo, false, false, false);

                    if (cargaXML != TipoCarga.NoCargada)
                    {
                        textoSalida = this.chkImportacion.Text + " " + carpetaCustomer + ". " + textoazo;
                    }
                }
                catch (Exception e)
                {
                    // Throws a plain Exception whose message names the customer folder, so the
                    // summary shows which folder failed. The type of the caught exception is not
                    // kept.
                    throw new Exception(this.chkImportacion.Text + " " + carpetaCustomer + ". " + e.Message);
                }
            }

            return cargaXML;
        }

        /// <summary>
        /// Parses the import design and writes one dat_importacion row for each file configuration
        /// with a path, plus its fields, new field types and transformations, all in one batch.
        /// desactivarExistentes deactivates every older import of the company. activarNuevas sets
        /// Activo on the new rows. actualizarLineData regenerates the import XML afterwards.
        /// </summary>
        private TipoCarga CargaXMLImportaciones(string rutaFileDatosLinea, out string mensajeCarga, bool desactivarExistentes, bool activarNuevas, bool actualizarLineData)
        {
            // Starts as CargaError, so every outcome except full success reports an error: empty
            // path, unparsed file, an empty configuration list, or an id not greater than zero.
            TipoCarga cargaXML = TipoCarga.CargaError;
            mensajeCarga = string.Empty;
            IDbConnection cnOpen = null;
            // LEER FICHERO Y CARGAR LA INFORMACIÓN EN LAS TABLAS
            if (!string.IsNullOrEmpty(rutaFileDatosLinea))
            {
                try
                {
                    ficheroImportacion = GeneralConfig.Cargar(rutaFileDatosLinea);
                    this.tiposImportacionNuevos.Clear();

                    if (ficheroImportacion != null)
                    {
                        if (ficheroImportacion.lstFileConfig.Count > 0)
                        {
                            // Example: a MAX(IdImportacion) of 7 for the company gives 8 as the
                            // first new id.
                            int idImportacion = this.ObtenerNumeroNuevaImportacion();
                            if (idImportacion > 0)
                            {
                                // Kept so the deactivation below can tell older rows (ids below
                                // this value) from the rows inserted by this batch.
                                int posicionInicial = idImportacion;
                                cnOpen = AccesoDatosGenerico.CreateConnection();
                                StringBuilder sql = new StringBuilder();
                                // The id advances only when a file produced SQL, which keeps the
                                // new ids consecutive. With files A, B (empty path) and C starting
                                // at 8, A gets 8, B is skipped and C gets 9.
                                for (int f = 0; f < ficheroImportacion.lstFileConfig.Count; f++)
                                {
                                    FileConfig dlFile = ficheroImportacion.lstFileConfig[f];
                                    StringBuilder sqlAux2 = null;
                                    // insertamos cada fichero en la configuración en la tabla dat_importacion
                                    if (!string.IsNullOrEmpty(dlFile.PATH_FILE))
                                    {
                                        sqlAux2 = this.SqlImportacionDeLineDataXML(idImportacion, dlFile, activarNuevas);
                                        if (!string.IsNullOrEmpty(sqlAux2.ToString()))
                                        {
                                            sql.Append(sqlAux2);
                                        }
                                    }
                                    if (sqlAux2 != null && !string.IsNullOrEmpty(sqlAux2.ToString()))
                                    {
                                        idImportacion++;
                                    }
                                }

                                // Desactiva las importaciones que no correspondan
                                if (desactivarExistentes)
                                {
                                    // Appended after the inserts in the same batch and limited by
                                    // posicionInicial. Only rows older than this load are
                                    // deactivated, but that means all of them for the company,
                                    // whichever design they came from.
                                    sql.Append("UPDATE dat_importacion set Activo = 0 WHERE IdEmpresa = " + Globales.IdEmpresa + " AND IdImportacion < " + posicionInicial + ";");
                                }

                                //Ejecutamos la sql
                                AccesoDatosGenerico.CreateCommand(cnOpen, sql.ToString());
                                // All statements run in this single call on the connection opened
                                // above. Rows for imports, fields, types and transformations are
                                // written only here, which is why new type ids are tracked in
                                // fields instead of being read again.
                                int res = AccesoDatosGenerico.EjecutaNonQuery(cnOpen, sql.ToString());
                                // Cargamos los datos de la configuración de las importaciones
                                // Traducimos los valores
                                object initTime = ficheroImportacion.iniTime;
                                object endTime = ficheroImportacion.endTime;
                                int completedFileCycle = ficheroImportacion.completedFileCycle;
                                int importSelectedScales = ficheroImportacion.importSelectedScales;
                                int registersByMaster = ficheroImportacion.registersByMaster;
                                // Actualizamos la base de datos
                                if (this.dsm == null)
                                {
                                    // Created with the batch connection only when Load has not
                                    // already created the manager.
                                    this.dsm = new DataDesignManager(cnOpen);
                                    cnOpen = null;
                                }
                                // Actualizamos los campos de configuración de la importación
                                this.dsm.GuardaConfiguracionImportacion(initTime, endTime, completedFileCycle, importSelectedScales, registersByMaster);

                                // CARGA EL FICHERO DE CONFIGURACION LINEDATA
                                if (actualizarLineData)
                                {
                                    // No le pasa cnOpen para que utilice siempre la misma parte de memoria, en el IdEmpresa correcto
                                    // En el UPT si no le pasas nada se genera siempre en U
                                    this.dsm.GenerarXMLImportaciones(-1);
                                }
                                cargaXML = TipoCarga.CargaCorrecta;
                                mensajeCarga = AccesoMensajes.ObtenerTraduccion("ImportacionXMLCorrecta");
                            }
                        }
                        else
                        {
                            // An empty list of file configurations writes nothing and returns
                            // CargaError with this message.
                            mensajeCarga = AccesoMensajes.ObtenerTraduccion("NoImportaciones");
                        }
                    }
                    else
                    {
                        mensajeCarga = AccesoMensajes.ObtenerTraduccion("FicheroNoDefinido");
                    }
                }
                catch (Exception e)
                {
                    mensajeCarga = e.Message;
                    throw e;
                }
                finally
                {
                    if (cnOpen != null)
                    {
                        cnOpen.Dispose();
                    }
                }
            }

            return cargaXML;
        }

        /// <summary>
        /// Crea las sentencias sql de actualización de las configuraciones de importación
        /// </summary>
        /// <param name="dlFileCampos"></param>
        /// <returns></returns>
        private StringBuilder SqlImportacionDeLineDataXML(int idImportacion, FileConfig dlFileCampos, bool activar)
        {
            // Builds the SQL for one import file configuration without running it. The output
            // contains the dat_importacion row, then for each field any new type row followed by
            // its dat_importacion_campos row, then dat_transformacion_campos rows. Values are
            // normalised first, so the code page is always a page Encoding accepts and the XML
            // level is always between 1 and 5.
            StringBuilder sql = new StringBuilder();
            int activo = 1;
            try
            {
                string nombre = string.Empty;
                // A supplied name is made unique against the existing NombreImportacion values.
                // Without one, the name is the translated word followed by the id, so id 8 ends in
                // " 8".
                if (dlFileCampos.importName != null)
                {
                    nombre = this.ObtenerNombre(dlFileCampos.importName, "dat_importacion", "NombreImportacion");
                }
                else
                {
                    nombre = AccesoMensajes.ObtenerTraduccion("Importacion") + " " + Convert.ToString(idImportacion);
                }

                // Traduce el caracter de separación para los tabuladores
                string codSeparador = dlFileCampos.separator;
                // The design stores a tab as the two characters backslash and t, which become a
                // real tab character here. Any other separator is kept as written.
                if (codSeparador == "\\t")
                {
                    codSeparador = "\t";
                }

                // TryParse leaves 0 when the text is missing or not a number, so both cases fall
                // back to the ANSI code page of the current UI culture. For example, "1252" stays
                // 1252, and "" becomes the culture's page.
                int codPag = int.MinValue;
                int.TryParse(dlFileCampos.codePage, out codPag);
                if (codPag == int.MinValue || codPag == 0)
                {
                    codPag = Thread.CurrentThread.CurrentUICulture.TextInfo.ANSICodePage;
                }
                // Comprueba que el código de página es válido
                try
                {
                    // Encoding.GetEncoding throws for a page number it does not know, so a number
                    // that parses but names no encoding also falls back.
                    System.Text.Encoding.GetEncoding(codPag);
                }
                catch
                {
                    codPag = Thread.CurrentThread.CurrentUICulture.TextInfo.ANSICodePage;
                }

                // Traduce el Nivel XML para los ficheros Ticket
                int nivelXml = 2;
                // The level defaults to 2. A failed parse gives 0, and any value outside 1 to 5 is
                // reset to 2: "3" stays 3, while "7" and "abc" both become 2.
                if (!string.IsNullOrEmpty(Convert.ToString(dlFileCampos.xmlLevel)))
                {
                    int.TryParse(Convert.ToString(dlFileCampos.xmlLevel), out nivelXml);
                }
                if (nivelXml <= 0 || nivelXml > 5)
                {
                    nivelXml = 2;
                }

                // The image type defaults to the name of the Artículo enum member. It is written
                // only when CS_1000 is off.
                string tipoImagen = FileConfig.TypeImageImport.ARTICLE.ToString();
                if (!string.IsNullOrEmpty(Convert.ToString(dlFileCampos.typeImage)))
                {
                    tipoImagen = Convert.ToString(dlFileCampos.typeImage);
                }

                string pathFile = string.Empty;
                string pathFileRegular = string.Empty;
                int idFtp = 0;
                string dirFtp = string.Empty;
                string fileFtp = string.Empty;
                string processedFolder = string.Empty;
                string processedFile = string.Empty;
                int processedDefault = 1;

                // Si el fichero es de tipo ftp, dividimos el texto en 3 partes, una por cada campo respectivo
                if (dlFileCampos.PATH_FILE.StartsWith("ftp://"))
                {
                    Ftp ftp = this.ObtenerIdFtp(dlFileCampos.PATH_FILE);
                    idFtp = ftp.IdFtp;
                    dirFtp = ftp.DirectoryFtp;
                    fileFtp = ftp.FileFtp;
                }
                else
                {
                    // Si el fichero no es del tipo ftp, identificamos la ruta de trabajo (PathFile) y regularFile y creamos la sentencia sql de importación
                    pathFile = dlFileCampos.PATH_FILE.Replace("\\", "\\\\").Replace("'", "''");
                    if (!string.IsNullOrEmpty(dlFileCampos.regularFile))
                    {
                        pathFileRegular = dlFileCampos.regularFile.Replace("\\", "\\\\").Replace("'", "''");
                    }
                }
                if (!string.IsNullOrEmpty(Convert.ToString(dlFileCampos.processedFolder)))
                {
                    processedFolder = dlFileCampos.processedFolder.Replace("\\", "\\\\").Replace("'", "''");
                }
                if (!string.IsNullOrEmpty(Convert.ToString(dlFileCampos.processedFile)))
                {
                    processedFile = dlFileCampos.processedFile.Replace("\\", "\\\\").Replace("'", "''");
                }
                // DefectoProcesado defaults to 1 and takes processedDefault when present. A value
                // that does not parse gives 0.
                if (Convert.ToString(dlFileCampos.processedFile) != null && !string.IsNullOrEmpty(Convert.ToString(dlFileCampos.processedDefault)))
                {
                    int.TryParse(Convert.ToString(dlFileCampos.processedDefault), out processedDefault);
                }
                
                if (activo != 0)
                {

                    if (!activar)
                    {
                        activo = 0;
                    }
                    
                    sql.Append("insert into dat_importacion (");
                    sql.Append("IdEmpresa, IdImportacion, NombreImportacion, Activo, LineaInicio, FicheroImportacion, TipoFichero, TipoOperacion, SeparadorCampos, CodePage, FicheroRegular, DirectorioProcesado, FicheroProcesado, DefectoProcesado, SeccionMasCodigo, NivelXml");
                    sql.Append(", IdFtp, DirectorioFtp, FicheroFtp");
                    // The column list and the value list depend on CS_1000 in the same way. A new
                    // conditional column has to be added in both places under the same condition,
                    // or the column and value counts stop matching.
                    if (!CommonClasses.Globales.CS_1000)
                    {
                        sql.Append(", TipoImagen");
                    }
                    sql.Append(") VALUES ");
                    // Numeric values go through NumeroSql, so an empty initialLine or
                    // sectionPlusCode throws FormatException and aborts the whole load. typeFile
                    // and operation are written as their enum names.
                    sql.Append("(" + Globales.IdEmpresa + ", " + idImportacion + ",'" + EscaparSql(nombre) + "', " + activo + " ," + NumeroSql(dlFileCampos.initialLine) +
                        ", '" + pathFile + "', '" + dlFileCampos.typeFile + "', '" + dlFileCampos.operation + "', '" + EscaparSql(codSeparador) + "', " + codPag +
                        ", '" + pathFileRegular + "', '" + processedFolder + "', '" + processedFile + "'," + processedDefault + "," + NumeroSql(dlFileCampos.sectionPlusCode) + "," + nivelXml + "");
                    sql.Append("," + idFtp + ", '" + EscaparSql(dirFtp) + "', '" + EscaparSql(fileFtp) + "'");

                    if (!CommonClasses.Globales.CS_1000)
                    {
                        sql.Append(",'" + EscaparSql(tipoImagen) + "'");
                    }

                    sql.Append(");");

                    // Rellenamos la tabla dat_importacion_campos
                    if (dlFileCampos.listFields != null)
                    {
                        // sequence numbers the fields that share a parent, and oldValue holds the
                        // parent of the previous field.
                        int sequence = 0;
                        string oldValue = string.Empty;

                        foreach (FileConfig.Field field in dlFileCampos.listFields)
                        {
                            // Relaciona la BBDD con los campos de la tabla importdata
                            string sqlAux = string.Empty;

                            // Ajusta el idTipo si es ean_13 y el caracter delimitador es 0
                            int codTipo;
                            string codigoTipo = "NULL";
                            // Looks up or creates the type code. When the type is new, sqlAux
                            // holds its INSERT, which is appended just before the field row that
                            // uses the code.
                            codigoTipo = this.ObtenerCodigoTipoImportacion(field.type, out sqlAux);
                            // A code that parses to a nonzero number is rewritten in normalised
                            // form. "NULL" parses to 0 and stays "NULL", which is inserted
                            // unquoted as a SQL NULL.
                            int.TryParse(codigoTipo, out codTipo);
                            if (codTipo != 0)
                            {
                                codigoTipo = Convert.ToString(codTipo);
                            }

                            string idPosCampoPare = "NULL";
                            if (!string.IsNullOrEmpty(field.initialLocationParent))
                            {
                                int auxPosIni;
                                // A parent position that does not parse becomes 0, not NULL.
                                int.TryParse(field.initialLocationParent, out auxPosIni);

                                idPosCampoPare = Convert.ToString(auxPosIni);
                            }

                            string campoIni = string.Empty;
                            if (!string.IsNullOrEmpty(field.initialField))
                            {
                                campoIni = field.initialField;
                            }

                            string idCampoPare = string.Empty;
                            // Example: parents "", "A", "A", "B", "" give Orden values 0, 1, 2, 1,
                            // 0. A parent continues the count only when it matches the field just
                            // before it, so "A", "B", "A" gives 1, 1, 1.
                            if (string.IsNullOrEmpty(field.initialFieldParent))
                            {
                                sequence = 0;
                            }
                            else
                            {
                                idCampoPare = field.initialFieldParent;
                                if (idCampoPare.Equals(oldValue))
                                {
                                    sequence += 1;
                                }
                                else
                                {
                                    sequence = 1;
                                }
                            }
                            oldValue = idCampoPare;

                            if (!string.IsNullOrEmpty(sqlAux))
                            {
                                sql.Append(sqlAux);
                            }
                            sql.Append("insert into dat_importacion_campos (");
                            sql.Append("IdEmpresa, IdImportacion, PosicionInicial, CampoInicial, Longitud, IdCampo, IdTipo, IdCodigoTipoCampo, PosicionInicialPadre, CampoInicialPadre, Orden");
                            if (!CommonClasses.Globales.CS_1000)
                            {
                                sql.Append(", IdGrupoArticulo, LongitudCodigo");
                            }
                            sql.Append(") VALUES ");
                            sql.Append("(" + Globales.IdEmpresa + ", " + idImportacion + ", " + NumeroSql(field.initialLocation) + ", '" + EscaparSql(campoIni) + "', " + NumeroSql(field.lenght) + ", '" +
                                EscaparSql(field.name) + "', '" + EscaparSql(field.type) + "', " + codigoTipo + ", " + idPosCampoPare + ", '" + EscaparSql(idCampoPare) + "', " + sequence);
                            if (!CommonClasses.Globales.CS_1000)
                            {
                                sql.Append(", '" + EscaparSql(field.groupArticle) + "', '" + EscaparSql(field.lenghtCode) + "'");
                            }
                            sql.Append(");");
                        }
                    }

                    // Garga las transformaciones si se ha definido antes 
                    if (dlFileCampos.operation != FileConfig.OPERATION_FLAG.INSERT && dlFileCampos.transformationsConfig != null && dlFileCampos.transformationsConfig.listFields != null)
                    {
                        foreach (TransformationsConfig.FieldTransformation field in dlFileCampos.transformationsConfig.listFields)
                        {
                            for (int t = 0; t < field.Transformations.Length; t++)
                            {
                                // The transformed value passes through
                                // FileConfig.SustituirHexadecimalPorChar, together with the field
                                // name, before it is stored. The export side stores its
                                // transformed values unchanged.
                                string valorTransformado = FileConfig.SustituirHexadecimalPorChar(Convert.ToString(field.Transformations[t].transformationvalue), field.name);
                                sql.Append("insert into dat_transformacion_campos (");
                                sql.Append("IdEmpresa, IdImportacion, IdCampo, ValorOriginal, ValorTransformado) VALUES ");
                                sql.Append("(" + Globales.IdEmpresa + ", " + idImportacion + ", '" + EscaparSql(field.name) + "' ,'" + EscaparSql(field.Transformations[t].originalvalue) + "', '" + EscaparSql(valorTransformado) + "');");
                            }
                        }
                    }
                }
            }
            catch (Exception sqlex)
            {
                throw sqlex;
            }

            return sql;
        }

        /// <summary>
        /// Obtiene un número de importación válido, comprobando el último id y sumándole 1
        /// </summary>
        /// <returns></returns>
        private int ObtenerNumeroNuevaImportacion()
        {
            // Returns MAX(IdImportacion)+1 for the current company, or 1 when the company has no
            // imports. MAX over no rows is DBNull, whose ToString is empty. Nothing is cached, so
            // the next load reads the table again after the previous batch has run.
            int idImportacion;
            string consulta = "SELECT MAX(IdImportacion) FROM dat_importacion WHERE IdEmpresa = " + Globales.IdEmpresa;

            if (AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, consulta).ToString() == string.Empty)
            {
                idImportacion = 1;
            }
            else
            {
                idImportacion = Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, consulta).ToString());
                idImportacion++;
            }

            return idImportacion;
        }

        /// <summary>
        /// Returns the IdCodigo of an import field type as SQL text, or "NULL" for an empty type.
        /// An unknown type gets a new code from ObtenerNumeroNuevoTipoImportacion, and its INSERT
        /// comes back in insert. The caller must place that INSERT in the batch before the field
        /// row that references the code.
        /// </summary>
        private string ObtenerCodigoTipoImportacion(string idTipo, out string insert)
        {
            insert = string.Empty;
            string codigo = "NULL";

            if (!string.IsNullOrEmpty(idTipo))
            {
                // The existing type is matched on the full type text against IdTipo.
                string dq = "SELECT IdCodigo FROM dat_importacion_tipo_campo WHERE IdTipo = '" + EscaparSql(idTipo) + "'";
                DataTable dt = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, dq).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    // El tipo existe, por tanto devuelve el código que tiene.
                    codigo = dt.Rows[0]["IdCodigo"].ToString();
                }
                else if (this.tiposImportacionNuevos.ContainsKey(idTipo))
                {
                    codigo = this.tiposImportacionNuevos[idTipo];
                }
                else
                {
                    string grupoTipo = string.Empty;
                    string grupoNombre = string.Empty;
                    string formato = string.Empty;
                    string nombre = string.Empty;

                    // Nuevo tipo => Ajusta los datos a insertar 
                    int pos = idTipo.IndexOf('_');
                    if (pos > 0)
                    {
                        grupoNombre = idTipo.Substring(0, pos);
                        formato = idTipo.Substring(pos + 1, idTipo.Length - pos - 1);
                    }
                    // Si aparece alguno de los nuevos caracteres, ajusta el formato
                    grupoTipo = "ean_format";
                    if (grupoNombre == "EAN")
                    {
                        grupoTipo = "ean_format";
                    }
                    else if (grupoNombre == "DATE")
                    {
                        grupoTipo = "date_format";
                    }

                    // The display name is the translated word plus the format, so "EAN_13" is
                    // named with the word followed by " 13".
                    nombre = AccesoMensajes.ObtenerTraduccion("Tipo") + " " + formato;

                    int idCodTipo = this.ObtenerNumeroNuevoTipoImportacion();
                    if (idCodTipo > 0)
                    {
                        codigo = Convert.ToString(idCodTipo);
                        // Crea la sentencia sql de inserción
                        insert = "INSERT INTO dat_importacion_tipo_campo(IdEmpresa, IdCodigo, GrupoTipo, IdTipo, Nombre) " +
                            " VALUES (" + Globales.IdEmpresa + ", " + codigo + ", '" + grupoTipo + "', '" + EscaparSql(idTipo) + "', '" + EscaparSql(nombre) + "');";
                        this.tiposImportacionNuevos[idTipo] = codigo;
                    }
                }
            }
            return codigo;
        }

        /// <summary>
        /// Calcula el primer idTipoCampo nuevo a insertar
        /// </summary>
        /// <returns></returns>
        private int ObtenerNumeroNuevoTipoImportacion()
        {
            // The first call reads MAX(IdCodigo)+1, or 1 if there are none. Later calls add one to
            // the cached value without reading the table, because new types from the same batch
            // are not written yet. Example: MAX 12 gives 13, then 14 and 15 for further new types
            // in the same or a later load.
            int idCodigoTipoCampo;

            if (this.idCodigoTipoImportacion > 0)
            {
                idCodigoTipoCampo = idCodigoTipoImportacion;
                idCodigoTipoCampo ++;
            }
            else
            {
                string consulta = "SELECT MAX(IdCodigo) FROM dat_importacion_tipo_campo WHERE IdEmpresa = " + Globales.IdEmpresa; 

                if (AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, consulta).ToString() == string.Empty)
                {
                    idCodigoTipoCampo = 1;
                }
                else
                {
                    idCodigoTipoCampo = Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, consulta).ToString());
                    idCodigoTipoCampo++;
                }
            }

            this.idCodigoTipoImportacion = idCodigoTipoCampo;

            return idCodigoTipoCampo;
        }

        /// <summary>
        /// Llamada a la carga de Exportaciones de cada Customer
        /// </summary>
        /// <param name="rutaFileDatosExport"></param>
        /// <param name="textoSalida"></param>
        /// <returns></returns>
        private TipoCarga CargaXMLExportaciones_Customer(string carpetaCustomer, string rutaFileDatosExport, out string textoSalida)
        {
            // Runs the export loader in customer mode (no deactivation, new rows inactive, no XML
            // regeneration) and prefixes its message with the checkbox text and the folder name.
            // An empty path returns NoCargada.
            TipoCarga cargaXML = TipoCarga.NoCargada;
            textoSalida = string.Empty;
            // LEER FICHERO Y CARGAR LA INFORMACIÓN EN LAS TABLAS
            if (!string.IsNullOrEmpty(rutaFileDatosExport))
            {
                try
                {
                    string textoazo = string.Empty;
                    cargaXML = CargaXMLExportaciones(rutaFileDatosExport, out textoazo, false, false, false);

                    if (cargaXML != TipoCarga.NoCargada)
                    {
                        textoSalida = this.chkExportacion.Text + " " + carpetaCustomer + ". " + textoazo;
                    }
                }
                catch (Exception e)
                {
                    // Throws a plain Exception whose message names the customer folder, so the
                    // final summary shows which folder failed.
                    throw new Exception(this.chkExportacion.Text + " " + carpetaCustomer + ". " + e.Message);
                }
            }

            return cargaXML;
        }

        /// <summary>
        /// Parses the export design and writes it in one batch, the same way the import loader
        /// does. It then resets and stores the export time slots and the general export settings. A
        /// design without file configurations is still accepted when endDay is 1; in that case only
        /// the general settings are saved.
        /// </summary>
        private TipoCarga CargaXMLExportaciones(string rutaFileDatosExport, out string mensajeCarga, bool desactivarExistentes, bool activarNuevas, bool actualizarExportData)
        {
            // carga records that something was written. XML regeneration and the success result
            // below depend only on it.
            bool carga = false;
            TipoCarga cargaXML = TipoCarga.CargaError;
            mensajeCarga = string.Empty;
            IDbConnection cnOpen = null;
            // LEER FICHERO Y CARGAR LA INFORMACIÓN EN LAS TABLAS
            if (!string.IsNullOrEmpty(rutaFileDatosExport))
            {
                try
                {
                    this.ficheroExportacion = GeneralConfigExport.Cargar(rutaFileDatosExport);

                    if (this.ficheroExportacion != null)
                    {
                        // Rebuilt for every load; ObtenerIdTipoExportacion fills it while the
                        // batch is being built.
                        this.dtTiposNuevos = new DataTable();
                        this.dtTiposNuevos.Columns.Add("IdTipo", typeof(int));
                        this.dtTiposNuevos.Columns.Add("GrupoTipo", typeof(string));
                        this.dtTiposNuevos.Columns.Add("GrupoNombre", typeof(string));
                        this.dtTiposNuevos.Columns.Add("Formato", typeof(string));

                        // Actualiza el maestro y el detalle de Exportaciones que se mantienen a pesar de no tener nada en MisDesigns
                        int exportSelectedScales = this.ficheroExportacion.exportSelectedScales;
                        int typeExportation = this.ficheroExportacion.typeExportation;
                        int endDay = this.ficheroExportacion.endDay;
                        object endDayTime = this.ficheroExportacion.endDayTime;

                        if (this.ficheroExportacion.lstFileConfigExport.Count > 0)
                        {
                            // Same MAX-plus-one rule as for imports; a MAX of 3 gives 4.
                            int idExportacion = this.ObtenerNumeroNuevaExportacion();
                            if (idExportacion > 0)
                            {
                                int posicionInicial = idExportacion;
                                // Crea la conexión con la BBDD
                                cnOpen = AccesoDatosGenerico.CreateConnection();
                                StringBuilder sql = new StringBuilder();
                                // Same consecutive-id rule as for imports: only file
                                // configurations that produced SQL use up an id.
                                for (int f = 0; f < this.ficheroExportacion.lstFileConfigExport.Count; f++)
                                {
                                    FileConfigExport dlFile = this.ficheroExportacion.lstFileConfigExport[f];
                                    StringBuilder sqlAux2 = null;
                                    // insertamos cada fichero en la configuración en la tabla dat_exportacion
                                    if (!string.IsNullOrEmpty(dlFile.PATH_FILE))
                                    {
                                        sqlAux2 = this.SqlImportacionDeExportDataXML(idExportacion, dlFile, activarNuevas);
                                        if (!string.IsNullOrEmpty(sqlAux2.ToString()))
                                        {
                                            sql.Append(sqlAux2);
                                        }
                                    }
                                    if (sqlAux2 != null && !string.IsNullOrEmpty(sqlAux2.ToString()))
                                    {
                                        idExportacion++;
                                    }
                                }

                                // Desactiva las exportaciones que no correspondan
                                if (desactivarExistentes)
                                {
                                    // Appended after the inserts and limited by posicionInicial,
                                    // so only rows older than this load are deactivated, across
                                    // all exports of the company.
                                    sql.Append("UPDATE dat_exportacion set Activo = 0 WHERE IdEmpresa = " + Globales.IdEmpresa + " AND IdExportacion < " + posicionInicial + ";");
                                }

                                //Ejecutamos la sql
                                AccesoDatosGenerico.CreateCommand(cnOpen, sql.ToString());
                                int res = AccesoDatosGenerico.EjecutaNonQuery(cnOpen, sql.ToString());

                                if (this.dsm == null)
                                {
                                    this.dsm = new DataDesignManager(cnOpen);
                                    cnOpen = null;
                                }
                                // Guarda los parámetros de aplicación del maestro de exportaciones
                                for (int h = 0; h < 5; h++)
                                {
                                    int consec = h + 1;
                                    this.dsm.GuardaConfiguracionExportacion(consec, null);
                                }
                                for (int f = 0; f < this.ficheroExportacion.listTimes.Count; f++)
                                {
                                    int consec = f + 1;
                                    object exportHour = this.ficheroExportacion.listTimes[f].hourMinutes;
                                    this.dsm.GuardaConfiguracionExportacion(consec, exportHour);
                                }

                                this.dsm.GuardaConfiguracionGeneralExportacion(exportSelectedScales, typeExportation, endDay, endDayTime);
                                carga = true;
                            }
                        }
                        else if (endDay != 1)
                        {
                            mensajeCarga = AccesoMensajes.ObtenerTraduccion("NoExportaciones");
                        }
                        else
                        {
                            this.dsm.GuardaConfiguracionGeneralExportacion(exportSelectedScales, typeExportation, endDay, endDayTime);
                            carga = true;
                        }
                    }
                    else
                    {
                        mensajeCarga = AccesoMensajes.ObtenerTraduccion("FicheroNoDefinido");
                    }

                    #region Genera el fichero xml
                    // Reached after either writing branch. The XML is regenerated only in full
                    // mode, and the success message replaces any earlier text.
                    if (carga)
                    {
                        if (actualizarExportData)
                        {
                            this.dsm.GenerarXMLExportaciones(-1);
                        }
                        cargaXML = TipoCarga.CargaCorrecta;
                        mensajeCarga = AccesoMensajes.ObtenerTraduccion("ExportacionXMLCorrecta");
                    }
                    #endregion
                }
                catch (Exception e)
                {
                    mensajeCarga = e.Message;
                    throw e;
                }
                finally
                {
                    if (cnOpen != null)
                    {
                        cnOpen.Dispose();
                    }
                }
            }
            else
            {
                mensajeCarga = string.Empty;
            }

            return cargaXML;
        }

        /// <summary>
        /// Crea las sentencias sql de actualización de las configuraciones de exportación
        /// </summary>
        /// <param name="dlFileCampos"></param>
        /// <returns></returns>
        private StringBuilder SqlImportacionDeExportDataXML(int idExportacion, FileConfigExport dlFileCampos, bool activar)
        {
            // Builds the SQL for one export configuration without running it. The output contains
            // the dat_exportacion row, then for each ticket place any new type rows and their
            // field rows, then transformation rows.
            StringBuilder sql = new StringBuilder();
            int activo = 1;
            try
            {
                int consecutivo = 1;
                string nombre = string.Empty;
                // A supplied name is made unique against the existing NombreExportacion values.
                // Without one, the name is the translated word followed by the id.
                if (dlFileCampos.exportName != null)
                {
                    nombre = this.ObtenerNombre(dlFileCampos.exportName, "dat_exportacion", "NombreExportacion");
                }
                else
                {
                    nombre = AccesoMensajes.ObtenerTraduccion("Exportacion") + " " + Convert.ToString(idExportacion);
                }

                string formatoLinea = string.Empty;
                // FormatoRegistro takes exportRegisters exactly as given, or an empty text when it
                // is absent.
                if (dlFileCampos.exportRegisters != null)
                {
                    //Identificamos el formato de la tabla del tipo
                    formatoLinea = dlFileCampos.exportRegisters;
                }
                string pathFile = string.Empty;
                int idFtp = 0;
                string dirFtp = string.Empty;

                // Si el fichero es de tipo ftp, dividimos el texto en 3 partes, una por cada campo respectivo
                if (dlFileCampos.PATH_FILE.StartsWith("ftp://"))
                {
                    Ftp ftp = this.ObtenerIdFtp(dlFileCampos.PATH_FILE);
                    idFtp = ftp.IdFtp;
                    dirFtp = ftp.DirectoryFtp;
                }
                else
                {
                    pathFile = dlFileCampos.PATH_FILE.Replace("\\", "\\\\").Replace("'", "''");
                }

                if (consecutivo != 0)
                {
                    if (!activar)
                    {
                        activo = 0;
                    }

                    sql.Append("insert into dat_exportacion (");
                    sql.Append("IdEmpresa, IdExportacion, NombreExportacion, Activo, FicheroExportacion, FicheroRx, FicheroTicket, TipoLineas, ConcaternarLineaATotal, NumeroConsecutivo, FormatoRegistro, TipoFicheroExportacion ");
                    sql.Append(", IdFtp, DirectorioFtp ");
                    sql.Append(") VALUES ");
                    // Values passed to NumeroSql are written as 1 or 0 if they are boolean,
                    // otherwise as invariant numbers. exportationFileType is written as its
                    // integer value.
                    sql.Append("(" + Globales.IdEmpresa + ", " + idExportacion + ",'" + EscaparSql(nombre) + "'," + activo + ",'" + pathFile + "', " + NumeroSql(dlFileCampos.fileRx) + ", " + NumeroSql(dlFileCampos.fileTicket) + ", "
                        + NumeroSql(dlFileCampos.typeLines) + ", " + NumeroSql(dlFileCampos.concatenFistLineToTotal) + ", " + NumeroSql(dlFileCampos.consecutiveNumber) + ", '" + EscaparSql(formatoLinea) + "', " + (int)dlFileCampos.exportationFileType);
                    sql.Append(", " + idFtp + ", '" + EscaparSql(dirFtp) + "'");
                    sql.Append(");");

                    // Rellenamos la tabla dat_exportacion_campos
                    sql.Append(this.SqlInsertaCamposExportacion(idExportacion, Venta.enuLugar.NombreFichero, dlFileCampos));
                    sql.Append(this.SqlInsertaCamposExportacion(idExportacion, Venta.enuLugar.ExtensionFichero, dlFileCampos));

                    sql.Append(this.SqlInsertaCamposExportacion(idExportacion, Venta.enuLugar.Cabecera, dlFileCampos));
                    sql.Append(this.SqlInsertaCamposExportacion(idExportacion, Venta.enuLugar.Linea, dlFileCampos));

                    sql.Append(this.SqlInsertaCamposExportacion(idExportacion, Venta.enuLugar.FormaPago, dlFileCampos));

                    // Acumulados
                    sql.Append(this.SqlInsertaCamposExportacion(idExportacion, Venta.enuLugar.NombreFicheroFinDia, dlFileCampos));
                    sql.Append(this.SqlInsertaCamposExportacion(idExportacion, Venta.enuLugar.ExtensionFicheroFinDia, dlFileCampos));
                    sql.Append(this.SqlInsertaCamposExportacion(idExportacion, Venta.enuLugar.FinDia, dlFileCampos));
                    sql.Append(this.SqlInsertaCamposExportacion(idExportacion, Venta.enuLugar.FinDiaArticulo, dlFileCampos));

                    // Trazabilidad
                    if (CommonClasses.Globales.CS_1000)
                    {
                        sql.Append(this.SqlInsertaCamposExportacion(idExportacion, Venta.enuLugar.Trazabilidad, dlFileCampos));
                    }

                    // Carga las transformaciones si se ha definido antes 
                    if (dlFileCampos.transformationsConfig != null && dlFileCampos.transformationsConfig.listFields != null)
                    {
                        foreach (TransformationsConfig.FieldTransformation field in dlFileCampos.transformationsConfig.listFields)
                        {
                            for (int t = 0; t < field.Transformations.Length; t++)
                            {
                                sql.Append("insert into dat_transformacion_campos_exportacion (");
                                sql.Append("IdEmpresa, IdExportacion, IdCampo, ValorOriginal, ValorTransformado) VALUES ");
                                sql.Append("(" + Globales.IdEmpresa + ", " + idExportacion + ", '" + EscaparSql(field.name) + "' ,'" + EscaparSql(field.Transformations[t].originalvalue) + "', '" + EscaparSql(field.Transformations[t].transformationvalue) + "');");
                            }
                        }
                    }
                }
            }
            catch (Exception sqlex)
            {
                throw sqlex;
            }

            return sql;
        }

        /// <summary>
        /// Inserta los campos del lugar indicado del ticket
        /// </summary>
        /// <param name="idExportacion"></param>
        /// <param name="idLugar"></param>
        /// <param name="dlFileCampos"></param>
        /// <returns></returns>
        private StringBuilder SqlInsertaCamposExportacion(int idExportacion, Venta.enuLugar idLugar, FileConfigExport dlFileCampos)
        {
            // Picks the field list of one ticket place. A place not handled by the switch, or a
            // null list, yields empty SQL.
            StringBuilder sql = new StringBuilder();

            FileConfigExport.Field[] listFields = null;
            switch (idLugar)
            {
                case Venta.enuLugar.NombreFichero:
                    listFields = dlFileCampos.listFieldsFileName;
                    break;
                case Venta.enuLugar.ExtensionFichero:
                    listFields = dlFileCampos.listFieldsFileExtension;
                    break;
                case Venta.enuLugar.Cabecera:
                    listFields = dlFileCampos.listFieldsHeader;
                    break;
                case Venta.enuLugar.Linea:
                    listFields = dlFileCampos.listFieldsLine;
                    break;
                case Venta.enuLugar.FormaPago:
                    listFields = dlFileCampos.listFieldsPaymentMode;
                    break;
                case Venta.enuLugar.NombreFicheroFinDia:
                    listFields = dlFileCampos.listFieldsFileNameAccumulate;
                    break;
                case Venta.enuLugar.ExtensionFicheroFinDia:
                    listFields = dlFileCampos.listFieldsFileExtensionAccumulate;
                    break;
                case Venta.enuLugar.FinDia:
                    listFields = dlFileCampos.listFieldsAccumulateTotal;
                    break;
                case Venta.enuLugar.FinDiaArticulo:
                    listFields = dlFileCampos.listFieldsAccumulateArticle;
                    break;
                case Venta.enuLugar.Trazabilidad:
                    listFields = dlFileCampos.listFieldsTraceability;
                    break;
            }

            if (listFields != null)
            {
                foreach (FileConfigExport.Field field in listFields)
                {
                    object tamanio = field.lenght;
                    object valor = string.Empty;
                    // For NOREPLACE fields, lenght holds literal text: it is stored in Valor and
                    // Longitud is set to 50. Other fields store their length and an empty Valor.
                    if ("NOREPLACE".Equals(field.type))
                    {
                        tamanio = 50;
                        valor = field.lenght;
                    }

                    string codGrupoTipo = string.Empty;
                    // A new type's INSERT comes back in codGrupoTipo and is appended before the
                    // field row that uses its id. An empty type gives the unquoted literal NULL.
                    string codigoTipo = ObtenerIdTipoExportacion(field.type, out codGrupoTipo);

                    if (!string.IsNullOrEmpty(codGrupoTipo))
                    {
                        sql.Append(codGrupoTipo);
                    }

                    sql.Append("insert into dat_exportacion_campos (");
                    sql.Append("IdEmpresa, IdExportacion, PosicionInicial, Longitud, IdCampo, IdTipo, Valor, IdLugar) VALUES ");
                    sql.Append("(" + Globales.IdEmpresa + ", " + idExportacion + "," + NumeroSql(field.initialLocation) + ", " + NumeroSql(tamanio) + " ,'" + EscaparSql(field.name) + "', " + codigoTipo + ", '" + EscaparSql(valor) + "', " + (int)idLugar + ");");
                }
            }

            return sql;
        }

        /// <summary>
        /// Returns a name not yet present in the given column by appending "_" plus the count plus
        /// one and checking again. Example: "Ventas" present once gives "Ventas_2"; if that is also
        /// present once, the result is "Ventas_2_2". The count covers the whole table, not one
        /// company, and a count that does not parse returns the name unchanged.
        /// </summary>
        private string ObtenerNombre(string nombre, string tabla, string campo)
        {
            string dq = "select count(*) from " + tabla + " where " + campo + " = '" + EscaparSql(nombre) + "'";
            object arrayOP = AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, dq);

            int veces = 0;
            if (int.TryParse(Convert.ToString(arrayOP), out veces))
            {
                if (veces > 0)
                {
                    nombre += "_" + (veces + 1);
                    nombre = this.ObtenerNombre(nombre, tabla, campo);
                }
            }

            return nombre;
        }

        /// <summary>
        /// Resolves an export field type to an IdTipo in four steps: an exact GrupoNombre match, a
        /// match on the split group and format for this company, a match among the types created
        /// earlier in this load, and finally a new id whose INSERT is returned in insert. The third
        /// step is needed because earlier INSERTs exist only in the batch that has not run yet.
        /// </summary>
        private string ObtenerIdTipoExportacion(string grupoNombreOriginal, out string insert)
        {
            insert = string.Empty;
            string idTipo = "NULL";

            if (!string.IsNullOrEmpty(grupoNombreOriginal))
            {
                // This first lookup compares the whole unsplit type text with GrupoNombre.
                string dq = "SELECT IdTipo FROM dat_exportacion_tipo_campo WHERE GrupoNombre = '" + EscaparSql(grupoNombreOriginal) + "'";
                DataTable dt = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, dq).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    // El tipo existe, por tanto devuelve el código que tiene.
                    idTipo = dt.Rows[0]["IdTipo"].ToString();
                }
                else
                {
                    string grupoTipo = string.Empty;
                    string grupoNombre = string.Empty;
                    string formato = string.Empty;
                    string nombre = string.Empty;

                    // Nuevo tipo => Ajusta los datos a insertar
                    int pos = grupoNombreOriginal.IndexOf('_');
                    if (pos > 0)
                    {
                        grupoNombre = grupoNombreOriginal.Substring(0, pos);
                        formato = grupoNombreOriginal.Substring(pos + 1, grupoNombreOriginal.Length - pos - 1);
                    }

                    // Comprueba si ya se ha creado en este fichero
                    dq = "SELECT IdTipo FROM dat_exportacion_tipo_campo WHERE IdEmpresa = " + Globales.IdEmpresa + " AND GrupoNombre = '" + EscaparSql(grupoNombre) + "' AND Formato = '" + EscaparSql(formato) + "'";
                    // Limited to the current company, unlike the first lookup.
                    dt = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, dq).Tables[0];

                    if (dt.Rows.Count > 0)
                    {
                        // El tipo existe, por tanto devuelve el código que tiene.
                        idTipo = dt.Rows[0]["IdTipo"].ToString();
                    }
                    else
                    {
                        // Si aparece alguno de los nuevos caracteres, ajusta el formato
                        grupoTipo = "date_format";
                        // Every new export type gets group type date_format. The quotes in the
                        // name and format are doubled because DataTable.Select parses its filter
                        // as an expression.
                        DataRow[] rows = this.dtTiposNuevos.Select("GrupoTipo = '" + grupoTipo + "' AND GrupoNombre = '" + grupoNombre.Replace("'", "''") + "' AND Formato = '" + formato.Replace("'", "''") + "'");
                        if (rows.Length > 0)
                        {
                            // El tipo existe, por tanto devuelve el código que tiene.
                            idTipo = Convert.ToString(rows[0]["IdTipo"]);
                        }
                        else
                        {
                            nombre = AccesoMensajes.ObtenerTraduccion("Tipo") + " " + formato;

                            int idTipoCampo = this.ObtenerNumeroNuevoTipoExportacion();
                            if (idTipoCampo > 0)
                            {
                                idTipo = Convert.ToString(idTipoCampo);
                                // Crea la sentencia sql de inserción
                                insert = "INSERT INTO dat_exportacion_tipo_campo(IdEmpresa, IdTipo, GrupoTipo, GrupoNombre, Formato, Nombre) " +
                                    " VALUES (" + Globales.IdEmpresa + ", " + idTipo + ", '" + grupoTipo + "', '" + EscaparSql(grupoNombre) + "', '" + EscaparSql(formato) + "', '" + EscaparSql(nombre) + "');";
                            }

                            // Recording the type here lets a later field with the same group and
                            // format reuse this id within the same load.
                            DataRow row = this.dtTiposNuevos.NewRow();
                            row["IdTipo"] = idTipo;
                            row["GrupoTipo"] = grupoTipo;
                            row["GrupoNombre"] = grupoNombre;
                            row["Formato"] = formato;

                            this.dtTiposNuevos.Rows.Add(row);
                        }
                    }
                }
            }

            return idTipo;
        }

        /// <summary>
        /// Obtiene un número de exportación válido, comprobando el último id y sumándole 1
        /// </summary>
        /// <returns></returns>
        private int ObtenerNumeroNuevaExportacion()
        {
            // Returns MAX(IdExportacion)+1 for the current company, or 1 when there are none; the
            // DBNull from an empty MAX turns into an empty string.
            int idExportacion;
            string consulta = "SELECT MAX(IdExportacion) FROM dat_exportacion WHERE IdEmpresa = " + Globales.IdEmpresa;

            if (AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, consulta).ToString() == string.Empty)
            {
                idExportacion = 1;
            }
            else
            {
                idExportacion = Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, consulta).ToString());
                idExportacion++;
            }

            return idExportacion;
        }

        /// <summary>
        /// Calcula el primer idTipoCampo nuevo a insertar
        /// </summary>
        /// <returns></returns>
        private int ObtenerNumeroNuevoTipoExportacion()
        {
            // Same caching as for import types: the first call reads MAX(IdTipo)+1 and later calls
            // add one to the cached value. A MAX of 20 gives 21, then 22.
            int idCodigoTipoCampo;

            if (this.idCodigoTipoExportacion > 0)
            {
                idCodigoTipoCampo = idCodigoTipoExportacion;
                idCodigoTipoCampo++;
            }
            else
            {
                string consulta = "SELECT MAX(IdTipo) FROM dat_exportacion_tipo_campo WHERE IdEmpresa = " + Globales.IdEmpresa;

                if (AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, consulta).ToString() == string.Empty)
                {
                    idCodigoTipoCampo = 1;
                }
                else
                {
                    idCodigoTipoCampo = Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, consulta).ToString());
                    idCodigoTipoCampo++;
                }
            }

            this.idCodigoTipoExportacion = idCodigoTipoCampo;

            return idCodigoTipoCampo;
        }

        /// <summary>
        /// Obtiene el id de un destino FTP correspondiente a la ruta indicada
        /// </summary>
        /// <param name="pathFileXml"></param>
        /// <returns></returns>
        private Ftp ObtenerIdFtp(string pathFileXml)
        {
            // IniciarSitioFtp fills the Ftp object from the path. The server, port, user and
            // password it yields then select an existing dat_ftp row of this company.
            Ftp ftp = new Ftp();
            try
            {
                ftp.IniciarSitioFtp(pathFileXml);

                // Comprueba si el FTP ya está creado en nuestra BBDD, para en caso
                // positivo utilizarlo (con sus credenciales) o bien crearlo
                int idFtp = 0;
                string consulta = "SELECT IdFtp, NombreFtp FROM dat_ftp WHERE IdEmpresa =" + Globales.IdEmpresa +
                    " AND ServidorFtp = '" + EscaparSql(ftp.ServerFtp) + "' AND PuertoFtp = " + NumeroSql(ftp.PortFtp) + " AND UsuarioFtp = '" + EscaparSql(ftp.UserFtp) + "' AND Password = '" + EscaparSql(ftp.PasswordFtp) + "'";
                DataTable dtFtp = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, consulta).Tables[0];

                // A match reuses its id and name. Otherwise a new id and a name made of the
                // translated word plus the id are assigned, and the row is inserted at once,
                // outside the batch, so it stays even if the later batch fails.
                if (dtFtp.Rows.Count > 0)
                {
                    // FTP encontrado
                    DataRow rowFtp = dtFtp.Rows[0];
                    int.TryParse(Convert.ToString(rowFtp["IdFtp"]), out idFtp);
                    ftp.IdFtp = idFtp;
                    ftp.NombreFtp = Convert.ToString(rowFtp["NombreFtp"]);
                }
                else
                {
                    idFtp = this.ObtenerNumeroNuevoFtp();
                    ftp.IdFtp = idFtp;
                    ftp.NombreFtp = AccesoMensajes.ObtenerTraduccion("Ftp") + " " + idFtp.ToString();

                    // Con los datos del FTP, insertamos el nuevo recurso
                    string sql = "INSERT INTO dat_ftp (IdEmpresa, IdFtp, NombreFtp, ServidorFtp, PuertoFtp, UsuarioFtp, Password, Modificado, Operacion, Usuario) " +
                    "VALUES (" + Globales.IdEmpresa + ", " + idFtp + ", '" + EscaparSql(ftp.NombreFtp) + "', '" + EscaparSql(ftp.ServerFtp) + "', " + NumeroSql(ftp.PortFtp) + ", '" + EscaparSql(ftp.UserFtp) + "', '" + EscaparSql(ftp.PasswordFtp) + "', 1, 'A' ,'dorrorel')";
                    AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sql);
                }

                return ftp;
            }
            catch (Exception sqlex)
            {
                throw sqlex;
            }
        }

        /// <summary>
        /// Obtiene un id de ftp válido, comprobando el último id y sumándole 1
        /// </summary>
        /// <returns></returns>
        private int ObtenerNumeroNuevoFtp()
        {
            // The first call reads MAX(IdFtp)+1, or 1 if there are none; later calls add one to
            // the cached value. A MAX of 3 gives 4, and the next new site in the same form
            // instance gets 5 without reading the table.
            int idFtp;
            if (this.idFtpGeneral > 0)
            {
                idFtp = idFtpGeneral;
                idFtp++;
            }
            else
            {
                string consulta = "SELECT MAX(IdFtp) FROM dat_ftp WHERE IdEmpresa = " + Globales.IdEmpresa;

                if (AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, consulta).ToString() == string.Empty)
                {
                    idFtp = 1;
                }
                else
                {
                    idFtp = Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, consulta).ToString());
                    idFtp++;
                }
            }

            this.idFtpGeneral = idFtp;

            return idFtp;
        }

        /// <summary>
        /// Duplica las barras invertidas y las comillas simples de un valor que se incluye en una sentencia sql
        /// </summary>
        /// <param name="valor"></param>
        /// <returns></returns>
        private static string EscaparSql(object valor)
        {
            // Convert.ToString turns null into an empty string, so absent values are written as
            // ''. Example: O'Neil becomes O''Neil, and a\b becomes a\\b.
            return Convert.ToString(valor).Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Devuelve el texto numérico de un valor que se incluye sin comillas en una sentencia sql
        /// </summary>
        /// <param name="valor"></param>
        /// <returns></returns>
        private static string NumeroSql(object valor)
        {
            // Booleans become "1" or "0".
            if (valor is bool)
            {
                return (bool)valor ? "1" : "0";
            }
            // Other values are parsed with the invariant culture and Float style (sign, decimal
            // point, exponent, surrounding spaces) and written back invariantly: " 12 " gives 12,
            // "1e3" gives 1000, "-2.5" stays -2.5. Null, empty text and comma decimals such as
            // "2,5" throw FormatException, which aborts the load.
            decimal numero = decimal.Parse(Convert.ToString(valor, CultureInfo.InvariantCulture).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
            return numero.ToString(CultureInfo.InvariantCulture);
        }
        #endregion

        #region CONTROLES
        protected System.Windows.Forms.Button btnAceptar;
        #endregion

        #region Declaración de variables
        private IContainer components = null;
        #endregion

        /// <summary>
        /// Disposes the container that formResizer was created with, then lets the base form
        /// dispose everything else.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms
        /// <summary>
        /// Builds the layout: a group box holding both path boxes, the browse buttons and the
        /// checkboxes, which both start checked, plus the accept button. It also hooks up the
        /// TextChanged, Click and Load handlers. lblTitulo and btnClose belong to the base form and
        /// are only resized or moved here. formResizer scales the form from a reference size of
        /// 1024 by 768.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLeerDeXML));
            this.btnAceptar = new System.Windows.Forms.Button();
            this.gbGeneral = new GarbeLor.OtherControls.Grouper();
            this.chkImportacion = new System.Windows.Forms.CheckBox();
            this.txtExportacion = new System.Windows.Forms.TextBox();
            this.btnExportacion = new System.Windows.Forms.Button();
            this.txtImportacion = new System.Windows.Forms.TextBox();
            this.btnImportacion = new System.Windows.Forms.Button();
            this.lblFicherosDesign = new System.Windows.Forms.Label();
            this.chkExportacion = new System.Windows.Forms.CheckBox();
            this.formResizer = new Resizer.FormResizer(this.components);
            this.gbGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.formResizer)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Size = new System.Drawing.Size(978, 46);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(921, 332);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAceptar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAceptar.BackgroundImage")));
            this.btnAceptar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnAceptar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAceptar.Image = ((System.Drawing.Image)(resources.GetObject("btnAceptar.Image")));
            this.btnAceptar.Location = new System.Drawing.Point(871, 332);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(40, 40);
            this.btnAceptar.TabIndex = 265;
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // gbGeneral
            // 
            this.gbGeneral.BackgroundColor = System.Drawing.Color.Transparent;
            this.gbGeneral.BackgroundGradientColor = System.Drawing.Color.Transparent;
            this.gbGeneral.BackgroundGradientMode = GarbeLor.OtherControls.Grouper.GroupBoxGradientMode.None;
            this.gbGeneral.BorderColor = System.Drawing.Color.White;
            this.gbGeneral.BorderThickness = 1F;
            this.gbGeneral.Controls.Add(this.chkImportacion);
            this.gbGeneral.Controls.Add(this.txtExportacion);
            this.gbGeneral.Controls.Add(this.btnExportacion);
            this.gbGeneral.Controls.Add(this.txtImportacion);
            this.gbGeneral.Controls.Add(this.btnImportacion);
            this.gbGeneral.Controls.Add(this.lblFicherosDesign);
            this.gbGeneral.Controls.Add(this.chkExportacion);
            this.gbGeneral.CustomGroupBoxColor = System.Drawing.Color.White;
            this.gbGeneral.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.gbGeneral.GroupImage = null;
            this.gbGeneral.GroupTitle = "";
            this.gbGeneral.Location = new System.Drawing.Point(12, 60);
            this.gbGeneral.Name = "gbGeneral";
            this.gbGeneral.Padding = new System.Windows.Forms.Padding(20);
            this.gbGeneral.PaintGroupBox = false;
            this.gbGeneral.RoundCorners = 10;
            this.gbGeneral.ShadowColor = System.Drawing.Color.DarkGray;
            this.gbGeneral.ShadowControl = false;
            this.gbGeneral.ShadowThickness = 3;
            this.gbGeneral.Size = new System.Drawing.Size(948, 258);
            this.gbGeneral.TabIndex = 326;
            // 
            // chkImportacion
            // 
            this.chkImportacion.AutoSize = true;
            this.chkImportacion.Checked = true;
            this.chkImportacion.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkImportacion.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkImportacion.Location = new System.Drawing.Point(23, 50);
            this.chkImportacion.Name = "chkImportacion";
            this.chkImportacion.Size = new System.Drawing.Size(331, 28);
            this.chkImportacion.TabIndex = 332;
            this.chkImportacion.Text = "Importaciones (LineData.xml):";
            this.chkImportacion.UseVisualStyleBackColor = true;
            // 
            // txtExportacion
            // 
            this.txtExportacion.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtExportacion.Location = new System.Drawing.Point(23, 185);
            this.txtExportacion.MaxLength = 1000;
            this.txtExportacion.Name = "txtExportacion";
            this.txtExportacion.Size = new System.Drawing.Size(859, 32);
            this.txtExportacion.TabIndex = 329;
            this.txtExportacion.TextChanged += new System.EventHandler(this.txtExportacion_TextChanged);
            // 
            // btnExportacion
            // 
            this.btnExportacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExportacion.Image = ((System.Drawing.Image)(resources.GetObject("btnExportacion.Image")));
            this.btnExportacion.Location = new System.Drawing.Point(888, 185);
            this.btnExportacion.Name = "btnExportacion";
            this.btnExportacion.Size = new System.Drawing.Size(32, 32);
            this.btnExportacion.TabIndex = 328;
            this.btnExportacion.UseVisualStyleBackColor = true;
            this.btnExportacion.Click += new System.EventHandler(this.btnExportacion_Click);
            // 
            // txtImportacion
            // 
            this.txtImportacion.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtImportacion.Location = new System.Drawing.Point(23, 84);
            this.txtImportacion.MaxLength = 1000;
            this.txtImportacion.Name = "txtImportacion";
            this.txtImportacion.Size = new System.Drawing.Size(859, 32);
            this.txtImportacion.TabIndex = 327;
            this.txtImportacion.TextChanged += new System.EventHandler(this.txtImportacion_TextChanged);
            // 
            // btnImportacion
            // 
            this.btnImportacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImportacion.Image = ((System.Drawing.Image)(resources.GetObject("btnImportacion.Image")));
            this.btnImportacion.Location = new System.Drawing.Point(888, 84);
            this.btnImportacion.Name = "btnImportacion";
            this.btnImportacion.Size = new System.Drawing.Size(32, 32);
            this.btnImportacion.TabIndex = 326;
            this.btnImportacion.UseVisualStyleBackColor = true;
            this.btnImportacion.Click += new System.EventHandler(this.btnImportacion_Click);
            // 
            // lblFicherosDesign
            // 
            this.lblFicherosDesign.AutoSize = true;
            this.lblFicherosDesign.BackColor = System.Drawing.Color.LightGray;
            this.lblFicherosDesign.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFicherosDesign.ForeColor = System.Drawing.Color.Blue;
            this.lblFicherosDesign.Location = new System.Drawing.Point(19, 0);
            this.lblFicherosDesign.Name = "lblFicherosDesign";
            this.lblFicherosDesign.Size = new System.Drawing.Size(215, 24);
            this.lblFicherosDesign.TabIndex = 325;
            this.lblFicherosDesign.Text = "Ficheros de diseños";
            // 
            // chkExportacion
            // 
            this.chkExportacion.AutoSize = true;
            this.chkExportacion.Checked = true;
            this.chkExportacion.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkExportacion.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkExportacion.Location = new System.Drawing.Point(23, 151);
            this.chkExportacion.Name = "chkExportacion";
            this.chkExportacion.Size = new System.Drawing.Size(357, 28);
            this.chkExportacion.TabIndex = 333;
            this.chkExportacion.Text = "Exportaciones (ExportData.xml):";
            this.chkExportacion.UseVisualStyleBackColor = true;
            // 
            // formResizer
            // 
            this.formResizer.ControlExcluido = null;
            this.formResizer.FormRedimensionar = this;
            this.formResizer.RedondeoAltoFuente = false;
            this.formResizer.TamanioMinimoFuente = 5;
            this.formResizer.TamanioReal = new System.Drawing.Size(1024, 768);
            // 
            // FrmLeerDeXML
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(978, 384);
            this.Controls.Add(this.gbGeneral);
            this.Controls.Add(this.btnAceptar);
            this.Name = "FrmLeerDeXML";
            this.Load += new System.EventHandler(this.FrmLeerDeXML_Load);
            this.Controls.SetChildIndex(this.lblTitulo, 0);
            this.Controls.Add(this.btnClose);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnAceptar, 0);
            this.Controls.SetChildIndex(this.gbGeneral, 0);
            this.gbGeneral.ResumeLayout(false);
            this.gbGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.formResizer)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private GarbeLor.OtherControls.Grouper gbGeneral;
        private System.Windows.Forms.TextBox txtExportacion;
        private System.Windows.Forms.Button btnExportacion;
        private System.Windows.Forms.TextBox txtImportacion;
        private System.Windows.Forms.Button btnImportacion;
        private System.Windows.Forms.Label lblFicherosDesign;
        private System.Windows.Forms.CheckBox chkImportacion;
        private System.Windows.Forms.CheckBox chkExportacion;
        private FormResizer formResizer;
        /// <summary>
        /// Result of a load. The loaders return CargaCorrecta or CargaError; callers use NoCargada
        /// for a side that was not run, or that had an empty path.
        /// </summary>
        private enum TipoCarga
        {
            NoCargada,
            CargaCorrecta,
            CargaError
        }
    }
}
