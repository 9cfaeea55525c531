/*
 * Drives the end-of-day close across a list of scales, keeping each run's result lists and thread
 * counters on the instance, and keeping log paths, offline writers and message events as static
 * state. FinDeDia first calls TesteoConexionesBalanzasFinDia, which re-tests every scale, files
 * the unreachable ones, queues PC-type ones, raises the system timer resolution and starts a
 * sniffer. It then starts a GuardadoVentas ticket listener and loops, handing queued or retried
 * scales to worker threads until every scale is counted or classified. Afterwards it stops both
 * listeners, restores the timer resolution, emails the lists and raises FinDiaFinalizado.
 * GuardarRegistroOffline writes records to a main offline file and a block-trimmed copy, keeping
 * both writers open between calls.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using ComunicacionesBalPC.ComunicacionesL;
using ComunicacionesBalPC.ComunicacionesCS1000;
using System.Data.SqlClient;
using FuncionesCom;
using System.Diagnostics;

namespace ComunicacionesBalPC
{
    public partial class Comunicador
    {
        /// <summary>
        /// Values of zero or less are ignored, which keeps the modulo in RegistrosEnviados from
        /// dividing by zero; with a frequency of 50, RegistrosEnviadosChange fires at counts 0, 50,
        /// 100 and so on.
        /// </summary>
        public static int FrecuenciaInvocarEventoEnvio { set { if (value > 0) frecuenciaInvocarEventoEnvio = value; } }
        
        public static bool EnviarRegistroIT { get { return enviarRegistroIT; } }

        public static int IncrementoIT { get { return incrementoIT; } }
        
        public static int BNoEnviarLoteAsociado { get { return bNoEnviarLoteAsociado; } set { bNoEnviarLoteAsociado = value; } }

        public bool EnviarPorMaestra { get { return this.enviarPorMaestra; } set { this.enviarPorMaestra = value; } }

        /// <summary>
        /// Log used by every step of the close; FinDeDia replaces it with a fresh end-of-day log
        /// when it is null or when DatosComunes.DFS is set.
        /// </summary>
        private FuncionesCom.LogApp oLog;

        /// <summary>
        /// Passed to Avisos.EnviarEmailResultados together with bEsIntegracion when the end-of-day
        /// results are emailed.
        /// </summary>
        private bool hayErrorProcesarIntegracion;
        
        private static int incrementoIT;
        private bool enviarPorMaestra;

        #region Resultados

        /// <summary>
        /// One result holder per operation; InicializarResultados resets them, and the end-of-day
        /// one holds the state flag plus the lists that scales are sorted into.
        /// </summary>
        private Comunicador.ResultComienzoDia oResultadosComienzoDia;
        private Comunicador.ResultFinDia oResultadosFinDia;
        private Comunicador.ResultRecogidaVentas oResultadosRecogidaVentas;
        private Comunicador.ResultInicializacion oResultadosInicializacion;
        private Comunicador.ResultEnvioFicheros oResultadosEnvioFicheros;
        private Comunicador.ResultEnvioDatos oResultadosEnvioDatos;
        private Comunicador.ResultRecogidaDisenios oResultadosRecogidaDisenios;
        private Comunicador.ResultRecogidaDatos oResultadosRecogidaDatos;
        
        #endregion //Resultados

        #region Conexion Balanzas

        /// <summary>
        /// Backing counters for RegistrosEnviados and RegistrosRecibidos; assign through the
        /// properties so that the change events fire.
        /// </summary>
        private int iRegistrosEnviados; 
        private int iRegistrosRecibidos; 
        // Util para recoger datos displays
        public int RegistrosEnviados { get { return iRegistrosEnviados; } set { iRegistrosEnviados = value; if (RegistrosEnviadosChange != null && iRegistrosEnviados % frecuenciaInvocarEventoEnvio == 0) RegistrosEnviadosChange(value, new EventArgs()); } }
        /// <summary>
        /// Unlike RegistrosEnviados, every assignment raises RegistrosRecibidosChange, with no
        /// frequency filter.
        /// </summary>
        public int RegistrosRecibidos { get { return iRegistrosRecibidos; } set { iRegistrosRecibidos = value; if (RegistrosRecibidosChange != null) RegistrosRecibidosChange(value, new EventArgs()); } }

        //Solo para el boton de envio de datos
        public static string Registro { get { return sRegistro; } set { sRegistro = value; if (RegistroChange != null) RegistroChange(value, new EventArgs()); } }
        /// <summary>
        /// Write-only channel to the UI: each non-empty value is passed straight to EnvioMensaje,
        /// and a null or empty value is dropped without raising anything.
        /// </summary>
        public static string Mensaje { set {  if (EnvioMensaje != null && !string.IsNullOrEmpty(value)) EnvioMensaje(value, new EventArgs()); } }

        #endregion //Conexion Balanzas

        #region Controles de flujo
        /// <summary>
        /// Each operation keeps a pair of counters: free worker-thread slots, and scales that have
        /// reached a final state; its dispatch loop compares the second with the number of scales.
        /// </summary>
        private int iNumHilosLibresRecogidaDatos;
        private int iNumBalanzasFinalizadasRecogidaDatos;

        private Campo campo;
        private TipoPeticion tipo;
        private int idElemento;

        private int iNumBalanzasFinalizadasRecogidaDisenios;

        bool bTodasVentas;
        private DateTimePicker dtpHasta;
        private DateTimePicker dtpDesde;
        private int iNumHilosLibresRecogidaVentas;
        private int iNumBalanzasFinalizadasRecogidaVentas;

        private bool bRecogidaVentasContinua;
        private Sniffer sniffer;
        private GuardadoVentas guardadoVentas;
        private bool bRecogidaVentasPrevia;

        private bool envioLogosColor;
        
        private bool bComienzoDiaOffline;
        private int iNumHilosLibresComienzoDia;
        private int iNumBalanzasFinalizadasComienzoDia;

        private bool bEsIntegracion;

        private bool bFinDiaOffline;
        /// <summary>
        /// Set to ConfiguracionApp.NUMBER_THREADS at the start of a close; the dispatch loop takes
        /// one slot for every worker it starts.
        /// </summary>
        private int iNumHilosLibresFinDia;
        /// <summary>
        /// Counts scales taken out of play: unreachable at test time, or cancelled while stopping.
        /// The loop ends once it reaches the scale count.
        /// </summary>
        private int iNumBalanzasFinalizadasFinDia;

        private List<string> lstFicherosInicializacion;
        bool bResetearIdTickets;
        private bool bInicializacionOffline;
        private int iNumHilosLibresInicializacion;
        private int iNumBalanzasFinalizadasInicializacion;
        Hashtable oHashInicializacionIndice;

        private List<string> lstFicherosEnvio;
        private bool bEnvioFicherosOffline;
        private bool bReemplazarGrupo;

        private int iNumHilosLibresEnvioFicheros;
        private int iNumBalanzasFinalizadasEnvioFicheros;

        cUpdatesSender cUSender;
        cUpdatesPicker cUPicker;

        Thread MyThreadUSender;
        Thread MyThreadUPicker;

        private Tablas oTabla;
        private bool bEnvioDatosOffline;
        private int iNumHilosLibresEnvioDatos;
        private int iNumBalanzasFinalizadasEnvioDatos;
        private DataRow[] drDatos;

        List<Object> lstRecogidaVentas;
        /// <summary>
        /// Declared for the end-of-day workers; FinDeDia creates an empty list each run.
        /// </summary>
        private List<FinDeDia> lstFinDia;
        private List<ComienzoDeDia> lstComienzoDia;
        private List<Inicializacion> lstInicializacion;
        private List<Inicializacion> lstEnvioFicheros;
        private List<Inicializacion> lstEnvioDatos;
        private List<FinDeDia> lstRecogidaDatos;

        /// <summary>
        /// Static, so connection-test counters and mutexes are shared by every Comunicador
        /// instance.
        /// </summary>
        private static int iNumHilosEnUsoTesteoConexion;
        private static int iNumBalFinHiloTesteo;
        private static Mutex mutexHiloTesteo;
        /// <summary>
        /// A new Mutex is created for each end-of-day run and closed once its dispatch loop ends.
        /// </summary>
        private static Mutex mutexFinDia;
        #endregion //Controles de flujo

        #region Eventos Comunicador

        // Eventos del proceso de FIN DE DIA 
        public event NewTicketEventHandler NewTicketBalPC;
        
        public event InicializacionFinalizadaEventHandler InicializacionFinalizada;
        public event FinDiaFinalizadoEventHandler FinDiaFinalizado;
        public event RecogidaVentasFinalizadaEventHandler RecogidaVentasFinalizada;
        public event ComienzoDiaFinalizadoEventHandler ComienzoDiaFinalizado;
        public event EnvioFicherosFinalizadoEventHandler EnvioFicherosFinalizado;
        public event EnvioDatosFinalizadoEventHandler EnvioDatosFinalizado;
        
        // Evento lanzado cuando ha finalizado el envio de datos de una plu, imagen, etc...
        public static event RegistrosEnviadosChangeEventHandler RegistrosEnviadosChange;
        public static event RegistrosRecibidosChangeEventHandler RegistrosRecibidosChange;
        public static event RegistroChangeEventHandler RegistroChange;
        public static event EnvioMensajeEventHandler EnvioMensaje;
        
        /// <summary>
        /// In the shown end-of-day calls the last argument is always -1, both for cancelled scales
        /// and for scales that failed the connection test.
        /// </summary>
        public event EstadoCambiadoEventHandler EstadoCambiado;
        public event GetDesignFinalizedEventHandler GetDesignFinalized;
        public event GetDataEventHandler GetDataFinalized;
        public event NewTicketNewEndDayEventHandler NewTicketNewEndDay;

        #endregion //Eventos Comunicador

        #region Constantes / Variables
        
        #region Constantes
                      
        /// <summary>
        /// int.MinValue marks that no retry count was given to the constructor, so these fall back
        /// to the ConfiguracionApp defaults; any other value overrides all three.
        /// </summary>
        private int REINTENTOS_FIN_DIA { get { return (this.iNumReintentos == int.MinValue ? ConfiguracionApp.REINTENTOS_FIN_DIA : this.iNumReintentos); } }
        private int REINTENTOS_COMIENZO_DIA { get { return (this.iNumReintentos == int.MinValue ? ConfiguracionApp.REINTENTOS_COMIENZO_DIA : this.iNumReintentos); } }
        private int REINTENTOS_INICIALIZACION { get { return (this.iNumReintentos == int.MinValue ? ConfiguracionApp.REINTENTOS_INICIALIZACION : this.iNumReintentos); } }
        private int iNumReintentos = int.MinValue;

        /// <summary>
        /// Default flags; both start as true.
        /// </summary>
        private bool bPararConTimer = true;

        private bool envioConfiguracion = true;

        #endregion //Constantes

        #region Variables

        /// <summary>
        /// Created unsignalled, so anything waiting on them blocks until they are set.
        /// </summary>
        private ManualResetEvent m_EventThreadStopUSender = new ManualResetEvent(false);
        private ManualResetEvent m_EventThreadStopUPicker = new ManualResetEvent(false);

        #endregion //Variables

        #endregion //Constantes / Variables

        #region Resultado

        public Comunicador.ResultComienzoDia ResultadosComienzoDia { get { return this.oResultadosComienzoDia;} }
        public Comunicador.ResultFinDia ResultadosFinDia { get { return this.oResultadosFinDia; } }
        public Comunicador.ResultRecogidaVentas ResultadosRecogidaVentas { get { return this.oResultadosRecogidaVentas; } }
        public Comunicador.ResultInicializacion ResultadosInicializacion { get { return this.oResultadosInicializacion; } }
        public Comunicador.ResultEnvioFicheros ResultadosEnvioFicheros { get { return this.oResultadosEnvioFicheros; } }
        public Comunicador.ResultEnvioDatos ResultadosEnvioDatos { get { return this.oResultadosEnvioDatos; } }
        public Comunicador.ResultRecogidaDatos ResultadoRecogidaDatos { get { return this.oResultadosRecogidaDatos; } }

        /// <summary>
        /// Inicializa el comunicador
        /// </summary>
        /// <param name="bPcCHino_">Si es True PC CHINO, si no FIJO</param>
        public Comunicador(bool bPcCHino_)
        {
            // Besides resetting results, sets the static DatosComunes flags, so the most recently
            // constructed instance decides PC_CHINO and DFS for the whole process; DFS is forced
            // to true here.
            this.InicializarResultados();
            DatosComunes.PC_CHINO = bPcCHino_;
            DatosComunes.DFS = true;
            ComunicacionesL.FuncionesComunes.IpEmpresa = null;
        }

        /// <summary>
        /// Inicializa el comunicador
        /// </summary>
        /// <param name="iNumReintentos_">Number of retries</param>
        /// <param name="bPcCHino_">Si es True PC CHINO, si no FIJO</param>
        public Comunicador(int iNumReintentos_, bool bPcCHino_)
        {
            // Same as the previous constructor, but also stores a retry count that overrides the
            // configured defaults for the three REINTENTOS properties.
            this.InicializarResultados();
            this.iNumReintentos = iNumReintentos_;
            DatosComunes.PC_CHINO = bPcCHino_;
            DatosComunes.DFS = true;
            ComunicacionesL.FuncionesComunes.IpEmpresa = null;
        }

        /// <summary>
        /// Keeps the caller's log and leaves DatosComunes.PC_CHINO and DFS unchanged; clearing
        /// IpEmpresa makes the next close look up the PC address again.
        /// </summary>
        public Comunicador(LogApp oLog_)
        {
            this.oLog = oLog_;
            ComunicacionesL.FuncionesComunes.IpEmpresa = null;
            this.InicializarResultados();
        }

        /// <summary>
        /// Like the previous constructor, but also sets DFS; when DFS is true, FinDeDia still
        /// replaces the given log with its own end-of-day log.
        /// </summary>
        public Comunicador(LogApp oLog_, bool bDFS_)
        {
            this.oLog = oLog_;
            ComunicacionesL.FuncionesComunes.IpEmpresa = null;
            DatosComunes.DFS = bDFS_;
            this.InicializarResultados();
        }

        #endregion //Inicializacion

        /// <summary>
        /// Windows multimedia timer calls; each timeBeginPeriod must be matched by a timeEndPeriod
        /// with the same value. The close raises the resolution to 10 ms in
        /// TesteoConexionesBalanzasFinDia and restores it after its dispatch loop.
        /// </summary>
        [DllImport("winmm.dll", EntryPoint = "timeBeginPeriod")]
        internal static extern uint timeBeginPeriod(uint period);
        [DllImport("winmm.dll", EntryPoint = "timeEndPeriod")]
        internal static extern uint timeEndPeriod(uint period);
        
        private static CultureInfo culturaOriginal;

        #region Rutas Offline
        /// <summary>
        /// Paths of the two offline files; GuardarRegistroOffline opens its writers on them the
        /// first time it runs, so set them before the first record is saved.
        /// </summary>
        public static string RutaOffline { get { return sRutaOffline; } set { sRutaOffline = value; } }
        public static string RutaOfflineUSB { get { return sRutaOfflineUSB; } set { sRutaOfflineUSB = value; } }
        /// <summary>
        /// True while GuardarRegistroOffline is writing a record; the finally block clears it even
        /// when the write fails.
        /// </summary>
        internal static bool Escribiendo { get { return bEscribiendo; } }
        #endregion

        #region Constantes internas
        /// <summary>
        /// Relative paths, so log files end up under the process working directory.
        /// </summary>
        private String PATH_LOG_FIN_DIA { get { return "Logs\\FinDeDia_log"; } }
        private String PATH_LOG_RECOGIDA_DISENIOS { get { return "Logs\\DesignPicker_log"; } }
        private String PATH_LOG_RECOGIDA_VENTAS { get { return "Logs\\PeticionVentas_log"; } }
        public static String PATH_LOG_IMPORTACION_VENTAS { get { return "Logs\\ImportacionVentasBD_log"; } }
        private String PATH_LOG_COMIENZO_DIA { get { return "Logs\\EnvioModificaciones_log"; } }
        private String PATH_LOG_INICIALIZACION { get { return "Logs\\Inicializacion_log"; } }
        private String PATH_LOG_ENVIO_TX { get { return "Logs\\EnvioFichero_log"; } }
        private String PATH_LOG_RECOGIDA_ACTUALIZACIONES { get { return "Logs\\Picker_log"; } }
        private String PATH_LOG_ENVIO_ACTUALIZACIONES { get { return "Logs\\Sender_log"; } }
        private String PATH_LOG_ENVIO_DATOS { get { return "Logs\\EnvioDatos_log"; } }
        private String PATH_LOG_RECOGIDA_DATOS { get { return "Logs\\RecogidaDatos_log"; } }
        private String PATH_LOG_IMPORT_PLU { get { return "Logs\\ImportPLU_log"; } }


        #endregion //Constantes internas

        #region Propiedades y metodos Internos
        /// <summary>
        /// True only when every recogida-de-ventas thread slot is busy and scales are still waiting
        /// in ListaBalanzasAComunicar; false if that list is null or empty.
        /// </summary>
        public bool BalanzasEsperandoRecogerVentas { get { return (iNumHilosLibresRecogidaVentas == 0 && oResultadosRecogidaVentas.ListaBalanzasAComunicar != null && this.oResultadosRecogidaVentas.ListaBalanzasAComunicar.Count > 0); } }

        /// <summary>
        /// Método para guardar una trama en los ficheros. Nota: El fichero estará activo todo el proceso del fin de día hasta el constructor del comunicador
        /// </summary>
        /// <param name="sRegistro"></param>
        /// <returns></returns>
        internal static bool GuardarRegistroOffline(String sRegistro)
        {
            // Both writers are static and stay open between calls; each is created with append
            // false on its first use, so the first record of a process truncates any older file at
            // that path. The file is encoded with the current thread culture's ANSI code page.
            bEscribiendo = true;
            bool bRetorno = false;
            string sSinId = string.Empty;
            try
            {
                // Only the directory of RutaOffline is checked and created here.
                DirectoryInfo info = new DirectoryInfo(Path.GetDirectoryName(sRutaOffline));
                // Si el directorio no existe lo creamos , de eso se encarga el  info.Create()
                if (!info.Exists)
                {  
                    info.Create();
                }
                if (oWriter == null)
                    oWriter = new StreamWriter(sRutaOffline, false, Encoding.GetEncoding(System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage));
                oWriter.WriteLine(sRegistro);
                
                if (oWriterUSB == null)
                    oWriterUSB = new StreamWriter(sRutaOfflineUSB, false, Encoding.GetEncoding(System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage));
                // The copy file treats the record as consecutive 130-character blocks and writes
                // each one on its own line without its first two characters. For example, a
                // 260-character record gives two lines of 128 characters. The record length must
                // be a multiple of 130; otherwise Substring throws, the method returns false, and
                // the main file already holds the full record.
                for (int i = 0; i < sRegistro.Length; i+=130)
                {
                    sSinId = sRegistro.Substring(i, 130).Remove(0, 2);
                    oWriterUSB.WriteLine(sSinId);
                }
                
                bRetorno = true;
            }
            catch (Exception)
            {
                // Any I/O or format error is swallowed; the caller only sees false.
                bRetorno = false;
            }
            finally
            {
                bEscribiendo = false;
            }
            return bRetorno;
        }

        /// <summary>
        /// Obtenemos informacion adicional de las balanzas antes del envio de datos
        /// </summary>
        /// <param name="lstBalanzas">Balanzas a las que se les quiere añadir informacion adicional</param>
        /// <returns></returns>
        private List<Balanza> ObtenerDatosBalanzas(List<Balanza> lstBalanzas) { return ObtenerDatosBalanzas(lstBalanzas, false); }
        private List<Balanza> ObtenerDatosBalanzas(List<Balanza> lstBalanzas, bool ventas)
        {
            // Builds a new list in the original order. PC-type scales are copied unchanged, and
            // every other scale is replaced by the result of ComunicacionesL.FuncionesComunes.ObtenerDatosBalanza.
            // A scale whose lookup throws is dropped, so the result can be shorter than the input.
            List<Balanza> lstAux = new List<Balanza>();
            foreach (Balanza balanza in lstBalanzas)
            {
                if (balanza.TipoBalanza != Balanza.TIPO_BALANZA.PC)
                {
                    try
                    {
                        Balanza bResult = null;
                        // Sales lookups use the CONEXION_TPICKER connection setting; every other
                        // lookup uses CONEXION_UPICKER.
                        if (ventas)
                            bResult = ComunicacionesL.FuncionesComunes.ObtenerDatosBalanza(balanza, ConfiguracionApp.CONEXION_TPICKER, oLog);
                        else
                            bResult = ComunicacionesL.FuncionesComunes.ObtenerDatosBalanza(balanza, ConfiguracionApp.CONEXION_UPICKER, oLog);
                        lstAux.Add(bResult);
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                }
                else
                {
                    lstAux.Add(balanza);
                }
            }
            return lstAux;
        }

        #endregion //Propiedades y metodos Internos

        #region FIN DE DIA
        private void FinDeDia(List<Balanza> lstBalanzas, bool bOffline_) {
            // si no tenemos logueo del fin de dia por defecto o si es un DFS, le cambiamos la ruta de guardado
            if (this.oLog == null || DatosComunes.DFS)
            {
                this.oLog = new LogApp(PATH_LOG_FIN_DIA);
                this.oLog.BorraLogsDiasAnteriores();
            }
            bool bArrancadoAqui = false;
            bool bLimpiezaPendiente = false;
            try{
                // A close runs only from the PARADO state; a second call while one is running just
                // logs. The finally block of the call that started the close sets PARADO again,
                // also after an exception.
                if (this.oResultadosFinDia.Estado == Estado.PARADO)
                {
                    // With an empty list nothing is started, but FinDiaFinalizado is still raised
                    // and the results are reset.
                    if (lstBalanzas.Count > 0)
                    {
                        this.oResultadosFinDia.Estado = Estado.ARRANCADO;
                        bArrancadoAqui = true;

                        oLog.GuardaLog("INICIO FIN DE DIA");
                        
                        #region Definición Balanzas
                        this.bFinDiaOffline = bOffline_;

                        // Fresh result lists for each run: the test step and the loop add to them,
                        // the email step reads them, and FinDiaFinalizado passes them to
                        // subscribers.
                        this.oResultadosFinDia.ListaBalanzasErrones = new List<Balanza>();
                        this.oResultadosFinDia.ListaBalanzasSinConexion = new List<Balanza>();
                        this.oResultadosFinDia.ListaBalanzasCorrectos = new List<Balanza>();
                        this.oResultadosFinDia.ListaBalanzasANotificar = new List<Balanza>();
                        this.oResultadosFinDia.ListaBalanzasCanceladas = new List<Balanza>();
                        this.oResultadosFinDia.ListaBalanzasAReintentar = new List<Balanza>();
                        #endregion
                        
                        lstFinDia = new List<FinDeDia>();
                        
                        this.iNumHilosLibresFinDia = ConfiguracionApp.NUMBER_THREADS;
                        this.iNumBalanzasFinalizadasFinDia = 0;
                        bLimpiezaPendiente = true;

                        // Must run before the loop: it fills ListaBalanzasSinConexion and
                        // ListaBalanzasErrones, counts unreachable scales as finished, queues
                        // PC-type scales and starts the sniffer.
                        TesteoConexionesBalanzasFinDia(lstBalanzas);

                        #region Guardado de ventas
                        guardadoVentas = new GuardadoVentas(oLog, lstBalanzas);
                        // End-of-day tickets reach event_NewTicketNewEndDay from two sources: the
                        // GuardadoVentas listener and this object's own NewTicketBalPC event.
                        guardadoVentas.NewTicket += new GuardadoVentas.NewTicketEventHandler(event_NewTicketNewEndDay);
                        guardadoVentas.Start();
                        NewTicketBalPC += new NewTicketEventHandler(this.event_NewTicketNewEndDay);
                        #endregion

                        // Sends a progress code to the UI through EnvioMensaje.
                        Mensaje="19";

                        mutexFinDia = new Mutex();
                        // Stops when either the finished counter or the number of classified
                        // scales (cancelled, correct or failed) reaches the scale count. With 5
                        // scales and 2 unreachable, the loop starts with both measures at 2 and
                        // goes on until the other 3 are classified.
                        while (iNumBalanzasFinalizadasFinDia < lstBalanzas.Count &&
                               this.oResultadosFinDia.ListaBalanzasCanceladas.Count + this.oResultadosFinDia.ListaBalanzasCorrectos.Count + this.oResultadosFinDia.ListaBalanzasErrones.Count < lstBalanzas.Count)
                        {
                            //Hago siempre comprobaciones antes de provocar el hilo de comunicacion
                            if (iNumHilosLibresFinDia > 0 && this.oResultadosFinDia.ListaBalanzasANotificar.Count > 0)
                            {
                                Balanza balanza = new Balanza();
                                // The queue head is taken under the list's lock, because other
                                // threads also use these result lists.
                                lock (this.oResultadosFinDia.ListaBalanzasANotificar)
                                {
                                    balanza = this.oResultadosFinDia.ListaBalanzasANotificar[0];
                                    this.oResultadosFinDia.ListaBalanzasANotificar.RemoveAt(0);
                                }

                                if(!bPararFinDia)
                                {
                                    // Takes one thread slot. IniciarListaBalanzasFinDia is called
                                    // only on this first dispatch, so results from an earlier pass
                                    // of the same scale are cleared before it runs.
                                    Interlocked.Decrement(ref iNumHilosLibresFinDia);
                                    oLog.GuardaLog("Se va a realizar el fin de día de " + balanza.NombreBalanzaMaestra + " (" + balanza.IdEmpresa + "-" + balanza.IdTienda + "-" + balanza.IdBalanzaMaestra + ")");
                                
                                    //Inicializamos la lista de balanzas de salida
                                    IniciarListaBalanzasFinDia(balanza);

                                    ParameterizedThreadStart pts;
                                    // PC-type scales run FinDeDiaBalanzaPC and get a tree node
                                    // built from the scale; all others run the FinDeDia(object)
                                    // overload with the Balanza itself.
                                    if(balanza.TipoBalanza == Balanza.TIPO_BALANZA.PC)
                                        pts = new ParameterizedThreadStart(FinDeDiaBalanzaPC);
                                    else
                                        pts = new ParameterizedThreadStart(FinDeDia);
                                    Thread t = new Thread(pts);
                                    // The worker gets the caller's UI culture, so text it produces
                                    // is in the same language as the main thread.
                                    t.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;

                                    if (balanza.TipoBalanza == Balanza.TIPO_BALANZA.PC)
                                        t.Start(ConvertirBalanzaATreeNode(balanza));
                                    else
                                        t.Start(balanza);
                                }
                                else //Si estoy cancelando el proceso
                                {
                                    // While stopping, a dequeued scale is marked cancelled unless
                                    // it is already in one of the final lists, and it is counted
                                    // as finished so that the loop can still end.
                                    lock (this.oResultadosFinDia.ListaBalanzasCanceladas)
                                    {
                                        if (!this.oResultadosFinDia.ListaBalanzasCanceladas.Contains(balanza) && !this.oResultadosFinDia.ListaBalanzasCorrectos.Contains(balanza) && !this.oResultadosFinDia.ListaBalanzasErrones.Contains(balanza))
                                            this.oResultadosFinDia.ListaBalanzasCanceladas.Add(balanza);
                                    }
                                    Interlocked.Increment(ref iNumBalanzasFinalizadasFinDia);
                                    if (EstadoCambiado != null)
                                        this.EstadoCambiado(Operacion.FIN_DIA, balanza.IdEmpresa, balanza.IdTienda, balanza.IdBalanzaMaestra, -1);
                                }
                            }
                            else if ((iNumHilosLibresFinDia > 0 || bPararFinDia) && this.oResultadosFinDia.ListaBalanzasAReintentar.Count > 0)
                            {
                                // Taken when retries are waiting and no new scale was dispatched
                                // in this pass; retried scales skip the list clean-up done on
                                // first dispatch.
                                if(!bPararFinDia)
                                {
                                    Interlocked.Decrement(ref iNumHilosLibresFinDia);
                                    Balanza balanza = new Balanza();
                                    lock (this.oResultadosFinDia.ListaBalanzasAReintentar)
                                    {
                                        balanza = this.oResultadosFinDia.ListaBalanzasAReintentar[0];
                                        this.oResultadosFinDia.ListaBalanzasAReintentar.RemoveAt(0);
                                    }
                                    oLog.GuardaLog("Se va a reintentar el fin de día de " + balanza.NombreBalanzaMaestra + " (" + balanza.IdEmpresa + "-" + balanza.IdTienda + "-" + balanza.IdBalanzaMaestra + ")");
                                    
                                    ParameterizedThreadStart pts;
                                    if (balanza.TipoBalanza == Balanza.TIPO_BALANZA.PC)
                                        pts = new ParameterizedThreadStart(FinDeDiaBalanzaPC);
                                    else
                                        pts = new ParameterizedThreadStart(FinDeDia);
                                    Thread t = new Thread(pts);
                                    t.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;

                                    if (balanza.TipoBalanza == Balanza.TIPO_BALANZA.PC)
                                        t.Start(ConvertirBalanzaATreeNode(balanza));
                                    else
                                        t.Start(balanza);
                                }
                                else
                                {
                                    // When stopping, pending retries are moved to the cancelled
                                    // list without checking for duplicates, and each one counts as
                                    // finished.
                                    Balanza balanza;
                                    lock (this.oResultadosFinDia.ListaBalanzasAReintentar)
                                    {
                                        balanza = this.oResultadosFinDia.ListaBalanzasAReintentar[0];
                                        this.oResultadosFinDia.ListaBalanzasAReintentar.RemoveAt(0);
                                    }
                                    lock (this.oResultadosFinDia.ListaBalanzasCanceladas)
                                    {
                                        this.oResultadosFinDia.ListaBalanzasCanceladas.Add(balanza);
                                    }
                                    Interlocked.Increment(ref iNumBalanzasFinalizadasFinDia);
                                }
                            }
                            else if (bPararFinDia)
                            {
                                // Stop requested and nothing left to dispatch: the sniffer is
                                // stopped with true, and the loop keeps polling until workers
                                // report the remaining scales.
                                if (this.sniffer != null && this.sniffer.Arrancado)
                                    this.sniffer.Stop(true);
                            }
                            else //Duermo la hebra principal para no consumir mucha CPU mientras tanto
                            {
                                // A 10 ms sleep keeps the polling cheap; the timer resolution
                                // raised earlier makes this sleep close to 10 ms.
                                Thread.Sleep(10);
                            }

                        }

                        //Paramos el sniffer cuando termina por si las moscas que siga en marcha
                        if (this.sniffer != null && this.sniffer.Arrancado)
                        {
                            // Unlike the stop branch, this shutdown passes false to Sniffer.Stop.
                            this.sniffer.Stop(false);
                        }

                        //Paramos el ventas tambien cuando termina por si las moscas
                        if (guardadoVentas != null && guardadoVentas.Arrancado)
                        {
                            guardadoVentas.Stop(!bPararFinDia); //Si me paran el fin de día no hago procesado
                        }
                        mutexFinDia.Close();
                        // Balances the timeBeginPeriod(10) in TesteoConexionesBalanzasFinDia. It
                        // sits inside the non-empty branch, so it runs only when that branch
                        // started the timer.
                        timeEndPeriod(10);
                        bLimpiezaPendiente = false;
                        //Envio de Emails
                        try
                        {
                            oLog.GuardaLog("Inicio envío emails");
                            // Email failures are logged and do not stop the close;
                            // FinDiaFinalizado is still raised afterwards.
                            Avisos.EnviarEmailResultados(this.bEsIntegracion, hayErrorProcesarIntegracion, Avisos.TipoResultado.FINDIA, this.oResultadosFinDia.ListaBalanzasErrones, this.oResultadosFinDia.ListaBalanzasSinConexion, this.oResultadosFinDia.ListaBalanzasCanceladas, this.oResultadosFinDia.ListaBalanzasCorrectos);

                        }
                        catch (Exception exc)
                        {
                            oLog.GuardaLog("Error enviando emails: " + exc.Message, exc.StackTrace);
                        }
                        finally
                        {
                            oLog.GuardaLog("Fin envío emails");
                        }
                    }

                    if (FinDiaFinalizado != null)
                        FinDiaFinalizado(this.oResultadosFinDia, new EventArgs());
                    //Si no estoy arrancado no cambiamos los datos de los resultados
                    this.InicializarResultados();
                }
                else 
                {
                    oLog.GuardaLog("Fin de dia ya arrancado");
                }

            }
            finally
            {
                // A close that ends by an exception stops the sniffer, the sales saver and the
                // raised timer resolution.
                if (bLimpiezaPendiente)
                {
                    if (this.sniffer != null && this.sniffer.Arrancado)
                        this.sniffer.Stop(false);
                    if (guardadoVentas != null && guardadoVentas.Arrancado)
                        guardadoVentas.Stop(!bPararFinDia);
                    timeEndPeriod(10);
                }
                oLog.GuardaLog("FIN FIN DE DIA");
                if (bArrancadoAqui)
                    this.oResultadosFinDia.Estado = Estado.PARADO;
            }
        }

        /// <summary>
        /// Inicializa todas las listas que tratarán las balanzas durante el fin de día
        /// </summary>
        /// <param name="balanza">Balanza de la que hay que localizar los datos en las listas</param>
        private void IniciarListaBalanzasFinDia(Balanza balanza)
        {
            // Removes the scale from the cancelled, correct, failed and unreachable lists so that
            // a new pass cannot count it twice; each list is locked on its own, and matching
            // relies on List.Contains equality for Balanza.
            lock (this.oResultadosFinDia.ListaBalanzasCanceladas)
            {
                if (this.oResultadosFinDia.ListaBalanzasCanceladas.Contains(balanza))
                    this.oResultadosFinDia.ListaBalanzasCanceladas.Remove(balanza);
            }
            lock (this.oResultadosFinDia.ListaBalanzasCorrectos)
            {
                if (this.oResultadosFinDia.ListaBalanzasCorrectos.Contains(balanza))
                    this.oResultadosFinDia.ListaBalanzasCorrectos.Remove(balanza);
            }
            lock (this.oResultadosFinDia.ListaBalanzasErrones)
            {
                if (this.oResultadosFinDia.ListaBalanzasErrones.Contains(balanza))
                    this.oResultadosFinDia.ListaBalanzasErrones.Remove(balanza);
            }
            lock (this.oResultadosFinDia.ListaBalanzasSinConexion)
            {
                if (this.oResultadosFinDia.ListaBalanzasSinConexion.Contains(balanza))
                    this.oResultadosFinDia.ListaBalanzasSinConexion.Remove(balanza);
            }

        }

        private void TesteoConexionesBalanzasFinDia(List<Balanza> lstBalanzas)
        {
            //Vuelvo a testear todas las conexiones de baanzas y cancelo las que no tengan conectividad directa
            // Vuelvo a comprobar también porque en el fimday no tengo mucho tiempo y puede ser que me de falso negativo y aunque haya comprobado la conexion antes de enviar la trama me puede fallar
            Mensaje="17";
            // Only non-PC scales are tested. A scale is treated as unreachable only after two
            // failed TestearConexion calls in a row.
            for (int i = 0; i < lstBalanzas.Count; i++)
            {
                if (lstBalanzas[i].TipoBalanza != Balanza.TIPO_BALANZA.PC)
                {
                    if (!DatosComunes.TestearConexion(lstBalanzas[i].DirIPBalanza, lstBalanzas[i].PuertoRecepcion) && !(DatosComunes.TestearConexion(lstBalanzas[i].DirIPBalanza, lstBalanzas[i].PuertoRecepcion)))
                    {
                        #region Cancelacion de envio
                        // An unreachable scale goes into both ListaBalanzasSinConexion and
                        // ListaBalanzasErrones and counts as finished, so the email reports it as
                        // a connection failure and the loop's end condition includes it.
                        if (this.EstadoCambiado != null)
                            this.EstadoCambiado(Operacion.FIN_DIA, lstBalanzas[i].IdEmpresa, lstBalanzas[i].IdTienda, lstBalanzas[i].IdBalanzaMaestra, -1);
                        lock (this.oResultadosFinDia.ListaBalanzasSinConexion)
                        {
                            this.oResultadosFinDia.ListaBalanzasSinConexion.Add(lstBalanzas[i]);
                        }
                        //Guardamos la balanza para proceder a la notificacion unificada
                        lock (this.oResultadosFinDia.ListaBalanzasErrones)
                        {
                            this.oResultadosFinDia.ListaBalanzasErrones.Add(lstBalanzas[i]);
                        }
                        iNumBalanzasFinalizadasFinDia++;
                        #endregion
                    }
                }
                else
                {
                    // Only PC-type scales are queued here for worker threads. Reachable non-PC
                    // scales are not queued by this method; the sniffer receives the full list
                    // together with the unreachable list.
                    this.oResultadosFinDia.ListaBalanzasANotificar.Add(lstBalanzas[i]);
                }
            }

            //Y inicializo el Balanza sniffer que escuchará las ventas de todas las balanzas
            Mensaje="18";
            // Resets the thread slots again just before the sniffer starts.
            this.iNumHilosLibresFinDia = ConfiguracionApp.NUMBER_THREADS;

            //Obtenemos la IP del PC para calcular el puerto de escucha
            if (ComunicacionesL.FuncionesComunes.IpEmpresa == null)
                ComunicacionesL.FuncionesComunes.ObtenerIpPC(ConfiguracionApp.CONEXION_TPICKER, oLog);


            //Convertimos a formato String legible y eliminamos posibles caracteres no tratables 
            String sIpEmpresa = ComunicacionesL.FuncionesComunes.ConvertirBytesEnCadena(ComunicacionesL.FuncionesComunes.IpEmpresa,oLog).Replace("\0", string.Empty);

            // Raises the system timer resolution to 10 ms for the rest of the close; FinDeDia
            // restores it after the loop.
            timeBeginPeriod(10);
            this.sniffer = new Sniffer(oLog, sIpEmpresa, lstBalanzas, this.oResultadosFinDia.ListaBalanzasSinConexion, false);
            // Connection requests and no-sales notices from the sniffer go to the end-of-day
            // handlers; the sniffer is started only after both are attached.
            this.sniffer.ConnectionRequest += new Sniffer.ConnectionRequestEventHandler(this.sniffer_ConnectionRequestEndDay);
            this.sniffer.NoSales += new Sniffer.NoSalesEventHandler(sniffer_NoSalesEndDay);
            this.sniffer.Start();
        }



        #endregion //FIN DE DIA
    }
}
