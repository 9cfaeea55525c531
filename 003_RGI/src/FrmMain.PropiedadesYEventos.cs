/*
 * Drives the tray window that watches for import files and runs sales export, reading its switches
 * from the application settings on each access. The import path works like this:
 * timerImportacionFicheros polls, and when the import state is idle it hands off to
 * ProcesarArchivosImportaciones. HayImportacionesPendientesProcesar tells whether any configured
 * file or queued server send is waiting. The export side reports progress through the
 * EstadoProcesoExportacion setter, which repaints labels, tray menu items and the tray icon and
 * starts or stops the ping thread for unreachable scales. Form1_Shown prepares the shared import
 * state and only then starts the three timers, so no tick runs before that setup. Each database
 * task gets its own lazily reopened connection.
 */
namespace RGI {
    using static ComunicacionesBalPC.Comunicador;
    using CommonClasses;
    using GeneralIntegration;
    using MySql.Data.MySqlClient;
    using RGI.Properties;
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public partial class FrmMain : Form {
        /// <summary>
        /// Returns true as soon as one configured import file is found or the server has a queued
        /// send action. Any exception is logged or turned into a controlled close, and the method
        /// returns whatever was found before the failure.
        /// </summary>
        private bool HayImportacionesPendientesProcesar() {
            bool existenFicheros = false;

            try {
                // Status text is set before the checks so the window shows activity while
                // directories and the database are queried.
                cambiarTextoControl(this.lblDescripcionEstado, AccesoMensajes.ObtenerTraduccion("ComprobarOtroFichero"));

                if (HayImportacionesDefinidas()) {
                    // The result is kept in the enMargenHorario field so other code can see
                    // whether the last check fell inside the import time window. Outside that
                    // window no file is looked at.
                    this.enMargenHorario = this.EnMargenHorarioImportacion();

                    if ( this.enMargenHorario) {
                        foreach (FileConfig currentFileConfig in ficheroDiseniosImportacion.lstFileConfig) {
                            // Image imports are detected by ExisteFicheroImagenes and all other
                            // types by ExisteFicheroDatos, which also receives the type and
                            // regularFile. A FILE_SERVER entry is skipped while pathIncorrecto is
                            // set.
                            if (currentFileConfig.typeFile == FileConfig.TypeDataFile.IMAGES || currentFileConfig.typeFile == FileConfig.TypeDataFile.IMAGENES_ENVASADO) {
                                existenFicheros = ExisteFicheroImagenes(currentFileConfig.PATH_FILE);
                            }
                            else if (currentFileConfig.typeFile == FileConfig.TypeDataFile.FILE_SERVER && pathIncorrecto) {
                            }
                            else {
                                // When a FILE_SERVER entry is skipped, existenFicheros keeps its
                                // previous value, which can only be false because the loop breaks
                                // on the first true.
                                existenFicheros = ExisteFicheroDatos(currentFileConfig.PATH_FILE, currentFileConfig.typeFile, currentFileConfig.regularFile);
                            }

                            if (existenFicheros) {
                                break;
                            }
                        }
                    }
                }

                // This check sits outside the time window test, so a pending send action on the
                // server counts as work even when file imports are outside their hours.
                if (RGIComs.Server.ExisteAccionEnviar(AccesoDatosGenerico.Connection)) {
                    existenFicheros = true;
                }
            }
            catch (Exception ex) {
                // A message equal to LogApl.userClosed means the user asked to close during the
                // check, so the application shuts down in a controlled way instead of logging an
                // error.
                if (ex.Message.Equals(CommonClasses.LogApl.userClosed)) {
                    CierreControladoAplicacion(true);
                }
                else {
                    CommonClasses.LogApl.GuardaLog("ProcesarArchivosImportaciones. Error: " + ex.Message, ex.StackTrace);
                }
            }

            return existenFicheros;
        }

        /// <summary>
        /// Write-only properties that let import code show the current record and file on the form
        /// labels through cambiarTextoControl.
        /// </summary>
        public string RegArticulo {
            set {
                cambiarTextoControl(this.lblRegistro, value);
            }
        }
        public string RegFichero {
            set {
                cambiarTextoControl(this.lblFichero, value);
            }
        }
        /// <summary>
        /// True only when dtInsertImport exists and holds at least one row, so a null table and an
        /// empty table both read as false.
        /// </summary>
        public bool ContieneLineasInsertar {
            get {
                bool existenLineas = false;
                if (this.dtInsertImport != null && this.dtInsertImport.Rows.Count > 0) {
                    existenLineas = true;
                }
                return existenLineas;
            }
        }
        /// <summary>
        /// Most settings below are read from AppSettings on every access, so each read sees the
        /// value currently in the settings collection. When BMP_PATH is missing, this one falls
        /// back to C:\BMP.
        /// </summary>
        public static string RUTA_BMP {
            get {
                string rutaBmp = "C:\\BMP";
                if (ConfigurationManager.AppSettings["BMP_PATH"] != null) {
                    rutaBmp = ConfigurationManager.AppSettings["BMP_PATH"];
                }

                return rutaBmp;
            }
        }
        public static string RUTA_RMS {
            get {
                string rutaRms = string.Empty;
                if (ConfigurationManager.AppSettings["RMS_PATH"] != null) {
                    rutaRms = ConfigurationManager.AppSettings["RMS_PATH"];
                }
                return rutaRms;
            }
        }
        public static string DIRECTORIO_FICHEROS_TRATADOS {
            get {
                // When PROCESSED_FILES_FOLDER is missing, the default "Tratados" is used.
                string rutaTratados = "Tratados";
                if (ConfigurationManager.AppSettings["PROCESSED_FILES_FOLDER"] != null) {
                    rutaTratados = ConfigurationManager.AppSettings["PROCESSED_FILES_FOLDER"];
                }
                return rutaTratados;
            }
        }
        /// <summary>
        /// Reads DELETE_ITEM_SECTION. When the key is missing or not a number, TryParse fails and
        /// the value becomes 15.
        /// </summary>
        public static int RUTA_FICHERO_ZALRENO {
            get {
                int seccion = 0;
                if (!int.TryParse(ConfigurationManager.AppSettings["DELETE_ITEM_SECTION"], out seccion)) {
                    seccion = 15;
                }
                return seccion;
            }
        }
        public static string RUTA_DESTINO_BMP {
            get {
                string rutaDestino = string.Empty;
                if (ConfigurationManager.AppSettings["BMP_DESTINATION_PATH"] != null) {
                    rutaDestino = ConfigurationManager.AppSettings["BMP_DESTINATION_PATH"];
                }

                // Only one trailing backslash is removed, so a callers' path joins add their own
                // separator. For example "D:\Img\" becomes "D:\Img", while "D:\Img\\" becomes
                // "D:\Img\".
                if (rutaDestino.EndsWith("\\")) {
                    rutaDestino = rutaDestino.Substring(0, rutaDestino.Length - 1);
                }

                return rutaDestino;
            }
        }
        /// <summary>
        /// Defaults to 14 only when the key is missing. If the key is present but not a number,
        /// TryParse sets the out value to 0, so the result is 0 and not 14.
        /// </summary>
        public static int NUMERO_DIAS_FICHEROS {
            get {
                int numeroDiasFicheros = 14;

                if (ConfigurationManager.AppSettings["NUMBER_DAYS_FILES"] != null) {
                    int.TryParse(ConfigurationManager.AppSettings["NUMBER_DAYS_FILES"], out numeroDiasFicheros);
                }

                return numeroDiasFicheros;
            }
        }
        /// <summary>
        /// A missing key gives default(Globales.Cliente), which is the enum's zero value. An
        /// unparsable value also ends up as zero because TryParse outputs 0, and any parsed number
        /// is cast even if no enum member has that value.
        /// </summary>
        public static Globales.Cliente CLIENTE_ACTUAL {
            get {
                Globales.Cliente cliente = default(Globales.Cliente);
                if (ConfigurationManager.AppSettings["CURRENT_CUSTOMER"] != null) {
                    int ConfigValue;
                    Int32.TryParse(ConfigurationManager.AppSettings["CURRENT_CUSTOMER"], out ConfigValue);
                    cliente = (Globales.Cliente)ConfigValue;
                }
                return cliente;
            }
        }
        /// <summary>
        /// Convert.ToBoolean on an int is true for any nonzero value, so "1", "2" and "-1" all turn
        /// begin of day on. A missing key or a non-number gives false. The same rule applies to
        /// RECOGER_VENTAS, ENVIAR_TRANSACCIONES and FIN_DE_DIA.
        /// </summary>
        public static bool HACER_COMIENZO_DIA {
            get {
                int HACER_COMIENZO_DIA = 0;
                if (System.Configuration.ConfigurationManager.AppSettings["SEND_DATA"] != null) {
                    int.TryParse(System.Configuration.ConfigurationManager.AppSettings["SEND_DATA"], out HACER_COMIENZO_DIA);
                }
                return System.Convert.ToBoolean(HACER_COMIENZO_DIA);
            }
        }
        public static bool RECOGER_VENTAS {
            get {
                int RECOGER_VENTAS = 0;
                if (System.Configuration.ConfigurationManager.AppSettings["BRING_SALES"] != null) {
                    int.TryParse(System.Configuration.ConfigurationManager.AppSettings["BRING_SALES"], out RECOGER_VENTAS);
                }
                return System.Convert.ToBoolean(RECOGER_VENTAS);
            }
        }
        public static bool ENVIAR_TRANSACCIONES {
            get {
                int ENVIAR_TRANSACCIONES = 0;
                if (System.Configuration.ConfigurationManager.AppSettings["SEND_TRANSACTIONS"] != null) {
                    int.TryParse(System.Configuration.ConfigurationManager.AppSettings["SEND_TRANSACTIONS"], out ENVIAR_TRANSACCIONES);
                }
                return System.Convert.ToBoolean(ENVIAR_TRANSACCIONES);
            }
        }
        /// <summary>
        /// Returns the import connection and recreates it when Ping fails. On first access the new
        /// connection is returned without the Open check below. The cast requires
        /// AccesoDatosGenerico to produce a MySqlConnection, or an InvalidCastException is thrown.
        /// </summary>
        private IDbConnection ConexionImportacion {
            get {
                if (this.oConexionImportacion == null) {
                    this.oConexionImportacion = AccesoDatosGenerico.CreateConnection();
                } else {
                    if (!((MySqlConnection)this.oConexionImportacion).Ping()) {
                        this.oConexionImportacion = AccesoDatosGenerico.CreateConnection();
                    }
                    // A connection that still answers Ping but is not open (for example, one
                    // closed after use) is reopened here so callers always get an open connection
                    // after the first access.
                    if (this.oConexionImportacion.State != ConnectionState.Open) {
                        this.oConexionImportacion.Open();
                    }
                }

                return this.oConexionImportacion;
            }
        }
        /// <summary>
        /// Defaults are 650 characters for a normal label and 850 for a long one, used only when
        /// the key is missing. A present but unparsable value yields 0.
        /// </summary>
        public static int NUMERO_CARACTERES_ETIQUETA {
            get {
                int numeroCaracteres = 650;
                if (ConfigurationManager.AppSettings["NUMBER_CHARACTERS_LABEL"] != null) {
                    int.TryParse(ConfigurationManager.AppSettings["NUMBER_CHARACTERS_LABEL"], out numeroCaracteres);
                }
                return numeroCaracteres;
            }
        }
        public static int NUMERO_CARACTERES_ETIQUETA_LARGA {
            get {
                int numeroCaracteres = 850;
                if (ConfigurationManager.AppSettings["NUMBER_CHARACTERS_LONG_LABEL"] != null) {
                    int.TryParse(ConfigurationManager.AppSettings["NUMBER_CHARACTERS_LONG_LABEL"], out numeroCaracteres);
                }
                return numeroCaracteres;
            }
        }
        /// <summary>
        /// Returned as the raw setting text. An empty string means no section uses the long label.
        /// </summary>
        public static string SECCIONES_ETIQUETA_LARGA {
            get {
                string seccionesLarga = string.Empty;
                if (ConfigurationManager.AppSettings["SECTIONS_LONG_LABEL"] != null) {
                    seccionesLarga = ConfigurationManager.AppSettings["SECTIONS_LONG_LABEL"];
                }
                return seccionesLarga;
            }
        }
        public static string RUTA_TALRETIA_ERROR {
            get {
                string rutaTalretia = string.Empty;
                if (ConfigurationManager.AppSettings["TALRETIA_ERROR_PATH"] != null) {
                    rutaTalretia = ConfigurationManager.AppSettings["TALRETIA_ERROR_PATH"];
                }

                return rutaTalretia;
            }
        }
        public static string RESULT_PATH {
            get {
                string result_path = string.Empty;
                if (ConfigurationManager.AppSettings["RESULT_PATH"] != null) {
                    result_path = ConfigurationManager.AppSettings["RESULT_PATH"];
                }

                return result_path;
            }
            // The setter writes into the in-memory AppSettings collection under the same key that
            // the getter reads. The same pattern is used by the other settable properties below.
            set {
                ConfigurationManager.AppSettings["RESULT_PATH"] = value;
            }
        }
        public static string RESULT_PATH_BD {
            get {
                string result_path_bd = string.Empty;
                if (ConfigurationManager.AppSettings["RESULT_PATH_BD"] != null) {
                    result_path_bd = ConfigurationManager.AppSettings["RESULT_PATH_BD"];
                }

                return result_path_bd;
            }
            set {
                ConfigurationManager.AppSettings["RESULT_PATH_BD"] = value;
            }
        }
        /// <summary>
        /// Unlike the boolean flags, this and the following numeric settings are returned as
        /// integers, with 0 when the key is missing or unparsable.
        /// </summary>
        public static int NO_ENVIAR_LOTE {
            get {
                int noEnviarLote = 0;
                if (ConfigurationManager.AppSettings["NOT_SEND_BATCH"] != null) {
                    int.TryParse(Convert.ToString(ConfigurationManager.AppSettings["NOT_SEND_BATCH"]), out noEnviarLote);
                }
                return noEnviarLote;
            }
            set {
                ConfigurationManager.AppSettings["NOT_SEND_BATCH"] = value.ToString();
            }
        }
        public static int TIPO_FICHERO_RESULTADOS {
            get {
                int TIPO_FICHERO_RESULTADOS = 0;
                if (ConfigurationManager.AppSettings["RESULT_FILE_TYPE"] != null) {
                    int.TryParse(Convert.ToString(ConfigurationManager.AppSettings["RESULT_FILE_TYPE"]), out TIPO_FICHERO_RESULTADOS);
                }
                return TIPO_FICHERO_RESULTADOS;
            }
            set {
                ConfigurationManager.AppSettings["RESULT_FILE_TYPE"] = value.ToString();
            }
        }
        public static int TIPO_FICHERO_RESULTADOS_BD {
            get {
                int TIPO_FICHERO_RESULTADOS_BD = 0;
                if (ConfigurationManager.AppSettings["RESULT_FILE_TYPE_BD"] != null) {
                    int.TryParse(Convert.ToString(ConfigurationManager.AppSettings["RESULT_FILE_TYPE_BD"]), out TIPO_FICHERO_RESULTADOS_BD);
                }
                return TIPO_FICHERO_RESULTADOS_BD;
            }
            set {
                ConfigurationManager.AppSettings["RESULT_FILE_TYPE_BD"] = value.ToString();
            }
        }
        public static int RGI_WATCHER {
            get {
                int RGI_WATCHER = 0;
                if (ConfigurationManager.AppSettings["RGI_WATCHER"] != null) {
                    int.TryParse(Convert.ToString(ConfigurationManager.AppSettings["RGI_WATCHER"]), out RGI_WATCHER);
                }
                return RGI_WATCHER;
            }
            set {
                ConfigurationManager.AppSettings["RGI_WATCHER"] = value.ToString();
            }
        }
        /// <summary>
        /// Defaults to 1 when the key is missing, so sending starts unless START_SENDING is set. A
        /// present but unparsable value gives 0.
        /// </summary>
        public static int START_SENDING {
            get {
                int START_SENDING = 1;
                if (ConfigurationManager.AppSettings["START_SENDING"] != null) {
                    int.TryParse(Convert.ToString(ConfigurationManager.AppSettings["START_SENDING"]), out START_SENDING);
                }
                return START_SENDING;
            }
            set {
                ConfigurationManager.AppSettings["START_SENDING"] = value.ToString();
            }
        }
        /// <summary>
        /// Returns the setting text unchanged, with no default, so callers must handle the case
        /// where the key is absent.
        /// </summary>
        public static string IMPORT_LOCK_FILE {
            get {
                return Convert.ToString(ConfigurationManager.AppSettings["IMPORT_LOCK_FILE"]);
            }
            set {
                ConfigurationManager.AppSettings["IMPORT_LOCK_FILE"] = Convert.ToString(value);
            }
        }
        public static string EXPORT_LOCK_FILE {
            get {
                return Convert.ToString(ConfigurationManager.AppSettings["EXPORT_LOCK_FILE"]);
            }
            set {
                ConfigurationManager.AppSettings["EXPORT_LOCK_FILE"] = Convert.ToString(value);
            }
        }
        public static string SEND_ONLY_GROUPS {
            get {
                return Convert.ToString(ConfigurationManager.AppSettings["SEND_ONLY_GROUPS"]);
            }
        }
        /// <summary>
        /// The local is named SHOW_WINDOW, but the result is true only when HIDE_WINDOW parses to a
        /// positive number. Here "-1" gives false, unlike the Convert.ToBoolean flags above, where
        /// it gives true.
        /// </summary>
        public static bool HIDE_WINDOW {
            get {
                bool SHOW_WINDOW = false;
                int SHOW_WINDOW_INT = 0;
                if (ConfigurationManager.AppSettings["HIDE_WINDOW"] != null) {
                    int.TryParse(Convert.ToString(ConfigurationManager.AppSettings["HIDE_WINDOW"]), out SHOW_WINDOW_INT);
                    if (SHOW_WINDOW_INT > 0) {
                        SHOW_WINDOW = true;
                    }
                }
                return SHOW_WINDOW;
            }
        }
        public static bool FIN_DE_DIA {
            get {
                int HACER_FIN_DIA = 0;
                if (System.Configuration.ConfigurationManager.AppSettings["END_OF_DAY"] != null) {
                    int.TryParse(System.Configuration.ConfigurationManager.AppSettings["END_OF_DAY"], out HACER_FIN_DIA);
                }
                return System.Convert.ToBoolean(HACER_FIN_DIA);
            }
        }
        /// <summary>
        /// Static accessors over static fields, so the users, error lines, item groups and
        /// integration file path are shared by every FrmMain instance and by any other code that
        /// reads them.
        /// </summary>
        public static List<GeneralIntegration.FileConfig.User> LstUsuarios {
            get { return lstUsuarios; }
        }
        public static List<string> LstLineasErrorBrarito {
            get { return lstLineasErrorBrarito; }
        }
        public static DataTable DtGrupoArticulos {
            get { return dtGrupoArticulos; }
            set { dtGrupoArticulos = value; }
        }
        public static string PathCompletoFicheroIntegracion {
            get { return pathCompletoFicheroIntegracion; }
            set { pathCompletoFicheroIntegracion = value; }
        }
        /// <summary>
        /// The Ping and Open steps are done under a lock on the connection object so threads that
        /// lock the same instance do not ping or open it at the same time. After Ping fails, a new
        /// instance replaces the field, and the second lock is taken on that new object.
        /// </summary>
        private IDbConnection ConexionExportacion {
            get {
                if (this.oConexionExportacion == null) {
                    this.oConexionExportacion = AccesoDatosGenerico.CreateConnection();
                } else {
                    bool hayConexion = true;
                    lock (this.oConexionExportacion) {
                        hayConexion = ((MySqlConnection)this.oConexionExportacion).Ping();
                    }
                    if (!hayConexion) {
                        this.oConexionExportacion = AccesoDatosGenerico.CreateConnection();
                    }

                    lock (this.oConexionExportacion) {
                        if (this.oConexionExportacion.State != ConnectionState.Open) {
                            this.oConexionExportacion.Open();
                        }
                    }
                }

                return this.oConexionExportacion;
            }
        }
        /// <summary>
        /// Same reconnect rule as ConexionExportacion, but on a separate connection so file export
        /// work does not share a connection with sales export.
        /// </summary>
        private IDbConnection ConexionExportacionFicheros {
            get {
                if (this.oConexionExportacionFicheros == null) {
                    this.oConexionExportacionFicheros = AccesoDatosGenerico.CreateConnection();
                } else {
                    bool hayConexion = true;
                    lock (this.oConexionExportacionFicheros) {
                        hayConexion = ((MySqlConnection)this.oConexionExportacionFicheros).Ping();
                    }
                    if (!hayConexion) {
                        this.oConexionExportacionFicheros = AccesoDatosGenerico.CreateConnection();
                    }
                    lock (this.oConexionExportacionFicheros) {
                        if (this.oConexionExportacionFicheros.State != ConnectionState.Open) {
                            this.oConexionExportacionFicheros.Open();
                        }
                    }
                }

                return this.oConexionExportacionFicheros;
            }
        }
        /// <summary>
        /// End of day has its own connection, recreated when Ping fails and reopened when not open,
        /// following the same steps as the export connections.
        /// </summary>
        private IDbConnection ConexionFinDia {
            get {
                if (this.oConexionFinDia == null) {
                    this.oConexionFinDia = AccesoDatosGenerico.CreateConnection();
                } else {
                    bool hayConexion = true;
                    lock (this.oConexionFinDia) {
                        hayConexion = ((MySqlConnection)this.oConexionFinDia).Ping();
                    }
                    if (!hayConexion) {
                        this.oConexionFinDia = AccesoDatosGenerico.CreateConnection();
                    }

                    lock (this.oConexionFinDia) {
                        if (this.oConexionFinDia.State != ConnectionState.Open) {
                            this.oConexionFinDia.Open();
                        }
                    }
                }

                return this.oConexionFinDia;
            }
        }
        /// <summary>
        /// Write-only state property: setting it stores the new state and repaints the UI to match.
        /// Every state hides Stop, shows Close and Status, and enables Close unless CAN_CLOSE is
        /// exactly "0".
        /// </summary>
        public enumEstadoProceso EstadoProcesoExportacion {
            set {
                estadoProcesoExportacion = value;

                cambiarVisibilidadToolStrip(this.stop, false);
                cambiarVisibilidadToolStrip(this.close, true);
                if ("0".Equals(ConfigurationManager.AppSettings["CAN_CLOSE"])) {
                    cambiarEstadoToolStrip(this.close, false);
                }
                else {
                    cambiarEstadoToolStrip(this.close, true);
                }

                cambiarVisibilidadToolStrip(this.showStatus, true);


                // PARADO and any other value not listed below get only the common menu changes
                // above and no label or icon change.
                switch (this.estadoProcesoExportacion) {
                    case enumEstadoProceso.INICIAL:
                        cambiarTextoColorControl(this.lblEstadoExport, AccesoMensajes.ObtenerTraduccion("Waiting"), Color.DarkOrange);
                        cambiarTextoControl(this.lblDescripcionEstadoExport, string.Empty);

                        // Valrorex builds use the S61RED icon set and all others use the RGI set.
                        // This choice is repeated for each state.
                        if (Globales.EsValrorex) {
                            cambiarIconoControl(null, this.notifyIcon1, RGI.Properties.Resources.S61RED_WAIT);
                        }
                        else {
                            cambiarIconoControl(null, this.notifyIcon1, RGI.Properties.Resources.RGI_WAIT);
                        }

                        cambiarEstadoToolStrip(this.showReport, false);
                        cambiarEstadoControl(this.btnShowReport, false);
                        cambiarTextoControl(this.lblFicheroExportacion, string.Empty);
                        cambiarTextoControl(this.lblFicheroExportacionFtp, string.Empty);
                        cambiarTextoControl(this.lblRegistroExport, string.Empty);
                        cambiarTextoControl(this.lblRecibidos, string.Empty);
                        break;

                    case enumEstadoProceso.EXPORTANDO:
                        cambiarTextoControl(this.lblFicheroExportacion, string.Empty);
                        cambiarTextoControl(this.lblFicheroExportacionFtp, string.Empty);
                        cambiarTextoControl(this.lblRegistroExport, string.Empty);
                        cambiarTextoControl(this.lblRecibidos, string.Empty);
                        // All ticket and traceability counters are reset at the start of each
                        // export so the labels count only this run.
                        this.contadorTickets = 0;
                        this.contadorTicketsTotal = 0;
                        this.contadorTicketsFtp = 0;
                        this.contadorTrazabilidad = 0;
                        this.contadorTrazabilidadTotal = 0;
                        cambiarTextoColorControl(this.lblEstadoExport, AccesoMensajes.ObtenerTraduccion("Exporting"), Color.DeepSkyBlue);
                        // The noScaleSelected warning is never overwritten. Otherwise, the import
                        // status shows Waiting while an import is active, or is cleared when it is
                        // not.
                        if (this.lblDescripcionEstado.Text != AccesoMensajes.ObtenerTraduccion("noScaleSelected")) {
                            if (this.importacionActiva) {
                                cambiarTextoControl(this.lblDescripcionEstado, AccesoMensajes.ObtenerTraduccion("Waiting"));
                            }
                            else {
                                cambiarTextoControl(this.lblDescripcionEstado, string.Empty);
                            }
                        }
                        // The export description is cleared unless it holds one of the two
                        // warnings about missing scales, so those warnings stay visible through
                        // the export.
                        if (this.lblDescripcionEstadoExport.Text != AccesoMensajes.ObtenerTraduccion("noScaleSelectedExp") && this.lblDescripcionEstadoExport.Text != AccesoMensajes.ObtenerTraduccion("NoBalanzasRecibirVentas")) {
                            cambiarTextoControl(this.lblDescripcionEstadoExport, string.Empty);
                        }

                        if (Globales.EsValrorex) {
                            cambiarIconoControl(this, this.notifyIcon1, RGI.Properties.Resources.S61RED_IMPORT);
                        }
                        else {
                            cambiarIconoControl(this, this.notifyIcon1, RGI.Properties.Resources.RGI_IMPORT);
                        }

                        cambiarEstadoToolStrip(this.showReport, false);
                        cambiarEstadoControl(this.btnShowReport, false);

                        // When sales collection is on, the ping thread left from the previous
                        // export is stopped before a new export starts, and a note is appended to
                        // the status.
                        if (RECOGER_VENTAS) {
                            cambiarAddTextoControl(this.lblDescripcionEstadoExport, AccesoMensajes.ObtenerTraduccion("CerrandoPing"));
                            this.MatarHiloPingExport();
                        }

                        break;

                    case enumEstadoProceso.ESPERANDO:

                        if (this.lblDescripcionEstadoExport.Text != AccesoMensajes.ObtenerTraduccion("noScaleSelectedExp") && this.lblDescripcionEstadoExport.Text != AccesoMensajes.ObtenerTraduccion("NoBalanzasRecibirVentas")) {
                            cambiarTextoControl(this.lblDescripcionEstadoExport, string.Empty);
                        }

                        cambiarTextoColorControl(this.lblEstadoExport, AccesoMensajes.ObtenerTraduccion("Waiting"), Color.DarkOrange);

                        // The report buttons are enabled only when waiting, that is, after an
                        // export has finished. They are disabled in INICIAL and EXPORTANDO.
                        cambiarEstadoToolStrip(this.showReport, true);
                        cambiarEstadoControl(this.btnShowReport, true);
                        this.MostrarIconoResultadoExportacion();

                        // The ping thread for unreachable scales is started only after a one-off
                        // export with at least one scale missing, and only when neither sales
                        // collection nor end of day is being cancelled.
                        if (!esExportacionContinua && resulExport.ListaBalanzasSinConexion != null && resulExport.ListaBalanzasSinConexion.Count > 0 && !cancelandoRecogidaVentas && !cancelandoFinDia) {
                            // The "*" in the translated text is replaced by the number of
                            // unreachable scales. For example, three scales without connection put
                            // "3" in place of "*".
                            string texto = AccesoMensajes.ObtenerTraduccion("WaitingConnection").Replace("*", resulExport.ListaBalanzasSinConexion.Count.ToString());

                            cambiarAddTextoControl(this.lblDescripcionEstadoExport, texto);
                            this.IniciarHiloPingExport();
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Sets the tray icon to OK or error only when sales collection is on. The result counts as
        /// correct only when the export file has no errors and recibidoCorrectamente is set. With
        /// sales collection off, the icon is left as it was.
        /// </summary>
        private void MostrarIconoResultadoExportacion() {
            if (RECOGER_VENTAS) {
                bool resultadoCorrecto = false;
                if (!ficheroExportacion.ContieneErrores && this.recibidoCorrectamente) {
                    resultadoCorrecto = true;
                }

                if (Globales.EsValrorex) {
                    if (resultadoCorrecto) {
                        cambiarIconoControl(this, this.notifyIcon1, RGI.Properties.Resources.S61RED_OK);
                    }
                    else {
                        cambiarIconoControl(this, this.notifyIcon1, RGI.Properties.Resources.S61RED_ERROR);
                    }
                }
                else {

                    if (resultadoCorrecto) {
                        cambiarIconoControl(this, this.notifyIcon1, RGI.Properties.Resources.RGI_OK);
                    }
                    else {
                        cambiarIconoControl(this, this.notifyIcon1, RGI.Properties.Resources.RGI_ERROR);
                    }
                }
            }
        }

        /// <summary>
        /// Closing the window from its title bar does not exit the program. The close is cancelled
        /// and the window is made visible instead. Other close reasons shut the application down
        /// and hide the tray icon so it does not remain after exit.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e) {
            if (e.CloseReason == CloseReason.UserClosing) {
                e.Cancel = true;
                this.Opacity = 1.0;
                this.BringToFront();

            }
            else {
                SetCerrarAplicacion(true, true);
                this.notifyIcon1.Visible = false;
            }
        }

        /// <summary>
        /// Both processes start in INICIAL so the setters paint the waiting labels, icon and menus
        /// before the form is first shown.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e) {
            this.EstadoProcesoImportacion = enumEstadoProceso.INICIAL;
            this.EstadoProcesoExportacion = enumEstadoProceso.INICIAL;
        }

        private void Form1_Shown(object sender, EventArgs e) {
            if (this.ficheroDiseniosImportacion != null) {
                // When the design file asks for all imports to run before a file is deleted, a
                // two-column table is created once to record each import name and file during the
                // cycle.
                this.ejecutarTodasImportacionesAntesBorrarFichero = this.ficheroDiseniosImportacion.HayEjecutarTodasImportacionesAntesBorrarFichero();
                if (ejecutarTodasImportacionesAntesBorrarFichero && this.dtImportacionesCiclo == null) {
                    this.dtImportacionesCiclo = new DataTable();
                    this.dtImportacionesCiclo.Columns.Add("NombreImportacion");
                    this.dtImportacionesCiclo.Columns.Add("FicheroImportacion");
                }

                // These flags record whether ingredient, nutrition and extra-information files are
                // configured, so later import steps can check them without reading the design file
                // again.
                this.configuradoFicheroIngredientes = this.ficheroDiseniosImportacion.ConfiguradoFichero(FileConfig.TypeDataFile.INGREDIENTS);
                this.configuradoFicheroNutricionales = this.ficheroDiseniosImportacion.ConfiguradoFichero(FileConfig.TypeDataFile.NUTRITIONALS);
                this.configuradoFicheroInforExtra = this.ficheroDiseniosImportacion.ConfiguradoFichero(FileConfig.TypeDataFile.EXTRA_INFORMATION);
            }

            // Scale status files are removed before the timers start, so no stale status from an
            // earlier run is read.
            this.BorrarFicherosEstadoBalanzas();

            bool hayBalanzasSeleccionadas = true;
            // Selected scales are checked only outside CS_1000, only when the design file imports
            // to selected scales, and only when dat_configuracion_dfs has GuardarSeleccionBalanzas
            // set to 1. In any other case, hayBalanzasSeleccionadas stays true.
            if (!Globales.CS_1000) {
                if (this.ficheroDiseniosImportacion != null && this.ficheroDiseniosImportacion.importSelectedScales == 1) {
                    DataSet dsConfDFS = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, "Select * FROM dat_configuracion_dfs");
                    if (dsConfDFS.Tables[0].Rows.Count > 0 && dsConfDFS.Tables[0].Columns.Contains("GuardarSeleccionBalanzas") && Convert.ToInt32(dsConfDFS.Tables[0].Rows[0]["GuardarSeleccionBalanzas"]) == 1) {
                        string queryBalanzas = "Select * from dat_balanza where Balanza_Seleccionada = 1 and ActivedScale = 1";
                        DataSet dsBalanzas = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, queryBalanzas);
                        if (dsBalanzas.Tables[0].Rows.Count == 0) {
                            hayBalanzasSeleccionadas = false;
                        }
                    }
                }
            }
            this.CargarFechaUltimoFinDia();

            // With no active selected scale, the warning goes to the status label, the report and
            // the log, and the import state is set to ESPERANDO. The timers still start.
            if (!hayBalanzasSeleccionadas) {
                cambiarTextoControl(lblDescripcionEstado, AccesoMensajes.ObtenerTraduccion("noScaleSelected"));
                Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("noScaleSelected"));
                CommonClasses.LogApl.GuardaLog("(RGI-I) Funcion: Form1_shown, No hay balanzas seleccionadas.");
                this.EstadoProcesoImportacion = FrmMain.enumEstadoProceso.ESPERANDO;
            }

            // The timers start last so their first tick finds the import configuration, scale
            // check and last end-of-day date already loaded.
            this.timerFinAplicacion.Start();
            this.timerImportacionFicheros.Start();
            this.timerExportacionVentas.Start();
        }
        /// <summary>
        /// The borderless window is dragged by calling MoverForm on mouse move.
        /// </summary>
        private void Form1_MouseMove(object sender, MouseEventArgs e) {
            this.MoverForm();
        }

        private void notifyIcon1_DoubleClick(object sender, EventArgs e) {
            this.Opacity = 1.0;
            this.BringToFront();
        }

        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e) {
            // Only a single left click shows the process information. The e.Clicks < 2 test leaves
            // double clicks to notifyIcon1_DoubleClick, which brings the window forward.
            if (e.Button == MouseButtons.Left && e.Clicks < 2) {
                this.MuestraInformacionProceso();
            }
        }

        /// <summary>
        /// When RGI_WATCHER is 1, a RGIWatcher.stop marker file is created under tmp in the startup
        /// folder before exit. If anything in this handler throws, the process is killed so the
        /// menu always ends the program.
        /// </summary>
        private void cerrarToolStripMenuItem_Click(object sender, EventArgs e) {
            try {
                if (RGI_WATCHER == 1) {
                    if (!Directory.Exists(Application.StartupPath + "\\tmp")) {
                        Directory.CreateDirectory(Application.StartupPath + "\\tmp");
                    }
                    File.Create(Application.StartupPath + "\\tmp\\RGIWatcher.stop").Close();
                }
                Application.Exit();
            }
            catch (Exception) {
                System.Diagnostics.Process.GetCurrentProcess().Kill();
            }
        }

        /// <summary>
        /// The timer is disabled while the check runs. When either communicator reports flgFin, the
        /// application is closed. Otherwise the timer is re-enabled to poll again.
        /// </summary>
        private void timerFinAplicacion_Tick(object sender, EventArgs e) {
            this.timerFinAplicacion.Enabled = false;
            if (this.comunicationImportacion != null && this.comunicationImportacion.flgFin || this.comunicationExportacion != null && this.comunicationExportacion.flgFin) {
                this.timerFinAplicacion.Enabled = false;

                // If an export is running when the close is triggered,
                // llamadaIniciarRecogidaVentas is cleared before the close begins.
                if (this.estadoProcesoExportacion == enumEstadoProceso.EXPORTANDO) {
                    this.llamadaIniciarRecogidaVentas = false;
                }

                SetCerrarAplicacion(false, true);
            }
            else {
                this.timerFinAplicacion.Enabled = true;
            }
        }

        private void showStatus_Click(object sender, EventArgs e) {
            this.Opacity = 1.0;
            this.BringToFront();
        }

        /// <summary>
        /// Any change in the report's visibility closes all connections and exits the application.
        /// </summary>
        private void report_VisibleChanged(object sender, EventArgs e) {
            CerrarConexiones();
            Application.Exit();
        }

        private void showReport_Click(object sender, EventArgs e) {
            this.MostrarVentanaReport();
        }

        private void btnShowReport_Click(object sender, EventArgs e) {
            this.MostrarVentanaReport();
        }

        /// <summary>
        /// The close picture only makes the window transparent. The application keeps running in
        /// the tray, and the window is restored through the tray icon or the Status menu.
        /// </summary>
        private void picCerrar_Click(object sender, EventArgs e) {
            this.Opacity = 0;
        }

        /// <summary>
        /// Menus are disabled first. Sending starts only when the import side is INICIAL, ESPERANDO
        /// or PARADO. A running sales collection or end of day is cancelled before
        /// ProcesarEnvioModificaciones is called with null. In this handler, the menus are
        /// re-enabled only on an exception.
        /// </summary>
        private void beginOfDayToolStripMenuItem_Click(object sender, EventArgs e) {
            try {
                this.HabilitarMenus(false);
                if (this.estadoProcesoImportacion == enumEstadoProceso.INICIAL ||
                    this.estadoProcesoImportacion == enumEstadoProceso.ESPERANDO ||
                    this.estadoProcesoImportacion == enumEstadoProceso.PARADO) {
                    this.SiExportandoCancelarRecogidaVentas();
                    this.SiExportandoCancelarFinDia();
                    this.ProcesarEnvioModificaciones(null);
                }
            } catch (Exception ex) {
                if (ex.Message.Equals(CommonClasses.LogApl.userClosed)) {
                    CierreControladoAplicacion(true);
                }
                else {
                    CommonClasses.LogApl.GuardaLog("(RGI-I) Funcion: beginOfDayToolStripMenuItem_Click, Error: " + ex.Message, ex.StackTrace);
                    MessageBox.Show(ex.Message, "Integration", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                HabilitarMenus(true);
            }
        }

        /// <summary>
        /// The timer is disabled during the tick so a long import cannot be re-entered by the next
        /// tick. The finally block re-enables it even after an error.
        /// </summary>
        private void timerImportacionFicheros_Tick(object sender, EventArgs e) {
            try {
                this.timerImportacionFicheros.Enabled = false;
                if (this.cargadoFormulario) {
                    if (this.estadoProcesoImportacion == enumEstadoProceso.INICIAL ||
                        this.estadoProcesoImportacion == enumEstadoProceso.ESPERANDO ||
                        this.estadoProcesoImportacion == enumEstadoProceso.PARADO) {
                        // Imports are skipped while a previous file run is still flagged as
                        // processing or while an automatic end of day is under way.
                        if (!this.procesandoFicheroImportaciones && !this.finDiaAutomatico) {
                            this.ProcesarArchivosImportaciones();
                        }
                    }
                }
            }
            catch (Exception ex) {
                CommonClasses.LogApl.GuardaLog("(RGI-I) Funcion: timerImportacionFicheros_Tick, Error: " + ex.Message);
                // The message box blocks this tick until it is dismissed, so the timer is
                // re-enabled in finally only after the user closes the error.
                MessageBox.Show(ex.Message, "Integration", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally {
                this.timerImportacionFicheros.Enabled = true;
            }
        }
    }
}
