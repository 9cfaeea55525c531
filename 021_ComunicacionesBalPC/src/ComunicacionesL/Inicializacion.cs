/*
 * Runs the full initialisation of one weighing scale, and the single-table resends that reuse its
 * senders. On a fresh online run, FinDeDia first collects the scale's pending sales. Then header
 * records and a P0 INI marker go out, the code waits for the scale to answer with record 30, and
 * every table is walked in a fixed order before a closing P0 FIN. Table records come from static
 * hashtables that the static Generar* methods fill beforehand and that all instances share; each
 * sender stamps the current scale's address into bytes 0-1 and usually its group into bytes 4-5
 * before handing the record to FuncionesComunes.EnviarRegistroABalanza. tablaEnviada and
 * indiceEnviado record progress so a new instance can resume, and Parar cancels between records.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Threading;

using FuncionesCom;

using Excepciones = ComunicacionesBalPC.Excepciones;

namespace ComunicacionesBalPC.ComunicacionesL{
    /// <summary>
    /// An instance serves one scale at a time through oBalanza, which every public entry point
    /// replaces. The record stores below are static, so any Generar call made for any set of scales
    /// changes what every instance sends afterwards.
    /// </summary>
    public class Inicializacion
    {
        #region Variables privadas
        /// <summary>
        /// Scale currently being served. HacerInicializacion replaces it with the object returned
        /// by FinDeDia or ObtenerDatosBalanza, so the header properties below read that refreshed
        /// data rather than the caller's argument.
        /// </summary>
        private Balanza oBalanza = new Balanza();
        /// <summary>
        /// Log shared with FinDeDia and with every FuncionesComunes helper called here.
        /// </summary>
        private LogApp log;
        /// <summary>
        /// Database connection handed out by the Conexion property. Every public entry point closes
        /// it in its finally block when it is not already closed, and the next Conexion read passes
        /// it back to CreateConnection.
        /// </summary>
        private IDbConnection oConexion = null;
        /// <summary>
        /// When true, no client socket is opened. Handle 0 is passed with this flag to
        /// EnviarRegistroABalanza, the record 30 wait is skipped, and the wrappers that take
        /// desmarcar force it to false.
        /// </summary>
        private bool bOffline = false;

        /// <summary>
        /// Cache for the PC address text; filled lazily by DirIPPC and refreshed unconditionally at
        /// the start of HacerInicializacion.
        /// </summary>
        private string dirIPPC = string.Empty;

        #region Volatile
        /// <summary>
        /// Path text handed to the connection open and close helpers.
        /// </summary>
        private string sRutaLogComDll = string.Empty;
        /// <summary>
        /// Set in the constructors to the Encoding.Unicode bytes of sRutaLogComDll; this byte form
        /// is what EnviarRegistroABalanza takes.
        /// </summary>
        private byte[] bRutaLogComDll = new byte[0];
        #endregion

        #region Control
        /// <summary>
        /// Cancellation flag. Senders read it after every record and throw CancelarException.
        /// RecogerRegistro30 also passes it by ref to the server-socket helpers, so they see a
        /// cancel set while they wait.
        /// </summary>
        private bool bParar = false;
        /// <summary>
        /// Created only on a fresh online run of HacerInicializacion and null otherwise, which is
        /// why the Parar setter checks it before forwarding.
        /// </summary>
        private FinDeDia oFinDeDia;
        #endregion

        /// <summary>
        /// Table a sender last started. HacerInicializacion compares it with &lt;= against each
        /// table it sends, so a run built with the resume constructor skips every table that sits
        /// before the stored one in Comunicador.Tablas order.
        /// </summary>
        private Comunicador.Tablas tablaEnviada = Comunicador.Tablas.Default;
        /// <summary>
        /// Index of the last record attempted in the current table, not the next one to send, so a
        /// resume repeats that record. Each sender sets it back to 0 when it finishes, so only the
        /// first table of a resumed run starts part-way through.
        /// </summary>
        private int indiceEnviado = 0;
        /// <summary>
        /// Passed unchanged to every send and read helper; this class never inspects it.
        /// </summary>
        private Comunicador oComunicador;
        #region Diccionarios
        /// <summary>
        /// Most stores are keyed by the string IdEmpresa-IdTienda-IdBalanzaMaestra and hold
        /// List&lt;byte[]&gt;. IVAs, CodBarras, Divisas, PuntosFidelidad and Departamentos are read
        /// by TipoBalanza instead, so every scale of one type gets the same records. A lookup that
        /// finds no entry makes the matching sender do nothing.
        /// </summary>
        private static Hashtable oHasRegistrosArticulos = new Hashtable();
        private static Hashtable oHasRegistrosSegmentos = new Hashtable();
        /// <summary>
        /// Sellers, sent first in a full initialisation.
        /// </summary>
        private static Hashtable oHasRegistrosVendedores = new Hashtable();
        private static Hashtable oHasRegistrosSecciones = new Hashtable();
        /// <summary>
        /// Filled only when DFS is set; EnviarSecciones sends these after the section records.
        /// </summary>
        private static Hashtable oHasRegistrosSeccionesCodBarras = new Hashtable();
        private static Hashtable oHasRegistrosCabecerasTicket = new Hashtable();
        private static Hashtable oHasRegistrosIVAs = new Hashtable();
        private static Hashtable oHasRegistrosCodBarras = new Hashtable();
        /// <summary>
        /// Read two ways: a single byte[] under the scale type, or a List&lt;byte[]&gt; under the
        /// scale key. EnviarTaras tries the type key first.
        /// </summary>
        private static Hashtable oHasRegistrosTaras = new Hashtable();
        private static Hashtable oHasRegistrosDivisas = new Hashtable();
        private static Hashtable oHasRegistrosLogos = new Hashtable();
        private static Hashtable oHasRegistrosMensajes = new Hashtable();
        private static Hashtable oHasRegistrosPublicidadAlfanumerica = new Hashtable();
        private static Hashtable oHasRegistrosPublicidadGraficaSerieL = new Hashtable();
        /// <summary>
        /// Unlike the other stores, this one holds List&lt;string&gt;, rebuilt as text by
        /// EnviarPublicidadGrafica500Simple.
        /// </summary>
        private static Hashtable oHasRegistrosPublicidadGraficaSerie500 = new Hashtable();
        private static Hashtable oHasRegistrosPuntosFidelidad = new Hashtable();
        private static Hashtable oHasRegistrosClases = new Hashtable();
        private static Hashtable oHasRegistrosAnimales = new Hashtable();
        private static Hashtable oHasRegistrosDepartamentos = new Hashtable();
        private static Hashtable oHasRegistrosRecetas = new Hashtable();
        private static Hashtable oHasRegistrosMacros = new Hashtable();
        private static Hashtable oHasRegistrosPreguntasNutricionales = new Hashtable();
        private static Hashtable oHasRegistrosNumeroTicket = new Hashtable();
        private static Hashtable oHasRegistrosClientes = new Hashtable();
        private static Hashtable oHasRegistrosOfertasTemporales = new Hashtable();
        private static Hashtable oHasRegistrosPasswordsBalanza = new Hashtable();
        private static Hashtable oHasRegistrosConfiguracion = new Hashtable();
        private static Hashtable oHasRegistrosTextosExtendido = new Hashtable();
        private static Hashtable oHasRegistrosModosPago = new Hashtable();
        #endregion

        #region Variable estatica
        /// <summary>
        /// Static flags shared by all instances; both are set only through the two static update
        /// methods below. Together they decide the pause EnviarFicherosTX makes before closing the
        /// client: 7000 ms when both are true, 1250 ms when only this one is true, and no pause
        /// when this one is false.
        /// </summary>
        private static bool EscritorioRemoto = false;
        /// <summary>
        /// Only matters while EscritorioRemoto is true; it picks the longer of the two pauses.
        /// </summary>
        private static bool ListaFormatos = false;
        #endregion

        #region Eventos
        /// <summary>
        /// Delegado de Ticket
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void TicketEventHandler(object sender, EventArgs e);
        /// <summary>
        /// evento de ticket
        /// </summary>
        public event TicketEventHandler Ticket;

        /// <summary>
        /// Delegado de FinDia
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void FinDiaEventHandler(object sender, EventArgs e);
        /// <summary>
        /// evento de fin de dia
        /// </summary>
        public event FinDiaEventHandler FinDia;
        #endregion
        #endregion

        #region Densidad bala: Registros predefinidos
        /// <summary>
        /// Header record built on oBalanza.Z0 when that array has content. The array returned is
        /// oBalanza.Z0 itself, so the writes below also change the scale's stored record, and the
        /// fresh 130-byte array only serves as a starting value that both branches replace. An
        /// empty oBalanza.Z0 is returned as it is, and HacerInicializacion then skips the send.
        /// DireccionLogica and Grupo must each encode to at least two bytes, or BlockCopy throws
        /// ArgumentException.
        /// </summary>
        private byte[] Z0 {
            get {
                byte[] Z0 = new byte[130];
                if (oBalanza.Z0.Length != 0) {
                    Z0 = oBalanza.Z0;
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.DireccionLogica), 0, Z0, 0, 2);
                    //Dirección de registro
                    Z0[2] = (byte)'Z';
                    Z0[3] = (byte)'0';
                    //CB / Grupo
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.Grupo), 0, Z0, 4, 2);
                    // The Persian-calendar time formatted yyMMddHHmmss is twelve characters, but
                    // only ten bytes go into positions 6-15. The seconds are therefore dropped,
                    // and both branches fill the same ten bytes.
                    if (FuncionesCom.DatosComunes.DFS && FuncionesCom.DatosComunes.CulturaPersa) {
                        string fechaConExLabriarki = FuncionesComunes.ConvertToFarsi(DateTime.Now, "yyMMddHHmmss");
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(fechaConExLabriarki), 0, Z0, 6, 10);
                    } else {
                        // Two-digit year followed by two-digit month, day, hour and minute makes
                        // exactly ten characters; for example, a time of 09:07 contributes "0907"
                        // as the last four.
                        string fecha = DateTime.Now.Year.ToString().Substring(2, 2) + DateTime.Now.Month.ToString("D2") +
                                        DateTime.Now.Day.ToString("D2") + DateTime.Now.Hour.ToString("D2") + DateTime.Now.Minute.ToString("D2");
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(fecha), 0, Z0, 6, 10);
                    }
                } else {
                    Z0 = oBalanza.Z0;
                }
                return Z0;
            }
        }
        /// <summary>
        /// Built the same way as Z0, on oBalanza.ZA with type bytes 'Z','A'. This includes the
        /// in-place writes to the scale's array and the ten date bytes at positions 6-15.
        /// </summary>
        private byte[] ZA {
            get {
                byte[] ZA = new byte[130];
                if (oBalanza.ZA.Length != 0)
                {
                    ZA = oBalanza.ZA;
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.DireccionLogica), 0, ZA, 0, 2);
                    //Dirección de registro
                    ZA[2] = (byte)'Z';
                    ZA[3] = (byte)'A';
                    //CB / Grupo
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.Grupo), 0, ZA, 4, 2);
                    // Same calendar choice as in Z0: the Persian form loses its seconds because
                    // only ten bytes are copied.
                    if (FuncionesCom.DatosComunes.DFS && FuncionesCom.DatosComunes.CulturaPersa) {
                        string fechaConExLabriarki = FuncionesComunes.ConvertToFarsi(DateTime.Now, "yyMMddHHmmss");
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(fechaConExLabriarki), 0, ZA, 6, 10);
                    } else {
                        string fecha = DateTime.Now.Year.ToString().Substring(2, 2) + DateTime.Now.Month.ToString("D2") +
                                        DateTime.Now.Day.ToString("D2") + DateTime.Now.Hour.ToString("D2") + DateTime.Now.Minute.ToString("D2");
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(fecha), 0, ZA, 6, 10);
                    }
                } else {
                    ZA = oBalanza.ZA;
                }
                return ZA;
            }
        }
        /// <summary>
        /// Built like Z0, on oBalanza.ZH with type bytes 'Z','H'. It is sent only to scales that
        /// are neither SERIE_L nor LP, in both header phases.
        /// </summary>
        private byte[] ZH {
            get {
                byte[] ZH = new byte[130];
                if (oBalanza.ZH.Length != 0) {
                    ZH = oBalanza.ZH;
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.DireccionLogica), 0, ZH, 0, 2);
                    //Dirección de registro
                    ZH[2] = (byte)'Z';
                    ZH[3] = (byte)'H';
                    //CB / Grupo
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.Grupo), 0, ZH, 4, 2);
                    if (FuncionesCom.DatosComunes.DFS && FuncionesCom.DatosComunes.CulturaPersa) {
                        string fechaConExLabriarki = FuncionesComunes.ConvertToFarsi(DateTime.Now, "yyMMddHHmmss");
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(fechaConExLabriarki), 0, ZH, 6, 10);
                    } else {
                        string fecha = DateTime.Now.Year.ToString().Substring(2, 2) + DateTime.Now.Month.ToString("D2") +
                                        DateTime.Now.Day.ToString("D2") + DateTime.Now.Hour.ToString("D2") + DateTime.Now.Minute.ToString("D2");
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(fecha), 0, ZH, 6, 10);
                    }
                } else {
                    ZH = oBalanza.ZH;
                }
                return ZH;
            }
        }

        /// <summary>
        /// Like ZH but without a date: only the address, type 'Z','I' and group are written over
        /// oBalanza.ZI, and the rest of the stored record is sent as it is.
        /// </summary>
        private byte[] ZI {
            get {
                byte[] ZI = new byte[130];
                if (oBalanza.ZI.Length != 0) {
                    ZI = oBalanza.ZI;
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.DireccionLogica), 0, ZI, 0, 2);
                    //Dirección de registro
                    ZI[2] = (byte)'Z';
                    ZI[3] = (byte)'I';
                    //CB / Grupo
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.Grupo), 0, ZI, 4, 2);
                } else {
                    ZI = oBalanza.ZI;
                }
                return ZI;
            }
        }

        /// <summary>
        /// Returns the scale's own list. HacerInicializacion sends each entry exactly as stored,
        /// without stamping address or group.
        /// </summary>
        private List<byte[]> QR {
            get {
                return oBalanza.QR;
            }
        }

        /// <summary>
        /// Text record built from the address, 'KB', the group and a fixed digit string, passed to
        /// RellenarCadenaConCeros with length 130 and converted to bytes. SERIE_L and LP scales get
        /// it right after P0 INI, in the first phase only.
        /// </summary>
        private byte[] KB_INICIALIZACION {
            get {
                return FuncionesComunes.ConvertirCadenaEnBytes(FuncionesComunes.RellenarCadenaConCeros(oBalanza.DireccionLogica + "KB" + oBalanza.Grupo + "116337373737373737373761", 130, log), false, log);
            }
        }

        /// <summary>
        /// Counterpart of KB for the remaining scale types, with type 'KH' and its own fixed
        /// payload; sent right after P0 INI in the first phase.
        /// </summary>
        private byte[] KH_INICIALIZACION {
            get {
                return FuncionesComunes.ConvertirCadenaEnBytes(FuncionesComunes.RellenarCadenaConCeros(oBalanza.DireccionLogica + "KH" + oBalanza.Grupo + "0800E50301T00001T00001T00001T00001T00001T00001T000", 130, log), false, log);
            }
        }
        #endregion

        #region Registros y Objetos PROPIEDADES
        /// <summary>
        /// Every read passes the current connection to AccesoDatosGenerico.CreateConnection with
        /// the UPDATES_PICKER_DB string and keeps the object it returns. Callers therefore always
        /// hold the same object that the finally blocks later close.
        /// </summary>
        private IDbConnection Conexion
        {
            get
            {
                this.oConexion = AccesoDatosGenerico.CreateConnection(this.oConexion, ConfiguracionApp.UPDATES_PICKER_DB.CadenaConexion);
                return this.oConexion;
            }
        }

        /// <summary>
        /// Opening marker made of the address, 'P0', the group and INI6000, padded to 130. It is
        /// sent before KB or KH in the first phase of a fresh initialisation, and never in a
        /// resumed one.
        /// </summary>
        private byte[] P0_INI_INICIALIZACION {
            get {
                return FuncionesComunes.ConvertirCadenaEnBytes(FuncionesComunes.RellenarCadenaConCeros(oBalanza.DireccionLogica + "P0" + oBalanza.Grupo + "INI6000", 130, log), false, log);
            }
        }


        /// <summary>
        /// Closing marker with FIN6000. It is sent once, as the last record of HacerInicializacion,
        /// after all tables and TX files; any error before it leaves it unsent.
        /// </summary>
        private byte[] P0_FIN_INICIALIZACION {
            get {
                return FuncionesComunes.ConvertirCadenaEnBytes(FuncionesComunes.RellenarCadenaConCeros(oBalanza.DireccionLogica + "P0" + oBalanza.Grupo + "FIN6000", 130, log), false, log);

            }
        }

        /// <summary>
        /// Obtiene y/o Pone el valor que parara/no parara el proceso de envio de datos
        /// </summary>
        public bool Parar
        {
            // Reports the flag only; it does not say whether a cancel has already taken effect.
            get {
                return bParar;
            }
            // Also forwards the value to FinDeDia while that object exists, so a cancel during
            // sales collection stops that step too. The senders notice the flag after their next
            // record.
            set {
                bParar = value;
                if (oFinDeDia != null) {
                    oFinDeDia.Parar = value;
                }
            }
        }

        /// <summary>
        /// Exposed together with IndiceEnviado so a caller can build a new Inicializacion with the
        /// resume constructor after a cancel or failure.
        /// </summary>
        public Comunicador.Tablas TablaEnviada
        {
            get {
                return this.tablaEnviada;
            }
        }

        /// <summary>
        /// Holds the last record attempted, not the next one to send; see indiceEnviado.
        /// </summary>
        public int IndiceEnviado
        {
            get {
                return this.indiceEnviado;
            }
        }

        /// <summary>
        /// Lazily reads the PC address from the database through ObtenerIpPC and decodes it with
        /// Encoding.Default. The result is cached, and an empty cache triggers a new read on the
        /// next get.
        /// </summary>
        public string DirIPPC
        {
            get {
                if (string.IsNullOrEmpty(this.dirIPPC)) {
                    this.dirIPPC = System.Text.Encoding.Default.GetString(FuncionesComunes.ObtenerIpPC(this.Conexion, log));
                }
                return this.dirIPPC;
            }
            set {
                this.dirIPPC = value;
            }
        }
        #endregion

        #region CONSTRUCTORES
        /// <summary>
        /// Fresh run: table Default with index 0 makes HacerInicializacion collect sales when
        /// online, send the first header phase and wait for record 30.
        /// </summary>
        public Inicializacion(LogApp oLogThread, string sRutaLogComDll_, bool bOffline_, Comunicador oComunicador_)
        {
            log = oLogThread;
            sRutaLogComDll = sRutaLogComDll_;
            bRutaLogComDll = System.Text.Encoding.Unicode.GetBytes(sRutaLogComDll);
            bOffline = bOffline_;
            tablaEnviada = Comunicador.Tablas.Default;
            indiceEnviado = 0;
            oComunicador = oComunicador_;
        }

        /// <summary>
        /// Resume constructor. Any table other than Default, or a non-zero index, skips sales
        /// collection, both header phases and the record 30 wait, and restarts at the given table
        /// and index.
        /// </summary>
        public Inicializacion(LogApp oLogThread, string sRutaLogComDll_, bool bOffline_, Comunicador.Tablas tablaEnviada_, int indiceEnviado_, Comunicador oComunicador_)
        {
            log = oLogThread;
            sRutaLogComDll = sRutaLogComDll_;
            bRutaLogComDll = System.Text.Encoding.Unicode.GetBytes(sRutaLogComDll);
            bOffline = bOffline_;
            tablaEnviada = tablaEnviada_;
            indiceEnviado = indiceEnviado_;
            oComunicador = oComunicador_;
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Método de apoyo para actualizar el la variable estatica del escritorio remoto,
        /// si dejaramos por tanto la variable de programa debe actualizarse con la configuración
        /// </summary>
        public static void ActualizarEscritorioRemoto(bool escritorioRemoto_) {
            // Static, so this changes the pause for the next EnviarFicherosTX call of every
            // instance.
            Inicializacion.EscritorioRemoto = escritorioRemoto_;
        }

        /// <summary>
        /// Método de apoyo para actualizar el la variable estatica de lista de formatos,
        /// si dejaramos por tanto la variable de programa debe actualizarse con la configuración
        /// </summary>
        public static void ActualizarListaFormatos(bool listaFormatos_) {
            // Static, and read only while EscritorioRemoto is true.
            Inicializacion.ListaFormatos = listaFormatos_;
        }

        /// <summary>
        /// Runs a whole initialisation and returns true only when P0 FIN has been sent. With
        /// esPeticion, or on a resumed run, sales collection and the first header phase are
        /// skipped. Cancels and connection-open failures propagate to the caller, while any other
        /// error is logged and gives false. Client and server handles and the database connection
        /// are closed on every path.
        /// </summary>
        public bool HacerInicializacion(ComunicacionesBalPC.ComunicacionesL.Balanza oBalanza, IEnumerator oEnumFicherosTX, bool esPeticion)
        {
            bool bCorrecto = false;
            int iClientHandle = 0;
            int iServerHandle = 0;

            try {
                log.GuardaLog("INICIO INICIALIZACIoN: " + oBalanza.NombreBalanzaMaestra);
                // Refreshed on every run, overwriting any value set earlier through DirIPPC.
                this.dirIPPC = System.Text.Encoding.Default.GetString(FuncionesComunes.ObtenerIpPC(this.Conexion, log));
                // Fresh online run. FinDeDia collects the pending sales first, and may leave
                // client and server handles open through the ref arguments; the later steps reuse
                // those handles instead of opening new ones. Its two events are relayed outward as
                // Ticket and FinDia.
                if (!this.bOffline && this.tablaEnviada == Comunicador.Tablas.Default && indiceEnviado == 0 && !esPeticion) {
                    this.oFinDeDia = new FinDeDia(this.log, this.sRutaLogComDll, this.bOffline, this.oComunicador);
                    this.oFinDeDia.TicketCompletado += new FinDeDia.TicketCompletadoEventHandler(oFinDeDia_TicketCompletado);
                    this.oFinDeDia.NewFinDia += new FinDeDia.NewFinDiaEventHandler(oFinDeDia_NewTicketNewEndDay);
                    this.oBalanza = this.oFinDeDia.RecogerVentasBalanza(oBalanza, ref iClientHandle, ref iServerHandle);
                } else {
                    // Otherwise the scale data is only reloaded from the database, and both
                    // handles stay 0.
                    this.oBalanza = FuncionesComunes.ObtenerDatosBalanza(oBalanza, this.Conexion, log);
                }

                // Checked after sales collection, which can take long, so a cancel given then
                // stops before any record is sent.
                if (bParar) {
                    throw new ComunicacionesBalPC.Excepciones.CancelarException();
                }

                // A client is opened only when FinDeDia did not leave one; offline runs never open
                // one.
                if (iClientHandle == 0 && !this.bOffline) {
                    iClientHandle = FuncionesComunes.AbrirConexionCliente(this.oBalanza, this.Conexion, log, sRutaLogComDll);
                }

                // Online with no valid client handle (0 or less), nothing is sent, and the method
                // returns false after its finally block.
                if (iClientHandle > 0 || this.bOffline) {
                    bool bEnviarInicializacion = false;
                    // First header phase, only on a fresh run that is not a request.
                    if (this.tablaEnviada == Comunicador.Tablas.Default && indiceEnviado == 0 && !esPeticion) {
                        // Order for SERIE_L: Z0, ZA, the optional T7, then P0 INI and KB. A Z0 or
                        // ZA with no content is skipped rather than sent empty.
                        if (this.oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_L) {
                            if (Z0.Length != 0)
                                FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, Z0, this.oBalanza, this.DirIPPC, this.log, this.bRutaLogComDll, this.bOffline, this.oComunicador);
                            if (ZA.Length != 0)
                                FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, ZA, this.oBalanza, this.DirIPPC, this.log, this.bRutaLogComDll, this.bOffline, this.oComunicador);
                            if (this.oBalanza.T7 != null && this.oBalanza.T7.Length != 0) {
                                FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, this.oBalanza.T7, this.oBalanza, this.DirIPPC, this.log, this.bRutaLogComDll, this.bOffline, this.oComunicador);
                            }
                            FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, this.P0_INI_INICIALIZACION, this.oBalanza, this.DirIPPC, this.log, this.bRutaLogComDll, this.bOffline, this.oComunicador);
                            FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, this.KB_INICIALIZACION, this.oBalanza, this.DirIPPC, this.log, this.bRutaLogComDll, this.bOffline,this.oComunicador);
                        } else if (this.oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.LP) {
                            // LP scales get only the INI marker and KB here, and no headers at all
                            // in the second phase.
                            FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, this.P0_INI_INICIALIZACION, this.oBalanza, this.DirIPPC, this.log, this.bRutaLogComDll, this.bOffline, this.oComunicador);
                            FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, this.KB_INICIALIZACION, this.oBalanza, this.DirIPPC, this.log, this.bRutaLogComDll, this.bOffline, this.oComunicador);
                        } else {
                            //500
                            if (ZH.Length != 0)
                                FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, ZH, this.oBalanza, this.DirIPPC, this.log, this.bRutaLogComDll, this.bOffline, this.oComunicador);
                            // ZI follows ZH, and either is skipped when its stored array is empty.
                            if (ZI.Length != 0)
                                FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, ZI, this.oBalanza, this.DirIPPC, this.log, this.bRutaLogComDll, this.bOffline, this.oComunicador);
                            // QR records go after ZH and ZI and before T7 and the markers; an
                            // empty list adds nothing.
                            foreach (byte[] byRegistro in QR) {
                                FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, byRegistro, this.oBalanza, this.DirIPPC, this.log, this.bRutaLogComDll, this.bOffline, this.oComunicador);
                            }

                            if (this.oBalanza.T7 != null && this.oBalanza.T7.Length != 0) {
                                FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, this.oBalanza.T7, this.oBalanza, this.DirIPPC, this.log, this.bRutaLogComDll, this.bOffline, this.oComunicador);
                            }
                            FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, P0_INI_INICIALIZACION, this.oBalanza, this.DirIPPC, this.log, this.bRutaLogComDll, this.bOffline, this.oComunicador);
                            // KH closes the first phase for these scales, as KB does for SERIE_L
                            // and LP.
                            FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, KH_INICIALIZACION, this.oBalanza, this.DirIPPC, this.log, this.bRutaLogComDll, this.bOffline, this.oComunicador);
                        }

                        // A cancel during the header phase stops before the wait for record 30.
                        if (bParar) {
                            throw new ComunicacionesBalPC.Excepciones.CancelarException();
                        }

                        // Offline there is nothing to read back, so the tables follow at once.
                        // Online, the tables are sent only if RecogerRegistro30 reads a record 30
                        // within its attempts.
                        if (this.bOffline) {
                            bEnviarInicializacion = true;
                        } else {
                            bEnviarInicializacion = RecogerRegistro30(ref iClientHandle, ref iServerHandle);
                        }
                    } else {
                        // Resumed runs and requests skip the handshake and go straight on.
                        bEnviarInicializacion = true;
                    }

                    // Without record 30 nothing more is sent, and the method returns false after
                    // closing the handles.
                    if (bEnviarInicializacion) {
                        // Second header phase, for any run starting at Default with index 0. This
                        // includes esPeticion runs, which skipped the first phase. On a fresh run,
                        // non-LP scales therefore receive their Z, QR and T7 headers twice: before
                        // P0 INI, and again after record 30.
                        if (this.tablaEnviada == Comunicador.Tablas.Default && indiceEnviado == 0) {
                            if (bParar) {
                                throw new ComunicacionesBalPC.Excepciones.CancelarException();
                            }

                            // The existing order holds here too: Z or ZH/ZI and QR first, T7 last.
                            if (this.oBalanza.TipoBalanza != Balanza.TIPO_BALANZA.LP) {
                                if (this.oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_L) {
                                    if (Z0.Length != 0)
                                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, Z0, this.oBalanza, this.DirIPPC, this.log, this.bRutaLogComDll, this.bOffline, this.oComunicador);
                                    if (ZA.Length != 0)
                                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, ZA, this.oBalanza, this.DirIPPC, this.log, this.bRutaLogComDll, this.bOffline, this.oComunicador);
                                    // T7 del Catalan (de ser Catalan), siempre al final.
                                    if (this.oBalanza.T7 != null && this.oBalanza.T7.Length != 0) {
                                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, this.oBalanza.T7, this.oBalanza, this.DirIPPC, this.log, this.bRutaLogComDll, this.bOffline, this.oComunicador);
                                    }
                                } else {
                                    //500
                                    if (ZH.Length != 0)
                                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, ZH, this.oBalanza, this.DirIPPC, this.log, this.bRutaLogComDll, this.bOffline, this.oComunicador);
                                    if (ZI.Length != 0)
                                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, ZI, this.oBalanza, this.DirIPPC, this.log, this.bRutaLogComDll, this.bOffline, this.oComunicador);

                                    foreach (byte[] byRegistro in QR) {
                                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, byRegistro, this.oBalanza, this.DirIPPC, this.log, this.bRutaLogComDll, this.bOffline, this.oComunicador);
                                    }
                                    // T7 del Catalan (de ser Catalan), siempre al final.
                                    if (this.oBalanza.T7 != null && this.oBalanza.T7.Length != 0) {
                                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, this.oBalanza.T7, this.oBalanza, this.DirIPPC, this.log, this.bRutaLogComDll, this.bOffline, this.oComunicador);
                                    }
                                }
                            }
                        }

                        // Tables follow in a fixed order. Each one is sent only when tablaEnviada
                        // is not beyond it, so a resumed run restarts at the stored table and
                        // skips the earlier ones. indiceEnviado applies only to that first table,
                        // because every sender resets it to 0.
                        if (this.tablaEnviada <= Comunicador.Tablas.Vendedores) {
                            EnviarVendedores(ref iClientHandle);
                        }
                        if (this.tablaEnviada <= Comunicador.Tablas.Articulos) {
                            // Articles are unmarked in the database only on online runs.
                            EnviarArticulos(ref iClientHandle, !this.bOffline);
                        }
                        if (this.tablaEnviada <= Comunicador.Tablas.PreciosSegmento) {
                            EnviarPreciosSegmento(ref iClientHandle);
                        }
                        if (this.tablaEnviada <= Comunicador.Tablas.Secciones) {
                            EnviarSecciones(ref iClientHandle);
                        }
                        if (this.tablaEnviada <= Comunicador.Tablas.CodigoBarras) {
                            EnviarCodBarras(ref iClientHandle);
                        }
                        if (this.tablaEnviada <= Comunicador.Tablas.IVAs) {
                            EnviarIVAS(ref iClientHandle);
                        }
                        // The publicity variant depends on display and scale type. A graphic
                        // display on any type other than SERIE_L or SERIE_H, or any other display
                        // kind, sends no publicity.
                        if (this.tablaEnviada <= Comunicador.Tablas.Publicidad) {
                            if (oBalanza.TipoDisplay == Balanza.TIPO_DISPLAY.ALFANUMERICA) {
                                EnviarPublicidadAlfanumerica(ref iClientHandle);
                            } else if (oBalanza.TipoDisplay == Balanza.TIPO_DISPLAY.GRAFICA
                                     && oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_L) {
                                EnviarPublicidadGraficaSerieL(ref iClientHandle);
                            } else if (oBalanza.TipoDisplay == Balanza.TIPO_DISPLAY.GRAFICA
                                     && oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H) {
                                EnviarPublicidadGrafica500Simple(ref iClientHandle);
                            }
                        }
                        if (this.tablaEnviada <= Comunicador.Tablas.Taras) {
                            EnviarTaras(ref iClientHandle);
                        }
                        // Currencies are skipped when PC_CHINO is set. Below, logos are sent only
                        // when DFS is off, loyalty points only to SERIE_H and D900 scales, and
                        // payment modes only when DFS is on.
                        if (this.tablaEnviada <= Comunicador.Tablas.Divisas && !DatosComunes.PC_CHINO) {
                            EnviarDivisas(ref iClientHandle);
                        }
                        if (!DatosComunes.DFS) {
                            if (this.tablaEnviada <= Comunicador.Tablas.Logos) {
                                EnviarLogos(ref iClientHandle, true);
                            }
                        }
                        if (this.tablaEnviada <= Comunicador.Tablas.Clases_Animal) {
                            EnviarClases(ref iClientHandle);
                        }
                        if (this.tablaEnviada <= Comunicador.Tablas.Animales) {
                            EnviarAnimales(ref iClientHandle);
                        }
                        if (this.tablaEnviada <= Comunicador.Tablas.PuntosFidelidad) {
                            if (this.oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H || this.oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.D900) {
                                EnviarPuntosFidelidad(ref iClientHandle);
                            }
                        }
                        if (this.tablaEnviada <= Comunicador.Tablas.Departamentos) {
                            EnviarDepartamentos(ref iClientHandle);
                        }
                        if (this.tablaEnviada <= Comunicador.Tablas.CabecerasTicket) {
                            EnviarCabecerasTicket(ref iClientHandle);
                        }
                        if (this.tablaEnviada <= Comunicador.Tablas.Recetas) {
                            EnviarRecetas(ref iClientHandle);
                        }
                        if (this.tablaEnviada <= Comunicador.Tablas.Macros) {
                            // As with articles, macros are unmarked only online.
                            EnviarMacros(ref iClientHandle, !this.bOffline);
                        }
                        if (this.tablaEnviada <= Comunicador.Tablas.PreguntasNutricionales) {
                            EnviarPreguntasNutricionales(ref iClientHandle);
                        }
                        if (this.tablaEnviada <= Comunicador.Tablas.Clientes) {
                            EnviarClientes(ref iClientHandle);
                        }
                        if (this.tablaEnviada <= Comunicador.Tablas.OfertasTemporales) {
                            EnviarOfertasTemporales(ref iClientHandle);
                        }
                        if (DatosComunes.DFS) {
                            if (this.tablaEnviada <= Comunicador.Tablas.ModosPago) {
                                EnviarModosPago(ref iClientHandle);
                            }
                        }

                        // The scale's own TX file goes first when it exists. The group is kept as
                        // written (bReemplazarGrupo false) and every line is read
                        // (enviarPorMaestra false). An exception thrown here skips the remaining
                        // files and P0 FIN.
                        if (File.Exists(this.oBalanza.FicheroTX)) {
                            EnviarFicheroTX(this.oBalanza.FicheroTX, ref iClientHandle, false, false);
                        }
                        // Errors from the caller's files are gathered and thrown only after all of
                        // them have been tried. The generic catch then logs them, so P0 FIN is not
                        // sent and the result is false.
                        EnviarVariosFicherosTX(oEnumFicherosTX, ref iClientHandle, false, false);
                        // Sent after all tables and files, so the scale only receives the closing
                        // marker when nothing above threw.
                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, this.P0_FIN_INICIALIZACION, this.oBalanza, this.DirIPPC, this.log, this.bRutaLogComDll, this.bOffline, this.oComunicador);

                        bCorrecto = true;
                    }
                }
            } catch (ComunicacionesBalPC.Excepciones.CancelarException ex) {
                // A cancel propagates to the caller, with TablaEnviada and IndiceEnviado left in
                // place for a later resume.
                throw ex;
            } catch (AbrirConexionException ex) {
                log.GuardaLog("Function: " + "HacerInicializacion" + " --> " + ex.Message, ex.StackTrace);
                // Connection-open failures are logged and propagated.
                throw ex;
            } catch (Exception ex) {
                // Any other error is only logged and leaves bCorrecto false, including a sender's
                // wrapped client-open error and the gathered TX file errors.
                log.GuardaLog("Error Function: " + "HacerInicializacion" + " --> Error: " + ex.Message, ex.StackTrace);
            } finally {
                // Runs on every path, including cancels. It also closes a server handle opened by
                // FinDeDia or RecogerRegistro30.
                FuncionesComunes.CerrarConexionCliente(ref iClientHandle, log, sRutaLogComDll);
                FuncionesComunes.CerrarConexionServidor(ref iServerHandle, 1, log, sRutaLogComDll);
                if (oConexion != null && oConexion.State != ConnectionState.Closed) {
                    oConexion.Close();
                }
                // Logged even on failure, so start and end lines always pair up in the log.
                log.GuardaLog("FIN INICIALIZACIoN: " + oBalanza.NombreBalanzaMaestra);
            }
            return bCorrecto;
        }

        /// <summary>
        /// Sends only the given TX files to one scale, and always online: bOffline is not
        /// consulted. A failed reachability test is logged and throws AbrirConexionException. Once
        /// a client handle is open, the inner finally sets the result to true, so the return value
        /// is true even when a file failed. File errors are logged here, and only cancels and open
        /// failures reach the caller.
        /// </summary>
        public bool EnviarFicherosTX(Balanza oBalanza_, IEnumerator oEnumFicherosTX, bool bReemplazarGrupo, bool enviarPorMaestra)
        {
            int iClientHandle = 0;
            bool bCorrecto= false;
            try {
                this.oBalanza = oBalanza_;
                if (DatosComunes.TestearConexion(oBalanza.DirIPBalanza, oBalanza.PuertoRecepcion)) {
                    log.GuardaLog("Testeo de conexion correcto, IP:" + oBalanza.DirIPBalanza + " Puerto:" + oBalanza.PuertoRecepcion);
                    // The handle starts at 0, so a client is always opened here.
                    if (iClientHandle <= 0) {
                        iClientHandle = FuncionesComunes.AbrirConexionCliente(oBalanza, this.Conexion, log, sRutaLogComDll);
                    }
                    // If opening yields no valid handle, nothing is sent and false is returned
                    // without an exception.
                    if (iClientHandle > 0) {
                        try {
                            // The two flags pass straight through to each file: bReemplazarGrupo
                            // stamps the scale group into every record, and enviarPorMaestra keeps
                            // only lines that start with this scale's address.
                            this.EnviarVariosFicherosTX(oEnumFicherosTX, ref iClientHandle, bReemplazarGrupo, enviarPorMaestra);
                        } catch (Exception ex) {
                            throw ex;
                        } finally {
                            bCorrecto = true;
                            // Short pause after the files, before the outer catches and the
                            // finally block run.
                            Thread.Sleep(100);
                        }
                    }
                } else {
                    log.GuardaLog("Error al testear la conexion con la balanza");
                    throw new FuncionesCom.AbrirConexionException();
                }
            } catch (ComunicacionesBalPC.Excepciones.CancelarException ex) {
                // Cancels pass through with no logging.
                throw ex;
            } catch (FuncionesCom.AbrirConexionException ex) {
                log.GuardaLog("Function: " + "EnviarFicherosTX" + " --> " + ex.Message, ex.StackTrace);
                throw ex;
            } catch (ComunicacionesBalPC.Excepciones.FicheroRegistrosErroneoException ex) {
                // Gathered per-file errors are logged with their joined messages, and the result
                // stays true.
                log.GuardaLog(ex.Message, ex.StackTrace);
            } catch (Exception ex) {
                log.GuardaLog("Error Function: " + "EnviarFicherosTX" + " --> Error: " + ex.Message, ex.StackTrace);
            } finally {
                // Pause before closing the client, taken only while EscritorioRemoto is set: 7000
                // ms with ListaFormatos, otherwise 1250 ms. It runs on every path, including
                // failures.
                if (Inicializacion.EscritorioRemoto) {
                    if (Inicializacion.ListaFormatos) {
                        Thread.Sleep(7000);
                    } else {
                        Thread.Sleep(1250);
                    }
                }
                FuncionesComunes.CerrarConexionCliente(ref iClientHandle, log, sRutaLogComDll);
                if (oConexion != null && oConexion.State != ConnectionState.Closed) {
                    oConexion.Close();
                }
            }
            return bCorrecto;
        }

        /// <summary>
        /// Entry point for resending only articles. Offline, it sends straight from the stored
        /// records with unmarking off. Online, it tests reachability and opens a client before
        /// sending; if the test fails it logs and throws AbrirConexionException. With no catch,
        /// sender errors reach the caller, but finally always closes the client handle and the
        /// database connection. The other single-table entry points below follow this same pattern.
        /// </summary>
        public void EnviarArticulos(Balanza oBalanza_, bool desmarcar)
        {
            int iClientHandle = 0;
            try
            {
                this.oBalanza = oBalanza_;
                // The offline path needs no handle: 0 is passed along with bOffline to every send.
                if (this.bOffline)
                {
                    EnviarArticulos(ref iClientHandle, false);
                    return;
                }
                else
                {
                    if (DatosComunes.TestearConexion(oBalanza.DirIPBalanza, oBalanza.PuertoRecepcion))
                    {
                        iClientHandle = FuncionesComunes.AbrirConexionCliente(oBalanza, this.Conexion, log, sRutaLogComDll);
                        EnviarArticulos(ref iClientHandle, desmarcar);
                        return;
                    }
                    else
                    {
                        log.GuardaLog("Error al testear la conexion con la balanza, IP:" + oBalanza.DirIPBalanza + " Puerto:" + oBalanza.PuertoRecepcion);
                        throw new AbrirConexionException();
                    }
                }
            }
            finally
            {
                FuncionesComunes.CerrarConexionCliente(ref iClientHandle, log, sRutaLogComDll);
                if (oConexion != null && oConexion.State != ConnectionState.Closed)
                {
                    oConexion.Close();
                }
            }
        }
        /// <summary>
        /// Sends the stored article list for the current scale. If the scale has no entry, nothing
        /// is sent and the index is just reset to 0. An error on one record is logged and the next
        /// record is tried, while a client-open error stops the table and is rethrown as a plain
        /// Exception. When DFS is set and desmarcar is true, modified articles and extended texts
        /// are unmarked afterwards.
        /// </summary>
        private void EnviarArticulos(ref int iClientHandle, bool desmarcar)
        {
            tablaEnviada = Comunicador.Tablas.Articulos;
            if (oHasRegistrosArticulos[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra] != null)
            {
                List<byte[]> oLstRegistros = (List<byte[]>)oHasRegistrosArticulos[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra];
                // On resume, the index steps back to the nearest earlier record whose type bytes
                // are 'L','2', so that record and the ones after it are sent again. For example,
                // index 7 with 'L2' at index 5 restarts at 5. An index past the end of the list
                // breaks out at once and the loop below sends nothing; stepping back can also
                // reach 0.
                while (indiceEnviado > 0)
                {
                    if (oLstRegistros.Count <= indiceEnviado ||
                        (oLstRegistros[indiceEnviado][2] == 'L' && oLstRegistros[indiceEnviado][3] == '2'))
                    {
                        break;
                    }
                    indiceEnviado--;
                }

                for (int i = indiceEnviado; i < oLstRegistros.Count; i++)
                {
                    try
                    {
                        byte[] byRegistro = oLstRegistros[i];
                        // Writes the current scale's address into the shared stored array itself,
                        // so the store keeps whichever scale's address was written last.
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.DireccionLogica), 0, byRegistro, 0, 2);
                        // The group bytes are overwritten only when byte 2 is not 'T' and byte 3
                        // is not 'E'. All other records keep the group they were generated with.
                        if (byRegistro[2] != 'T' && byRegistro[3] != 'E')
                        {
                            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.Grupo), 0, byRegistro, 4, 2);
                        }
                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, byRegistro, oBalanza, this.DirIPPC, log, bRutaLogComDll, this.bOffline, this.oComunicador);
                        // Checked after the send. The throw skips the index update below, so a
                        // resumed run starts at or before the previous record.
                        if (bParar)
                        {
                            throw new ComunicacionesBalPC.Excepciones.CancelarException();
                        }
                    }
                    catch (ComunicacionesBalPC.Excepciones.CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (Excepciones.AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarArticulos" + " --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarArticulos --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarArticulos" + " --> " + ex.Message, ex.StackTrace);
                    }
                    // Stores the index just sent rather than the next one, so a resume repeats
                    // this record.
                    this.indiceEnviado = i;
                    // A 10 ms pause follows every record; for example, 500 articles add about 5 s
                    // on top of send time.
                    Thread.Sleep(10);
                }

                // The non-short-circuit & evaluates both flags, and the result is the same as with
                // &&.
                if (DatosComunes.DFS & desmarcar)
                {
                    ComienzoDeDia.DesmarcarArticulosModificados(oBalanza, Conexion, log);
                    ComienzoDeDia.DesmarcarTextosExtendidoModificados(oBalanza, Conexion, log);
                }
            }
            // Reached only on normal completion, so later tables start at 0 while an exception
            // keeps the index for resuming.
            this.indiceEnviado = 0;
        }

        /// <summary>
        /// Entry point for a partial article send built from given rows. It uses the same
        /// connection pattern, but unmarking afterwards is limited to drDatos, and offline sends
        /// still pass desmarcar as false.
        /// </summary>
        public void EnviarArticulos(Balanza oBalanza_, bool desmarcar, DataRow[] drDatos)
        {
            int iClientHandle = 0;
            try
            {
                this.oBalanza = oBalanza_;
                if (bOffline)
                {
                    EnviarArticulos(ref iClientHandle, false, drDatos);
                    return;
                }
                else
                {
                    if (DatosComunes.TestearConexion(oBalanza.DirIPBalanza, oBalanza.PuertoRecepcion))
                    {
                        iClientHandle = FuncionesComunes.AbrirConexionCliente(oBalanza, Conexion, log, sRutaLogComDll);
                        EnviarArticulos(ref iClientHandle, desmarcar, drDatos);
                        return;
                    }
                    else
                    {
                        log.GuardaLog("Error al testear la conexion con la balanza, IP:" + oBalanza.DirIPBalanza + " Puerto:" + oBalanza.PuertoRecepcion);
                        throw new AbrirConexionException();
                    }
                }
            }
            finally
            {
                FuncionesComunes.CerrarConexionCliente(ref iClientHandle, log, sRutaLogComDll);
                if (oConexion != null && oConexion.State != ConnectionState.Closed)
                {
                    oConexion.Close();
                }
            }
        }

        /// <summary>
        /// Entry point for configuration records. HacerInicializacion never sends these; they exist
        /// only after GenerarRegistrosEnvioDatos is called with Tablas.Configuracion.
        /// </summary>
        public void EnviarConfiguracion(Balanza oBalanza_)
        {
            int iClientHandle = 0;
            try
            {
                this.oBalanza = oBalanza_;
                if (this.bOffline)
                {
                    EnviarConfiguracion(ref iClientHandle);
                    return;
                }
                else
                {
                    if (DatosComunes.TestearConexion(oBalanza.DirIPBalanza, oBalanza.PuertoRecepcion))
                    {
                        iClientHandle = FuncionesComunes.AbrirConexionCliente(oBalanza, this.Conexion, log, sRutaLogComDll);
                        EnviarConfiguracion(ref iClientHandle);
                        return;
                    }
                    else
                    {
                        log.GuardaLog("Error al testear la conexion con la balanza, IP:" + oBalanza.DirIPBalanza + " Puerto:" + oBalanza.PuertoRecepcion);
                        throw new AbrirConexionException();
                    }
                }
            }
            finally
            {
                FuncionesComunes.CerrarConexionCliente(ref iClientHandle, log, sRutaLogComDll);
                if (oConexion != null && oConexion.State != ConnectionState.Closed)
                {
                    oConexion.Close();
                }
            }
        }

        /// <summary>
        /// Entry point for resending sellers only, with the same offline and online handling as
        /// EnviarArticulos.
        /// </summary>
        public void EnviarVendedores(Balanza oBalanza_)
        {
            int iClientHandle = 0;
            try
            {
                this.oBalanza = oBalanza_;
                if (this.bOffline)
                {
                    EnviarVendedores(ref iClientHandle);
                    return;
                }
                else
                {
                    if (FuncionesCom.DatosComunes.TestearConexion(oBalanza.DirIPBalanza, oBalanza.PuertoRecepcion))
                    {
                        iClientHandle = FuncionesComunes.AbrirConexionCliente(oBalanza, this.Conexion, log, sRutaLogComDll);
                        EnviarVendedores(ref iClientHandle);
                        return;
                    }
                    else
                    {
                        log.GuardaLog("Error al testear la conexion con la balanza, IP:" + oBalanza.DirIPBalanza + " Puerto:" + oBalanza.PuertoRecepcion);
                        throw new AbrirConexionException();
                    }
                }
            }
            finally
            {
                FuncionesComunes.CerrarConexionCliente(ref iClientHandle, log, sRutaLogComDll);
                if (oConexion != null && oConexion.State != ConnectionState.Closed)
                {
                    oConexion.Close();
                }
            }
        }
        /// <summary>
        /// Sellers come first in a full initialisation. Records are taken from the scale's list
        /// starting at indiceEnviado, with no step-back, and both address and group are stamped.
        /// With DFS set, modified sellers are unmarked after the loop, whether or not
        /// desmarcar-style flags apply elsewhere.
        /// </summary>
        private void EnviarVendedores(ref int iClientHandle)
        {
            tablaEnviada = Comunicador.Tablas.Vendedores;
            string idBalanza = oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra;
            if (oHasRegistrosVendedores[idBalanza] != null)
            {
                List<byte[]> oLstRegistros = (List<byte[]>)oHasRegistrosVendedores[idBalanza];
                for (int i = indiceEnviado; i < oLstRegistros.Count; i++)
                {
                    try
                    {
                        byte[] byRegistro = oLstRegistros[i];
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.DireccionLogica), 0, byRegistro, 0, 2);
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.Grupo), 0, byRegistro, 4, 2);
                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, byRegistro, oBalanza, this.DirIPPC, log, bRutaLogComDll, this.bOffline,this.oComunicador);
                        if (bParar)
                        {
                            throw new ComunicacionesBalPC.Excepciones.CancelarException();
                        }
                    }
                    catch (ComunicacionesBalPC.Excepciones.CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (Excepciones.AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarVendedores" + " --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarVendedores --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarVendedores" + " --> " + ex.Message, ex.StackTrace);
                    }
                    this.indiceEnviado = i;
                    Thread.Sleep(10);
                }
                if (FuncionesCom.DatosComunes.DFS)
                {
                    ComienzoDeDia.DesmarcarVendedoresModificados(oBalanza,Conexion, log);
                }
            }
            this.indiceEnviado = 0;
        }

        /// <summary>
        /// Entry point for sections and, when DFS is set, the section barcode records that
        /// EnviarSecciones sends after them.
        /// </summary>
        public void EnviarSecciones(Balanza oBalanza_)
        {
            int iClientHandle = 0;
            try
            {
                this.oBalanza = oBalanza_;
                if (this.bOffline)
                {
                    EnviarSecciones(ref iClientHandle);
                    return;
                }
                else
                {
                    if (FuncionesCom.DatosComunes.TestearConexion(oBalanza.DirIPBalanza, oBalanza.PuertoRecepcion))
                    {
                        iClientHandle = FuncionesComunes.AbrirConexionCliente(oBalanza, this.Conexion, log, sRutaLogComDll);
                        EnviarSecciones(ref iClientHandle);
                        return;
                    }
                    else
                    {
                        log.GuardaLog("Error al testear la conexion con la balanza, IP:" + oBalanza.DirIPBalanza + " Puerto:" + oBalanza.PuertoRecepcion);
                        throw new AbrirConexionException();
                    }
                }
            }
            finally
            {
                FuncionesComunes.CerrarConexionCliente(ref iClientHandle, log, sRutaLogComDll);
                if (oConexion != null && oConexion.State != ConnectionState.Closed)
                {
                    oConexion.Close();
                }
            }
        }

        /// <summary>
        /// Entry point for recipes; a resume index is not possible here, since a new call starts
        /// from the current indiceEnviado.
        /// </summary>
        public void EnviarRecetas(Balanza oBalanza_)
        {
            int iClientHandle = 0;
            try
            {
                this.oBalanza = oBalanza_;
                if (this.bOffline)
                {
                    EnviarRecetas(ref iClientHandle);
                    return;
                }
                else
                {
                    if (FuncionesCom.DatosComunes.TestearConexion(oBalanza.DirIPBalanza, oBalanza.PuertoRecepcion))
                    {
                        iClientHandle = FuncionesComunes.AbrirConexionCliente(oBalanza, this.Conexion, log, sRutaLogComDll);
                        EnviarRecetas(ref iClientHandle);
                        return;
                    }
                    else
                    {
                        log.GuardaLog("Error al testear la conexion con la balanza, IP:" + oBalanza.DirIPBalanza + " Puerto:" + oBalanza.PuertoRecepcion);
                        throw new AbrirConexionException();
                    }
                }
            }
            finally
            {
                FuncionesComunes.CerrarConexionCliente(ref iClientHandle, log, sRutaLogComDll);
                if (oConexion != null && oConexion.State != ConnectionState.Closed)
                {
                    oConexion.Close();
                }
            }
        }

        /// <summary>
        /// Entry point for departments, whose records are keyed by scale type rather than by scale.
        /// </summary>
        public void EnviarDepartamentos(Balanza oBalanza_)
        {
            int iClientHandle = 0;
            try
            {
                this.oBalanza = oBalanza_;
                if (this.bOffline)
                {
                    EnviarDepartamentos(ref iClientHandle);
                    return;
                }
                else
                {
                    if (FuncionesCom.DatosComunes.TestearConexion(oBalanza.DirIPBalanza, oBalanza.PuertoRecepcion))
                    {
                        iClientHandle = FuncionesComunes.AbrirConexionCliente(oBalanza, this.Conexion, log, sRutaLogComDll);
                        EnviarDepartamentos(ref iClientHandle);
                        return;
                    }
                    else
                    {
                        log.GuardaLog("Error al testear la conexion con la balanza, IP:" + oBalanza.DirIPBalanza + " Puerto:" + oBalanza.PuertoRecepcion);
                        throw new AbrirConexionException();
                    }
                }
            }
            finally
            {
                FuncionesComunes.CerrarConexionCliente(ref iClientHandle, log, sRutaLogComDll);
                if (oConexion != null && oConexion.State != ConnectionState.Closed)
                {
                    oConexion.Close();
                }
            }
        }

        /// <summary>
        /// Entry point for barcodes, whose records are keyed by scale type.
        /// </summary>
        public void EnviarCodBarras(Balanza oBalanza_)
        {
            int iClientHandle = 0;
            try
            {
                this.oBalanza = oBalanza_;
                if (this.bOffline)
                {
                    EnviarCodBarras(ref iClientHandle);
                    return;
                }
                else
                {
                    if (FuncionesCom.DatosComunes.TestearConexion(oBalanza.DirIPBalanza, oBalanza.PuertoRecepcion))
                    {
                        iClientHandle = FuncionesComunes.AbrirConexionCliente(oBalanza, this.Conexion, log, sRutaLogComDll);
                        EnviarCodBarras(ref iClientHandle);
                        return;
                    }
                    else
                    {
                        log.GuardaLog("Error al testear la conexion con la balanza, IP:" + oBalanza.DirIPBalanza + " Puerto:" + oBalanza.PuertoRecepcion);
                        throw new AbrirConexionException();
                    }
                }
            }
            finally
            {
                FuncionesComunes.CerrarConexionCliente(ref iClientHandle, log, sRutaLogComDll);
                if (oConexion != null && oConexion.State != ConnectionState.Closed)
                {
                    oConexion.Close();
                }
            }
        }

        /// <summary>
        /// Entry point for taxes, whose records are keyed by scale type.
        /// </summary>
        public void EnviarIVAS(Balanza oBalanza_)
        {
            int iClientHandle = 0;
            try
            {
                this.oBalanza = oBalanza_;
                if (this.bOffline)
                {
                    EnviarIVAS(ref iClientHandle);
                    return;
                }
                else
                {
                    if (FuncionesCom.DatosComunes.TestearConexion(oBalanza.DirIPBalanza, oBalanza.PuertoRecepcion))
                    {
                        iClientHandle = FuncionesComunes.AbrirConexionCliente(oBalanza, this.Conexion, log, sRutaLogComDll);
                        EnviarIVAS(ref iClientHandle);
                        return;
                    }
                    else
                    {
                        log.GuardaLog("Error al testear la conexion con la balanza, IP:" + oBalanza.DirIPBalanza + " Puerto:" + oBalanza.PuertoRecepcion);
                        throw new AbrirConexionException();
                    }
                }
            }
            finally
            {
                FuncionesComunes.CerrarConexionCliente(ref iClientHandle, log, sRutaLogComDll);
                if (oConexion != null && oConexion.State != ConnectionState.Closed)
                {
                    oConexion.Close();
                }
            }
        }

        /// <summary>
        /// Picks the publicity sender from display and scale type, both offline and online. Any
        /// other combination sends nothing; online, the client is still opened and then closed in
        /// finally.
        /// </summary>
        public void EnviarPublicidad(Balanza oBalanza_)
        {
            int iClientHandle = 0;
            try
            {
                this.oBalanza = oBalanza_;
                if (this.bOffline)
                {
                    if (this.oBalanza.TipoDisplay == Balanza.TIPO_DISPLAY.ALFANUMERICA)
                    {
                        EnviarPublicidadAlfanumerica(ref iClientHandle);
                        return;
                    }
                    else if (this.oBalanza.TipoDisplay == Balanza.TIPO_DISPLAY.GRAFICA
                        && this.oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_L)
                    {
                        EnviarPublicidadGraficaSerieL(ref iClientHandle);
                        return;
                    }
                    else if (this.oBalanza.TipoDisplay == Balanza.TIPO_DISPLAY.GRAFICA
                        && this.oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H)
                    {
                        EnviarPublicidadGrafica500Simple(ref iClientHandle);
                        return;
                    }
                }
                else
                {
                    if (DatosComunes.TestearConexion(oBalanza.DirIPBalanza, oBalanza.PuertoRecepcion))
                    {
                        iClientHandle = FuncionesComunes.AbrirConexionCliente(oBalanza, this.Conexion, log, sRutaLogComDll);
                        if (this.oBalanza.TipoDisplay == Balanza.TIPO_DISPLAY.ALFANUMERICA)
                        {
                            EnviarPublicidadAlfanumerica(ref iClientHandle);
                            return;
                        }
                        else if (this.oBalanza.TipoDisplay == Balanza.TIPO_DISPLAY.GRAFICA
                            && this.oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_L)
                        {
                            EnviarPublicidadGraficaSerieL(ref iClientHandle);
                            return;
                        }
                        else if (this.oBalanza.TipoDisplay == Balanza.TIPO_DISPLAY.GRAFICA
                            && this.oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H)
                        {
                            EnviarPublicidadGrafica500Simple(ref iClientHandle);
                            return;
                        }
                    }
                    else
                    {
                        log.GuardaLog("Error al testear la conexion con la balanza, IP:" + oBalanza.DirIPBalanza + " Puerto:" + oBalanza.PuertoRecepcion);
                        throw new AbrirConexionException();
                    }
                }
            }
            finally
            {
                FuncionesComunes.CerrarConexionCliente(ref iClientHandle, log, sRutaLogComDll);
                if (oConexion != null && oConexion.State != ConnectionState.Closed)
                {
                    oConexion.Close();
                }
            }
        }

        /// <summary>
        /// Entry point for tares, sent either as one record per scale type or as a per-scale list.
        /// </summary>
        public void EnviarTaras(Balanza oBalanza_)
        {
            int iClientHandle = 0;
            try
            {
                this.oBalanza = oBalanza_;
                if (this.bOffline)
                {
                    EnviarTaras(ref iClientHandle);
                    return;
                }
                else
                {
                    if (FuncionesCom.DatosComunes.TestearConexion(oBalanza.DirIPBalanza, oBalanza.PuertoRecepcion))
                    {
                        iClientHandle = FuncionesComunes.AbrirConexionCliente(oBalanza, this.Conexion, log, sRutaLogComDll);
                        EnviarTaras(ref iClientHandle);
                        return;
                    }
                    else
                    {
                        log.GuardaLog("Error al testear la conexion con la balanza, IP:" + oBalanza.DirIPBalanza + " Puerto:" + oBalanza.PuertoRecepcion);
                        throw new AbrirConexionException();
                    }
                }
            }
            finally
            {
                FuncionesComunes.CerrarConexionCliente(ref iClientHandle, log, sRutaLogComDll);
                if (oConexion != null && oConexion.State != ConnectionState.Closed)
                {
                    oConexion.Close();
                }
            }
        }

        /// <summary>
        /// Row-based tare entry point. Offline, it falls back to the plain EnviarTaras, which
        /// ignores drDatos and desmarcar. Online, both are passed on, so unmarking can be limited
        /// to the given rows.
        /// </summary>
        public void EnviarTaras(Balanza oBalanza_, bool desmarcar, DataRow[] drDatos)
        {
            int iClientHandle = 0;
            try
            {
                this.oBalanza = oBalanza_;
                if (bOffline)
                {
                    EnviarTaras(ref iClientHandle);
                    return;
                }
                else
                {
                    if (DatosComunes.TestearConexion(oBalanza.DirIPBalanza, oBalanza.PuertoRecepcion))
                    {
                        iClientHandle = FuncionesComunes.AbrirConexionCliente(oBalanza, this.Conexion, log, sRutaLogComDll);
                        EnviarTaras(ref iClientHandle, desmarcar, drDatos);
                        return;
                    }
                    else
                    {
                        log.GuardaLog("Error al testear la conexion con la balanza, IP:" + oBalanza.DirIPBalanza + " Puerto:" + oBalanza.PuertoRecepcion);
                        throw new AbrirConexionException();
                    }
                }
            }
            finally
            {
                FuncionesComunes.CerrarConexionCliente(ref iClientHandle, log, sRutaLogComDll);
                if (oConexion != null && oConexion.State != ConnectionState.Closed)
                {
                    oConexion.Close();
                }
            }
        }

        /// <summary>
        /// Entry point for currencies. Unlike the full run, it does not check PC_CHINO.
        /// </summary>
        public void EnviarDivisas(Balanza oBalanza_)
        {
            int iClientHandle = 0;
            try
            {
                this.oBalanza = oBalanza_;
                if (this.bOffline)
                {
                    EnviarDivisas(ref iClientHandle);
                    return;
                }
                else
                {
                    if (DatosComunes.TestearConexion(oBalanza.DirIPBalanza, oBalanza.PuertoRecepcion))
                    {
                        iClientHandle = FuncionesComunes.AbrirConexionCliente(oBalanza, this.Conexion, log, sRutaLogComDll);
                        EnviarDivisas(ref iClientHandle);
                        return;
                    }
                    else
                    {
                        log.GuardaLog("Error al testear la conexion con la balanza, IP:" + oBalanza.DirIPBalanza + " Puerto:" + oBalanza.PuertoRecepcion);
                        throw new AbrirConexionException();
                    }
                }
            }
            finally
            {
                FuncionesComunes.CerrarConexionCliente(ref iClientHandle, log, sRutaLogComDll);
                if (oConexion != null && oConexion.State != ConnectionState.Closed)
                {
                    oConexion.Close();
                }
            }
        }

        /// <summary>
        /// Entry point for logos. Unlike the full run, it does not check DFS, and offline it passes
        /// desmarcar as false.
        /// </summary>
        public void EnviarLogos(Balanza oBalanza_, bool desmarcar)
        {
            int iClientHandle = 0;
            try
            {
                this.oBalanza = oBalanza_;
                if (bOffline)
                {
                    EnviarLogos(ref iClientHandle, false);
                    return;
                }
                else
                {
                    if (DatosComunes.TestearConexion(oBalanza.DirIPBalanza, oBalanza.PuertoRecepcion))
                    {
                        iClientHandle = FuncionesComunes.AbrirConexionCliente(oBalanza, this.Conexion, log, sRutaLogComDll);
                        EnviarLogos(ref iClientHandle, desmarcar);
                        return;
                    }
                    else
                    {
                        log.GuardaLog("Error al testear la conexion con la balanza, IP:" + oBalanza.DirIPBalanza + " Puerto:" + oBalanza.PuertoRecepcion);
                        throw new AbrirConexionException();
                    }
                }
            }
            finally
            {
                FuncionesComunes.CerrarConexionCliente(ref iClientHandle, log, sRutaLogComDll);
                if (oConexion != null && oConexion.State != ConnectionState.Closed)
                {
                    oConexion.Close();
                }
            }
        }

        /// <summary>
        /// Entry point for classes; the sender always starts from the first record.
        /// </summary>
        public void EnviarClases(Balanza oBalanza_)
        {
            int iClientHandle = 0;
            try
            {
                this.oBalanza = oBalanza_;
                if (this.bOffline)
                {
                    EnviarClases(ref iClientHandle);
                    return;
                }
                else
                {
                    if (DatosComunes.TestearConexion(oBalanza.DirIPBalanza, oBalanza.PuertoRecepcion))
                    {
                        iClientHandle = FuncionesComunes.AbrirConexionCliente(oBalanza, this.Conexion, log, sRutaLogComDll);
                        EnviarClases(ref iClientHandle);
                        return;
                    }
                    else
                    {
                        log.GuardaLog("Error al testear la conexion con la balanza, IP:" + oBalanza.DirIPBalanza + " Puerto:" + oBalanza.PuertoRecepcion);
                        throw new AbrirConexionException();
                    }
                }
            }
            finally
            {
                FuncionesComunes.CerrarConexionCliente(ref iClientHandle, log, sRutaLogComDll);
                if (oConexion != null && oConexion.State != ConnectionState.Closed)
                {
                    oConexion.Close();
                }
            }
        }

        /// <summary>
        /// Entry point for animals, whose sender steps back to a group start on resume.
        /// </summary>
        public void EnviarAnimales(Balanza oBalanza_)
        {
            int iClientHandle = 0;
            try
            {
                this.oBalanza = oBalanza_;
                if (this.bOffline)
                {
                    EnviarAnimales(ref iClientHandle);
                    return;
                }
                else
                {
                    if (DatosComunes.TestearConexion(oBalanza.DirIPBalanza, oBalanza.PuertoRecepcion))
                    {
                        iClientHandle = FuncionesComunes.AbrirConexionCliente(oBalanza, this.Conexion, log, sRutaLogComDll);
                        EnviarAnimales(ref iClientHandle);
                        return;
                    }
                    else
                    {
                        log.GuardaLog("Error al testear la conexion con la balanza, IP:" + oBalanza.DirIPBalanza + " Puerto:" + oBalanza.PuertoRecepcion);
                        throw new AbrirConexionException();
                    }
                }
            }
            finally
            {
                FuncionesComunes.CerrarConexionCliente(ref iClientHandle, log, sRutaLogComDll);
                if (oConexion != null && oConexion.State != ConnectionState.Closed)
                {
                    oConexion.Close();
                }
            }
        }

        /// <summary>
        /// Entry point for messages. HacerInicializacion never sends these; they exist only after
        /// GenerarRegistrosEnvioDatos is called with Tablas.Mensajes.
        /// </summary>
        public void EnviarMensajes(Balanza oBalanza_)
        {
            int iClientHandle = 0;
            try
            {
                this.oBalanza = oBalanza_;
                if (this.bOffline)
                {
                    EnviarMensajes(ref iClientHandle);
                    return;
                }
                else
                {
                    if (DatosComunes.TestearConexion(oBalanza.DirIPBalanza, oBalanza.PuertoRecepcion))
                    {
                        iClientHandle = FuncionesComunes.AbrirConexionCliente(oBalanza, this.Conexion, log, sRutaLogComDll);
                        EnviarMensajes(ref iClientHandle);
                        return;
                    }
                    else
                    {
                        log.GuardaLog("Error al testear la conexion con la balanza, IP:" + oBalanza.DirIPBalanza + " Puerto:" + oBalanza.PuertoRecepcion);
                        throw new AbrirConexionException();
                    }
                }
            }
            finally
            {
                FuncionesComunes.CerrarConexionCliente(ref iClientHandle, log, sRutaLogComDll);
                if (oConexion != null && oConexion.State != ConnectionState.Closed)
                {
                    oConexion.Close();
                }
            }
        }

        /// <summary>
        /// Entry point for loyalty points. Unlike the full run, it does not restrict sending to
        /// SERIE_H or D900 scales.
        /// </summary>
        public void EnviarPuntosFidelidad(Balanza oBalanza_)
        {
            int iClientHandle = 0;
            try
            {
                this.oBalanza = oBalanza_;
                if (this.bOffline)
                {
                    EnviarPuntosFidelidad(ref iClientHandle);
                    return;
                }
                else
                {
                    if (DatosComunes.TestearConexion(oBalanza.DirIPBalanza, oBalanza.PuertoRecepcion))
                    {
                        iClientHandle = FuncionesComunes.AbrirConexionCliente(oBalanza, this.Conexion, log, sRutaLogComDll);
                        EnviarPuntosFidelidad(ref iClientHandle);
                        return;
                    }
                    else
                    {
                        log.GuardaLog("Error al testear la conexion con la balanza, IP:" + oBalanza.DirIPBalanza + " Puerto:" + oBalanza.PuertoRecepcion);
                        throw new AbrirConexionException();
                    }
                }
            }
            finally
            {
                FuncionesComunes.CerrarConexionCliente(ref iClientHandle, log, sRutaLogComDll);
                if (oConexion != null && oConexion.State != ConnectionState.Closed)
                {
                    oConexion.Close();
                }
            }
        }

        /// <summary>
        /// Entry point for macros; offline sends pass desmarcar as false.
        /// </summary>
        public void EnviarMacros(Balanza oBalanza_, bool desmarcar)
        {
            int iClientHandle = 0;
            try
            {
                this.oBalanza = oBalanza_;
                if (this.bOffline)
                {
                    EnviarMacros(ref iClientHandle, false);
                    return;
                }
                else
                {
                    if (DatosComunes.TestearConexion(oBalanza.DirIPBalanza, oBalanza.PuertoRecepcion))
                    {
                        iClientHandle = FuncionesComunes.AbrirConexionCliente(oBalanza, this.Conexion, log, sRutaLogComDll);
                        EnviarMacros(ref iClientHandle, desmarcar);
                        return;
                    }
                    else
                    {
                        log.GuardaLog("Error al testear la conexion con la balanza, IP:" + oBalanza.DirIPBalanza + " Puerto:" + oBalanza.PuertoRecepcion);
                        throw new AbrirConexionException();
                    }
                }
            }
            finally
            {
                FuncionesComunes.CerrarConexionCliente(ref iClientHandle, log, sRutaLogComDll);
                if (oConexion != null && oConexion.State != ConnectionState.Closed)
                {
                    oConexion.Close();
                }
            }
        }

        /// <summary>
        /// Entry point for nutritional questions.
        /// </summary>
        public void EnviarPreguntasNutricionales(Balanza oBalanza_)
        {
            int iClientHandle = 0;
            try
            {
                this.oBalanza = oBalanza_;
                if (this.bOffline)
                {
                    EnviarPreguntasNutricionales(ref iClientHandle);
                    return;
                }
                else
                {
                    if (DatosComunes.TestearConexion(oBalanza.DirIPBalanza, oBalanza.PuertoRecepcion))
                    {
                        iClientHandle = FuncionesComunes.AbrirConexionCliente(oBalanza, this.Conexion, log, sRutaLogComDll);
                        EnviarPreguntasNutricionales(ref iClientHandle);
                        return;
                    }
                    else
                    {
                        log.GuardaLog("Error al testear la conexion con la balanza, IP:" + oBalanza.DirIPBalanza + " Puerto:" + oBalanza.PuertoRecepcion);
                        throw new AbrirConexionException();
                    }
                }
            }
            finally
            {
                FuncionesComunes.CerrarConexionCliente(ref iClientHandle, log, sRutaLogComDll);
                if (oConexion != null && oConexion.State != ConnectionState.Closed)
                {
                    oConexion.Close();
                }
            }
        }

        /// <summary>
        /// Entry point for ticket numbers, which HacerInicializacion never sends.
        /// </summary>
        public void EnviarNumeroTicket(Balanza oBalanza_)
        {
            int iClientHandle = 0;
            try
            {
                this.oBalanza = oBalanza_;
                if (this.bOffline)
                {
                    EnviarNumeroTicket(ref iClientHandle);
                    return;
                }
                else
                {
                    if (DatosComunes.TestearConexion(oBalanza.DirIPBalanza, oBalanza.PuertoRecepcion))
                    {
                        iClientHandle = FuncionesComunes.AbrirConexionCliente(oBalanza, this.Conexion, log, sRutaLogComDll);
                        EnviarNumeroTicket(ref iClientHandle);
                        return;
                    }
                    else
                    {
                        log.GuardaLog("Error al testear la conexion con la balanza, IP:" + oBalanza.DirIPBalanza + " Puerto:" + oBalanza.PuertoRecepcion);
                        throw new AbrirConexionException();
                    }
                }
            }
            finally
            {
                FuncionesComunes.CerrarConexionCliente(ref iClientHandle, log, sRutaLogComDll);
                if (oConexion != null && oConexion.State != ConnectionState.Closed)
                {
                    oConexion.Close();
                }
            }
        }

        /// <summary>
        /// Entry point for customers.
        /// </summary>
        public void EnviarClientes(Balanza oBalanza_)
        {
            int iClientHandle = 0;
            try
            {
                this.oBalanza = oBalanza_;
                if (this.bOffline)
                {
                    EnviarClientes(ref iClientHandle);
                    return;
                }
                else
                {
                    if (DatosComunes.TestearConexion(oBalanza.DirIPBalanza, oBalanza.PuertoRecepcion))
                    {
                        iClientHandle = FuncionesComunes.AbrirConexionCliente(oBalanza, this.Conexion, log, sRutaLogComDll);
                        EnviarClientes(ref iClientHandle);
                        return;
                    }
                    else
                    {
                        log.GuardaLog("Error al testear la conexion con la balanza, IP:" + oBalanza.DirIPBalanza + " Puerto:" + oBalanza.PuertoRecepcion);
                        throw new AbrirConexionException();
                    }
                }
            }
            finally
            {
                FuncionesComunes.CerrarConexionCliente(ref iClientHandle, log, sRutaLogComDll);
                if (oConexion != null && oConexion.State != ConnectionState.Closed)
                {
                    oConexion.Close();
                }
            }
        }

        /// <summary>
        /// Entry point for temporary offers.
        /// </summary>
        public void EnviarOfertasTemporales(Balanza oBalanza_)
        {
            int iClientHandle = 0;
            try
            {
                this.oBalanza = oBalanza_;
                if (this.bOffline)
                {
                    EnviarOfertasTemporales(ref iClientHandle);
                    return;
                }
                else
                {
                    if (DatosComunes.TestearConexion(oBalanza.DirIPBalanza, oBalanza.PuertoRecepcion))
                    {
                        iClientHandle = FuncionesComunes.AbrirConexionCliente(oBalanza, this.Conexion, log, sRutaLogComDll);
                        EnviarOfertasTemporales(ref iClientHandle);
                        return;
                    }
                    else
                    {
                        log.GuardaLog("Error al testear la conexion con la balanza, IP:" + oBalanza.DirIPBalanza + " Puerto:" + oBalanza.PuertoRecepcion);
                        throw new AbrirConexionException();
                    }
                }
            }
            finally
            {
                FuncionesComunes.CerrarConexionCliente(ref iClientHandle, log, sRutaLogComDll);
                if (oConexion != null && oConexion.State != ConnectionState.Closed)
                {
                    oConexion.Close();
                }
            }
        }

        /// <summary>
        /// Entry point for extended texts, which HacerInicializacion never sends. Its catch only
        /// rethrows, so callers see the same exceptions as with the other entry points.
        /// </summary>
        public void EnviarTextosExtendido(Balanza oBalanza_)
        {
            int iClientHandle = 0;
            try
            {
                this.oBalanza = oBalanza_;
                if (this.bOffline)
                {
                    EnviarTextosExtendido(ref iClientHandle);
                    return;
                }
                else
                {
                    if (DatosComunes.TestearConexion(oBalanza.DirIPBalanza, oBalanza.PuertoRecepcion))
                    {
                        iClientHandle = FuncionesComunes.AbrirConexionCliente(oBalanza, this.Conexion, log, sRutaLogComDll);
                        EnviarTextosExtendido(ref iClientHandle);
                        return;
                    }
                    else
                    {
                        log.GuardaLog("Error al testear la conexion con la balanza, IP:" + oBalanza.DirIPBalanza + " Puerto:" + oBalanza.PuertoRecepcion);
                        throw new AbrirConexionException();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                FuncionesComunes.CerrarConexionCliente(ref iClientHandle, log, sRutaLogComDll);
                if (oConexion != null && oConexion.State != ConnectionState.Closed)
                {
                    oConexion.Close();
                }
            }
        }

        /// <summary>
        /// Entry point for scale passwords, which HacerInicializacion never sends.
        /// </summary>
        public void EnviarPasswordsBalanza(Balanza oBalanza_)
        {
            int iClientHandle = 0;
            try
            {
                this.oBalanza = oBalanza_;
                if (this.bOffline)
                {
                    EnviarPasswordsBalanza(ref iClientHandle);
                    return;
                }
                else
                {
                    if (DatosComunes.TestearConexion(oBalanza.DirIPBalanza, oBalanza.PuertoRecepcion))
                    {
                        iClientHandle = FuncionesComunes.AbrirConexionCliente(oBalanza, this.Conexion, log, sRutaLogComDll);
                        EnviarPasswordsBalanza(ref iClientHandle);
                        return;
                    }
                    else
                    {
                        log.GuardaLog("Error al testear la conexion con la balanza, IP:" + oBalanza.DirIPBalanza + " Puerto:" + oBalanza.PuertoRecepcion);
                        throw new AbrirConexionException();
                    }
                }
            }
            finally
            {
                FuncionesComunes.CerrarConexionCliente(ref iClientHandle, log, sRutaLogComDll);
                if (oConexion != null && oConexion.State != ConnectionState.Closed)
                {
                    oConexion.Close();
                }
            }
        }

        /// <summary>
        /// Entry point for payment modes. Unlike the full run, it does not check DFS.
        /// </summary>
        public void EnviarModosPago(Balanza oBalanza_)
        {
            int iClientHandle = 0;
            try {
                this.oBalanza = oBalanza_;
                if (this.bOffline) {
                    EnviarModosPago(ref iClientHandle);
                    return;
                } else {
                    if (DatosComunes.TestearConexion(oBalanza.DirIPBalanza, oBalanza.PuertoRecepcion)) {
                        iClientHandle = FuncionesComunes.AbrirConexionCliente(oBalanza, this.Conexion, log, sRutaLogComDll);
                        EnviarModosPago(ref iClientHandle);
                        return;
                    } else {
                        log.GuardaLog("Error al testear la conexion con la balanza, IP:" + oBalanza.DirIPBalanza + " Puerto:" + oBalanza.PuertoRecepcion);
                        throw new AbrirConexionException();
                    }
                }
            } catch (Exception ex) {
                throw ex;
            } finally {
                FuncionesComunes.CerrarConexionCliente(ref iClientHandle, log, sRutaLogComDll);
                if (oConexion != null && oConexion.State != ConnectionState.Closed) {
                    oConexion.Close();
                }
            }
        }
        #endregion

        #region Métodos Estáticos para generar registros de inicialización + práctica PréCarga si se desea
        /// <summary>
        /// Builds every store using the default connection in ConfiguracionApp.CONEXION_UPICKER.
        /// </summary>
        public static void GenerarRegistrosInicializacion(List<Balanza> lstBalanzas, LogApp oLog)
        {
            GenerarRegistrosInicializacion(lstBalanzas, oLog, ConfiguracionApp.CONEXION_UPICKER);
        }

        /// <summary>
        /// Rebuilds the static stores for all given scales before any HacerInicializacion runs,
        /// with bSoloModificados false so whole tables are produced. DFS decides whether section
        /// barcode records and payment modes are built and whether logos are skipped. A store that
        /// is not rebuilt keeps its previous content, and each call replaces the stores for every
        /// instance.
        /// </summary>
        public static void GenerarRegistrosInicializacion(List<Balanza> lstBalanzas, LogApp oLog, IDbConnection oConexion_)
        {
            oHasRegistrosArticulos = Registros.GenerarRegistrosArticulos(lstBalanzas, false, oConexion_, oLog);
            // Adds further article records to the same table, passed by ref, after the main
            // article records.
            Registros.GenerarRegistrosArticulosVarios(ref oHasRegistrosArticulos, lstBalanzas, false, oConexion_, oLog);
            oHasRegistrosSegmentos = Registros.GenerarRegistrosSegmentos(lstBalanzas, false, oConexion_, oLog);
            oHasRegistrosVendedores = Registros.GenerarRegistrosVendedores(lstBalanzas, oConexion_, oLog);
            oHasRegistrosSecciones = Registros.GenerarRegistrosSecciones(lstBalanzas, false, oConexion_, oLog);
            if (DatosComunes.DFS)
            {
                oHasRegistrosSeccionesCodBarras = Registros.GenerarRegistrosSeccionesCodBarras(lstBalanzas, false, oConexion_, oLog);
            }
            oHasRegistrosIVAs = Registros.GenerarRegistrosIVAs(lstBalanzas, false, oConexion_, oLog);
            oHasRegistrosCodBarras = Registros.GenerarRegistrosCodBarras(lstBalanzas, false, oConexion_, oLog);
            oHasRegistrosTaras = Registros.GenerarRegistrosTaras(lstBalanzas, false, oConexion_, oLog);
            oHasRegistrosDivisas = Registros.GenerarRegistrosDivisas(lstBalanzas, false, oConexion_, oLog);
            if (!DatosComunes.DFS)
            {
                oHasRegistrosLogos = Registros.GenerarRegistrosLogos_EnBytes(lstBalanzas, false, oConexion_, oLog);
            }
            oHasRegistrosPublicidadAlfanumerica = Registros.GenerarRegistrosPublicidadAlfanumerica(lstBalanzas, false, oConexion_, oLog);
            oHasRegistrosPublicidadGraficaSerieL = Registros.GenerarRegistrosPublicidadGraficaSerieL(lstBalanzas, false, oConexion_, oLog);
            oHasRegistrosPublicidadGraficaSerie500 = Registros.GenerarRegistrosPublicidadGrafica500Simple(lstBalanzas, false, oConexion_, oLog);
            oHasRegistrosPuntosFidelidad = Registros.GenerarRegistrosPuntosFidelidad(lstBalanzas, false, oConexion_, oLog);
            oHasRegistrosClases = Registros.GenerarRegistrosClases(lstBalanzas, false, oConexion_, oLog);
            oHasRegistrosAnimales = Registros.GenerarRegistrosAnimales(lstBalanzas, false, oConexion_, oLog);
            oHasRegistrosDepartamentos = Registros.GenerarRegistrosDepartamentos(lstBalanzas, false, oConexion_, oLog);
            oHasRegistrosCabecerasTicket = Registros.GenerarRegistrosCabecerasTicket(lstBalanzas, false, oConexion_, oLog);
            oHasRegistrosRecetas = Registros.GenerarRegistrosRecetas(lstBalanzas, false, oConexion_, oLog);
            oHasRegistrosMacros = Registros.GenerarRegistrosMacros(lstBalanzas, false, oConexion_, oLog);
            oHasRegistrosPreguntasNutricionales = Registros.GenerarRegistrosPreguntasNutricionales(lstBalanzas, false, oConexion_, oLog);
            oHasRegistrosClientes = Registros.GenerarRegistrosClientes(lstBalanzas, false, oConexion_, oLog);
            oHasRegistrosOfertasTemporales = Registros.GenerarRegistrosOfertasTemporales(lstBalanzas, false, oConexion_, oLog);
            if (DatosComunes.DFS) {
                oHasRegistrosModosPago = Registros.GenerarRegistrosModosPago(lstBalanzas, false, oConexion_, oLog);
            }
        }

        /// <summary>
        /// Replaces only the logo store, using records built from the given rows.
        /// </summary>
        public static void GenerarRegistrosEnvioLogos(List<Balanza> lstBalanzas, DataRow[] drLogos, LogApp oLog, bool bOffline_)
        {
            oHasRegistrosLogos = Registros.GenerarRegistrosLogos_EnBytes(lstBalanzas, drLogos, ConfiguracionApp.CONEXION_UPICKER, oLog, bOffline_);
        }

        /// <summary>
        /// Rebuilds the store for one table, optionally from modified rows only. Default is treated
        /// as sellers. A table with no case here leaves every store unchanged.
        /// </summary>
        public static void GenerarRegistrosEnvioDatos(List<Balanza> lstBalanzas, Comunicador.Tablas oTabla, bool bSoloModificados, LogApp oLog)
        {
            switch (oTabla)
            {
                case Comunicador.Tablas.Articulos:
                    oHasRegistrosArticulos = Registros.GenerarRegistrosArticulos(lstBalanzas, bSoloModificados, ConfiguracionApp.CONEXION_UPICKER, oLog);
                    Registros.GenerarRegistrosArticulosVarios(ref oHasRegistrosArticulos, lstBalanzas, bSoloModificados, ConfiguracionApp.CONEXION_UPICKER, oLog);
                    break;
                case Comunicador.Tablas.CodigoBarras:
                    oHasRegistrosCodBarras = Registros.GenerarRegistrosCodBarras(lstBalanzas, bSoloModificados, ConfiguracionApp.CONEXION_UPICKER, oLog);
                    break;
                case Comunicador.Tablas.IVAs:
                    oHasRegistrosIVAs = Registros.GenerarRegistrosIVAs(lstBalanzas, bSoloModificados, ConfiguracionApp.CONEXION_UPICKER, oLog);
                    break;
                case Comunicador.Tablas.Secciones:
                    oHasRegistrosSecciones = Registros.GenerarRegistrosSecciones(lstBalanzas, bSoloModificados, ConfiguracionApp.CONEXION_UPICKER, oLog);
                    break;
                case Comunicador.Tablas.Default:
                case Comunicador.Tablas.Vendedores:
                    oHasRegistrosVendedores = Registros.GenerarRegistrosVendedores(lstBalanzas, ConfiguracionApp.CONEXION_UPICKER, oLog);
                    break;
                case Comunicador.Tablas.Taras:
                    oHasRegistrosTaras = Registros.GenerarRegistrosTaras(lstBalanzas, bSoloModificados, ConfiguracionApp.CONEXION_UPICKER, oLog);
                    break;
                case Comunicador.Tablas.Publicidad:
                    // All three publicity stores are rebuilt, because the variant is chosen later,
                    // per scale, from display and scale type.
                    oHasRegistrosPublicidadAlfanumerica = Registros.GenerarRegistrosPublicidadAlfanumerica(lstBalanzas, bSoloModificados, ConfiguracionApp.CONEXION_UPICKER, oLog);
                    oHasRegistrosPublicidadGraficaSerieL = Registros.GenerarRegistrosPublicidadGraficaSerieL(lstBalanzas, bSoloModificados, ConfiguracionApp.CONEXION_UPICKER, oLog);
                    oHasRegistrosPublicidadGraficaSerie500 = Registros.GenerarRegistrosPublicidadGrafica500Simple(lstBalanzas, bSoloModificados, ConfiguracionApp.CONEXION_UPICKER, oLog);
                    break;
                case Comunicador.Tablas.Divisas:
                    oHasRegistrosDivisas = Registros.GenerarRegistrosDivisas(lstBalanzas, bSoloModificados, ConfiguracionApp.CONEXION_UPICKER, oLog);
                    break;
                case Comunicador.Tablas.Logos:
                    oHasRegistrosLogos = Registros.GenerarRegistrosLogos_EnBytes(lstBalanzas, bSoloModificados, ConfiguracionApp.CONEXION_UPICKER, oLog);
                    break;
                case Comunicador.Tablas.Clases_Animal:
                    oHasRegistrosClases = Registros.GenerarRegistrosClases(lstBalanzas, bSoloModificados, ConfiguracionApp.CONEXION_UPICKER, oLog);
                    break;
                case Comunicador.Tablas.Animales:
                    oHasRegistrosAnimales = Registros.GenerarRegistrosAnimales(lstBalanzas, bSoloModificados, ConfiguracionApp.CONEXION_UPICKER, oLog);
                    break;
                case Comunicador.Tablas.PuntosFidelidad:
                    oHasRegistrosPuntosFidelidad = Registros.GenerarRegistrosPuntosFidelidad(lstBalanzas, bSoloModificados, ConfiguracionApp.CONEXION_UPICKER, oLog);
                    break;
                case Comunicador.Tablas.Departamentos:
                    oHasRegistrosDepartamentos = Registros.GenerarRegistrosDepartamentos(lstBalanzas, bSoloModificados, ConfiguracionApp.CONEXION_UPICKER, oLog);
                    break;
                case Comunicador.Tablas.Recetas:
                    oHasRegistrosRecetas = Registros.GenerarRegistrosRecetas(lstBalanzas, bSoloModificados, ConfiguracionApp.CONEXION_UPICKER, oLog);
                    break;
                case Comunicador.Tablas.PreguntasNutricionales:
                    oHasRegistrosPreguntasNutricionales = Registros.GenerarRegistrosPreguntasNutricionales(lstBalanzas, bSoloModificados, ConfiguracionApp.CONEXION_UPICKER, oLog);
                    break;
                case Comunicador.Tablas.OfertasTemporales:
                    oHasRegistrosOfertasTemporales = Registros.GenerarRegistrosOfertasTemporales(lstBalanzas, bSoloModificados, ConfiguracionApp.CONEXION_UPICKER, oLog);
                    break;
            }
        }

        /// <summary>
        /// Row-based variant that rebuilds one store from drDatos. It also covers tables the other
        /// overload does not, such as messages, ticket numbers, customers, passwords, configuration
        /// and payment modes.
        /// </summary>
        public static void GenerarRegistrosEnvioDatos(List<Balanza> lstBalanzas, Comunicador.Tablas oTabla, DataRow[] drDatos, LogApp oLog, bool bOffline_)
        {
            switch (oTabla)
            {
                case Comunicador.Tablas.Logos:
                    oHasRegistrosLogos = Registros.GenerarRegistrosLogos_EnBytes(lstBalanzas, drDatos, ConfiguracionApp.CONEXION_UPICKER, oLog, bOffline_);
                    break;
                case Comunicador.Tablas.Mensajes:
                    oHasRegistrosMensajes = Registros.GenerarRegistrosMensajes(lstBalanzas, drDatos, ConfiguracionApp.CONEXION_UPICKER, oLog);
                    break;
                case Comunicador.Tablas.Macros:
                    oHasRegistrosMacros = Registros.GenerarRegistrosMacros(lstBalanzas, drDatos, ConfiguracionApp.CONEXION_UPICKER, oLog);
                    break;
                case Comunicador.Tablas.Articulos:
                    oHasRegistrosArticulos = Registros.GenerarRegistrosArticulos(lstBalanzas, drDatos, ConfiguracionApp.CONEXION_UPICKER, oLog);
                    Registros.GenerarRegistrosArticulosVarios(ref oHasRegistrosArticulos, lstBalanzas, drDatos, ConfiguracionApp.CONEXION_UPICKER, oLog);
                    break;
                case Comunicador.Tablas.NumeroTicket:
                    oHasRegistrosNumeroTicket = Registros.GenerarRegistrosNumeroTicket(lstBalanzas, drDatos, ConfiguracionApp.CONEXION_UPICKER, oLog);
                    break;
                case Comunicador.Tablas.Animales:
                    oHasRegistrosAnimales = Registros.GenerarRegistrosAnimales(lstBalanzas, drDatos, ConfiguracionApp.CONEXION_UPICKER, oLog);
                    break;
                case Comunicador.Tablas.Clientes:
                    oHasRegistrosClientes = Registros.GenerarRegistrosClientes(lstBalanzas, drDatos, ConfiguracionApp.CONEXION_UPICKER, oLog);
                    break;
                case Comunicador.Tablas.PasswordsBalanza:
                    oHasRegistrosPasswordsBalanza = Registros.GenerarRegistrosPasswordsBalanza(lstBalanzas, drDatos, ConfiguracionApp.CONEXION_UPICKER, oLog);
                    break;
                case Comunicador.Tablas.Secciones:
                    oHasRegistrosSecciones = Registros.GenerarRegistrosSecciones(lstBalanzas, drDatos, ConfiguracionApp.CONEXION_UPICKER, oLog);
                    break;
                case Comunicador.Tablas.Recetas:
                    oHasRegistrosRecetas = Registros.GenerarRegistrosRecetas(lstBalanzas, drDatos, ConfiguracionApp.CONEXION_UPICKER, oLog);
                    break;
                case Comunicador.Tablas.PreguntasNutricionales:
                    oHasRegistrosPreguntasNutricionales = Registros.GenerarRegistrosPreguntasNutricionales(lstBalanzas, drDatos, ConfiguracionApp.CONEXION_UPICKER, oLog);
                    break;
                case Comunicador.Tablas.IVAs:
                    oHasRegistrosIVAs = Registros.GenerarRegistrosIVAs(lstBalanzas, drDatos, ConfiguracionApp.CONEXION_UPICKER, oLog);
                    break;
                case Comunicador.Tablas.Taras:
                    oHasRegistrosTaras = Registros.GenerarRegistrosTaras(lstBalanzas, drDatos, ConfiguracionApp.CONEXION_UPICKER, oLog);
                    break;
                case Comunicador.Tablas.Divisas:
                    oHasRegistrosDivisas = Registros.GenerarRegistrosDivisas(lstBalanzas, drDatos, ConfiguracionApp.CONEXION_UPICKER, oLog);
                    break;
                case Comunicador.Tablas.CodigoBarras:
                    oHasRegistrosCodBarras = Registros.GenerarRegistrosCodBarras(lstBalanzas, drDatos, ConfiguracionApp.CONEXION_UPICKER, oLog);
                    break;
                case Comunicador.Tablas.PuntosFidelidad:
                    oHasRegistrosPuntosFidelidad = Registros.GenerarRegistrosPuntosFidelidad(lstBalanzas, drDatos, ConfiguracionApp.CONEXION_UPICKER, oLog);
                    break;
                case Comunicador.Tablas.OfertasTemporales:
                    oHasRegistrosOfertasTemporales = Registros.GenerarRegistrosOfertasTemporales(lstBalanzas, drDatos, ConfiguracionApp.CONEXION_UPICKER, oLog);
                    break;
                case Comunicador.Tablas.Vendedores:
                    oHasRegistrosVendedores = Registros.GenerarRegistrosVendedores(lstBalanzas, drDatos, ConfiguracionApp.CONEXION_UPICKER, oLog);
                    break;
                case Comunicador.Tablas.Configuracion:
                    oHasRegistrosConfiguracion = Registros.GenerarRegistrosConfiguracion(lstBalanzas, drDatos, ConfiguracionApp.CONEXION_UPICKER, oLog);
                    break;
                case Comunicador.Tablas.ModosPago:
                    oHasRegistrosModosPago = Registros.GenerarRegistrosModosPago(lstBalanzas, drDatos, ConfiguracionApp.CONEXION_UPICKER, oLog);
                    break;
            }
        }

        /// <summary>
        /// Deletes, in one batch of statements, the per-scale tracking rows of every listed scale.
        /// The WHERE clause ORs one IdEmpresa/IdTienda/IdBalanza group per scale, with IdBalanza
        /// taken from IdBalanzaMaestra. Nothing runs for an empty list or when DFS is off.
        /// </summary>
        public static void DesmarcarRegistrosModificadosBalanzasInicializadas(List<Balanza> lstBalanzas, LogApp oLog)
        {
            if (lstBalanzas.Count > 0) {
                string strClausulaWhere = string.Empty;
                foreach (Balanza oBalanza in lstBalanzas) {
                    // Puts OR only between groups, never before the first; two scales give "(...)
                    // OR (...)".
                    if (!string.IsNullOrEmpty(strClausulaWhere)) {
                        strClausulaWhere += " OR ";
                    }
                    strClausulaWhere += "(IdEmpresa=" + oBalanza.IdEmpresa + " AND IdTienda=" + oBalanza.IdTienda + " AND IdBalanza=" + oBalanza.IdBalanzaMaestra + ")";
                }
                System.Text.StringBuilder oQuery = new System.Text.StringBuilder();
                if (DatosComunes.DFS) {
                    oQuery.Append("DELETE FROM dat_articulo_t_b WHERE " + strClausulaWhere + ";");
                    oQuery.Append("DELETE FROM dat_articulo_segmentos_t_b WHERE " + strClausulaWhere + ";");
                    oQuery.Append("DELETE FROM dat_seccion_t_b WHERE " + strClausulaWhere + ";");
                    oQuery.Append("DELETE FROM dat_iva_t_b WHERE " + strClausulaWhere + ";");
                    oQuery.Append("DELETE FROM dat_cod_barras_t_b WHERE " + strClausulaWhere + ";");
                    oQuery.Append("DELETE FROM dat_taras_t_b WHERE " + strClausulaWhere + ";");
                    oQuery.Append("DELETE FROM dat_divisas_t_b WHERE " + strClausulaWhere + ";");
                    if (!DatosComunes.DFS) {
                        oQuery.Append("DELETE FROM dat_logos_t_b WHERE " + strClausulaWhere + ";");
                    }
                    oQuery.Append("DELETE FROM dat_publicidad_alfanumerica_t_b WHERE " + strClausulaWhere + ";");
                    oQuery.Append("DELETE FROM dat_publicidad_grafica_t_b WHERE " + strClausulaWhere + ";");
                    oQuery.Append("DELETE FROM dat_publicidad_grafica_simple_t_b WHERE " + strClausulaWhere + ";");
                    oQuery.Append("DELETE FROM dat_puntos_fidelidad_t_b WHERE " + strClausulaWhere + ";");
                    oQuery.Append("DELETE FROM dat_clase_t_b WHERE " + strClausulaWhere + ";");
                    oQuery.Append("DELETE FROM dat_elem_asociado_t_b WHERE " + strClausulaWhere + ";");
                    oQuery.Append("DELETE FROM dat_ofertas_temporales_t_b WHERE " + strClausulaWhere + ";");
                    // All the statements go in one call on the default connection.
                    AccesoDatosGenerico.EjecutaNonQuery(ConfiguracionApp.CONEXION_UPICKER, oQuery.ToString());
                }
            }
        }
        #endregion

        #region Métodos privados
        /// <summary>
        /// Funcion que espera la llegada por ethernet del registro 30
        /// </summary>
        private bool RecogerRegistro30(ref int iClientHandle, ref int iServerHandle)
        {
            // Returns true once a record whose characters 2-3 are "30" is read from the server
            // socket. Any non-empty read undoes its loop step, so only empty reads use up the 5
            // attempts, or 15 for LP scales. If an empty read comes with the handle dropped to 0,
            // the socket is reopened with one retry, and the method gives up if that fails. Errors
            // are logged and give false.
            bool bCorrecto = false;

            try
            {
                // Reuses a server handle that FinDeDia left open; otherwise opens one, passing
                // bParar by ref so a cancel can end the wait.
                if (iServerHandle == 0) {
                    iServerHandle = FuncionesComunes.AbrirConexionServidor(this.oBalanza, this.Conexion, this.log, sRutaLogComDll, ref this.bParar);
                }

                if (iServerHandle > 0)
                {
                    int iReg30 = 5;
                    if (this.oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.LP)
                    {
                        iReg30 = 15;
                    }
                    for (int i = 0; i < iReg30 && !bCorrecto; i++)
                    {
                        string strTexto = FuncionesComunes.LeerRegistroDeBalanza(ref iServerHandle, this.oBalanza, this.Conexion, this.log, sRutaLogComDll, ref this.bParar, this.oComunicador);

                        if (!string.IsNullOrEmpty(strTexto))
                        {
                           log.GuardaLog("Registro leido: " + strTexto);
                            
                            // A non-empty read shorter than four characters throws in Substring,
                            // and the catch ends the wait with false.
                            if (strTexto.Substring(2, 2) == "30")
                            {
                                bCorrecto = true;
                            }

                            // Undoes the loop step, so reads with content do not use up attempts.
                            // After a "30", the !bCorrecto condition ends the loop instead.
                            i--;
                        }
                        else
                        {
                            // A zero handle after an empty read means the read helper dropped the
                            // socket. It is closed and reopened, with one more try if the first
                            // reopen fails.
                            if (iServerHandle == 0)
                            {
                                log.GuardaLog("Reabrimos socket servidor para recoger el registro 30");
                                FuncionesComunes.CerrarConexionServidor(ref iServerHandle, 1, log, sRutaLogComDll);    
                                iServerHandle = FuncionesComunes.AbrirConexionServidor(this.oBalanza, this.Conexion, this.log, sRutaLogComDll, ref this.bParar);
                                if (iServerHandle == 0)
                                {
                                    iServerHandle = FuncionesComunes.AbrirConexionServidor(this.oBalanza, this.Conexion, this.log, sRutaLogComDll, ref this.bParar);
                                }
                                if (iServerHandle == 0)
                                {
                                    break;
                                }
                            }
                            else
                            {
                                // The handle is still open but nothing arrived, so this attempt
                                // counts.
                                log.GuardaLog("No se ha recibido el registro 30.");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.GuardaLog("Error Function:RecogerRegistro30 --> " + ex.Message, ex.StackTrace);
            }

            return bCorrecto;
        }

        /// <summary>
        /// Same as the other article sender, including the 'L','2' step-back on resume and the rule
        /// for stamping the group. Only the unmarking differs: it passes drDatos, so only those
        /// rows are unmarked. The records themselves still come from the store built for the same
        /// rows.
        /// </summary>
        private void EnviarArticulos(ref int iClientHandle, bool desmarcar, DataRow[] drDatos)
        {
            this.tablaEnviada = Comunicador.Tablas.Articulos;
            if (oHasRegistrosArticulos[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra] != null)
            {
                List<byte[]> oLstRegistros = (List<byte[]>)oHasRegistrosArticulos[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra];
                while (indiceEnviado > 0)
                {
                    if (oLstRegistros.Count <= indiceEnviado || (oLstRegistros[indiceEnviado][2] == 'L' && oLstRegistros[indiceEnviado][3] == '2'))
                    {
                        break;
                    }
                    indiceEnviado--;
                }

                for (int i = indiceEnviado; i < oLstRegistros.Count; i++)
                {
                    try
                    {
                        byte[] byRegistro = oLstRegistros[i];
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.DireccionLogica), 0, byRegistro, 0, 2);
                        if (byRegistro[2] != 'T' && byRegistro[3] != 'E')
                        {
                            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.Grupo), 0, byRegistro, 4, 2);
                        }
                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, byRegistro, oBalanza, this.DirIPPC, log, bRutaLogComDll, this.bOffline,this.oComunicador);
                        if (bParar)
                        {
                            throw new ComunicacionesBalPC.Excepciones.CancelarException();
                        }
                    }
                    catch (ComunicacionesBalPC.Excepciones.CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (Excepciones.AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarArticulos" + " --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarArticulos --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarArticulos" + " --> " + ex.Message, ex.StackTrace);
                    }
                    this.indiceEnviado = i;
                    Thread.Sleep(10);
                }

                if (DatosComunes.DFS & desmarcar)
                {
                    ComienzoDeDia.DesmarcarArticulosModificados(oBalanza, Conexion, log, drDatos);
                    ComienzoDeDia.DesmarcarTextosExtendidoModificados(oBalanza, drDatos, Conexion, log);
                }
            }
            this.indiceEnviado = 0;
        }

        /// <summary>
        /// Sends the current scale's segment list from indiceEnviado, stamping address
        /// and group, with no step-back on resume. The index is reset before unmarking, and with
        /// DFS the modified segments are unmarked even when the list is empty.
        /// </summary>
        private void EnviarPreciosSegmento(ref int iClientHandle)
        {
            this.tablaEnviada = Comunicador.Tablas.PreciosSegmento;
            List<byte[]> lstRegistrosSegmentos = (List<byte[]>)oHasRegistrosSegmentos[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra] ?? new List<byte[]>();
            for (int i = this.indiceEnviado; i < lstRegistrosSegmentos.Count; i++)
            {
                try
                {
                    byte[] byRegistro = lstRegistrosSegmentos[i];
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.DireccionLogica), 0, byRegistro, 0, 2);
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.Grupo), 0, byRegistro, 4, 2);
                    FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, byRegistro, oBalanza, this.DirIPPC, log, bRutaLogComDll, this.bOffline,this.oComunicador);
                    if (bParar)
                    {
                        throw new ComunicacionesBalPC.Excepciones.CancelarException();
                    }
                }
                catch (ComunicacionesBalPC.Excepciones.CancelarException ex)
                {
                    throw ex;
                }
                catch (Excepciones.AbrirClienteExcepcion ex)
                {
                    log.GuardaLog("Error Function: " + "EnviarSegmentos" + " --> " + ex.Message, ex.StackTrace);
                    throw new Exception("Error al EnviarSegmentos --> " + ex.Message);
                }
                catch (Exception ex)
                {
                    log.GuardaLog("Error Function: " + "EnviarSegmentos" + " --> " + ex.Message, ex.StackTrace);
                }
                this.indiceEnviado = i;
                Thread.Sleep(10);
            }
            this.indiceEnviado = 0;
            if (DatosComunes.DFS)
            {
                ComienzoDeDia.DesmarcarSegmentosModificados(oBalanza, Conexion, log);
            }
        }

        /// <summary>
        /// Sends configuration records from the scale's list, stamping address and group. There is
        /// no unmarking step.
        /// </summary>
        private void EnviarConfiguracion(ref int iClientHandle)
        {
            this.tablaEnviada = Comunicador.Tablas.Configuracion;
            if (oHasRegistrosConfiguracion[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra] != null)
            {
                List<byte[]> oLstRegistros = (List<byte[]>)oHasRegistrosConfiguracion[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra];
                for (int i = indiceEnviado; i < oLstRegistros.Count; i++)
                {
                    try
                    {
                        byte[] byRegistro = oLstRegistros[i];
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.DireccionLogica), 0, byRegistro, 0, 2);
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.Grupo), 0, byRegistro, 4, 2);
                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, byRegistro, oBalanza, this.DirIPPC, log, bRutaLogComDll, this.bOffline, this.oComunicador);
                        if (bParar)
                        {
                            throw new ComunicacionesBalPC.Excepciones.CancelarException();
                        }
                    }
                    catch (ComunicacionesBalPC.Excepciones.CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (Excepciones.AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarConfiguracion" + " --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarConfiguracion --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarConfiguracion" + " --> " + ex.Message, ex.StackTrace);
                    }
                    this.indiceEnviado = i;
                    Thread.Sleep(10);
                }
            }
            this.indiceEnviado = 0;
        }

        /// <summary>
        /// Works in two passes. First the section list is sent from indiceEnviado. Then, with DFS
        /// set, every section barcode record is sent from the start without touching the index,
        /// which is already 0 by then. Unmarking needs both DFS and a section entry for the scale.
        /// </summary>
        private void EnviarSecciones(ref int iClientHandle)
        {
            this.tablaEnviada = Comunicador.Tablas.Secciones;
            if (oHasRegistrosSecciones[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra] != null)
            {
                List<byte[]> oLstRegistros = (List<byte[]>)oHasRegistrosSecciones[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra];
                for (int i = indiceEnviado; i < oLstRegistros.Count; i++)
                {
                    try
                    {
                        byte[] byRegistro = oLstRegistros[i];
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.DireccionLogica), 0, byRegistro, 0, 2);
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.Grupo), 0, byRegistro, 4, 2);
                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, byRegistro, oBalanza, this.DirIPPC, log, bRutaLogComDll, this.bOffline, this.oComunicador);
                        if (bParar)
                        {
                            throw new ComunicacionesBalPC.Excepciones.CancelarException();
                        }
                    }
                    catch (ComunicacionesBalPC.Excepciones.CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (Excepciones.AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarSecciones" + " --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarSecciones --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarSecciones" + " --> " + ex.Message, ex.StackTrace);
                    }
                    this.indiceEnviado = i;
                    Thread.Sleep(10);
                }
            }
            this.indiceEnviado = 0;

            // These records are stamped and sent like sections, but a cancel during this pass
            // leaves the index at 0.
            if (DatosComunes.DFS && oHasRegistrosSeccionesCodBarras[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra] != null)
            {
                foreach (byte[] byRegistro in (List<byte[]>)oHasRegistrosSeccionesCodBarras[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra])
                {
                    try
                    {
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.DireccionLogica), 0, byRegistro, 0, 2);
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.Grupo), 0, byRegistro, 4, 2);
                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, byRegistro, oBalanza, this.DirIPPC, log, bRutaLogComDll, this.bOffline, this.oComunicador);
                        if (bParar)
                        {
                            throw new ComunicacionesBalPC.Excepciones.CancelarException();
                        }
                    }
                    catch (ComunicacionesBalPC.Excepciones.CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (Excepciones.AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarSecciones" + " --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarSecciones --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarSecciones" + " --> " + ex.Message, ex.StackTrace);
                    }
                    Thread.Sleep(10);
                }
            }
            if (oHasRegistrosSecciones[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra] != null && DatosComunes.DFS)
            {
                ComienzoDeDia.DesmarcarSeccionesModificadas(oBalanza, Conexion, log);
            }
        }

        /// <summary>
        /// Taxes are stored per scale type, not per scale, so every scale of one type gets the same
        /// records, each restamped with its own address and group.
        /// </summary>
        private void EnviarIVAS(ref int iClientHandle)
        {
            this.tablaEnviada = Comunicador.Tablas.IVAs;
            if (oHasRegistrosIVAs[oBalanza.TipoBalanza] != null)
            {
                List<byte[]> oLstRegistros = (List<byte[]>)oHasRegistrosIVAs[oBalanza.TipoBalanza];
                for (int i = this.indiceEnviado; i < oLstRegistros.Count; i++)
                {
                    try
                    {
                        byte[] byRegistro = oLstRegistros[i];
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.DireccionLogica), 0, byRegistro, 0, 2);
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.Grupo), 0, byRegistro, 4, 2);
                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, byRegistro, oBalanza, this.DirIPPC, log, bRutaLogComDll, this.bOffline, this.oComunicador);
                        if (bParar)
                        {
                            throw new ComunicacionesBalPC.Excepciones.CancelarException();
                        }
                    }
                    catch (ComunicacionesBalPC.Excepciones.CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (Excepciones.AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarIVAs" + " --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarIVAs --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarIVAs" + " --> " + ex.Message, ex.StackTrace);
                    }
                    this.indiceEnviado = i;
                    Thread.Sleep(10);
                }
                if (FuncionesCom.DatosComunes.DFS)
                {
                    ComienzoDeDia.DesmarcarIVAsModificados(oBalanza, Conexion, log);
                }
            }
            this.indiceEnviado = 0;
        }

        /// <summary>
        /// Barcodes are keyed by scale type and unmarked afterwards when DFS is set.
        /// </summary>
        private void EnviarCodBarras(ref int iClientHandle)
        {
            this.tablaEnviada = Comunicador.Tablas.CodigoBarras;
            if (oHasRegistrosCodBarras[oBalanza.TipoBalanza] != null)
            {
                List<byte[]> oLstRegistros = (List<byte[]>)oHasRegistrosCodBarras[oBalanza.TipoBalanza];
                // On resume, the index steps back to the nearest record typed 'Z','3', or typed
                // 'L','V' with '0' at byte 6, so that group of records is sent again as a whole.
                while (indiceEnviado > 0)
                {
                    if (oLstRegistros.Count <= indiceEnviado || (oLstRegistros[indiceEnviado][2] == 'Z' && oLstRegistros[indiceEnviado][3] == '3') ||
                        ((oLstRegistros[indiceEnviado][2] == 'L' && oLstRegistros[indiceEnviado][3] == 'V') && (oLstRegistros[indiceEnviado][6] == '0')))
                    {
                        break;
                    }
                    indiceEnviado--;
                }

                for (int i = indiceEnviado; i < oLstRegistros.Count; i++)
                {
                    try
                    {
                        byte[] byRegistro = oLstRegistros[i];
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.DireccionLogica), 0, byRegistro, 0, 2);
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.Grupo), 0, byRegistro, 4, 2);
                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, byRegistro, oBalanza, this.DirIPPC, log, bRutaLogComDll, this.bOffline, this.oComunicador);
                        if (bParar)
                        {
                            throw new ComunicacionesBalPC.Excepciones.CancelarException();
                        }
                    }
                    catch (ComunicacionesBalPC.Excepciones.CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (Excepciones.AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarCodBarras" + " --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarCodBarras --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarCodBarras" + " --> " + ex.Message, ex.StackTrace);
                    }
                    this.indiceEnviado = i;
                    Thread.Sleep(10);
                }
                if (FuncionesCom.DatosComunes.DFS)
                {
                    ComienzoDeDia.DesmarcarCodBarrasModificados(oBalanza, Conexion, log);
                }
            }
            this.indiceEnviado = 0;
        }

        /// <summary>
        /// Two layouts are possible. A single byte[] stored under the scale type is sent as one
        /// record; otherwise the per-scale list goes through EnviarTarasLista. In the single-record
        /// path, the cancel check comes after the DFS unmarking.
        /// </summary>
        private void EnviarTaras(ref int iClientHandle)
        {
            this.tablaEnviada = Comunicador.Tablas.Taras;
            if (oHasRegistrosTaras[oBalanza.TipoBalanza] != null)
            {
                byte[] byRegistro = (byte[])oHasRegistrosTaras[oBalanza.TipoBalanza];
                Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(this.oBalanza.DireccionLogica), 0, byRegistro, 0, 2);
                Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(this.oBalanza.Grupo), 0, byRegistro, 4, 2);
                FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, byRegistro, oBalanza, this.DirIPPC, log, bRutaLogComDll, this.bOffline,this.oComunicador);
                if (FuncionesCom.DatosComunes.DFS)
                {
                    ComienzoDeDia.DesmarcarTarasModificados(oBalanza, Conexion, log);
                }
                if (bParar)
                {
                    throw new ComunicacionesBalPC.Excepciones.CancelarException();
                }
            }
            else
            {
                EnviarTarasLista(ref iClientHandle);
            }
            // Set here because EnviarTarasLista leaves the index at its last record.
            this.indiceEnviado = 0;
        }

        /// <summary>
        /// As EnviarTaras, but unmarking needs desmarcar too. In the list path, unmarking is
        /// limited to drDatos.
        /// </summary>
        private void EnviarTaras(ref int iClientHandle, bool desmarcar, DataRow[] drDatos)
        {
            this.tablaEnviada = Comunicador.Tablas.Taras;
            if (oHasRegistrosTaras[oBalanza.TipoBalanza] != null)
            {
                byte[] byRegistro = (byte[])oHasRegistrosTaras[oBalanza.TipoBalanza];
                Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(this.oBalanza.DireccionLogica), 0, byRegistro, 0, 2);
                Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(this.oBalanza.Grupo), 0, byRegistro, 4, 2);
                FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, byRegistro, oBalanza, this.DirIPPC, log, bRutaLogComDll, this.bOffline,this.oComunicador);
                if (DatosComunes.DFS & desmarcar)
                {
                    ComienzoDeDia.DesmarcarTarasModificados(oBalanza, Conexion, log);
                }
                if (bParar)
                {
                    throw new ComunicacionesBalPC.Excepciones.CancelarException();
                }
            }
            else
            {
                EnviarTarasLista(ref iClientHandle, desmarcar, drDatos);
            }
            this.indiceEnviado = 0;
        }

        /// <summary>
        /// List form of the tare send, keyed by scale. It does not reset indiceEnviado itself; both
        /// EnviarTaras overloads do that after it returns.
        /// </summary>
        private void EnviarTarasLista(ref int iClientHandle)
        {
            this.tablaEnviada = Comunicador.Tablas.Taras;
            string idBalanza = oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra;
            if (oHasRegistrosTaras[idBalanza] != null)
            {
                List<byte[]> oLstRegistros = (List<byte[]>)oHasRegistrosTaras[idBalanza];
                for (int i = this.indiceEnviado; i < oLstRegistros.Count; i++)
                {
                    try
                    {
                        byte[] byRegistro = oLstRegistros[i];
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(this.oBalanza.DireccionLogica), 0, byRegistro, 0, 2);
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(this.oBalanza.Grupo), 0, byRegistro, 4, 2);
                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, byRegistro, oBalanza, this.DirIPPC, log, bRutaLogComDll, this.bOffline, this.oComunicador);
                        if (bParar)
                        {
                            throw new ComunicacionesBalPC.Excepciones.CancelarException();
                        }
                    }
                    catch (ComunicacionesBalPC.Excepciones.CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (Excepciones.AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarTaras" + " --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarTaras --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarTaras" + " --> " + ex.Message, ex.StackTrace);
                    }
                    this.indiceEnviado = i;
                    Thread.Sleep(10);
                }
                if (FuncionesCom.DatosComunes.DFS)
                {
                    ComienzoDeDia.DesmarcarTarasModificados(oBalanza, Conexion, log);
                }
            }
        }

        /// <summary>
        /// Row-based list form: unmarking runs only with DFS and desmarcar, and only for the given
        /// rows.
        /// </summary>
        private void EnviarTarasLista(ref int iClientHandle, bool desmarcar, DataRow[] drDatos)
        {
            this.tablaEnviada = Comunicador.Tablas.Taras;
            string idBalanza = oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra;
            if (oHasRegistrosTaras[idBalanza] != null)
            {
                List<byte[]> oLstRegistros = (List<byte[]>)oHasRegistrosTaras[idBalanza];
                for (int i = this.indiceEnviado; i < oLstRegistros.Count; i++)
                {
                    try
                    {
                        byte[] byRegistro = oLstRegistros[i];
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(this.oBalanza.DireccionLogica), 0, byRegistro, 0, 2);
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(this.oBalanza.Grupo), 0, byRegistro, 4, 2);
                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, byRegistro, oBalanza, this.DirIPPC, log, bRutaLogComDll, this.bOffline, this.oComunicador);
                        if (bParar)
                        {
                            throw new ComunicacionesBalPC.Excepciones.CancelarException();
                        }
                    }
                    catch (ComunicacionesBalPC.Excepciones.CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (Excepciones.AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarTaras" + " --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarTaras --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarTaras" + " --> " + ex.Message, ex.StackTrace);
                    }
                    this.indiceEnviado = i;
                    Thread.Sleep(10);
                }
                if (FuncionesCom.DatosComunes.DFS & desmarcar)
                {
                    ComienzoDeDia.DesmarcarTarasModificados(oBalanza, Conexion, log, drDatos);
                }
            }
        }

        /// <summary>
        /// Currencies are keyed by scale type.
        /// </summary>
        private void EnviarDivisas(ref int iClientHandle)
        {
            this.tablaEnviada = Comunicador.Tablas.Divisas;
            if (oHasRegistrosDivisas[oBalanza.TipoBalanza] != null)
            {
                List<byte[]> oLstRegistros = (List<byte[]>)oHasRegistrosDivisas[oBalanza.TipoBalanza];
                // On resume, the index steps back to the nearest record with '0' at byte 7, so
                // that group is sent again as a whole.
                while (indiceEnviado > 0)
                {
                    if (oLstRegistros.Count <= indiceEnviado || oLstRegistros[indiceEnviado][7] == '0')
                    {
                        break;
                    }
                    indiceEnviado--;
                }

                for (int i = indiceEnviado; i < oLstRegistros.Count; i++)
                {
                    try
                    {
                        byte[] byRegistro = oLstRegistros[i];
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.DireccionLogica), 0, byRegistro, 0, 2);
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.Grupo), 0, byRegistro, 4, 2);
                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, byRegistro, oBalanza, this.DirIPPC, log, bRutaLogComDll, this.bOffline, this.oComunicador);
                        if (bParar)
                        {
                            throw new ComunicacionesBalPC.Excepciones.CancelarException();
                        }
                    }
                    catch (ComunicacionesBalPC.Excepciones.CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (Excepciones.AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarDivisas" + " --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarDivisas --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarDivisas" + " --> " + ex.Message, ex.StackTrace);
                    }
                    this.indiceEnviado = i;
                    Thread.Sleep(10);
                }
                if (FuncionesCom.DatosComunes.DFS)
                {
                    ComienzoDeDia.DesmarcarDivisasModificados(oBalanza, Conexion, log);
                }
            }
            this.indiceEnviado = 0;
        }

        /// <summary>
        /// Always starts at record 0 whatever indiceEnviado holds. Records are sent exactly as
        /// stored, with no address or group stamping. PonerIdiomaES is active for the whole loop,
        /// and PonerIdiomaOriginal is restored on normal end, on a cancel and on a client-open
        /// error. Errors on single records are logged and skipped, and the pause is 1 ms instead of
        /// 10.
        /// </summary>
        private void EnviarLogos(ref int iClientHandle, bool desmarcar)
        {
            string idBalanza = oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra;
            this.tablaEnviada = Comunicador.Tablas.Logos;
            if (oHasRegistrosLogos[idBalanza] != null)
            {
                Comunicador.PonerIdiomaES();
                List<byte[]> oLstRegistros = (List<byte[]>)oHasRegistrosLogos[idBalanza];
                for (int i = 0; i < oLstRegistros.Count; i++)
                {
                    try
                    {
                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, oLstRegistros[i], oBalanza, this.DirIPPC, log, bRutaLogComDll, this.bOffline, this.oComunicador);
                        if (bParar)
                        {
                            throw new ComunicacionesBalPC.Excepciones.CancelarException();
                        }
                    }
                    catch (ComunicacionesBalPC.Excepciones.CancelarException ex)
                    {
                        Comunicador.PonerIdiomaOriginal();
                        throw ex;
                    }
                    catch (Excepciones.AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarLogos" + " --> " + ex.Message, ex.StackTrace);
                        Comunicador.PonerIdiomaOriginal();
                        throw new Exception("Error al EnviarLogos --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarLogos" + " --> " + ex.Message, ex.StackTrace);
                    }
                    this.indiceEnviado = i;
                    Thread.Sleep(1);
                }
                Comunicador.PonerIdiomaOriginal();
                if (DatosComunes.DFS & desmarcar)
                {
                    ComienzoDeDia.DesmarcarLogosModificados(oBalanza, Conexion, log);
                }
            }
            this.indiceEnviado = 0;
        }

        /// <summary>
        /// Sends alphanumeric publicity from the scale's list, stamping address and group, and
        /// unmarks when DFS is set.
        /// </summary>
        private void EnviarPublicidadAlfanumerica(ref int iClientHandle)
        {
            this.tablaEnviada = Comunicador.Tablas.Publicidad;
            string idBalanza = oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra;
            if (oHasRegistrosPublicidadAlfanumerica[idBalanza] != null)
            {
                List<byte[]> oLstRegistros = (List<byte[]>)oHasRegistrosPublicidadAlfanumerica[idBalanza];
                for (int i = indiceEnviado; i < oLstRegistros.Count; i++)
                {
                    try
                    {
                        byte[] byRegistro = oLstRegistros[i];
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.DireccionLogica), 0, byRegistro, 0, 2);
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.Grupo), 0, byRegistro, 4, 2);
                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, byRegistro, oBalanza, this.DirIPPC, log, bRutaLogComDll, this.bOffline, this.oComunicador);
                        if (bParar)
                        {
                            throw new ComunicacionesBalPC.Excepciones.CancelarException();
                        }
                    }
                    catch (ComunicacionesBalPC.Excepciones.CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (Excepciones.AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarPublicidadAlfanumerica" + " --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarPublicidadAlfanumerica --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarPublicidadAlfanumerica" + " --> " + ex.Message, ex.StackTrace);
                    }
                    this.indiceEnviado = i;
                    Thread.Sleep(10);
                }
                if (FuncionesCom.DatosComunes.DFS)
                {
                    ComienzoDeDia.DesmarcarPublicidadAlfanumericaModificados(oBalanza, Conexion, log);
                }
            }
            this.indiceEnviado = 0;
        }

        /// <summary>
        /// Sends graphic publicity for SERIE_L scales, stamping address and group, and unmarks when
        /// DFS is set.
        /// </summary>
        private void EnviarPublicidadGraficaSerieL(ref int iClientHandle)
        {
            this.tablaEnviada = Comunicador.Tablas.Publicidad;
            string idBalanza = oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra;
            if (oHasRegistrosPublicidadGraficaSerieL[idBalanza] != null)
            {
                List<byte[]> oLstRegistros = (List<byte[]>)oHasRegistrosPublicidadGraficaSerieL[idBalanza];
                for (int i = indiceEnviado; i < oLstRegistros.Count; i++)
                {
                    try
                    {
                        byte[] byRegistro = oLstRegistros[i];
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.DireccionLogica), 0, byRegistro, 0, 2);
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.Grupo), 0, byRegistro, 4, 2);
                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, byRegistro, oBalanza, this.DirIPPC, log, bRutaLogComDll, this.bOffline, this.oComunicador);
                        if (bParar)
                        {
                            throw new ComunicacionesBalPC.Excepciones.CancelarException();
                        }
                    }
                    catch (ComunicacionesBalPC.Excepciones.CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (Excepciones.AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarPublicidadGrafica" + " --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarPublicidadGrafica --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarPublicidadGrafica" + " --> " + ex.Message, ex.StackTrace);
                    }
                    this.indiceEnviado = i;
                    Thread.Sleep(10);
                }
                if (FuncionesCom.DatosComunes.DFS)
                {
                    ComienzoDeDia.DesmarcarPublicidadGraficaSerieLModificados(oBalanza, Conexion, log);
                }
            }
            this.indiceEnviado = 0;
        }

        /// <summary>
        /// This store holds strings. Each one is rebuilt from the scale address, the original
        /// characters 2-3, the scale group and everything from position 6 on, then sent through the
        /// string overload. For example, address "12" and group "05" turn "00XY99rest" into
        /// "12XY05rest". A string shorter than 6 characters fails in Substring and is logged and
        /// skipped.
        /// </summary>
        private void EnviarPublicidadGrafica500Simple(ref int iClientHandle)
        {
            this.tablaEnviada = Comunicador.Tablas.Publicidad;
            string idBalanza = oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra;
            if (oHasRegistrosPublicidadGraficaSerie500[idBalanza] != null)
            {
                List<string> oLstRegistros = (List<string>)oHasRegistrosPublicidadGraficaSerie500[idBalanza];
                for (int i = indiceEnviado; i < oLstRegistros.Count; i++)
                {
                    try
                    {
                        string strRegistro = oLstRegistros[i];
                        strRegistro = oBalanza.DireccionLogica + strRegistro.Substring(2, 2) + oBalanza.Grupo + strRegistro.Substring(6, strRegistro.Length - 6);
                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, strRegistro, oBalanza, this.DirIPPC, log, bRutaLogComDll, this.bOffline, this.oComunicador);
                        if (bParar)
                        {
                            throw new ComunicacionesBalPC.Excepciones.CancelarException();
                        }
                    }
                    catch (ComunicacionesBalPC.Excepciones.CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (Excepciones.AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarPublicidadGrafica500Simple" + " --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarPublicidadGrafica500Simple --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarPublicidadGrafica500Simple" + " --> " + ex.Message, ex.StackTrace);
                    }
                    this.indiceEnviado = i;
                    Thread.Sleep(10);
                }
                if (FuncionesCom.DatosComunes.DFS)
                {
                    ComienzoDeDia.DesmarcarPublicidadGrafica500SimpleModificados(oBalanza, Conexion, log);
                }
            }
            this.indiceEnviado = 0;
        }

        /// <summary>
        /// Loyalty points are keyed by scale type. In a full run, only SERIE_H and D900 scales
        /// reach this sender.
        /// </summary>
        private void EnviarPuntosFidelidad(ref int iClientHandle)
        {
            this.tablaEnviada = Comunicador.Tablas.PuntosFidelidad;
            if (oHasRegistrosPuntosFidelidad[oBalanza.TipoBalanza] != null)
            {
                List<byte[]> oLstRegistros = (List<byte[]>)oHasRegistrosPuntosFidelidad[oBalanza.TipoBalanza];
                for (int i = this.indiceEnviado; i < oLstRegistros.Count; i++)
                {
                    try
                    {
                        byte[] byRegistro = oLstRegistros[i];
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.DireccionLogica), 0, byRegistro, 0, 2);
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.Grupo), 0, byRegistro, 4, 2);
                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, byRegistro, oBalanza, this.DirIPPC, log, bRutaLogComDll, this.bOffline, this.oComunicador);
                        if (bParar)
                        {
                            throw new ComunicacionesBalPC.Excepciones.CancelarException();
                        }
                    }
                    catch (ComunicacionesBalPC.Excepciones.CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (Excepciones.AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarPuntosFidelidad" + " --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarPuntosFidelidad --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarPuntosFidelidad" + " --> " + ex.Message, ex.StackTrace);
                    }
                    this.indiceEnviado = i;
                    Thread.Sleep(10);
                }
                if (FuncionesCom.DatosComunes.DFS)
                {
                    ComienzoDeDia.DesmarcarPuntosFidelidadModificados(oBalanza, Conexion, log);
                }
            }
            this.indiceEnviado = 0;
        }

        /// <summary>
        /// Always starts from record 0 and ignores any resume index, although it still records the
        /// index after each send.
        /// </summary>
        private void EnviarClases(ref int iClientHandle)
        {
            this.tablaEnviada = Comunicador.Tablas.Clases_Animal;
            string idBalanza = oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra;
            if (oHasRegistrosClases[idBalanza] != null)
            {
                List<byte[]> oLstRegistros = (List<byte[]>)oHasRegistrosClases[idBalanza];
                for (int i = 0; i < oLstRegistros.Count; i++)
                {
                    try
                    {
                        byte[] byRegistro = oLstRegistros[i];
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.DireccionLogica), 0, byRegistro, 0, 2);
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.Grupo), 0, byRegistro, 4, 2);
                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, byRegistro, oBalanza, this.DirIPPC, log, bRutaLogComDll, this.bOffline, this.oComunicador);
                        if (bParar)
                        {
                            throw new ComunicacionesBalPC.Excepciones.CancelarException();
                        }
                    }
                    catch (ComunicacionesBalPC.Excepciones.CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (Excepciones.AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarClases" + " --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarClases --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarClases" + " --> " + ex.Message, ex.StackTrace);
                    }
                    this.indiceEnviado = i;
                    Thread.Sleep(10);
                }
                if (FuncionesCom.DatosComunes.DFS)
                {
                    ComienzoDeDia.DesmarcarClasesModificados(oBalanza, Conexion, log);
                }
            }
            this.indiceEnviado = 0;
        }

        /// <summary>
        /// Animals are keyed by scale and unmarked afterwards when DFS is set.
        /// </summary>
        private void EnviarAnimales(ref int iClientHandle)
        {
            this.tablaEnviada = Comunicador.Tablas.Animales;
            string idBalanza = oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra;
            if (oHasRegistrosAnimales[idBalanza] != null)
            {
                List<byte[]> oLstRegistros = (List<byte[]>)oHasRegistrosAnimales[idBalanza];
                // On resume, the index steps back to the nearest record typed 'B','0', so that
                // group is sent again as a whole.
                while (indiceEnviado > 0)
                {
                    if (oLstRegistros.Count <= indiceEnviado || (oLstRegistros[indiceEnviado][2] == 'B' && oLstRegistros[indiceEnviado][3] == '0'))
                    {
                        break;
                    }
                    indiceEnviado--;
                }

                for (int i = indiceEnviado; i < oLstRegistros.Count; i++)
                {
                    try
                    {
                        byte[] byRegistro = oLstRegistros[i];
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.DireccionLogica), 0, byRegistro, 0, 2);
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.Grupo), 0, byRegistro, 4, 2);
                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, byRegistro, oBalanza, this.DirIPPC, log, bRutaLogComDll, this.bOffline, this.oComunicador);
                        if (bParar)
                        {
                            throw new ComunicacionesBalPC.Excepciones.CancelarException();
                        }
                    }
                    catch (ComunicacionesBalPC.Excepciones.CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (Excepciones.AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarAnimales" + " --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarAnimales --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarAnimales" + " --> " + ex.Message, ex.StackTrace);
                    }
                    this.indiceEnviado = i;
                    Thread.Sleep(10);
                }
                if (FuncionesCom.DatosComunes.DFS)
                {
                    ComienzoDeDia.DesmarcarAnimalesModificados(oBalanza, Conexion, log);
                }
            }
            this.indiceEnviado = 0;
        }

        /// <summary>
        /// Departments are keyed by scale type. The DFS unmarking is called without a scale, so it
        /// is not limited to this one.
        /// </summary>
        private void EnviarDepartamentos(ref int iClientHandle)
        {
            this.tablaEnviada = Comunicador.Tablas.Departamentos;
            if (oHasRegistrosDepartamentos[oBalanza.TipoBalanza] != null)
            {
                List<byte[]> oLstRegistros = (List<byte[]>)oHasRegistrosDepartamentos[oBalanza.TipoBalanza];
                for (int i = indiceEnviado; i < oLstRegistros.Count; i++)
                {
                    try
                    {
                        byte[] byRegistro = oLstRegistros[i];
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.DireccionLogica), 0, byRegistro, 0, 2);
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.Grupo), 0, byRegistro, 4, 2);
                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, byRegistro, oBalanza, this.DirIPPC, log, bRutaLogComDll, this.bOffline, this.oComunicador);
                        if (bParar)
                        {
                            throw new ComunicacionesBalPC.Excepciones.CancelarException();
                        }
                    }
                    catch (ComunicacionesBalPC.Excepciones.CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (Excepciones.AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarDepartamentos" + " --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarDepartamentos --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarDepartamentos" + " --> " + ex.Message, ex.StackTrace);
                    }
                    this.indiceEnviado = i;
                    Thread.Sleep(10);
                }
                if (FuncionesCom.DatosComunes.DFS)
                {
                    ComienzoDeDia.DesmarcarDepartamentosModificados(Conexion, log);
                }
            }
            this.indiceEnviado = 0;
        }

        /// <summary>
        /// Sends ticket headers from the scale's list, stamping address and group, and unmarks when
        /// DFS is set.
        /// </summary>
        private void EnviarCabecerasTicket(ref int iClientHandle)
        {
            this.tablaEnviada = Comunicador.Tablas.CabecerasTicket;
            if (oHasRegistrosCabecerasTicket[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra] != null)
            {
                List<byte[]> oLstRegistros = (List<byte[]>)oHasRegistrosCabecerasTicket[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra];
                for (int i = indiceEnviado; i < oLstRegistros.Count; i++)
                {
                    try
                    {
                        byte[] byRegistro = oLstRegistros[i];
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.DireccionLogica), 0, byRegistro, 0, 2);
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.Grupo), 0, byRegistro, 4, 2);
                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, byRegistro, oBalanza, this.DirIPPC, log, bRutaLogComDll, this.bOffline, this.oComunicador);
                        if (bParar)
                        {
                            throw new ComunicacionesBalPC.Excepciones.CancelarException();
                        }
                    }
                    catch (ComunicacionesBalPC.Excepciones.CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (Excepciones.AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarCabecerasTicket" + " --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarCabecerasTicket --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarCabecerasTicket" + " --> " + ex.Message, ex.StackTrace);
                    }
                    this.indiceEnviado = i;
                    Thread.Sleep(10);
                }
                if (FuncionesCom.DatosComunes.DFS)
                {
                    ComienzoDeDia.DesmarcarCabecerasTicketModificadas(oBalanza, Conexion, log);
                }
            }
            this.indiceEnviado = 0;
        }

        /// <summary>
        /// Recipes are keyed by scale and unmarked afterwards when DFS is set.
        /// </summary>
        private void EnviarRecetas(ref int iClientHandle)
        {
            this.tablaEnviada = Comunicador.Tablas.Recetas;
            if (oHasRegistrosRecetas[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra] != null)
            {
                List<byte[]> oLstRegistros = (List<byte[]>)oHasRegistrosRecetas[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra];
                // On resume, the index steps back to the nearest record typed 'L','B', or typed
                // 'L','C' with '0','1' at bytes 8-9, so that recipe is sent again from its start.
                while (indiceEnviado > 0)
                {
                    if (oLstRegistros.Count <= indiceEnviado || (oLstRegistros[indiceEnviado][2] == 'L' && oLstRegistros[indiceEnviado][3] == 'B') ||
                        (oLstRegistros[indiceEnviado][2] == 'L' && oLstRegistros[indiceEnviado][3] == 'C' && oLstRegistros[indiceEnviado][8] == '0' && oLstRegistros[indiceEnviado][9] == '1'))
                    {
                        break;
                    }
                    indiceEnviado--;
                }

                for (int i = indiceEnviado; i < oLstRegistros.Count; i++)
                {
                    try
                    {
                        byte[] byRegistro = oLstRegistros[i];
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.DireccionLogica), 0, byRegistro, 0, 2);
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.Grupo), 0, byRegistro, 4, 2);
                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, byRegistro, oBalanza, this.DirIPPC, log, bRutaLogComDll, this.bOffline, this.oComunicador);
                        if (bParar)
                        {
                            throw new ComunicacionesBalPC.Excepciones.CancelarException();
                        }
                    }
                    catch (ComunicacionesBalPC.Excepciones.CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (Excepciones.AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarRecetas" + " --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarRecetas --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarRecetas" + " --> " + ex.Message, ex.StackTrace);
                    }
                    this.indiceEnviado = i;
                    Thread.Sleep(10);
                }
                if (FuncionesCom.DatosComunes.DFS)
                {
                    ComienzoDeDia.DesmarcarRecetasModificadas(oBalanza, Conexion, log);
                }
            }
            this.indiceEnviado = 0;
        }

        /// <summary>
        /// Only the address is stamped, and the group bytes stay as generated. Unmarking needs both
        /// DFS and desmarcar.
        /// </summary>
        private void EnviarMacros(ref int iClientHandle, bool desmarcar)
        {
            this.tablaEnviada = Comunicador.Tablas.Macros;
            if (oHasRegistrosMacros[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra] != null)
            {
                List<byte[]> oLstRegistros = (List<byte[]>)oHasRegistrosMacros[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra];
                // On resume, the index steps back to the nearest record typed 'M','5'.
                while (indiceEnviado > 0)
                {
                    if (oLstRegistros.Count <= indiceEnviado ||
                        (oLstRegistros[indiceEnviado][2] == 'M' && oLstRegistros[indiceEnviado][3] == '5'))
                    {
                        break;
                    }
                    indiceEnviado--;
                }

                for (int i = indiceEnviado; i < oLstRegistros.Count; i++)
                {
                    try
                    {
                        byte[] byRegistro = oLstRegistros[i];
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.DireccionLogica), 0, byRegistro, 0, 2);
                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, byRegistro, oBalanza, this.DirIPPC, log, bRutaLogComDll, this.bOffline, this.oComunicador);
                        if (bParar)
                        {
                            throw new ComunicacionesBalPC.Excepciones.CancelarException();
                        }
                    }
                    catch (ComunicacionesBalPC.Excepciones.CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (Excepciones.AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarMacros" + " --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarMacros --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarMacros" + " --> " + ex.Message, ex.StackTrace);
                    }
                    this.indiceEnviado = i;
                    Thread.Sleep(10);
                }
                if (FuncionesCom.DatosComunes.DFS & desmarcar)
                {
                    ComienzoDeDia.DesmarcarMacrosModificadas(oBalanza, Conexion, log);
                }
            }
            this.indiceEnviado = 0;
        }

        /// <summary>
        /// The index is reset before unmarking, and unmarking needs both DFS and an entry for the
        /// scale.
        /// </summary>
        private void EnviarPreguntasNutricionales(ref int iClientHandle)
        {
            this.tablaEnviada = Comunicador.Tablas.PreguntasNutricionales;
            if (oHasRegistrosPreguntasNutricionales[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra] != null)
            {
                List<byte[]> oLstRegistros = (List<byte[]>)oHasRegistrosPreguntasNutricionales[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra];
                for (int i = indiceEnviado; i < oLstRegistros.Count; i++)
                {
                    try
                    {
                        byte[] byRegistro = oLstRegistros[i];
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.DireccionLogica), 0, byRegistro, 0, 2);
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.Grupo), 0, byRegistro, 4, 2);
                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, byRegistro, oBalanza, this.DirIPPC, log, bRutaLogComDll, this.bOffline, this.oComunicador);
                        if (bParar)
                        {
                            throw new ComunicacionesBalPC.Excepciones.CancelarException();
                        }
                    }
                    catch (ComunicacionesBalPC.Excepciones.CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (Excepciones.AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarPreguntasNutricionales" + " --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarPreguntasNutricionales --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarPreguntasNutricionales" + " --> " + ex.Message, ex.StackTrace);
                    }
                    this.indiceEnviado = i;
                    Thread.Sleep(10);
                }
            }
            this.indiceEnviado = 0;
            if (oHasRegistrosPreguntasNutricionales[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra] != null && DatosComunes.DFS)
            {
                ComienzoDeDia.DesmarcarPreguntasNutricionalesModificadas(oBalanza, Conexion, log);
            }
        }

        /// <summary>
        /// Sends ticket-number records from the scale's list. There is no unmarking step.
        /// </summary>
        private void EnviarNumeroTicket(ref int iClientHandle)
        {
            this.tablaEnviada = Comunicador.Tablas.NumeroTicket;
            if (oHasRegistrosNumeroTicket[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra] != null)
            {
                List<byte[]> oLstRegistros = (List<byte[]>)oHasRegistrosNumeroTicket[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra];
                for (int i = indiceEnviado; i < oLstRegistros.Count; i++)
                {
                    try
                    {
                        byte[] byRegistro = oLstRegistros[i];
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.DireccionLogica), 0, byRegistro, 0, 2);
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.Grupo), 0, byRegistro, 4, 2);
                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, byRegistro, oBalanza, this.DirIPPC, log, bRutaLogComDll, this.bOffline, this.oComunicador);
                        if (bParar)
                        {
                            throw new ComunicacionesBalPC.Excepciones.CancelarException();
                        }
                    }
                    catch (ComunicacionesBalPC.Excepciones.CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (Excepciones.AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarNumeroTicket" + " --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarNumeroTicket --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarNumeroTicket" + " --> " + ex.Message, ex.StackTrace);
                    }
                    this.indiceEnviado = i;
                    Thread.Sleep(10);
                }
            }
            this.indiceEnviado = 0;
        }

        /// <summary>
        /// Sends customer records from the scale's list. There is no unmarking step.
        /// </summary>
        private void EnviarClientes(ref int iClientHandle)
        {
            this.tablaEnviada = Comunicador.Tablas.Clientes;
            if (oHasRegistrosClientes[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra] != null)
            {
                List<byte[]> oLstRegistros = (List<byte[]>)oHasRegistrosClientes[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra];
                for (int i = indiceEnviado; i < oLstRegistros.Count; i++)
                {
                    try
                    {
                        byte[] byRegistro = oLstRegistros[i];
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.DireccionLogica), 0, byRegistro, 0, 2);
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.Grupo), 0, byRegistro, 4, 2);
                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, byRegistro, oBalanza, this.DirIPPC, log, bRutaLogComDll, this.bOffline, this.oComunicador);
                        if (bParar)
                        {
                            throw new ComunicacionesBalPC.Excepciones.CancelarException();
                        }
                    }
                    catch (ComunicacionesBalPC.Excepciones.CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (Excepciones.AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarClientes" + " --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarClientes --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarClientes" + " --> " + ex.Message, ex.StackTrace);
                    }
                    this.indiceEnviado = i;
                    Thread.Sleep(10);
                }
            }
            this.indiceEnviado = 0;
        }

        /// <summary>
        /// Sends scale password records from the scale's list. There is no unmarking step.
        /// </summary>
        private void EnviarPasswordsBalanza(ref int iClientHandle)
        {
            this.tablaEnviada = Comunicador.Tablas.PasswordsBalanza;
            if (oHasRegistrosPasswordsBalanza[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra] != null)
            {
                List<byte[]> oLstRegistros = (List<byte[]>)oHasRegistrosPasswordsBalanza[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra];
                for (int i = indiceEnviado; i < oLstRegistros.Count; i++)
                {
                    try
                    {
                        byte[] byRegistro = oLstRegistros[i];
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.DireccionLogica), 0, byRegistro, 0, 2);
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.Grupo), 0, byRegistro, 4, 2);
                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, byRegistro, oBalanza, this.DirIPPC, log, bRutaLogComDll, this.bOffline, this.oComunicador);
                        if (bParar)
                        {
                            throw new ComunicacionesBalPC.Excepciones.CancelarException();
                        }
                    }
                    catch (ComunicacionesBalPC.Excepciones.CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (Excepciones.AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarPasswordsBalanza" + " --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarPasswordsBalanza --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarPasswordsBalanza" + " --> " + ex.Message, ex.StackTrace);
                    }
                    this.indiceEnviado = i;
                    Thread.Sleep(10);
                }
            }
            this.indiceEnviado = 0;
        }

        /// <summary>
        /// Sends every message record with foreach. It neither reads nor updates tablaEnviada or
        /// indiceEnviado, so a cancel here leaves the earlier progress values in place.
        /// </summary>
        private void EnviarMensajes(ref int iClientHandle)
        {
            if (oHasRegistrosMensajes[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra] != null)
            {
                foreach (byte[] byRegistro in (List<byte[]>)oHasRegistrosMensajes[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra])
                {
                    try
                    {
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.DireccionLogica), 0, byRegistro, 0, 2);
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.Grupo), 0, byRegistro, 4, 2);
                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, byRegistro, oBalanza, this.DirIPPC, log, bRutaLogComDll, this.bOffline, this.oComunicador);
                        if (bParar)
                        {
                            throw new ComunicacionesBalPC.Excepciones.CancelarException();
                        }
                    }
                    catch (ComunicacionesBalPC.Excepciones.CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (Excepciones.AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarMensajes" + " --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarMensajes --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarMensajes" + " --> " + ex.Message, ex.StackTrace);
                    }
                    Thread.Sleep(10);
                }
            }
        }

        /// <summary>
        /// Opens a client if none is open, online only, then sends each file the enumerator yields,
        /// converted with Convert.ToString. A failing file does not stop the others: messages are
        /// joined with spaces and thrown together at the end as FicheroRegistrosErroneoException. A
        /// CancelarException from a file propagates at once, so later files are not opened.
        /// </summary>
        private void EnviarVariosFicherosTX(IEnumerator oEnumFicherosTX, ref int iClientHandle, bool bReemplazarGrupo, bool enviarPorMaestra)
        {
            string strErroresFicheros = "";
            if (!this.bOffline && iClientHandle <= 0)
            {
                iClientHandle = FuncionesComunes.AbrirConexionCliente(oBalanza, this.Conexion, log, sRutaLogComDll);
            }
            //Se tratan todos los ficheros de registros a enviar
            while (oEnumFicherosTX.MoveNext())
            {
                try
                {
                    EnviarFicheroTX(Convert.ToString(oEnumFicherosTX.Current), ref iClientHandle, bReemplazarGrupo, enviarPorMaestra);
                }
                catch (ComunicacionesBalPC.Excepciones.CancelarException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    strErroresFicheros += ex.Message + " ";
                }
            }
            if (!string.IsNullOrEmpty(strErroresFicheros))
            {
                throw new ComunicacionesBalPC.Excepciones.FicheroRegistrosErroneoException(strErroresFicheros);
            }
        }

        /// <summary>
        /// Reads a TX file and sends it as 130-byte records, each normally followed by CR LF in the
        /// file. With enviarPorMaestra, only lines starting with the scale's address are kept,
        /// rejoined with the platform newline and encoded as ASCII. If no line matches, nothing is
        /// sent. A file that does not exist is ignored without an error.
        /// </summary>
        private void EnviarFicheroTX(string sPath, ref int iClientHandle, bool bReemplazarGrupo, bool enviarPorMaestra)
        {
            //Si el fichero existe
            if (System.IO.File.Exists(sPath))
            {
                //Procesamos el fichero
                List<byte> byLineaFragmentada = new List<byte>();
                int iLineaFragmentada = 0;   //Guardamos la longitud de las lineas fragmentadas en un registro
                Int32 iIdLinea = 0;
                // Every step reads one 130-byte piece; the CR LF after a piece is skipped
                // separately.
                UInt16 iTamanoRegistro = 130;
                byte[] byFichero;

                if (enviarPorMaestra == false)
                    byFichero = System.IO.File.ReadAllBytes(sPath);
                else {
                    System.Text.StringBuilder stb = new System.Text.StringBuilder();
                    using (StreamReader oStreamReader = System.IO.File.OpenText(sPath)) {
                        string s = string.Empty;
                        while ((s = oStreamReader.ReadLine()) != null) {
                            
                            if (s.StartsWith(this.oBalanza.DireccionLogica)) {
                                stb.Append(s + System.Environment.NewLine);
                            }
                        }
                    }
                    if (stb.Length > 0) {
                        byFichero = System.Text.Encoding.ASCII.GetBytes(stb.ToString());
                    } else {
                        byFichero = null;
                    }
                }

                if (byFichero != null)
                {

                    // i moves 130 per piece plus 2 for each CR LF consumed. The <= bound lets i
                    // equal the length, and then neither branch below runs.
                    for (int i = 0; i <= byFichero.Length; i += iTamanoRegistro)
                    {
                        byte[] byRegistro = new byte[130];
                        ++iIdLinea;
                        if (byFichero.Length - i >= iTamanoRegistro)
                        {
                            Buffer.BlockCopy(byFichero, i, byRegistro, 0, 130);
                            // Both conversions must give at least two bytes, since indexes 0 and 1
                            // are read.
                            byte[] byDireccionLogica = FuncionesComunes.ConvertirCadenaEnBytes(oBalanza.DireccionLogica, false, log);
                            byte[] byDireccionGrupo = FuncionesComunes.ConvertirCadenaEnBytes(oBalanza.Grupo, false, log);

                            byRegistro[0] = byDireccionLogica[0];
                            byRegistro[1] = byDireccionLogica[1];
                            // Records typed 'D','L' keep their group and skip the PC_CHINO
                            // transform. Other records get the scale group when bReemplazarGrupo
                            // is set or their type is 'G','L'.
                            if (byRegistro[2] != 'D' || byRegistro[3] != 'L')
                            {
                                if (bReemplazarGrupo || (byRegistro[2] == 'G' && byRegistro[3] == 'L'))
                                {
                                    byRegistro[4] = byDireccionGrupo[0];
                                    byRegistro[5] = byDireccionGrupo[1];
                                }
                                if (DatosComunes.PC_CHINO)
                                {
                                    // With PC_CHINO set, the record is replaced by the array
                                    // TransformarTextos2 returns.
                                    byRegistro = Registros.TransformarTextos2(this.oBalanza.TipoBalanza, byRegistro, 130, true, true, this.Conexion, log, true);
                                }
                            }

                            // In 'T','L' records, a byte value 7 at offset 9 or 64 becomes 9. In
                            // '2','8' records, the same change applies at offsets 9 and 67.
                            if (byRegistro[2] == 'T' && byRegistro[3] == 'L')
                            {
                                if (byRegistro[9] == 7)
                                {
                                    byRegistro[9] = 9;
                                }
                                if (byRegistro[64] == 7)
                                {
                                    byRegistro[64] = 9;
                                }
                            }
                            else if (byRegistro[2] == '2' && byRegistro[3] == '8')
                            {
                                if (byRegistro[9] == 7)
                                {
                                    byRegistro[9] = 9;
                                }
                                if (byRegistro[67] == 7)
                                {
                                    byRegistro[67] = 9;
                                }
                            }

                            // Records typed 'D','L' or 'I','M' skip the CR LF scan and count as
                            // position 0, so bytes inside them are never taken for a line end.
                            int iPosicionCRLF = ((byRegistro[2] == 'D' && byRegistro[3] == 'L') || (byRegistro[2] == 'I' && byRegistro[3] == 'M')) ? 0 : PosicionCRLF(byRegistro);
                            // A CR in the piece's last byte makes PosicionCRLF return -129. The
                            // piece is dropped, pending fragments are discarded, and i is moved so
                            // that, after the loop's +130, the next read starts right after the LF
                            // that follows that CR.
                            if (iPosicionCRLF < 0)
                            {
                                int iTamanoFinal = -iPosicionCRLF;
                                log.GuardaLog("Registro incorrecto, la longitud es " + iTamanoFinal + " y debería ser múltiplo de 130. Registro: " + FuncionesComunes.ConvertirBytesEnCadena(byRegistro, log));
                                byLineaFragmentada.Clear();
                                iLineaFragmentada = 0;
                                i = i - iTamanoRegistro + iTamanoFinal + 2;
                            }
                            else
                            {
                                bool bRegistroErroneo = false;
                                // A CR LF inside the piece, without one right after the 130 bytes,
                                // means the line was shorter than 130: log it, drop fragments and
                                // restart after that CR LF. For example, CR LF at 100 sets i back
                                // by 28, and the +130 makes the next read start at the old i plus
                                // 102.
                                if (iPosicionCRLF > 0 && i + iTamanoRegistro + 1 < byFichero.Length)
                                {
                                    if (byFichero[i + iTamanoRegistro] != 0xD || byFichero[i + iTamanoRegistro + 1] != 0xA)
                                    {
                                        log.GuardaLog("Registro incorrecto, la longitud es " + iPosicionCRLF + " y debería ser múltiplo de 130. Registro: " + FuncionesComunes.ConvertirBytesEnCadena(byRegistro, log));
                                        byLineaFragmentada.Clear();
                                        iLineaFragmentada = 0;
                                        i = i - iTamanoRegistro + iPosicionCRLF + 2;
                                        bRegistroErroneo = true;
                                    }
                                }
                                if (!bRegistroErroneo)
                                {
                                    // The piece is complete when the file ends here, or one
                                    // byte later (a lone CR), or CR LF follows. A pending
                                    // fragment gets this piece appended and goes out as one
                                    // longer array.
                                    if (i + iTamanoRegistro + 1 >= byFichero.Length || (byFichero[i + iTamanoRegistro] == 0xD && byFichero[i + iTamanoRegistro + 1] == 0xA))    //Registro lleno o final de fichero
                                    {
                                        if (iLineaFragmentada == 0)   //Sin fragmentar
                                        {
                                            FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, byRegistro, oBalanza, this.DirIPPC, log, bRutaLogComDll, this.bOffline, this.oComunicador);
                                        }
                                        else  //Fragmentada
                                        {
                                            byLineaFragmentada.AddRange(byRegistro);
                                            FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, byLineaFragmentada.ToArray(), oBalanza, this.DirIPPC, log, bRutaLogComDll, this.bOffline, this.oComunicador);
                                            byLineaFragmentada.Clear();
                                            iLineaFragmentada = 0;
                                        }

                                        i += 2;  //+=130+2: 0x0D+0x0A
                                    }
                                    else   //Registro no lleno, fragmentado
                                    {
                                        // No CR LF after 130 bytes, so this piece is kept and
                                        // joined with the next, and the loop moves on 130 bytes
                                        // without skipping separators. For example, a 260-byte
                                        // line is sent once, as 260 bytes, after its second piece.
                                        byLineaFragmentada.AddRange(byRegistro);
                                        iLineaFragmentada += iTamanoRegistro;
                                    }
                                }
                            }

                            // Checked after every piece, fragments included. A cancel here
                            // propagates out of the whole file.
                            if (bParar)
                            {
                                throw new ComunicacionesBalPC.Excepciones.CancelarException();
                            }
                            Thread.Sleep(10);
                        }
                        else if (byFichero.Length - i > 0)
                        {
                            // Trailing bytes fewer than 130 are logged and not sent.
                            int iTamanoActual = byFichero.Length - i;
                            Buffer.BlockCopy(byFichero, i, byRegistro, 0, iTamanoActual);
                            log.GuardaLog("Registro incorrecto, la longitud es " + iTamanoActual + " y debería ser múltiplo de 130. Registro: " + FuncionesComunes.ConvertirBytesEnCadena(byRegistro, log));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the start of the last CR LF pair in the record, or 0 when there is none; a pair
        /// at position 0 also gives 0. The check reads registro[i + 1], so a CR in the final byte
        /// reads past the end. That exception is caught and -i is returned, which is -129 for a
        /// 130-byte record.
        /// </summary>
        private int PosicionCRLF(byte[] registro)
        {
            int iPosCrLf = 0;
            int i = 0;

            try
            {
                for (i = 0; i < registro.Length; i++)
                {
                    if (registro[i] == 0xD && registro[i + 1] == 0xA)   //Pos de CRLF en el registro
                    {
                        iPosCrLf = i;
                    }
                }
            }
            catch (Exception)
            {
                iPosCrLf = -i;
            }

            return iPosCrLf;        //iPosCrLf=0 sin error; iPosCrLf>0 error del registro desde la posicion del CrLf hacia atrás; iPosCrLf<0 error del registro desde la posición -iPosCrLf hacia delante
        }

        /// <summary>
        /// Sends temporary offers from the scale's list, stamping address and group, and unmarks
        /// when DFS is set.
        /// </summary>
        private void EnviarOfertasTemporales(ref int iClientHandle)
        {
            this.tablaEnviada = Comunicador.Tablas.OfertasTemporales;
            if (oHasRegistrosOfertasTemporales[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra] != null)
            {
                List<byte[]> oLstRegistros = (List<byte[]>)oHasRegistrosOfertasTemporales[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra];
                for (int i = indiceEnviado; i < oLstRegistros.Count; i++)
                {
                    try
                    {
                        byte[] byRegistro = oLstRegistros[i];
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.DireccionLogica), 0, byRegistro, 0, 2);
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.Grupo), 0, byRegistro, 4, 2);
                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, byRegistro, oBalanza, this.DirIPPC, log, bRutaLogComDll, this.bOffline, this.oComunicador);
                        if (bParar)
                        {
                            throw new ComunicacionesBalPC.Excepciones.CancelarException();
                        }
                    }
                    catch (ComunicacionesBalPC.Excepciones.CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (Excepciones.AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarOfertasTemporales" + " --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarOfertasTemporales --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarOfertasTemporales" + " --> " + ex.Message, ex.StackTrace);
                    }
                    this.indiceEnviado = i;
                    Thread.Sleep(10);
                }
                if (FuncionesCom.DatosComunes.DFS)
                {
                    ComienzoDeDia.DesmarcarOfertasTemporalesModificadas(oBalanza, Conexion, log);
                }
            }
            this.indiceEnviado = 0;
        }

        /// <summary>
        /// Checks a text file line by line: every line must be 128 or 130 characters long, and all
        /// lines must have the same length. inicioLinea takes its value from the first line: 0 for
        /// 128 characters, 2 for 130, and -1 for any other length.
        /// </summary>
        private bool FicheroValido(string ficheroRegistros, out int inicioLinea)
        {
            StreamReader s = new StreamReader(ficheroRegistros);
            string strLinea;
            bool bCorrecto = true;
            inicioLinea = -1;

            ArrayList lstInicios = new ArrayList();
            while ((strLinea = s.ReadLine()) != null)
            {
                if (strLinea.Length == 128)
                {
                    lstInicios.Add(0);
                }
                else if (strLinea.Length == 130)
                {
                    lstInicios.Add(2);
                }
                else
                {
                    lstInicios.Add(-1);
                    bCorrecto = false;
                }
            }
            s.Close();

            inicioLinea = Convert.ToInt32(lstInicios[0]);
            foreach (object inicio in lstInicios)
            {
                if ((int)inicio != inicioLinea)
                {
                    bCorrecto = false;
                }
            }

            return bCorrecto;
        }

        /// <summary>
        /// Only the address is stamped, and the group bytes stay as generated. Modified extended
        /// texts are unmarked afterwards when DFS is set.
        /// </summary>
        private void EnviarTextosExtendido(ref int iClientHandle)
        {
            this.tablaEnviada = Comunicador.Tablas.TextosExtendido;
            string idBalanza = oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra;
            if (oHasRegistrosTextosExtendido[idBalanza] != null)
            {
                List<byte[]> oLstRegistros = (List<byte[]>)oHasRegistrosTextosExtendido[idBalanza];
                for (int i = this.indiceEnviado; i < oLstRegistros.Count; i++)
                {
                    try
                    {
                        byte[] byRegistro = oLstRegistros[i];
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(this.oBalanza.DireccionLogica), 0, byRegistro, 0, 2);
                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, byRegistro, oBalanza, this.DirIPPC, log, bRutaLogComDll, this.bOffline, this.oComunicador);
                    }
                    catch (ComunicacionesBalPC.Excepciones.CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (Excepciones.AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarTextosExtendido" + " --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarTextosExtendido --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarTextosExtendido" + " --> " + ex.Message, ex.StackTrace);
                    }
                    this.indiceEnviado = i;
                    Thread.Sleep(10);
                }
                if (FuncionesCom.DatosComunes.DFS)
                {
                    ComienzoDeDia.DesmarcarTextosExtendidoModificados(oBalanza, Conexion, log);
                }
            }
            this.indiceEnviado = 0;
        }

        /// <summary>
        /// In a full run, payment modes are sent only when DFS is set. Address and group are
        /// stamped, and modified modes are unmarked afterwards.
        /// </summary>
        private void EnviarModosPago(ref int iClientHandle)
        {
            this.tablaEnviada = Comunicador.Tablas.ModosPago;
            string idBalanza = oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra;
            if (oHasRegistrosModosPago[idBalanza] != null)
            {
                List<byte[]> oLstRegistros = (List<byte[]>)oHasRegistrosModosPago[idBalanza];
                for (int i = indiceEnviado; i < oLstRegistros.Count; i++)
                {
                    try
                    {
                        byte[] byRegistro = oLstRegistros[i];
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.DireccionLogica), 0, byRegistro, 0, 2);
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.Grupo), 0, byRegistro, 4, 2);
                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, byRegistro, oBalanza, this.DirIPPC, log, bRutaLogComDll, this.bOffline, this.oComunicador);
                        if (bParar)
                        {
                            throw new ComunicacionesBalPC.Excepciones.CancelarException();
                        }
                    }
                    catch (ComunicacionesBalPC.Excepciones.CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (Excepciones.AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarVendedores" + " --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarVendedores --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: " + "EnviarVendedores" + " --> " + ex.Message, ex.StackTrace);
                    }
                    this.indiceEnviado = i;
                    Thread.Sleep(10);
                }
                if (FuncionesCom.DatosComunes.DFS)
                {
                    ComienzoDeDia.DesmarcarModosPagoModificados(oBalanza, Conexion, log);
                }
            }
            this.indiceEnviado = 0;
        }
        #endregion

        #region Eventos Privados
        /// <summary>
        /// Relays FinDeDia's completed-ticket event as Ticket, keeping FinDeDia as the sender. With
        /// no subscriber, nothing happens.
        /// </summary>
        private void oFinDeDia_TicketCompletado(object sender, EventArgs e)
        {
            if (this.Ticket != null)
            {
                this.Ticket(sender, new System.EventArgs());
            }
        }

        /// <summary>
        /// Relays FinDeDia's NewFinDia event as FinDia, with the same sender and a fresh EventArgs.
        /// </summary>
        private void oFinDeDia_NewTicketNewEndDay(object sender, EventArgs e)
        {
            if (FinDia != null)
            {
                FinDia(sender, new System.EventArgs());
            }
        }
        #endregion
    }
}
