/*
 * Main tray form that runs the integrator. Its constructor reads the import-design file and the
 * export file, decides whether exports run continuously or at listed times, loads the FTP site
 * tables and subscribes to the scale communicator's static progress events. Startup may also
 * launch a watcher process and queue a send-changes order, and it logs the active configuration
 * before releasing a MySQL named lock as its last step. While running, the import state is pushed
 * through the setter-only EstadoProcesoImportacion, which rebuilds the tray menu, status labels
 * and icon. From the waiting state it can resume a deferred end-of-day or sales export, using
 * flags it shares with the export flow.
 */
namespace RGI
{
    using CommonClasses;
    using ComunicacionesBalPC;
    using GeneralIntegration;
    using MySql.Data.MySqlClient;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Configuration;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Security.Cryptography;
    using System.Security.Principal;
    using System.Threading;
    using System.Windows.Forms;
    public partial class FrmMain : Form
    {
        #region donotdelete
        /// <summary>
        /// user32 imports. SendMessage is declared void, so whatever the native call returns is
        /// discarded.
        /// </summary>
        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private static extern void ReleaseCapture();
        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private static extern void SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);
        #endregion

        /// <summary>
        /// Values for the SendMessage import. 274 is the decimal form of the Win32 WM_SYSCOMMAND
        /// message code.
        /// </summary>
        private const int WM_SYSCOMMAND = 274;
        private const int MOUSE_MOVE = 61458;

        /// <summary>
        /// Fixed provider labels and default connection settings. 3306 is the standard MySQL port.
        /// </summary>
        private const string provider_sqlclient = "Provider SqlClient";
        private const string provider_oledb = "Provider OleDb";
        private const string provider_odbc = "Provider Odbc";
        private const string provider_mysql = "Provider MySQL";
        private const string bd_defecto = "sys_datos";
        private const string puerto_defecto = "3306";
        private const string usuario_defecto = "user";
        private const string password_defecto = "YOUR_PASSWORD";

        /// <summary>
        /// Starts empty, so any code that builds a scale filter from it gets nothing until it is
        /// filled.
        /// </summary>
        private string sqlListaBalanzasSeleccionadasDFS = string.Empty;
        private bool enviadoCorrectamente;
        private bool recibidoCorrectamente;

        /// <summary>
        /// Built with its eight columns (id, name, server, port, user, password, active flag,
        /// active counter) in the constructor, and empty until rows are added.
        /// </summary>
        private System.Data.DataTable dtSitiosFtpGeneral;

        /// <summary>
        /// Stays false from before InitializeComponent until the very last lines of the
        /// constructor, so code reading it can tell whether construction has finished.
        /// </summary>
        private bool cargadoFormulario;
        private bool pathIncorrecto;
        private bool ordenParar;
        private bool sincronizarConDFS;
        private bool envioImagenesPendiente;

        /// <summary>
        /// Base folder plus the name of the folder that receives processed files. The date format
        /// gives a 12-digit stamp running from the year down to the minute.
        /// </summary>
        private string sWorkingPath = System.Windows.Forms.Application.StartupPath;
        private string sRenamedDirectory = "Processed files";
        private string sRenamedFileNameDateFormat = "yyyyMMddHHmm";

        private bool existeFlagCargarLinea;

        /// <summary>
        /// The three date switches start at 1 and are read and written only through their public
        /// properties further down.
        /// </summary>
        private int fechaCaducidadActivada = 1;
        private int fechaExtraActivada = 1;
        private int fechaCongelacionActivada = 1;

        private IDbConnection oConexionImportacion;

        private FileScale ficheroBalanza;
        private string sqlIdLogosPublicidad = string.Empty;

        private bool haciendoPing;
        private bool haciendoPingExport;
        private Thread hiloPing;
        private Thread hiloPingExport;

        private GeneralConfig ficheroDiseniosImportacion;

        private int numDisenio;
        /// <summary>
        /// Result of the last begin-of-day run. The waiting state reads its
        /// ListaBalanzasSinConexion to count the scales that could not be reached.
        /// </summary>
        private ComunicacionesBalPC.Comunicador.ResultComienzoDia resulImport;
        private ComunicacionesBalPC.Comunicador.ResultEnvioFicheros resulEnvioFicheros;
        private ComunicacionesBalPC.Comunicador.ResultEnvioDatos resulEnvioDatos;
        private List<string> lstFicherosIntegrarBrarito = new List<string>();
        private List<string> lstFicherosCRT = new List<string>();

        private ComunicationManager comunicationImportacion;
        /// <summary>
        /// Starts at DateTime.MinValue, the earliest possible value, so any real export time
        /// compares later than it.
        /// </summary>
        private System.DateTime fechaUltimaExportacionVentas = DateTime.MinValue;
        private List<string> lstFicherosTx;
        private FileConfig dlProcessed;
        private FrmReport frmReporte;
        private bool enviandoDatos;
        /// <summary>
        /// Backing field for EstadoProcesoImportacion. It is only assigned inside that setter,
        /// which also refreshes the UI.
        /// </summary>
        private enumEstadoProceso estadoProcesoImportacion;
        private bool enMargenHorario;

        private bool ejecutarTodasImportacionesAntesBorrarFichero = false;
        private bool configuradoFicheroIngredientes = false;
        private bool configuradoFicheroNutricionales;
        private bool configuradoFicheroInforExtra;

        //cadena fija de exportFile
        private string pathFtpExportLinea = System.Windows.Forms.Application.StartupPath + "\\FtpExportLine";
        private string pathFtpExportTicketCompleto = System.Windows.Forms.Application.StartupPath + "\\FtpExportTicket";
        private string pathFtpExportNoSubido = System.Windows.Forms.Application.StartupPath + "\\FtpExportNoUpload";
        private bool esTiempoExportacion=true; 
        private string textoCabeceraEnSiguienteLinea = string.Empty;
        private bool esTiempoSubirFtp = true;
        private bool avisoSubirFtp = true;
        private string nombreFicheroExportacion = string.Empty;
        private System.DateTime fechaUltimoFinDia = DateTime.MinValue;

        private System.Data.DataTable dtImportacionesCiclo;
        /// <summary>
        /// Set to true in both constructor branches, whether design files exist or only manual
        /// import is possible.
        /// </summary>
        private bool importacionActiva;
        private int contadorTickets;
        private int contadorTicketsTotal;
        private int contadorTicketsFtp;
        private int contadorTrazabilidad;
        private int contadorTrazabilidadTotal;
        private System.Data.DataTable dtSitiosFtpImport;

        //Tipo de fichero que se va a leer.
        private int tipoFicheroImportacion;

        //indica que se está haciendo un comienzo de día manual, lanzado por el usuario.
        private bool comienzoDiaManual;

        //para actualizar las imágenes de los logos en la balanza
        private bool esFicheroTalretia;
        private System.Data.DataTable dtIdLogosPublicidad;
        private System.Data.DataRow[] drLogosPublicidad;
        public System.Data.DataTable dtInsertImport;
        private bool procesadoTEC;
        private bool procesadoIMG;
        private bool procesadoGPO;
        private bool hayImagenesBrarito;
        private bool esFicheroIngredientesZalreno;

        //Ventas
        private IDbConnection oConexionExportacion;
        private IDbConnection oConexionExportacionFicheros;
        private string exportLockFile = string.Empty;

        private ComunicacionesBalPC.Comunicador.ResultRecogidaVentas resulExport;
        private ComunicationManager comunicationExportacion;
        /// <summary>
        /// Read by the import state setter: while it equals EXPORTANDO, the waiting state defers
        /// its UI update until no imports are pending.
        /// </summary>
        private FrmMain.enumEstadoProceso estadoProcesoExportacion;
        private System.IO.StreamWriter exportWriter;
        private GeneralConfigExport ficheroExportacion;
        /// <summary>
        /// True when the export file lists no times. On installs where the CS_1000 flag is off, it
        /// is recomputed as false only when typeExportation is 1 and at least one time is listed.
        /// </summary>
        private bool esExportacionContinua;
        private bool llamadaIniciarRecogidaVentas;
        private bool iniciadaRecogidaVentas;
        private CultureInfo culturaUsuario;
        private bool procesandoFicheroImportaciones;
        private bool pararExportacion;
        private bool cancelandoRecogidaVentas;
        private bool cancelandoExportacionVentas;
        private bool avisoNuevoTicket;
        private System.Threading.Thread hiloExportacionVentas;
        private System.Threading.Thread hiloSubirFtp;
        private bool accediendoFicheroTicket;
        private bool avisoCopiarFicheroTicket;
        private System.Data.DataTable dtSitiosFtpExport;
        private string carpetaTicketsHex = "Tickets_hex";
        /// <summary>
        /// Temporary export folder under the startup folder. carpetaTicketsHex holds the name of
        /// its ticket subfolder.
        /// </summary>
        private string pathFicheroHex = System.Windows.Forms.Application.StartupPath + "\\tmp_export";

        /// <summary>
        /// Set only when the export file has endDay equal to 1.
        /// </summary>
        bool hayFinDia;
        IDbConnection oConexionFinDia;
        string ficheroFinDiaMitevia = "MSB100";
        Comunicador.ResultFinDia resulFinDia;

        bool finDiaAutomatico;
        bool errorExportar;
        bool llamadaIniciarFinDia;
        bool iniciadaRecogidaVentasFinDia;
        bool iniciadoFinDia;
        bool cancelandoFinDia;

        /// <summary>
        /// Set to true every time the import state moves to IMPORTANDO. Nothing in this file clears
        /// it.
        /// </summary>
        bool haCambiadoAImportando;

        /// <summary>
        /// Loaded only when the CS_1000 flag is on, the export file has export entries, and the
        /// current client matches the one tested in the constructor.
        /// </summary>
        System.Data.DataTable dtSeccionesEquivalentes;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem close;
        private System.Windows.Forms.ToolStripMenuItem stop;
        private System.Windows.Forms.ToolStripMenuItem showStatus;
        private System.Windows.Forms.ToolStripMenuItem showReport;
        private System.Windows.Forms.Label lblTitleForm;
        private System.Windows.Forms.Panel pnlFondo;
        private System.Windows.Forms.Label lblReadFile;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblFichero;
        private System.Windows.Forms.Label lblComunication;
        private System.Windows.Forms.Label lblGenerateRecords;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lblEnviados;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblRegistro;
        private System.Windows.Forms.Label lblEstado;
        private System.Windows.Forms.PictureBox picCerrar;
        private System.Windows.Forms.Button btnShowReport;
        private System.Windows.Forms.Timer timerImportacionFicheros;
        private System.Windows.Forms.Panel panelVentas;
        private System.Windows.Forms.Label lblComunicacionExportacion;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label lblRecibidos;
        private System.Windows.Forms.Label lblGenerateFile;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label lblFicheroExportacion;
        private System.Windows.Forms.Label lblGenerateRecordsExport;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label lblRegistroExport;
        private System.Windows.Forms.Timer timerExportacionVentas;
        private System.Windows.Forms.ImageList imgEstado;
        private System.Windows.Forms.Label lblDescripcionEstado;
        private System.Windows.Forms.Label lblDescripcionEstadoExport;
        private System.Windows.Forms.Timer timerFinAplicacion;
        private System.Windows.Forms.Label lblFicheroExportacionFtp;
        private System.Windows.Forms.Label lblGuion;
        private System.Windows.Forms.Label lblGenerateFileFtp;
        private System.Windows.Forms.Label lblGuionTit;
        private System.Windows.Forms.ToolStripMenuItem beginOfDayToolStripMenuItem;
        private System.Windows.Forms.PictureBox picImg;
        private System.Windows.Forms.ToolStripMenuItem endOfDay;
        private System.Windows.Forms.Label lblEstadoExport;

        public FrmMain()
        {
            // Cleared before InitializeComponent so that control events raised while the designer
            // code runs see the form as not yet loaded.
            this.cargadoFormulario = false;
            this.InitializeComponent();

            // The tray icon set depends on a global flag. The same split chooses the wait, import,
            // OK and error icons later on.
            if (CommonClasses.Globales.EsValrorex)
            {
                cambiarIconoControl(null, this.notifyIcon1, RGI.Properties.Resources.S61RED);
            }
            else
            {
                cambiarIconoControl(null, this.notifyIcon1, RGI.Properties.Resources.RGI);
            }
            this.ActualizarConfig();
            this.TraducirPantalla();
            // Fully transparent, so the form starts invisible and only the tray icon shows.
            this.Opacity = 0.0;

            // Logs and reports from previous days are deleted before the session header is
            // written, so today's header is never removed.
            LogApl.BorraLogsDiasAnteriores();
            Report.BorraReportsDiasAnteriores();

            LogApl.GuardaLog("----------------------------------------------------");
            LogApl.GuardaLog("(RGI) RGI Versión: " + AcercaDe.ObtenerVersion(System.Windows.Forms.Application.ExecutablePath, false));
            this.RegistrarClienteAplicacion();

            if (!CommonClasses.Globales.CS_1000)
            {
                LogApl.ComprobarLicencia();
            }

            // Column layout shared by the FTP site tables. The rows are filled elsewhere.
            this.dtSitiosFtpGeneral = new System.Data.DataTable();
            this.dtSitiosFtpGeneral.Columns.Add("IdFtp", typeof(int));
            this.dtSitiosFtpGeneral.Columns.Add("NombreFtp", typeof(string));
            this.dtSitiosFtpGeneral.Columns.Add("ServidorFtp", typeof(string));
            this.dtSitiosFtpGeneral.Columns.Add("PuertoFtp", typeof(string));
            this.dtSitiosFtpGeneral.Columns.Add("UsuarioFtp", typeof(string));
            this.dtSitiosFtpGeneral.Columns.Add("Password", typeof(string));
            this.dtSitiosFtpGeneral.Columns.Add("FtpActivo", typeof(int));
            this.dtSitiosFtpGeneral.Columns.Add("ContadorFtpActivo", typeof(int));

            this.beginOfDayToolStripMenuItem.Visible = HACER_COMIENZO_DIA;
            // End-of-day is offered only when sales collection and end-of-day are both enabled.
            this.endOfDay.Visible = RECOGER_VENTAS && FIN_DE_DIA;
            
            // The send frequency is set before the handlers are attached. These are static events,
            // so the handlers stay attached to the communicator type rather than to a scale
            // instance.
            if (HACER_COMIENZO_DIA || RECOGER_VENTAS)
            {
                // velocidad de frecuencia de los mensajes
                ComunicacionesBalPC.Comunicador.FrecuenciaInvocarEventoEnvio = 50;

                ComunicacionesBalPC.Comunicador.RegistrosEnviadosChange += new ComunicacionesBalPC.Comunicador.RegistrosEnviadosChangeEventHandler(Comunicador_RegistrosEnviadosChange);
                ComunicacionesBalPC.Comunicador.RegistrosRecibidosChange += new ComunicacionesBalPC.Comunicador.RegistrosRecibidosChangeEventHandler(Comunicador_RegistrosRecibidosChange);
            }

            // This only disables the show-status item. The import state setter makes the item
            // visible again but never changes its enabled state.
            if (HIDE_WINDOW)
            {
                this.showStatus.Enabled = false;
            }

            // With the watcher option on, the watcher executable is started only if it exists and
            // no process with that name is already running.
            if (RGI_WATCHER == 1)
            {
                if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\RGIWatcher.exe"))
                {
                    if (!System.IO.Directory.Exists(System.Windows.Forms.Application.StartupPath + "\\tmp"))
                    {
                        System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "\\tmp");
                    }
                    if (System.Diagnostics.Process.GetProcessesByName("RGIWatcher").Length == 0)
                    {
                        // Deletes any stop file left in tmp before launching, so the new watcher
                        // does not start with one already present.
                        if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\tmp\\RGIWatcher.stop"))
                        {
                            System.IO.File.Delete(System.Windows.Forms.Application.StartupPath + "\\tmp\\RGIWatcher.stop");
                        }
                        System.Diagnostics.Process process = new System.Diagnostics.Process();
                        process.StartInfo.FileName = System.Windows.Forms.Application.StartupPath + "\\RGIWatcher.exe";
                        process.StartInfo.Arguments = "";
                        process.Start();
                    }
                }

                // A pending import order file is consumed: it is deleted and a send-changes order
                // is recorded in its place. Otherwise START_SENDING equal to 1 records the same
                // order, so at most one order is written on startup.
                if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\tmp\\import.ord"))
                {
                    System.IO.File.Delete(System.Windows.Forms.Application.StartupPath + "\\tmp\\import.ord");
                    RGIComs.Server.GrabarOrden(RGIComs.Accion.ENVIO_MODIFICACIONES, AccesoDatosGenerico.Connection);
                }
                else if (START_SENDING == 1)
                {
                    RGIComs.Server.GrabarOrden(RGIComs.Accion.ENVIO_MODIFICACIONES, AccesoDatosGenerico.Connection);
                }
            }
            else if (START_SENDING == 1)
            {
                RGIComs.Server.GrabarOrden(RGIComs.Accion.ENVIO_MODIFICACIONES, AccesoDatosGenerico.Connection);
            }

            // Captures the UI culture of the starting thread so that later code can apply it on
            // other threads.
            culturaUsuario = System.Threading.Thread.CurrentThread.CurrentUICulture;

            ficheroDiseniosImportacion = GeneralConfig.Cargar(System.Windows.Forms.Application.StartupPath + GeneralConfig.fileLineData);
            
            // Import is active only with a loaded design file that holds at least one entry. With
            // two entries named A and B, the log reads "... ACTIVAS: A, B".
            if (this.ficheroDiseniosImportacion != null && this.ficheroDiseniosImportacion.lstFileConfig.Count > 0)
            {
                importacionActiva = true;
                string intervalos =string.Empty;
                // The time-range tag is logged only when both iniTime and endTime differ from
                // DateTime.MinValue.
                if (this.ficheroDiseniosImportacion.iniTime != System.DateTime.MinValue && this.ficheroDiseniosImportacion.endTime != System.DateTime.MinValue)
                {
                    intervalos = " RANGO TIEMPOS";
                }
                string lstImports = string.Empty;
                for (int i = 0; i < this.ficheroDiseniosImportacion.lstFileConfig.Count; i++)
                {
                    FileConfig fileConfig = this.ficheroDiseniosImportacion.lstFileConfig[i];
                    if (!string.IsNullOrEmpty(lstImports))
                    {
                        lstImports = lstImports + ", " + fileConfig.importName;
                    }
                    else
                    {
                        lstImports = fileConfig.importName;
                    }
                }
                LogApl.GuardaLog("(RGI-I) IMPORTACIONES" + intervalos + " ACTIVAS: " + lstImports);
                // true loads the import FTP sites. The export table further down is loaded with
                // false.
                this.dtSitiosFtpImport = this.CargarTablaSitiosFtp(true);

                AddDesignsCS1000();

                if (CLIENTE_ACTUAL == CommonClasses.Globales.Cliente.FOLDER)
                {
                    AddDesignFicheroControl();
                }

                // Data initialisation runs only when there are import designs, after the extra
                // designs have been added.
                DataManager.InicializarDatos(this.ConexionImportacion);
            }
            else
            {
                importacionActiva = true;
                LogApl.GuardaLog("(RGI-I) IMPORTACIÓN MANUAL ACTIVA");
            }

            // Fills the three lengths through ref parameters, then copies them into the static
            // Article settings so every later article uses them.
            if (!CommonClasses.Globales.CS_1000)
            {
                int longitudNombre=0;
                int longitudTexto=0;
                int longitudTextoLibre=0;

                FuncionesComunes.ObtenerDatosArticuloDistintoNumeroCaracteres(ref longitudNombre, ref longitudTexto, ref longitudTextoLibre);

                GeneralIntegration.Article.NombresArticulo30Caracteres = longitudNombre;
                GeneralIntegration.Article.TextosArticulo48Caracteres = longitudTexto;
                GeneralIntegration.Article.TextoLibre3000Caracteres = longitudTextoLibre;
            }

            bool importAndExport = true;
            
            // When the scalar is null or not numeric, TryParse leaves the version at 0. A value of
            // 115 or lower, or no value at all, skips the whole export setup and stops the export
            // timer, while 116 or higher keeps it.
            if (CommonClasses.Globales.CS_1000)
            {
                int version = 0;
                int.TryParse(System.Convert.ToString(GeneralIntegration.AccesoDatosGenerico.EjecutaScalar("select version from sys_version where id=1")), out version);

                if (version < 116)
                {
                    importAndExport = false;
                    timerExportacionVentas.Enabled = false;
                }
            }
            
            if (importAndExport)
            {
                bool existsExports = false;
                this.ficheroExportacion = GeneralConfigExport.Cargar(System.Windows.Forms.Application.StartupPath + GeneralConfigExport.fileExportData);
                if (this.ficheroExportacion != null)
                {
                    if (this.ficheroExportacion.lstFileConfigExport.Count > 0)
                    {
                        string strHoras = string.Empty;
                        // An empty time list means continuous export. Otherwise the listed times
                        // are joined as "HH:mm", so 9:05 and 14:30 become "09:05, 14:30".
                        if (this.ficheroExportacion.listTimes.Count == 0)
                        {
                            this.esExportacionContinua = true;
                        }
                        else
                        {
                            for (int i = 0; i < this.ficheroExportacion.listTimes.Count; i++)
                            {
                                DateTime tiempo = this.ficheroExportacion.listTimes[i].hourMinutes;

                                if (!string.IsNullOrEmpty(strHoras))
                                {
                                    strHoras = strHoras + ", " + tiempo.Hour.ToString("00") + ":" + tiempo.Minute.ToString("00");
                                }
                                else
                                {
                                    strHoras = tiempo.Hour.ToString("00") + ":" + tiempo.Minute.ToString("00");
                                }
                            }
                        }

                        string esContinua=string.Empty;

                        // Outside CS_1000, the decision is made again: only typeExportation 1 with
                        // listed times gives scheduled export, and every other combination is
                        // continuous.
                        if (!CommonClasses.Globales.CS_1000)
                        {
                            if (this.ficheroExportacion.typeExportation == 1 && this.ficheroExportacion.listTimes.Count>0)
                            {
                                this.esExportacionContinua = false;
                            }
                            else
                            {
                                this.esExportacionContinua = true;
                            }
                        }

                        if (this.esExportacionContinua)
                        {
                            esContinua = " CONTINUAS";
                        }
                        else
                        {
                            esContinua = " HORAS " + strHoras;
                        }

                        string lstExports = string.Empty;
                        for (int i = 0; i < this.ficheroExportacion.lstFileConfigExport.Count; i++)
                        {
                            FileConfigExport fileConfigExport = this.ficheroExportacion.lstFileConfigExport[i];
                            if (!string.IsNullOrEmpty(lstExports))
                            {
                                lstExports = lstExports + ", " + fileConfigExport.exportName;
                            }
                            else
                            {
                                lstExports = fileConfigExport.exportName;
                            }
                        }
                        LogApl.GuardaLog("(RGI-E) EXPORTACIONES" + esContinua + " ACTIVAS: " + lstExports);

                        // The global flag is reset before it may be set again below, so a stale
                        // true value cannot survive a restart of the configuration.
                        CommonClasses.Globales.exportarSeleccionadas = false;
                        
                        this.dtSitiosFtpExport = this.CargarTablaSitiosFtp(false);
                        // The FTP part of the export display stays visible only when at least one
                        // export FTP site exists. A missing export file also hides it.
                        if (dtSitiosFtpExport.Rows.Count > 0)
                        {
                            existsExports = true;
                        }

                        if (CommonClasses.Globales.CS_1000 && CLIENTE_ACTUAL == CommonClasses.Globales.Cliente.MITEVIA)
                        {
                            this.dtSeccionesEquivalentes = this.CargarSeccionesEquivalentes();
                        }

                        if (!CommonClasses.Globales.CS_1000 && this.ficheroExportacion.exportSelectedScales == 1)
                        {
                            CommonClasses.Globales.exportarSeleccionadas = true;
                        }

                    }

                    if (this.ficheroExportacion.endDay == 1)
                    {
                        hayFinDia = true;
                        LogApl.GuardaLog("(RGI-E) FIN DÍA A LAS " + this.ficheroExportacion.endDayTime.Hour.ToString("00") + ":" + this.ficheroExportacion.endDayTime.Minute.ToString("00"));
                    }
                    LogApl.GuardaLog("----------------------------------------------------");
                    // The message handler is attached only when there is something to collect
                    // (export entries or end-of-day) and sales collection is on.
                    if ((this.ficheroExportacion.lstFileConfigExport.Count > 0 || this.ficheroExportacion.endDay ==1) && RECOGER_VENTAS)
                    {
                        ComunicacionesBalPC.Comunicador.EnvioMensaje += new ComunicacionesBalPC.Comunicador.EnvioMensajeEventHandler(Comunicador_EnvioMensaje);
                    }
                }
                else
                {
                    LogApl.GuardaLog("----------------------------------------------------");
                }

                if (!existsExports)
                {
                    cambiarVisibilidadControl(this.lblGuionTit, false);
                    cambiarVisibilidadControl(this.lblGenerateFileFtp, false);
                    cambiarVisibilidadControl(this.lblGuion, false);
                    cambiarVisibilidadControl(this.lblFicheroExportacionFtp, false);
                }
            }
            else
            {
                LogApl.GuardaLog("----------------------------------------------------");
            }

            if (!CommonClasses.Globales.CS_1000)
            {
                if (HACER_COMIENZO_DIA || RECOGER_VENTAS)
                {
                    this.sincronizarConDFS = true;
                }
            }

            // Chooses at most one startup report message. No export file and no design file gives
            // the missing-integration message, and no export file with an empty design list gives
            // the missing-directory message. A design file with an empty list and an export file
            // present reports nothing.
            if (this.ficheroExportacion == null)
            {
                if (this.ficheroDiseniosImportacion == null)
                {
                    AddMailShowLineaReport("NoExisteFicheroIntegracion");
                }
                else if (this.ficheroDiseniosImportacion.lstFileConfig.Count == 0)
                {
                    AddMailShowLineaReport("DirectoryNotExist");
                }
            }
            else if (this.ficheroDiseniosImportacion == null && this.ficheroExportacion.lstFileConfigExport.Count == 0)
            {
                AddMailShowLineaReport("NoExportacionActiva");
            }

            // Topmost is set after loading finishes, so the invisible form stays above other
            // windows once it is shown.
            this.cargadoFormulario = true;
            this.TopMost = true;

            // MySQL RELEASE_LOCK frees the named lock only if this same session holds it. This is
            // the last startup step, so the lock is freed once initialisation has finished.
            AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, "select release_lock('semaforo_rgi')");
            LogApl.GuardaLog("(RGI) Semáforo rgi liberado tras iniciar el programa");
        }

        #region Variables Globales de Usuario

        /// <summary>
        /// Writes one log line built as label, version and client name joined by single spaces.
        /// </summary>
        private void RegistrarClienteAplicacion()
        {
            string strTextoLicencia = string.Empty;
            string strVersion = string.Empty;
            string strCliente = string.Empty;

            // Only three client values map to a name. Any other value leaves the client part
            // empty, which gives a trailing space in the log.
            switch (CLIENTE_ACTUAL)
            {
                case Globales.Cliente.ZALRENO: strCliente = "ZALRENO"; break;
                case Globales.Cliente.QUARIRO_DOCE: strCliente = "QUARIRO DOCE"; break;
                case Globales.Cliente.BELTALIX: strCliente = "BELTALIX"; break;
            }

            // In this branch the client text is replaced by a fixed label and the leading label
            // stays empty, so the logged line starts with a space.
            if (CommonClasses.Globales.CS_1000)
            {
                strVersion = AcercaDe.ObtenerVersionInstalacionCS1000();
                strCliente = "Integrador CS1100";
            }
            else
            {
                strVersion = AcercaDe.ObtenerVersionInstalacion();
                strTextoLicencia = "Integrador DFS";
            }
            strTextoLicencia = strTextoLicencia + " " + strVersion + " " + strCliente;
            LogApl.GuardaLog("(RGI) " + strTextoLicencia);
        }
        #endregion

        #region Propiedades
        /// <summary>
        /// Static read-only views of static fields declared with the rest of the class. They are
        /// shared by every instance.
        /// </summary>
        public static int FrecuenciaSleep
        {
            get { return frecuenciaSleep; }
        }

        public static bool CerrarAplicacion
        {
            get { return cerrarAplicacion; }
        }

        public static string NombreFicheroIntegracion
        {
            get { return nombreFicheroIntegracion; }
        }

        /// <summary>
        /// The three date switches default to 1 and are stored with no range check.
        /// </summary>
        public int FechaCaducidadActivada
        {
            get { return this.fechaCaducidadActivada; }
            set
            {
                this.fechaCaducidadActivada = value;
            }
        }

        public int FechaExtraActivada
        {
            get { return this.fechaExtraActivada; }
            set
            {
                this.fechaExtraActivada = value;
            }
        }

        public int FechaCongelacionActivada
        {
            get { return this.fechaCongelacionActivada; }
            set
            {
                this.fechaCongelacionActivada = value;
            }
        }

        /// <summary>
        /// Static, so setting it affects every instance.
        /// </summary>
        public static bool EsKBBorrado
        {
            get { return esKBBorrado; }
            set { esKBBorrado = value; }
        }

        //Oculta o muestra opción cerrar
        private enumEstadoProceso EstadoProcesoImportacion
        {
            set
            {
                this.estadoProcesoImportacion = value;
                // Every state hides the stop item and shows the close item.
                this.cambiarVisibilidadToolStrip(this.stop, false);
                cambiarVisibilidadToolStrip(this.close, true);

                // The close item is disabled only when the CAN_CLOSE setting is exactly "0". A
                // missing key returns null and leaves it enabled.
                string strCanClose = System.Configuration.ConfigurationManager.AppSettings["CAN_CLOSE"];
                //mostrar si el valor no viene fijado a 0
                if ("0".Equals(strCanClose))
                {
                    cambiarEstadoToolStrip(this.close, false);
                }
                else
                {
                    cambiarEstadoToolStrip(this.close, true);
                }

                this.cambiarVisibilidadToolStrip(this.showStatus, true);

                // A 100-space string, used instead of an empty string to blank the status labels.
                string unEspacioEnBlanco = new string(' ', 100);

                switch (estadoProcesoImportacion)
                {
                    // Idle state: the waiting text, the wait icon, the report buttons and
                    // end-of-day are disabled, and the progress labels are blanked. The
                    // description shows the waiting text only when import is active.
                    case enumEstadoProceso.INICIAL:
                        
                        cambiarTextoColorControl(this.lblEstado, AccesoMensajes.ObtenerTraduccion("Waiting"), Color.DarkOrange);

                        if (importacionActiva)
                        {
                            cambiarTextoControl(this.lblDescripcionEstado, AccesoMensajes.ObtenerTraduccion("Waiting"));
                        }
                        else
                        {
                            cambiarTextoControl(this.lblDescripcionEstado, unEspacioEnBlanco);
                        }
                        if (CommonClasses.Globales.EsValrorex)
                        {
                            cambiarIconoControl(null, this.notifyIcon1, RGI.Properties.Resources.S61RED_WAIT);
                        }
                        else
                        {
                            cambiarIconoControl(null, this.notifyIcon1, RGI.Properties.Resources.RGI_WAIT);
                        }

                        this.cambiarEstadoToolStrip(this.showReport, false);
                        this.cambiarEstadoControl(this.btnShowReport, false);
                        this.cambiarEstadoToolStrip(this.endOfDay, false);
                        
                        cambiarTextoControl(this.lblFichero, unEspacioEnBlanco);
                        cambiarTextoControl(this.lblRegistro, unEspacioEnBlanco);
                        cambiarTextoControl(this.lblEnviados, unEspacioEnBlanco);

                        break;
                    // While importing, the report and end-of-day actions are unavailable. With
                    // begin-of-day enabled, the description first shows the closing-ping text and
                    // then the ping thread is stopped.
                    case enumEstadoProceso.IMPORTANDO:
                        cambiarTextoControl(this.lblFichero, unEspacioEnBlanco);
                        cambiarTextoControl(this.lblRegistro, unEspacioEnBlanco);
                        cambiarTextoControl(this.lblEnviados, unEspacioEnBlanco);

                        cambiarTextoColorControl(this.lblEstado, AccesoMensajes.ObtenerTraduccion("Importing"), Color.LawnGreen);
             
                        this.haCambiadoAImportando = true;
                        cambiarTextoControl(this.lblDescripcionEstado, unEspacioEnBlanco);

                        if (CommonClasses.Globales.EsValrorex)
                        {
                            cambiarIconoControl(this, this.notifyIcon1, RGI.Properties.Resources.S61RED_IMPORT);
                        }
                        else
                        {
                            cambiarIconoControl(this, this.notifyIcon1, RGI.Properties.Resources.RGI_IMPORT);
                        }

                        this.cambiarEstadoToolStrip(this.showReport, false);
                        this.cambiarEstadoControl(this.btnShowReport,false);
                        this.cambiarEstadoToolStrip(this.endOfDay, false);

                        if (FrmMain.HACER_COMIENZO_DIA)
                        {
                            cambiarTextoControl(this.lblDescripcionEstado, AccesoMensajes.ObtenerTraduccion("CerrandoPing"));
                            MatarHiloPing();
                        }
                        break;
                    // When no export is running, the result is shown at once. During an export,
                    // nothing is updated until no imports are pending, and end-of-day is enabled
                    // in both cases.
                    case enumEstadoProceso.ESPERANDO:
                        if (this.estadoProcesoExportacion != enumEstadoProceso.EXPORTANDO)
                        {                            
                            cambiarTextoColorControl(this.lblEstado, AccesoMensajes.ObtenerTraduccion("Waiting"), Color.DarkOrange);

                            this.cambiarEstadoToolStrip(this.showReport, true);
                            this.cambiarEstadoControl(this.btnShowReport, true);
                            this.MostrarIconoResultadoImportacion();


                            // The "*" in the waiting-connection text is replaced by the number of
                            // unreachable scales, so 3 offline scales put "3" in the text. It is
                            // appended only when the description is not the no-scale-selected
                            // message, and the ping thread then starts retrying those scales.
                            if (resulImport.ListaBalanzasSinConexion != null && resulImport.ListaBalanzasSinConexion.Count > 0)
                            {
                                string waiting = AccesoMensajes.ObtenerTraduccion("WaitingConnection").Replace("*", resulImport.ListaBalanzasSinConexion.Count.ToString());

                                if (lblDescripcionEstado.Text != AccesoMensajes.ObtenerTraduccion("noScaleSelected"))
                                {
                                    cambiarAddTextoControl(this.lblDescripcionEstado, waiting);
                                }
                                IniciarHiloPingImport();
                            }
                            else
                            {
                                cambiarTextoControl(this.lblDescripcionEstado, AccesoMensajes.ObtenerTraduccion("Waiting"));
                            }

                            // An end-of-day that was deferred as cancelled is resumed once no
                            // imports remain.
                            if (!this.HayImportacionesPendientesProcesar() && this.cancelandoFinDia)
                            {
                                this.ProcesoFinDia(true);
                            }

                        }
                        else
                        {
                            // During an export, a deferred end-of-day takes priority. Otherwise
                            // the export is resumed when a manual sales collection was cancelled,
                            // or when sales collection is off and no export thread exists.
                            if (!this.HayImportacionesPendientesProcesar())
                            {
                                if (this.cancelandoFinDia)
                                {
                                    this.ProcesoFinDia(true);
                                }
                                else if ((!this.finDiaAutomatico && this.cancelandoRecogidaVentas) && !this.cancelandoFinDia || (!RECOGER_VENTAS && this.hiloExportacionVentas==null))
                                {
                                    this.ProcesoExportacion(true);
                                }

                                cambiarTextoColorControl(this.lblEstado, AccesoMensajes.ObtenerTraduccion("Waiting"), Color.DarkOrange);
                                this.cambiarEstadoToolStrip(this.showReport, true);
                                this.cambiarEstadoControl(this.btnShowReport, true);
                                this.MostrarIconoResultadoImportacion();


                                if (resulImport.ListaBalanzasSinConexion != null && resulImport.ListaBalanzasSinConexion.Count > 0)
                                {
                                    string waiting = AccesoMensajes.ObtenerTraduccion("WaitingConnection").Replace("*", resulImport.ListaBalanzasSinConexion.Count.ToString());

                                    if (lblDescripcionEstado.Text != AccesoMensajes.ObtenerTraduccion("noScaleSelected"))
                                    {
                                        cambiarAddTextoControl(this.lblDescripcionEstado, waiting);
                                    }
                                    IniciarHiloPingImport();
                                }
                                else
                                {
                                    cambiarTextoControl(this.lblDescripcionEstado, AccesoMensajes.ObtenerTraduccion("Waiting"));
                                }
                            }
                        }                    
                        // Runs for the waiting state even while imports are still pending during
                        // an export.
                        this.cambiarEstadoToolStrip(this.endOfDay, true);
                        break;
                }
            }
        }

        /// <summary>
        /// Chooses the OK or error tray icon from the outcome of the last import.
        /// </summary>
        private void MostrarIconoResultadoImportacion()
        {
            bool importarCorrecto = false;

            // A manual begin-of-day always shows the OK icon. Otherwise the design file must
            // report no errors before any success is possible.
            if (this.comienzoDiaManual)
            {
                importarCorrecto = true;
            }
            else if (!this.ficheroDiseniosImportacion.ContieneErrores)
            {
                bool importaArticulos = false;
                // Any insert or delete line counts as an article import.
                if (this.ContieneLineasInsertar || this.ficheroDiseniosImportacion.ContieneLineasEliminar)
                {
                    importaArticulos = true;
                }

                //Evitamos que se muestren los certificados de error, si solo estamos cargando imagenes en la balanza
                if (!importaArticulos || (DataManager.ImportacionArticulosCorrecta && this.enviadoCorrectamente))
                {
                    importarCorrecto = true;
                }
            }

            // The icon set follows the same global flag as the constructor.
            if (CommonClasses.Globales.EsValrorex)
            {
                if (importarCorrecto)
                {
                    cambiarIconoControl(this, this.notifyIcon1, RGI.Properties.Resources.S61RED_OK);
                }
                else
                {
                    cambiarIconoControl(this, this.notifyIcon1, RGI.Properties.Resources.S61RED_ERROR);
                }
            }
            else
            {
                if (importarCorrecto)
                {
                    cambiarIconoControl(this, this.notifyIcon1, RGI.Properties.Resources.RGI_OK);
                }
                else
                {
                    cambiarIconoControl(this, this.notifyIcon1, RGI.Properties.Resources.RGI_ERROR);
                }
            }
        }
        #endregion
    }
}
