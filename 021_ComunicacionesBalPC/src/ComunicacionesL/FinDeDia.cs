/*
 * Drives one networked scale through sales collection, data and design downloads and the
 * end-of-day close, and turns its replies into ticket files and database rows. Each entry point
 * sends a request, then reads replies on a server socket in a loop that resends it when the scale
 * goes quiet or closes the socket; GestionarRegistro routes every reply by its two-character type.
 * Ticket lines go to a per-scale temporary file through the shared writer and move to the tickets
 * folder when complete. Instance fields carry state between calls, so one instance serves one
 * scale session at a time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using FuncionesCom;
using MySql.Data.MySqlClient;
using ComunicacionesBalPC.Excepciones;
namespace ComunicacionesBalPC.ComunicacionesL
{
    /// <summary>
    /// The reading loops and the record handlers share state through instance fields. Each loop
    /// clears its own flags before reading (recogidaFinalizada, recibidoPBFin, sDisenio), and the
    /// handlers reached through GestionarRegistro set them. Moving one of those resets after the
    /// first read changes when a collection ends.
    /// </summary>
    public class FinDeDia
    {
        /// <summary>
        /// Passed into every send and read helper and checked by timer_Tick. With a null parent,
        /// the first timer tick stops the collection.
        /// </summary>
        Comunicador parent = null;

        #region Declaración de triggers y variables/propiedades
        /// <summary>
        /// Raised by GestionarF9 only after its transaction commits. The sender is the boxed
        /// integer 2 rather than this instance, so handlers cannot get the scale from the sender.
        /// </summary>
        public delegate void NewFinDiaEventHandler(object sender, EventArgs e);
        public event NewFinDiaEventHandler NewFinDia = null;
        /// <summary>
        /// Raised each time a ticket file reaches the tickets or error-tickets folder. The sender
        /// is the ticket number as a boxed long or int, not this instance. When a ticket is deleted
        /// as a duplicate, no event fires.
        /// </summary>
        public delegate void TicketCompletadoEventHandler(object sender, EventArgs e);
        public event TicketCompletadoEventHandler TicketCompletado = null;

        private FuncionesCom.LogApp log;
        /// <summary>
        /// Current scale, replaced by the entry points. RecogerDatosBalanza and
        /// RecogerVentasBalanza use a copy reloaded from the database, and RecogerDiseniosBalanza
        /// uses the caller's object as given. Record builders, temp-file names and SQL filters all
        /// read it, so it must be set before any of them run.
        /// </summary>
        private Balanza oBalanza = new Balanza();
        /// <summary>
        /// Six-digit nonce written by each read of P0_ASK. GestionarRegistro and
        /// RecogerRegistrosDeVentas compare it with the six characters at position 15 of a reply,
        /// so only replies to the latest ask match.
        /// </summary>
        private string sMensaje = string.Empty;
        /// <summary>
        /// Raw F9 record, stored by GestionarRegistro and parsed by GestionarF9. It stays empty
        /// until an F9 arrives and keeps the old record across later closes on the same instance.
        /// </summary>
        string sF9 = string.Empty;
        private IDbConnection oConexion = null;
        /// <summary>
        /// Cancel flag polled by every loop. Once it is true, the loop asks CancelarLectura to stop
        /// the pending read and ends by throwing CancelarException. timer_Tick and the Parar setter
        /// raise it, and only the Parar setter can clear it.
        /// </summary>
        private bool bParar = false;
        private bool bOffline = false;
        private bool todos = false;
        private int numeroFormato = -1;
        /// <summary>
        /// Id under which the next close and its F6 article rows are stored. -1 means not yet
        /// fetched; GestionarF9 and GestionarF6 call GetIdFinDeDia while it is negative.
        /// </summary>
        private int iIdFinDeDia = -1;
        /// <summary>
        /// Close number parsed from F9 at offset 7, four digits. HacerFinDeDiaBalanza copies it to
        /// the caller's Balanza after a successful close.
        /// </summary>
        private int numeroFinDia = -1;
        /// <summary>
        /// Loop condition of RecogerRegistrosDeDisenios, exposed read-only through
        /// RecogidaFinalizada. The loop resets it to false before reading and ends when a handled
        /// record sets it.
        /// </summary>
        private bool recogidaFinalizada = false;
        /// <summary>
        /// Request parameters read by PB_RecogidaDatos; campo is also read by the PB branch of
        /// GestionarRegistro. RecogerDatosBalanza sets all three before the first PB_RecogidaDatos
        /// is built, and resends reuse them.
        /// </summary>
        private Comunicador.TipoPeticion tipoPeticion;
        private Comunicador.Campo campo;
        private int idElemento;
        private string sRutaLogComDll = string.Empty;
        private StringBuilder sDisenio = new StringBuilder();
        public bool Parar { get { return bParar; } set { bParar = value; } }
        public bool RecogidaFinalizada { get { return recogidaFinalizada; } }
        /// <summary>
        /// Number of the ticket whose lines sit in the temp file. long.MinValue means no line has
        /// been stored yet, so the first LY, LQ or HQ line never marks a previous ticket complete.
        /// EsTicketDuplicado does nothing while this value is not positive.
        /// </summary>
        private long numTicketActual = long.MinValue;
        /// <summary>
        /// Date and record type of the last stored ticket line. GuardarTicketTmp runs the duplicate
        /// check only when registroActual is LY, HV, HA or HT.
        /// </summary>
        private DateTime dtFechaActual = DateTime.MinValue;
        private string registroActual = string.Empty;
        /// <summary>
        /// Set only by the continuous-collection constructor. When true, a cancellation during
        /// sales reading is logged, and RecogerVentasBalanza reports success instead of throwing.
        /// </summary>
        private bool bRecogidaVentasContinua = false;
        /// <summary>
        /// True until the first B7 or C5 record is handled; that first record clears the stored
        /// lots or clients of this scale. A PB reply to a lot or client request also clears them
        /// while this flag is still true. Nothing here sets it back to true, so one instance clears
        /// each table through B7 or C5 at most once.
        /// </summary>
        private bool primerDatoLeido = true;
        /// <summary>
        /// Id of the last client linked to this scale in dat_balanzas_clientes. When a C5 record
        /// repeats back to back, only one link row is inserted.
        /// </summary>
        private string antCliente = string.Empty;
        /// <summary>
        /// Created only by the continuous constructor when timed stopping is requested. It raises
        /// bParar once and then stops itself.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        /// <summary>
        /// Append stream on the per-scale temp ticket file. It is shared by GuardarLY_LQ_HQ,
        /// GuardarHV_HA_HT, GuardarTicketTmp, the data loop and the finally blocks. It must be
        /// closed and nulled before the temp file is copied or deleted. A null writer tells the
        /// save methods to inspect any leftover temp file before reopening.
        /// </summary>
        private StreamWriter writer = null;
        /// <summary>
        /// Request made by the scale itself: record 30 sets INICIALIZACION, record 20 sets
        /// COMIENZO_DIA, and it is NINGUNA otherwise. Nothing here resets it, so it keeps the last
        /// request this instance saw.
        /// </summary>
        private Comunicador.Operacion peticion = Comunicador.Operacion.NINGUNA;
        public Comunicador.Operacion Peticion
        {
            get { return peticion; }
        }
        public Balanza Balanza
        {
            get { return oBalanza; }
            set { oBalanza = value; }
        }
        private Mutex serialRX = null;

        /// <summary>
        /// UTF-16 bytes of the log path. Both constructors fill it, and it is passed to every send
        /// call.
        /// </summary>
        private byte[] bRutaLogComDll = new byte[0];
        /// <summary>
        /// Set when a PB reply carries format 00 or 01, and cleared by RecogerDatosBalanza before
        /// it sends. While it is set, silence or a closed socket in RecogerRegistrosDeDatos ends
        /// the collection instead of resending the request.
        /// </summary>
        private bool recibidoPBFin = false;

        /// <summary>
        /// Propiedad que devuelve la conexion
        /// </summary>
        private IDbConnection Conexion
        {
            get
            {
                // Every read hands the current field to CreateConnection and stores the result.
                // The entry points close oConexion in their finally blocks, and the next read goes
                // through CreateConnection again. GestionarB7, GestionarC5 and the article query
                // in GestionarF6 use the field directly, so they rely on Conexion having been read
                // earlier in the same run.
                oConexion = AccesoDatosGenerico.CreateConnection(oConexion, ConfiguracionApp.UPDATES_PICKER_DB.CadenaConexion);
                return oConexion;
            }
        }

        /// <summary>
        /// Propiedad que devuelve el registro Z0 a enviar a la balanza
        /// </summary>
        private byte[] Z0
        {
            get
            {
                // The 130-byte array is only a default and is discarded when the scale has a Z0
                // record. A non-empty record is rewritten as two bytes of logical address at
                // offset 0, two marker bytes at 2, two bytes of group at 4 and a ten-byte
                // timestamp at 6. DireccionLogica and Grupo must encode to at least two bytes or
                // BlockCopy throws. An empty Z0 comes back empty, and HacerFinDeDiaBalanza then
                // skips it.
                byte[] bTexto = new byte[130];
                if (oBalanza.Z0.Length != 0)
                {
                    bTexto = oBalanza.Z0;
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(oBalanza.DireccionLogica), 0, bTexto, 0, 2);
                    bTexto[2] = (byte)90; //basura
                    bTexto[3] = (byte)48; //Z0
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(oBalanza.Grupo), 0, bTexto, 4, 2);
                    if (DatosComunes.DFS && DatosComunes.CulturaPersa)
                    {
                        // The Persian-calendar format yields twelve digits, but only the first ten
                        // bytes, through the minutes, are copied. Both branches therefore fill
                        // offsets 6 to 15 with yyMMddHHmm.
                        string sFecha = ComunicacionesBalPC.ComunicacionesL.FuncionesComunes.ConvertToFarsi(DateTime.Now, "yyMMddHHmmss");
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(sFecha), 0, bTexto, 6, 10);
                    }
                    else
                    {
                        // Builds yyMMddHHmm from parts: the last two digits of the four-digit
                        // year, then month, day, hour and minute, each padded to two digits. Month
                        // 3, day 9 at 07:05 gives MM=03, DD=09 and HHmm=0705, ten characters in
                        // all to match the copy count.
                        string sFecha = DateTime.Now.Year.ToString().Substring(2, 2) + DateTime.Now.Month.ToString("D2") + DateTime.Now.Day.ToString("D2") + DateTime.Now.Hour.ToString("D2") + DateTime.Now.Minute.ToString("D2");
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(sFecha), 0, bTexto, 6, 10);
                    }
                }
                else
                {
                    bTexto = oBalanza.Z0;
                }
                return bTexto;
            }
        }

        /// <summary>
        /// Propiedad que devuelve el registro ZA a enviar a la balanza
        /// </summary>
        private byte[] ZA
        {
            get
            {
                // Same layout as Z0 with the ZA marker. The difference is in the caller, which
                // sends ZA to SERIE_L scales even when it is empty.
                byte[] bTexto = new byte[130];
                if (oBalanza.ZA.Length != 0)
                {
                    bTexto = oBalanza.ZA;
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(oBalanza.DireccionLogica), 0, bTexto, 0, 2);
                    bTexto[2] = (byte)90; //basura
                    bTexto[3] = (byte)65; //ZA
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(oBalanza.Grupo), 0, bTexto, 4, 2);
                    if (DatosComunes.DFS && DatosComunes.CulturaPersa)
                    {
                        string sFecha = ComunicacionesBalPC.ComunicacionesL.FuncionesComunes.ConvertToFarsi(DateTime.Now, "yyMMddHHmmss");
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(sFecha), 0, bTexto, 6, 10);
                    }
                    else
                    {
                        string sFecha = DateTime.Now.Year.ToString().Substring(2, 2) + DateTime.Now.Month.ToString("D2") + DateTime.Now.Day.ToString("D2") + DateTime.Now.Hour.ToString("D2") + DateTime.Now.Minute.ToString("D2");
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(sFecha), 0, bTexto, 6, 10);
                    }
                }
                else
                {
                    bTexto = oBalanza.ZA;
                }
                return bTexto;
            }
        }

        /// <summary>
        /// Propiedad que devuelve el registro ZH a enviar a la balanza
        /// </summary>
        private byte[] ZH
        {
            get
            {
                // Same layout as Z0 with the ZH marker. It is sent only to non-SERIE_L scales, and
                // only when EnviarConfiguracion returns true.
                byte[] bTexto = new byte[130];
                if (oBalanza.ZH.Length != 0)
                {
                    bTexto = oBalanza.ZH;
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(oBalanza.DireccionLogica), 0, bTexto, 0, 2);
                    bTexto[2] = (byte)90; //basura
                    bTexto[3] = (byte)72; //ZH
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(oBalanza.Grupo), 0, bTexto, 4, 2);
                    if (DatosComunes.DFS && DatosComunes.CulturaPersa)
                    {
                        string sFecha = ComunicacionesBalPC.ComunicacionesL.FuncionesComunes.ConvertToFarsi(DateTime.Now, "yyMMddHHmmss");
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(sFecha), 0, bTexto, 6, 10);
                    }
                    else
                    {
                        string sFecha = DateTime.Now.Year.ToString().Substring(2, 2) + DateTime.Now.Month.ToString("D2") + DateTime.Now.Day.ToString("D2") + DateTime.Now.Hour.ToString("D2") + DateTime.Now.Minute.ToString("D2");
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(sFecha), 0, bTexto, 6, 10);
                    }
                }
                else
                {
                    bTexto = oBalanza.ZH;
                }
                return bTexto;
            }
        }
        /// <summary>
        /// Propiedad que devuelve el registro ZI a enviar a la balanza
        /// </summary>
        private byte[] ZI
        {
            get
            {
                // Unlike Z0, ZA and ZH, there is no default buffer and no timestamp. A non-empty
                // ZI only gets address, marker and group in its first six bytes; an empty one is
                // returned as it is.
                byte[] bTexto = oBalanza.ZI;
                if (bTexto.Length != 0)
                {
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(oBalanza.DireccionLogica), 0, bTexto, 0, 2);
                    bTexto[2] = (byte)90; //basura
                    bTexto[3] = (byte)73; //ZI
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(oBalanza.Grupo), 0, bTexto, 4, 2);
                }
                return bTexto;
            }
        }
        /// <summary>
        /// Propiedad que devuelve el registro P0 con la marca de ASK para solicitar los tickets a la balanza
        /// </summary>
        private byte[] P0_ASK
        {
            get
            {
                // Reading this property draws a new number in 0..999998 and stores it, zero-padded
                // to six digits, in sMensaje, so every resend invalidates the previous nonce. With
                // a two-character address and group, P0 sits at 2, ASK at 6, six zeros at 9 and
                // the nonce at 15. Those are the offsets where GestionarRegistro looks for RES and
                // the nonce in the reply. Example: a draw of 4217 gives ...ASK000000004217.
                Random random = new Random();
                int iNum = random.Next(999999);
                sMensaje = iNum.ToString("D6");
                return FuncionesComunes.ConvertirCadenaEnBytes(FuncionesComunes.RellenarCadenaConCeros(oBalanza.DireccionLogica + "P0" + oBalanza.Grupo + "ASK000000" + sMensaje, 130, log), false, log);
            }
        }

        /// <summary>
        /// Propiedad que devuelve el registro P0 para indicar el comienzo del fin de día a la balanza
        /// </summary>
        private byte[] P0_ComienzoFinDeDia
        {
            get
            {
                // Address + P0 + group + INI2000, padded to 130 by RellenarCadenaConCeros.
                // HacerFinDeDiaBalanza sends it after the configuration and T7 records and before
                // the grand-total listing and the close command.
                return FuncionesComunes.ConvertirCadenaEnBytes(FuncionesComunes.RellenarCadenaConCeros(oBalanza.DireccionLogica + "P0" + oBalanza.Grupo + "INI2000", 130, log), false, log);
            }
        }


        /// <summary>
        /// Propiedad que devuelve el registro KB para listar el granotal a la balanza pesable (no se incluye KE56 para que muestre un máximo y un precio)
        /// </summary>
        private byte[] KB_ListadoGranTotal
        {
            get
            {
                // Sent only to SERIE_L scales whose ListadoGranTotal is set, and the caller then
                // waits one second before the close command. The payload after address, KB and
                // group is fixed.
                return FuncionesComunes.ConvertirCadenaEnBytes(FuncionesComunes.RellenarCadenaConCeros(oBalanza.DireccionLogica + "KB" + oBalanza.Grupo + "06644921595961", 130, log), false, log);
            }
        }

        /// <summary>
        /// Propiedad que devuelve el registro KH para listar el granotal a la balanza analógica (no se incluye KE56 para que muestre un máximo y un precio)
        /// </summary>
        private byte[] KH_ListadoGranTotal
        {
            get
            {
                // Counterpart for non-SERIE_L scales, also sent only when ListadoGranTotal is set,
                // but with no pause afterwards.
                return FuncionesComunes.ConvertirCadenaEnBytes(FuncionesComunes.RellenarCadenaConCeros(oBalanza.DireccionLogica + "KH" + oBalanza.Grupo + "0200E51101T000", 130, log), false, log);
            }
        }
        /// <summary>
        /// Propiedad que devuelve el registro KB para final de dia en la balanza pesable
        /// </summary>
        private byte[] KB_FinDeDia
        {
            // Close command for SERIE_L scales. It is the last record sent before the accumulated
            // records are read back on the server socket.
            get
            {
                //Se quita la MEA asi en LP no saldrá
                return FuncionesComunes.ConvertirCadenaEnBytes(FuncionesComunes.RellenarCadenaConCeros(oBalanza.DireccionLogica + "KB" + oBalanza.Grupo + "06630101010161", 130, log), false, log);
            }
        }
        /// <summary>
        /// Propiedad que devuelve el registro KH para final de dia en la balanza analógica
        /// </summary>
        private byte[] KH_FinDeDia
        {
            get
            {
                // Close command for non-SERIE_L scales, sent last in the same sequence as
                // KB_FinDeDia.
                return FuncionesComunes.ConvertirCadenaEnBytes(FuncionesComunes.RellenarCadenaConCeros(oBalanza.DireccionLogica + "KH" + oBalanza.Grupo + "0500E50001T00001T00001T00001T000", 130, log), false, log);
            }
        }
        /// <summary>
        /// Propiedad que devuelve el registro P0 para comprobar que ya se ha finalizado el fin de día a la balanza
        /// </summary>
        private byte[] P0_FinFinDeDia
        {
            get
            {
                // Sent only after RecogerRegistrosAcumulados returns true, through the
                // socket-checking send, and just before GestionarF9 stores the close.
                return FuncionesComunes.ConvertirCadenaEnBytes(FuncionesComunes.RellenarCadenaConCeros(oBalanza.DireccionLogica + "P0" + oBalanza.Grupo + "FIN2000", 130, log), false, log);
            }
        }
        /// <summary>
        /// Propiedad que devuelve el registro PB a enviar a la balanza
        /// </summary>
        private byte[] PB
        {
            get
            {
                string TipoRecogida = "00";
                int numFormato = this.numeroFormato;

                if (!this.todos && this.numeroFormato > 20 && this.numeroFormato <= 80)
                {
                    TipoRecogida = "01";
                }
                else
                {
                    numFormato = 0;
                }
                string sPB;
                if (oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.LP)
                {
                    sPB = oBalanza.DireccionLogica + "KB" + oBalanza.Grupo + "020200";
                }
                else
                {
                    sPB = oBalanza.DireccionLogica + "PB" + oBalanza.Grupo + "001" + TipoRecogida + "00" + numFormato.ToString(new String('0', 10));
                }
                return FuncionesComunes.ConvertirCadenaEnBytes(sPB, true, log);
            }
        }

        /// <summary>
        /// Propiedad que devuelve el registro PB para recoger datos a la balanza
        /// </summary>
        private byte[] PB_RecogidaDatos
        {
            get
            {
                // Campo is sent as its numeric value in three digits and tipoPeticion in two. The
                // element id fills ten digits only for INDIVIDUAL requests and is ten zeros
                // otherwise. Example: campo value 7 and idElemento 123 on an INDIVIDUAL request
                // give 007, the two-digit request type, 00 and 0000000123. LP scales get a KB
                // request followed by 118 zeros.
                string TipoRecogida = ((int)campo).ToString("000");
                string TipoPeticion = Convert.ToInt16(this.tipoPeticion).ToString("00");
                int Id = 0;
                string cIdElemento = new string('0', 10);
                if (this.tipoPeticion == Comunicador.TipoPeticion.INDIVIDUAL)
                {
                    Id = this.idElemento;
                    cIdElemento = Id.ToString(new String('0', 10));
                }
                string sPB;
                if (oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.LP)
                {
                    sPB = this.oBalanza.DireccionLogica + "KB" + this.oBalanza.Grupo + "020200" + new String('0', 118);
                }
                else
                {
                    sPB = this.oBalanza.DireccionLogica + "PB" + this.oBalanza.Grupo + TipoRecogida + TipoPeticion + "00" + cIdElemento;
                }
                return FuncionesComunes.ConvertirCadenaEnBytes(sPB, true, log);
            }
        }
        private string dirIPPC;
        public string DirIPPC
        {
            get
            {
                // Looked up once through ObtenerIpPC, decoded with Encoding.Default and cached. A
                // null or empty result is looked up again on the next read, and the setter
                // replaces the cached value.
                if (string.IsNullOrEmpty(dirIPPC))
                {
                    dirIPPC = Encoding.Default.GetString(FuncionesComunes.ObtenerIpPC(Conexion, log));
                }
                return dirIPPC;
            }
            set
            {
                dirIPPC = value;
            }
        }
        #endregion

        #region Constructor
        public FinDeDia(FuncionesCom.LogApp oLogThread, string sRutaLogComDll_, bool bOffline_, Comunicador parent_)
        {
            // Constructor for single operations. It creates no timer, so only the Parar setter can
            // cancel a read.
            log = oLogThread;
            sRutaLogComDll = sRutaLogComDll_;
            bOffline = bOffline_;
            bRutaLogComDll = Encoding.Unicode.GetBytes(this.sRutaLogComDll);
            parent = parent_;
        }
        /// <summary>
        /// Constructor para la recogida continua de ventas
        /// </summary>
        /// <param name="parent_"></param>
        /// <param name="oLogThread"></param>
        /// <param name="sRutaLogComDll_"></param>
        /// <param name="bOffline_"></param>
        /// <param name="bContinua_"></param>
        /// <param name="bPararConTimer_"></param>
        public FinDeDia(Comunicador parent_,FuncionesCom.LogApp oLogThread, string sRutaLogComDll_, bool bOffline_,bool bContinua_,bool bPararConTimer_)
        {
            parent = parent_;
            log = oLogThread;
            sRutaLogComDll = sRutaLogComDll_;
            bOffline = bOffline_;
            bRecogidaVentasContinua = bContinua_;            
            // The timer exists only when collection is continuous and timed stopping is requested.
            if (bRecogidaVentasContinua & bPararConTimer_)
            {
                timer = new System.Windows.Forms.Timer();
                // The setting is in seconds, so 60 gives a 60000 ms interval before timer_Tick may
                // raise bParar. As a Windows Forms timer, it ticks only while the thread that
                // created it pumps messages.
                timer.Interval = ConfiguracionApp.TIMER_MAXIMO_POR_BALANZA_REGOCIDA_VENTAS * 1000;
                timer.Tick += new EventHandler(timer_Tick);
                timer.Enabled = true;
            }            
            bRutaLogComDll = Encoding.Unicode.GetBytes(this.sRutaLogComDll);
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Método para recoger los datos de la balanza
        /// </summary>
        /// <param name="oBalanza"></param>
        /// <param name="iClientHandle"></param>
        /// <param name="iServerHandle"></param>
        /// <returns></returns>
        public bool RecogerDatosBalanza(Balanza balanza, Comunicador.TipoPeticion tipoPeticion_, Comunicador.Campo campo_, int idElemento_, ref int iClientHandle, ref int iServerHandle)
        {
            // Downloads one data type (campo) and returns true only if the whole exchange ends
            // without error. Every exception, cancellation included, is logged and turned into
            // false. The finally block closes both sockets and the database connection on every
            // path. A non-zero client handle from the caller is reused.
            bool bOk = false;
            // Cleared before each request, so a PB end marker from an earlier collection cannot
            // end this one early.
            recibidoPBFin = false;
            try
            {
                log.GuardaLog("INICIO recogida datos: " + oBalanza.NombreBalanzaMaestra + " (" + oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra + ")");

                // From here on the reloaded object, not the argument, is what every builder and
                // handler reads.
                oBalanza = FuncionesComunes.ObtenerDatosBalanza(balanza, Conexion, log);
                if (DatosComunes.TestearConexion(oBalanza.DirIPBalanza, oBalanza.PuertoRecepcion))
                {
                    log.GuardaLog("Testeo de conexion correcto, IP:" + oBalanza.DirIPBalanza + " Puerto:" + oBalanza.PuertoRecepcion);
                    if (iClientHandle == 0)
                    {
                        iClientHandle = FuncionesComunes.AbrirConexionCliente(oBalanza, Conexion, log, sRutaLogComDll);
                    }
                    if (iClientHandle > 0)
                    {
                        // Must be set before PB_RecogidaDatos is read just below, because the
                        // property builds the request from these fields. Resends inside
                        // RecogerRegistrosDeDatos reuse them.
                        tipoPeticion = tipoPeticion_;
                        campo = campo_;
                        idElemento = idElemento_;
                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, PB_RecogidaDatos, oBalanza, DirIPPC, log, bRutaLogComDll, bOffline, parent);

                        RecogerRegistrosDeDatos(ref iClientHandle, ref iServerHandle);

                        // The client socket is closed before the server socket. Closing the server
                        // with argument 0 can raise RegistrosPendientesException. Each time, the
                        // pending records are read again and the close is retried with argument 1,
                        // up to two retries; a third exception reaches the outer catch and the
                        // method returns false.
                        FuncionesComunes.CerrarConexionCliente(ref iClientHandle, log, sRutaLogComDll);
                        try
                        {
                            FuncionesComunes.CerrarConexionServidor(ref iServerHandle, 0, log, sRutaLogComDll);
                        }
                        catch (RegistrosPendientesException ex)
                        {
                            RecogerRegistrosDeDatos(ref iClientHandle, ref iServerHandle);
                            try
                            {
                                FuncionesComunes.CerrarConexionServidor(ref iServerHandle, 1, log, sRutaLogComDll);
                            }
                            catch (RegistrosPendientesException exRP)
                            {
                                RecogerRegistrosDeDatos(ref iClientHandle, ref iServerHandle);
                                FuncionesComunes.CerrarConexionServidor(ref iServerHandle, 1, log, sRutaLogComDll);
                            }
                        }
                        // A stop requested during reading becomes CancelarException, which the
                        // catch below logs, so the method returns false.
                        if (bParar)
                        {
                            throw new CancelarException();
                        }
                        log.GuardaLog("Mensajes actualizados en la base de datos.");
                        bOk = true;
                    }
                }
                else
                {
                    log.GuardaLog("Error al testear la conexion con la balanza, IP:" + oBalanza.DirIPBalanza + " Puerto:" + oBalanza.PuertoRecepcion);
                    throw new AbrirConexionException();
                }

            }
            catch (Exception ex)
            {
                log.GuardaLog("Error: " + ex.Message);
            }
            finally
            {
                // Closes both sockets and the database connection on every path, even after the
                // closes made in the try block.
                FuncionesComunes.CerrarConexionCliente(ref iClientHandle, log, sRutaLogComDll);
                FuncionesComunes.CerrarConexionServidor(ref iServerHandle, 1, log, sRutaLogComDll);
                if ((oConexion != null) && (oConexion.State != ConnectionState.Closed))
                {
                    oConexion.Close();
                }
                log.GuardaLog("FIN recogida datos: " + oBalanza.NombreBalanzaMaestra + " (" + oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra + ")");
            }
            return bOk;
        }
        /// <summary>
        /// Collects design records (4R, H6, 4H, TL) into sDisenio and returns them as text, one
        /// record per CRLF line. Unlike RecogerDatosBalanza, it uses the caller's Balanza without
        /// reloading it and has no catch. Connection failures, timeouts and cancellation propagate
        /// after the finally block closes the sockets and the connection.
        /// </summary>
        public string RecogerDiseniosBalanza(Balanza oBalanza_, bool todos_, int numeroFormato_, ref int iClientHandle, ref int iServerHandle)
        {
            try
            {
                oBalanza = oBalanza_;
                log.GuardaLog("INICIO recogida diseños: " + oBalanza.NombreBalanzaMaestra + " (" + oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra + ")");

                if (DatosComunes.TestearConexion(oBalanza.DirIPBalanza, oBalanza.PuertoRecepcion))
                {
                    // Cleared only after the connection test passes, so the returned text holds
                    // only records from this call.
                    sDisenio = new StringBuilder();
                    log.GuardaLog("Testeo de conexion correcto, IP:" + oBalanza.DirIPBalanza + " Puerto:" + oBalanza.PuertoRecepcion);
                    if (iClientHandle == 0)
                    {
                        iClientHandle = FuncionesComunes.AbrirConexionCliente(oBalanza, Conexion, log, sRutaLogComDll);
                    }
                    if (iClientHandle > 0)
                    {

                        // PB reads these two fields, so they are stored before the request is
                        // built. Resends in RecogerRegistrosDeDisenios rebuild PB from the same
                        // values.
                        this.todos = todos_;
                        this.numeroFormato = numeroFormato_;

                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, PB, oBalanza, DirIPPC, log, bRutaLogComDll, bOffline, parent);

                        RecogerRegistrosDeDisenios(ref iClientHandle, ref iServerHandle);

                        FuncionesComunes.CerrarConexionCliente(ref iClientHandle, log, sRutaLogComDll);
                        try
                        {
                            FuncionesComunes.CerrarConexionServidor(ref iServerHandle, 0, log, sRutaLogComDll);
                        }
                        catch (RegistrosPendientesException ex)
                        {
                            RecogerRegistrosDeDisenios(ref iClientHandle, ref iServerHandle);
                            try
                            {
                                FuncionesComunes.CerrarConexionServidor(ref iServerHandle, 1, log, sRutaLogComDll);
                            }
                            catch (RegistrosPendientesException exRP)
                            {
                                RecogerRegistrosDeDisenios(ref iClientHandle, ref iServerHandle);
                                FuncionesComunes.CerrarConexionServidor(ref iServerHandle, 1, log, sRutaLogComDll);
                            }
                        }
                        if (bParar)
                        {
                            throw new CancelarException();
                        }
                        log.GuardaLog("Diseños guardados en memoria");
                    }
                }
                else
                {
                    log.GuardaLog("Error al testear la conexion con la balanza, IP:" + oBalanza.DirIPBalanza + " Puerto:" + oBalanza.PuertoRecepcion);
                    throw new AbrirConexionException();
                }

            }
            finally
            {
                FuncionesComunes.CerrarConexionCliente(ref iClientHandle, log, sRutaLogComDll);
                FuncionesComunes.CerrarConexionServidor(ref iServerHandle, 1, log, sRutaLogComDll);
                if ((oConexion != null) && (oConexion.State != ConnectionState.Closed))
                {
                    oConexion.Close();
                }
                log.GuardaLog("FIN recogida diseños: " + oBalanza.NombreBalanzaMaestra + " (" + oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra + ")");
            }
            return sDisenio.ToString();
        }
        /// <summary>
        /// Hacer fin de día a una balanza
        /// </summary>
        /// <param name="oBalanza"></param>
        /// <returns></returns>
        public int HacerFinDeDiaBalanza(Balanza oBalanza)
        {
            // Returns the stored close id, or -1 when sales collection fails, the accumulated
            // records never end, or an unexpected error is logged. Cancellation and connection
            // failures are rethrown. Order matters: sales first, then id reservation,
            // configuration and close commands on the client socket, then the accumulated totals
            // on the server socket, and finally the last P0 and GestionarF9.
            int iIdFinDiaEn = -1;
            int iClientHandle = 0;
            int iServerHandle = 0;
            try
            {
                log.GuardaLog("INICIO FIN DE DIA: " + oBalanza.NombreBalanzaMaestra + " (" + oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra + ")");

                //1)Recoger todas las ventas
                bool bOk = RecogerVentasBalanza(oBalanza, ref iClientHandle, ref iServerHandle, true, true);

                // A stop raised while sales were being read ends the close before any close
                // command reaches the scale.
                if (bParar)
                {
                    throw new CancelarException();
                }

                if (bOk)
                {
                    log.GuardaLog("Inicio fin día: " + oBalanza.NombreBalanzaMaestra + " (" + oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra + ")");
                    Comunicador.Mensaje = "20";
                    // The id is read as MAX+1 before the close starts, so F6 rows arriving during
                    // the close and the final GestionarF9 share it.
                    GetIdFinDeDia();
                    // RecogerVentasBalanza was asked to close its sockets, so a new client
                    // connection to the reloaded scale is opened when the handle came back as 0.
                    if (iClientHandle == 0)
                    {
                        iClientHandle = FuncionesComunes.AbrirConexionCliente(this.oBalanza, Conexion, log, sRutaLogComDll);
                    }

                    if (iClientHandle > 0)
                    {
                        // SERIE_L scales get, in this order: Z0 if present, ZA, an optional T7,
                        // the start marker, the optional grand-total listing with a one-second
                        // pause, and the KB close command.
                        if (this.oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_L)
                        {
                            if (Z0.Length != 0)
                            {
                                FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, this.Z0, this.oBalanza, DirIPPC, log, bRutaLogComDll, bOffline, parent);
                            }
                            FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, this.ZA, this.oBalanza, DirIPPC, log, bRutaLogComDll, bOffline, parent);
                            if (this.oBalanza.T7 != null)
                            {
                                FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, this.oBalanza.T7, this.oBalanza, DirIPPC, log, bRutaLogComDll, bOffline, parent);
                            }
                            FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, this.P0_ComienzoFinDeDia, this.oBalanza, DirIPPC, log, bRutaLogComDll, bOffline, parent);
                            if (this.oBalanza.ListadoGranTotal)
                            {
                                FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, this.KB_ListadoGranTotal, this.oBalanza, DirIPPC, log, bRutaLogComDll, bOffline, parent);
                                Thread.Sleep(1000);
                            }
                            FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, this.KB_FinDeDia, this.oBalanza, DirIPPC, log, bRutaLogComDll, bOffline, parent);
                        }
                        else
                        {
                            // Other scales get ZH and ZI only when the configuration lookup allows
                            // it. Then come the optional T7, the start marker, the optional KH
                            // listing and the KH close command.
                            if (EnviarConfiguracion())
                            {
                                FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, this.ZH, this.oBalanza, DirIPPC, log, bRutaLogComDll, bOffline, parent);
                                FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, this.ZI, this.oBalanza, DirIPPC, log, bRutaLogComDll, bOffline, parent);
                            }
                            if (this.oBalanza.T7 != null)
                            {
                                FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, this.oBalanza.T7, this.oBalanza, DirIPPC, log, bRutaLogComDll, bOffline, parent);
                            }
                            FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, this.P0_ComienzoFinDeDia, this.oBalanza, DirIPPC, log, bRutaLogComDll, bOffline, parent);
                            if (this.oBalanza.ListadoGranTotal)
                            {
                                FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, this.KH_ListadoGranTotal, this.oBalanza, DirIPPC, log, bRutaLogComDll, bOffline, parent);
                            }
                            FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, this.KH_FinDeDia, this.oBalanza, DirIPPC, log, bRutaLogComDll, bOffline, parent);
                        }
                        // The client socket is closed before the accumulated records are read, and
                        // it is reopened afterwards only if they ended properly.
                        FuncionesComunes.CerrarConexionCliente(ref iClientHandle, log, sRutaLogComDll);
                        if (bParar)
                        {
                            throw new CancelarException();
                        }

                        // True only when a record for which GestionarRegistro reports the end,
                        // such as F9, arrived within the allowed empty reads. False skips the
                        // final exchange, and the method returns -1.
                        bool RecogerRA = RecogerRegistrosAcumulados(ref iServerHandle);
                        if (bParar)
                        {
                            throw new CancelarException();
                        }

                        if (RecogerRA)
                        {
                            // If the close above left the handle at 0 or below, a fresh client
                            // connection carries the final P0.
                            if (iClientHandle <= 0)
                            {
                                iClientHandle = FuncionesComunes.AbrirConexionCliente(this.oBalanza, Conexion, log, sRutaLogComDll);
                            }
                            if (iClientHandle > 0)
                            {
                                FuncionesComunes.EnviarRegistroABalanzaComprobandoSocket(ref iClientHandle, this.P0_FinFinDeDia, this.oBalanza, DirIPPC, log, bRutaLogComDll, bOffline, parent);
                                if (bParar)
                                {
                                    throw new CancelarException();
                                }
                                // Stores the close from sF9, which the F9 read among the
                                // accumulated records filled. If no F9 arrived, sF9 is empty and
                                // parsing throws inside GestionarF9. The general catch below then
                                // logs it, and the result stays -1.
                                GestionarF9();
                                if (bParar)
                                {
                                    throw new CancelarException();
                                }
                                iIdFinDiaEn = iIdFinDeDia;
                                // oBalanza here is the parameter, so the close number lands on the
                                // caller's object. The rest of the method works on the reloaded
                                // this.oBalanza.
                                oBalanza.NumeroFinDia = numeroFinDia;
                            }
                        }
                    }
                }
                else
                {
                    log.GuardaLog("Error al recoger las ventas de " + oBalanza.NombreBalanzaMaestra);
                }

            }
            catch (CancelarException ex)
            {
                // Cancellation is passed up without logging; the finally block still closes the
                // writer, the sockets and the connection.
                throw ex;
            }
            catch (AbrirConexionException ex)
            {
                log.GuardaLog("Error Function: HacerFinDeDiaBalanza --> " + ex.Message, ex.StackTrace);
                throw ex;
            }
            catch (Exception ex)
            {
                // Any other failure, including one rethrown by GestionarF9 after its rollback, is
                // only logged, and -1 is returned.
                log.GuardaLog("Error Function: HacerFinDeDiaBalanza --> Error: " + ex.Message, ex.StackTrace);
            }
            finally
            {
                // A temp-ticket writer left open by an interrupted read is closed first, so the
                // temp file is not held after the method ends.
                if (writer != null)
                {
                    writer.Close();
                    writer.Dispose();
                    writer = null;
                }

                FuncionesComunes.CerrarConexionCliente(ref iClientHandle, log, sRutaLogComDll);
                FuncionesComunes.CerrarConexionServidor(ref iServerHandle, 1, log, sRutaLogComDll);

                if ((oConexion != null) && (oConexion.State != ConnectionState.Closed))
                {
                    oConexion.Close();
                }
                log.GuardaLog("FIN FIN DE DIA: " + oBalanza.NombreBalanzaMaestra + " (" + oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra + ")");
            }
            return iIdFinDiaEn;
        }
        /// <summary>
        /// Reads sales tickets. With p0Ask true, the reachability test runs and P0_ASK is sent on
        /// the client socket before reading; with p0Ask false (LP) the method only listens.
        /// bCerrarConexiones decides whether sockets are closed at the end. The catches clear it,
        /// so the finally block leaves the sockets to the catch or the caller. Returns true on
        /// success, and also on cancellation in continuous mode; other failures are rethrown.
        /// </summary>
        public bool RecogerVentasBalanza(Balanza oBalanza, ref int iClientHandle, ref int iServerHandle, bool bCerrarConexiones, bool p0Ask)
        {
            bool bOk = false;
            try
            {
                log.GuardaLog("INICIO recogida ventas: " + oBalanza.NombreBalanzaMaestra + " (" + oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra + ")");

                //Recogemos los datos de la balanza
                this.oBalanza = FuncionesComunes.ObtenerDatosBalanza(oBalanza, Conexion, log);

                // When p0Ask is false, the reachability test is skipped and no client socket is
                // opened.
                if ((p0Ask == false) || (DatosComunes.TestearConexion(this.oBalanza.DirIPBalanza, this.oBalanza.PuertoRecepcion)))
                {
                    log.GuardaLog("Testeo de conexion correcto, IP:" + this.oBalanza.DirIPBalanza + " Puerto:" + this.oBalanza.PuertoRecepcion);

                    //Abrimos el socket cliente para enviar petición Pick Ask
                    if (iClientHandle == 0 & p0Ask)
                    {
                        iClientHandle = FuncionesComunes.AbrirConexionCliente(this.oBalanza, Conexion, log, sRutaLogComDll);
                    }

                    //En caso de recibir conexion via socket enviamos a la balanza la peticion pick ask
                    if (iClientHandle > 0 || p0Ask == false)
                    {
                        // Each read of P0_ASK draws a new nonce into sMensaje, so the record is
                        // built right before the replies it must match are read.
                        if (p0Ask)
                        {
                            FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, this.P0_ASK, this.oBalanza, DirIPPC, log, bRutaLogComDll, bOffline, parent);
                        }

                        //Abrimos el socket servidor y vamos recogiendo los tickets
                        RecogerRegistrosDeVentas(ref iClientHandle, ref iServerHandle);

                        //Cerramos el socket cliente si llegamos al final de la operación
                        if (bCerrarConexiones)
                        {
                            FuncionesComunes.CerrarConexionCliente(ref iClientHandle, log, sRutaLogComDll);
                        }

                        if (bParar)
                        {
                            throw new CancelarException();
                        }
                    }
                    bOk = true;
                }
                else
                {
                    throw new AbrirConexionException();
                }

            }
            catch (AbrirConexionException ex)
            {
                // The flag is cleared so the finally block closes nothing; the exception is
                // rethrown after logging.
                bCerrarConexiones = false;
                log.GuardaLog("Error al testear la conexion con la balanza, IP:" + this.oBalanza.DirIPBalanza + " Puerto:" + this.oBalanza.PuertoRecepcion);
                throw ex;
            }
            catch (CancelarException ex) //Si se produce una cancelación cerramos todo
            {
                FuncionesComunes.CerrarConexionCliente(ref iClientHandle, log, sRutaLogComDll);
                FuncionesComunes.CerrarConexionServidor(ref iServerHandle, 1, log, sRutaLogComDll);
                // The sockets were just closed, so the flag is cleared. In continuous mode a stop
                // is a normal end and counts as success.
                bCerrarConexiones = false;
                if (this.bRecogidaVentasContinua)
                {
                    bOk = true;
                }
                else
                {
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                FuncionesComunes.CerrarConexionCliente(ref iClientHandle, log, sRutaLogComDll);
                FuncionesComunes.CerrarConexionServidor(ref iServerHandle, 1, log, sRutaLogComDll);
                bCerrarConexiones = false;
                log.GuardaLog("Error Function: RecogerVentasBalanza --> Error: " + ex.Message, ex.StackTrace);

                throw ex;
            }
            finally
            {
                // Also closes the database connection and any temp-ticket writer left open, on
                // every path.
                if (bCerrarConexiones)
                {
                    FuncionesComunes.CerrarConexionCliente(ref iClientHandle, log, sRutaLogComDll);
                    FuncionesComunes.CerrarConexionServidor(ref iServerHandle, 1, log, sRutaLogComDll);
                }
                if ((oConexion != null) && (oConexion.State != ConnectionState.Closed))
                {
                    oConexion.Close();
                }
                if (writer != null)
                {
                    writer.Close();
                    writer.Dispose();
                    writer = null;
                }
                log.GuardaLog("FIN recogida ventas: " + oBalanza.NombreBalanzaMaestra + " (" + oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra + ")");
            }
            return bOk;
        }
        /// <summary>
        /// Sales pass that keeps the client connection for the caller: LP scales only listen, and
        /// others send P0_ASK first. Only the server socket is closed, both here and in finally,
        /// and the reloaded scale is returned. Exceptions from the inner call propagate.
        /// </summary>
        public Balanza RecogerVentasBalanza(Balanza oBalanza, ref int iClientHandle, ref int iServerHandle)
        {
            try
            {
                bool p0Ask = true;
                if (oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.LP)
                {
                    p0Ask = false;
                }

                this.RecogerVentasBalanza(oBalanza, ref iClientHandle, ref iServerHandle, false, p0Ask);

                FuncionesComunes.CerrarConexionServidor(ref iServerHandle, 1, log, sRutaLogComDll);

                return this.oBalanza;
            }
            finally
            {
                FuncionesComunes.CerrarConexionServidor(ref iServerHandle, 1, log, sRutaLogComDll);
            }

        }
        /// <summary>
        /// Checks a stored close against its tickets and writes dat_fin_de_dia.Correcto. It writes
        /// 1 only when the close total equals the summed ticket totals and every ticket's header
        /// total agrees with its lines; otherwise it writes 0. Returns true only in the first case.
        /// It opens its own connection, so it needs no instance.
        /// </summary>
        public static bool ComprobarFinDeDia(string sIdEmpresa, string sIdTienda, string sIdBalanzaMaestra, string sIdFinDeDia, LogApp oLog_)
        {
            IDbConnection oCon = null;
            try
            {
                bool bTodoOk = false;
                // Each id becomes a plain integer string before it is concatenated into SQL. A
                // non-numeric id becomes 0 and then matches no row.
                sIdEmpresa = SoloNumero(sIdEmpresa);
                sIdTienda = SoloNumero(sIdTienda);
                sIdBalanzaMaestra = SoloNumero(sIdBalanzaMaestra);
                sIdFinDeDia = SoloNumero(sIdFinDeDia);
                oCon = FuncionesCom.AccesoDatosGenerico.CreateConnection(null, ConfiguracionApp.UPDATES_PICKER_DB.CadenaConexion);
                bool bFDDCorrecto = false;
                DataSet dsLogErrorFdd = new DataSet();
                DataTable dtLogErrorFdd = new DataTable();
                dtLogErrorFdd.Columns.Add("NumTicket");
                dtLogErrorFdd.Columns.Add("ImporteTotal");
                dtLogErrorFdd.Columns.Add("ImporteLineas");
                dsLogErrorFdd.Tables.Add(dtLogErrorFdd);

                //Recogemos el importe total del fin de día
                StringBuilder sbSelect = new StringBuilder();
                sbSelect.Append("SELECT ImporteTotal FROM dat_fin_de_dia WHERE ");
                sbSelect.Append("IdEmpresa=" + sIdEmpresa);
                sbSelect.Append(" AND IdTienda=" + sIdTienda);
                sbSelect.Append(" AND IdBalanzaMaestra=" + sIdBalanzaMaestra);
                sbSelect.Append(" AND IdFinDeDia=" + sIdFinDeDia);
                decimal dImporteFinDeDia = 0;
                // A missing close row gives null, which converts to an empty string, fails to
                // parse and leaves the total at 0.
                decimal.TryParse(Convert.ToString(FuncionesCom.AccesoDatosGenerico.EjecutaScalar(oCon, sbSelect.ToString())), out dImporteFinDeDia);
                // Both totals are rounded to the store's importe decimals, away from zero, before
                // comparison; with 2 decimals, 12.345 becomes 12.35.
                dImporteFinDeDia = Math.Round(dImporteFinDeDia, FuncionesCom.DatosComunes.NumeroDecimalesImporteTienda(Convert.ToInt16(sIdTienda), oCon), MidpointRounding.AwayFromZero);
                //Recogemos el importe total de los tickets de las ventas
                sbSelect = new StringBuilder();
                // Only tickets of the master scale itself (IdBalanzaEsclava -1) that GestionarF9
                // tagged with this close id are summed.
                sbSelect.Append("SELECT SUM(ImporteTotal) FROM dat_ticket_cabecera WHERE ");
                sbSelect.Append("IdEmpresa=" + sIdEmpresa);
                sbSelect.Append(" AND IdTienda=" + sIdTienda);
                sbSelect.Append(" AND IdBalanzaMaestra=" + sIdBalanzaMaestra);
                sbSelect.Append(" AND IdBalanzaEsclava=-1");
                sbSelect.Append(" AND SerieLIdFinDeDia=" + sIdFinDeDia);
                decimal dImporteVentas = 0;
                decimal.TryParse(Convert.ToString(FuncionesCom.AccesoDatosGenerico.EjecutaScalar(oCon, sbSelect.ToString())), out dImporteVentas);
                dImporteVentas = Math.Round(dImporteVentas, FuncionesCom.DatosComunes.NumeroDecimalesImporteTienda(Convert.ToInt16(sIdTienda), oCon), MidpointRounding.AwayFromZero);
                // Equality after rounding is exact, so any difference marks the close incorrect;
                // the per-ticket check below still runs.
                if (dImporteFinDeDia == dImporteVentas)
                {
                    bFDDCorrecto = true;
                }
                //Recogemos los datos de cada ticket
                sbSelect = new StringBuilder();
                // Each ticket's header total and discount percentage are read, and values that do
                // not parse count as 0.
                sbSelect.Append("SELECT IdTicket, NumTicket, ImporteTotal, PorcDescuento FROM dat_ticket_cabecera WHERE ");
                sbSelect.Append("IdEmpresa=" + sIdEmpresa);
                sbSelect.Append(" AND IdTienda=" + sIdTienda);
                sbSelect.Append(" AND IdBalanzaMaestra=" + sIdBalanzaMaestra);
                sbSelect.Append(" AND IdBalanzaEsclava=-1");
                sbSelect.Append(" AND SerieLIdFinDeDia=" + sIdFinDeDia);
                DataSet dsTickets = FuncionesCom.AccesoDatosGenerico.EjecutaQuery(oCon, sbSelect.ToString());
                foreach (DataRow iRow in dsTickets.Tables[0].Rows)
                {
                    decimal dImporteTicket = 0;
                    decimal.TryParse(Convert.ToString(iRow["ImporteTotal"]), out dImporteTicket);
                    decimal dPorcDescuento = 0;
                    decimal.TryParse(Convert.ToString(iRow["PorcDescuento"]), out dPorcDescuento);
                    //Recogemos el importe total de las líneas del ticket
                    sbSelect = new StringBuilder();
                    // SUM without GROUP BY returns one row. With no lines its value is NULL, which
                    // converts to an empty string and leaves dImporteLineas at 0, so the ticket is
                    // compared with zero.
                    sbSelect.Append("SELECT SUM(ImporteConDtoTotal) AS ImporteLineas FROM dat_ticket_linea WHERE ");
                    sbSelect.Append("IdEmpresa=" + sIdEmpresa);
                    sbSelect.Append(" AND IdTienda=" + sIdTienda);
                    sbSelect.Append(" AND IdBalanzaMaestra=" + sIdBalanzaMaestra);
                    sbSelect.Append(" AND IdBalanzaEsclava=-1");
                    sbSelect.Append(" AND IdTicket=" + Convert.ToString(iRow["IdTicket"]));
                    DataSet dsLineaTicket = FuncionesCom.AccesoDatosGenerico.EjecutaQuery(oCon, sbSelect.ToString());
                    if (dsLineaTicket.Tables[0].Rows.Count > 0)
                    {
                        decimal dImporteLineas = 0;
                        decimal.TryParse(Convert.ToString(dsLineaTicket.Tables[0].Rows[0]["ImporteLineas"]), out dImporteLineas);
                        if (dImporteTicket != dImporteLineas)
                        {
                            // With a discount, both amounts are scaled to minor units and a gap of
                            // up to 5 is tolerated. With 2 decimals, a header of 12.34 and lines
                            // of 12.31 give 1234 and 1231, a gap of 3, so the ticket passes. Lines
                            // of 12.20 give a gap of 14, and the ticket is recorded. Without a
                            // discount, any difference is recorded.
                            if (dPorcDescuento > 0) //Puede haber un redondeo por el descuento
                            {
                                int dImporteTicketInt = Convert.ToInt32(dImporteTicket * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(FuncionesCom.DatosComunes.NumeroDecimalesImporteTienda(Convert.ToInt16(sIdTienda), oCon))));
                                int dImporteLineasInt = Convert.ToInt32(dImporteLineas * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(FuncionesCom.DatosComunes.NumeroDecimalesImporteTienda(Convert.ToInt16(sIdTienda), oCon))));
                                if (Math.Abs(dImporteTicketInt - dImporteLineasInt) > 5)
                                {
                                    object[] oDataTicketDiferencia = { Convert.ToString(iRow["NumTicket"]), dImporteTicket, dImporteLineas };
                                    dsLogErrorFdd.Tables[0].Rows.Add(oDataTicketDiferencia);
                                }
                            }
                            else
                            {
                                object[] oDataTicketDiferencia = { Convert.ToString(iRow["NumTicket"]), dImporteTicket, dImporteLineas };
                                dsLogErrorFdd.Tables[0].Rows.Add(oDataTicketDiferencia);
                            }
                        }
                    }
                    else
                    {
                        object[] oDataTicketDiferencia = { Convert.ToString(iRow["NumTicket"]), dImporteTicket, 0 };
                        dsLogErrorFdd.Tables[0].Rows.Add(oDataTicketDiferencia);
                    }
                }
                // Both conditions must hold for Correcto=1. The flag is written on every call, so
                // a rerun after the tickets change overwrites the earlier result.
                if (bFDDCorrecto == true && dsLogErrorFdd.Tables[0].Rows.Count == 0)
                {
                    FuncionesCom.AccesoDatosGenerico.EjecutaNonQuery(oCon, "UPDATE dat_fin_de_dia SET Correcto=1 WHERE IdEmpresa=" + sIdEmpresa + " AND IdTienda=" + sIdTienda + " AND IdBalanzaMaestra=" + sIdBalanzaMaestra + " AND IdFinDeDia=" + sIdFinDeDia);
                    bTodoOk = true;
                }
                else
                {
                    FuncionesCom.AccesoDatosGenerico.EjecutaNonQuery(oCon, "UPDATE dat_fin_de_dia SET Correcto=0 WHERE IdEmpresa=" + sIdEmpresa + " AND IdTienda=" + sIdTienda + " AND IdBalanzaMaestra=" + sIdBalanzaMaestra + " AND IdFinDeDia=" + sIdFinDeDia);
                }
                return bTodoOk;
            }
            finally
            {
                if ((oCon != null) && (oCon.State != ConnectionState.Closed))
                {
                    oCon.Close();
                }
            }
        }
        /// <summary>
        /// Devuelve el valor numérico de la cadena para usarlo en las sentencias SQL
        /// </summary>
        private static string SoloNumero(string sValor)
        {
            // long.TryParse with the default integer style accepts surrounding whitespace and a
            // sign. " 42" gives "42" and "-7" gives "-7". "12a", null or a value beyond the long
            // range give "0".
            long lValor = 0;
            long.TryParse(sValor, out lValor);
            return lValor.ToString();
        }
        /// <summary>
        /// Método para recoger todos los registros de diseños de la balanza
        /// </summary>
        private void RecogerRegistrosDeDisenios(ref int iClientHandle, ref int iServerHandle)
        {
            // Reads replies to PB until GestionarRegistro reports the end, normally the PB reply
            // with format 00 or 01. A closed socket resends PB and reopens the server. Silence
            // right after a record resends PB once; later silence only reopens the server socket.
            // The counter grows only in the closed-socket branch and is reset by every record.
            bool bParadaDatos = false;
            // Reset here, so each reading pass, including re-reads after
            // RegistrosPendientesException, starts unfinished.
            recogidaFinalizada = false;
            int iConta = 0;
            if (iServerHandle == 0)
            {
                iServerHandle = FuncionesComunes.AbrirConexionServidor(oBalanza, Conexion, log, sRutaLogComDll, ref bParar);
            }
            if (iServerHandle > 0)
            {
                do
                {
                    string sR = string.Empty;
                    if (iServerHandle > 0)
                    {
                        sR = FuncionesComunes.LeerRegistroDeBalanza(ref iServerHandle, oBalanza, Conexion, log, sRutaLogComDll, ref bParar, parent);
                    }
                    if (iServerHandle == 0) //El método recvbal da 0 si la balanza ha cerrado el socket
                    {
                        log.GuardaLog("No se ha recibido ningun mensaje. La balanza ha cerrado el socket.");
                        // After CancelarLectura has succeeded, a closed socket is the expected end
                        // of a cancelled read, not an error.
                        if (bParadaDatos)
                        {
                            recogidaFinalizada = true;
                        }
                        else
                        {
                            // Three closures without a record in between abort the collection; any
                            // record resets the count.
                            if (iConta == 3)
                            {
                                throw new Exception("Error: No se ha recibido respuesta despues de enviar el PB, no se ha podido abrir el socket servidor.");
                            }
                            if (bParar)
                            {
                                throw new CancelarException();
                            }
                            FuncionesComunes.EnviarRegistroABalanzaComprobandoSocket(ref iClientHandle, this.PB, this.oBalanza, this.dirIPPC, log, this.bRutaLogComDll, false, parent);
                            iConta++;
                            iServerHandle = FuncionesComunes.AbrirConexionServidor(oBalanza, Conexion, log, sRutaLogComDll, ref bParar);
                        }
                    }
                    else if (!string.IsNullOrEmpty(sR))
                    {
                        recogidaFinalizada = GestionarRegistro(sR, false);
                        iConta = 0;
                    }
                    else
                    {
                        //Si no hay datos recibidos comprobamos si se ha recibido la marca de fin de día
                        log.GuardaLog("No se ha recibido ningun mensaje.");
                        if (bParadaDatos)
                        {
                            recogidaFinalizada = true;
                        }
                        else if (iConta == 0)
                        {
                            try
                            {
                                FuncionesComunes.EnviarRegistroABalanzaComprobandoSocket(ref iClientHandle, this.PB, this.oBalanza, this.DirIPPC, log, this.bRutaLogComDll, bOffline, parent);
                                iConta++;
                            }
                            catch (System.Exception ex)
                            {
                                FuncionesComunes.CerrarConexionServidor(ref iServerHandle, 0, log, sRutaLogComDll);
                                throw ex;
                            }
                        }
                        else
                        {
                            if (iConta == 3)
                            {
                                log.GuardaLog("Error: No se ha recibido respuesta despues de enviar el PB");
                                FuncionesComunes.CerrarConexionServidor(ref iServerHandle, 0, log, sRutaLogComDll);
                                throw new Exception("No se ha recibido respuesta despues de enviar el PB");
                            }
                            log.GuardaLog("REABRIMOS EL SOCKET SERVIDOR");
                            FuncionesComunes.CerrarConexionServidor(ref iServerHandle, 0, log, sRutaLogComDll);
                            if (bParar)
                            {
                                throw new CancelarException();
                            }
                            iServerHandle = FuncionesComunes.AbrirConexionServidor(oBalanza, Conexion, log, sRutaLogComDll, ref bParar);
                            if (iServerHandle == 0 && !bParar)
                            {
                                //reintentamos una vez más en caso de error
                                iServerHandle = FuncionesComunes.AbrirConexionServidor(oBalanza, Conexion, log, sRutaLogComDll, ref bParar);
                            }
                        }
                    }
                    //Si se ha finalizado comando para RecvBal 
                    if (bParar && !bParadaDatos && !recogidaFinalizada)
                    {
                        // Cancellation is requested once. bParadaDatos then turns the next empty
                        // read or closed socket into the end of the loop, and CancelarException
                        // follows.
                        bParadaDatos = FuncionesComunes.CancelarLectura(ref iServerHandle, log, sRutaLogComDll);
                    }
                } while (!recogidaFinalizada);
            }
            else
            {
                throw new Exception("No se ha podido establecer la conexion con el socket servidor en un tiempo determinado.");
            }
            if (bParadaDatos)
            {
                throw new CancelarException();
            }
        }
        /// <summary>
        /// Método para obtener el IdFinDeDia
        /// </summary>
        private void GetIdFinDeDia()
        {
            // Takes MAX(IdFinDeDia)+1 over the whole table, across all companies, stores and
            // scales; a maximum of 41 gives 42. An empty table returns NULL, which converts to an
            // empty string and leaves the id at 1. GestionarF9 inserts the row that uses it later.
            StringBuilder sbSel = new StringBuilder();
            int iId = 1;
            sbSel.Append("SELECT MAX(IdFinDeDia) FROM dat_fin_de_dia ");
            object objIdFinDeDia = AccesoDatosGenerico.EjecutaScalar(Conexion, sbSel.ToString());
            if (!string.IsNullOrEmpty(Convert.ToString(objIdFinDeDia)))
            {
                iId = Convert.ToInt32(objIdFinDeDia) + 1;
            }
            iIdFinDeDia = iId;
        }
        /// <summary>
        /// Método para recoger todos los registros de datos de la balanza
        /// </summary>
        public void RecogerRegistrosDeDatos(ref int iClientHandle, ref int iServerHandle)
        {
            // Reads replies to PB_RecogidaDatos until GestionarRegistro reports the end. Once the
            // PB end marker has arrived, it also stops when the scale goes quiet or closes the
            // socket, closing the writer and flushing the temp ticket first. Before the marker,
            // silence or a closed socket resends the request, counting as the design loop does.
            // RegistrosPendientesException runs the whole method again on the same handles.
            try
            {
                // The ticket, temp and marker folders are created up front because ticket-type
                // replies are written to files as they arrive; CreateDirectory does nothing when a
                // folder already exists.
                Directory.CreateDirectory(DatosComunes.Path_Tickets);
                Directory.CreateDirectory(DatosComunes.Path_Tickets_tmp);
                Directory.CreateDirectory(DatosComunes.Path_Latest);

                bool bParadaDatos = false;
                bool bFin = false;
                int iConta = 0;
                if (iServerHandle == 0)
                {
                    iServerHandle = FuncionesComunes.AbrirConexionServidor(oBalanza, Conexion, log, sRutaLogComDll, ref bParar);
                }
                if (iServerHandle > 0)
                {
                    do
                    {
                        string sR = string.Empty;
                        if (iServerHandle > 0)
                        {
                            sR = FuncionesComunes.LeerRegistroDeBalanza(ref iServerHandle, oBalanza, Conexion, log, sRutaLogComDll, ref bParar, parent);
                        }
                        if (iServerHandle == 0) //El método recvbal da 0 si la balanza ha cerrado el socket
                        {
                            log.GuardaLog("No se ha recibido ningun mensaje. La balanza ha cerrado el socket.");
                            if (bParadaDatos)
                            {
                                bFin = true;
                            }
                            else
                            {
                                if (iConta == 3)
                                {
                                    throw new Exception("Error: No se ha recibido respuesta despues de enviar el PB, no se ha podido abrir el socket servidor.");
                                }

                                if (bParar)
                                {
                                    throw new CancelarException();
                                }

                                // recibidoPBFin decides between resending and ending: after the
                                // end marker, the scale closing the socket is the normal end.
                                if (!recibidoPBFin)
                                {
                                    FuncionesComunes.EnviarRegistroABalanzaComprobandoSocket(ref iClientHandle, this.PB_RecogidaDatos, this.oBalanza, this.DirIPPC, log, this.bRutaLogComDll, bOffline, parent);
                                    iConta++;
                                    iServerHandle = FuncionesComunes.AbrirConexionServidor(oBalanza, Conexion, log, sRutaLogComDll, ref bParar);
                                }
                                else
                                {
                                    // The writer must be closed before GuardarTicketTmp copies and
                                    // deletes the temp file.
                                    if (writer != null)
                                    {
                                        writer.Close();
                                        writer.Dispose();
                                        writer = null;
                                    }
                                    GuardarTicketTmp();
                                    bFin = true;
                                }
                            }
                        }
                        else if (!string.IsNullOrEmpty(sR))
                        {
                            bFin = GestionarRegistro(sR, false);
                            iConta = 0;
                        }
                        else
                        {
                            //Si no hay datos recibidos comprobamos si se ha recibido la marca de fin de día
                            log.GuardaLog("No se ha recibido ningun mensaje.");
                            if (bParadaDatos)
                            {
                                bFin = true;
                            }
                            else
                            {
                                if (iConta == 0)
                                {
                                    try
                                    {
                                        if (!recibidoPBFin)
                                        {
                                            FuncionesComunes.EnviarRegistroABalanzaComprobandoSocket(ref iClientHandle, this.PB_RecogidaDatos, this.oBalanza, this.DirIPPC, log, this.bRutaLogComDll, bOffline, parent);
                                            iConta++;
                                        }
                                        else
                                        {
                                            if (writer != null)
                                            {
                                                writer.Close();
                                                writer.Dispose();
                                                writer = null;
                                            }
                                            GuardarTicketTmp();
                                            bFin = true;
                                        }
                                    }
                                    catch (System.Exception ex)
                                    {
                                        FuncionesComunes.CerrarConexionServidor(ref iServerHandle, 0, log, sRutaLogComDll);
                                        throw ex;
                                    }
                                }
                                else
                                {
                                    if (iConta == 3)
                                    {
                                        log.GuardaLog("Error: No se ha recibido respuesta despues de enviar el PB");
                                        FuncionesComunes.CerrarConexionServidor(ref iServerHandle, 0, log, sRutaLogComDll);
                                        throw new Exception("No se ha recibido respuesta despues de enviar el PB");
                                    }
                                    log.GuardaLog("REABRIMOS EL SOCKET SERVIDOR");
                                    FuncionesComunes.CerrarConexionServidor(ref iServerHandle, 0, log, sRutaLogComDll);
                                    if (bParar)
                                    {
                                        throw new CancelarException();
                                    }
                                    iServerHandle = FuncionesComunes.AbrirConexionServidor(oBalanza, Conexion, log, sRutaLogComDll, ref bParar);
                                    if (iServerHandle == 0 && !bParar)
                                    {
                                        //reintentamos una vez más en caso de error
                                        iServerHandle = FuncionesComunes.AbrirConexionServidor(oBalanza, Conexion, log, sRutaLogComDll, ref bParar);
                                    }
                                }
                            }
                        }
                        //Si se ha finalizado comando para RecvBal 
                        if (bParar && !bParadaDatos && !bFin)
                        {
                            bParadaDatos = FuncionesComunes.CancelarLectura(ref iServerHandle, log, sRutaLogComDll);
                        }

                    } while (!bFin);
                }
                else
                {
                    throw new Exception("No se ha podido establecer la conexion con el socket servidor en un tiempo determinado.");
                }
                if (bParadaDatos)
                {
                    throw new CancelarException();
                }

            }
            catch (RegistrosPendientesException ex)
            {
                log.GuardaLog("Error Function: RecogerRegistrosDeDatos --> " + ex.Message, ex.StackTrace);
                RecogerRegistrosDeDatos(ref iClientHandle, ref iServerHandle); //Se vuelven a recoger los registros que han quedado pendientes
            }
        }
        /// <summary>
        /// Método para recoger todos los registros de ventas de la balanza
        /// </summary>
        private void RecogerRegistrosDeVentas(ref int iClientHandle, ref int iServerHandle)
        {
            // Reads sales replies to P0_ASK until GestionarRegistro reports the end, usually the
            // P0 RES reply with the current nonce and NO at 13. For LP scales silence ends the
            // read, a closed socket is only logged, and failing to open the server socket is not
            // an error. For other scales, silence reopens the server and resends P0_ASK up to
            // three times, and a closed socket resends and reopens; a further failure throws.
            try
            {
                Directory.CreateDirectory(DatosComunes.Path_Tickets);
                Directory.CreateDirectory(DatosComunes.Path_Tickets_tmp);
                Directory.CreateDirectory(DatosComunes.Path_Latest);
                bool bParadaDatos = false;
                bool bFin = false;
                int iConta = 0;

                if (iServerHandle == 0)
                {
                    iServerHandle = FuncionesComunes.AbrirConexionServidor(oBalanza, Conexion, log, sRutaLogComDll, ref bParar);
                }
                if (iServerHandle > 0)
                {
                    do
                    {
                        string sR = string.Empty;
                        if (iServerHandle > 0)
                        {
                            sR = FuncionesComunes.LeerRegistroDeBalanza(ref iServerHandle, oBalanza, Conexion, log, sRutaLogComDll, ref bParar, parent);
                        }
                        if (iServerHandle == 0) //El método recvbal da 0 si la balanza ha cerrado el socket
                        {
                            if (oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.LP)
                            {
                                log.GuardaLog("No se ha recibido ningun mensaje. La balanza ha cerrado el socket.");
                                if (bParadaDatos)
                                {
                                    bFin = true;
                                }
                                if (bParar)
                                {
                                    throw new CancelarException();
                                }
                            }
                            else
                            {
                                log.GuardaLog("No se ha recibido ningun mensaje. La balanza ha cerrado el socket.");
                                if (bParadaDatos)
                                {
                                    bFin = true;
                                }
                                else
                                {
                                    if (iConta == 3)
                                    {
                                        throw new Exception("Error: No se ha recibido respuesta despues de enviar el P0ASK, no se ha podido abrir el socket servidor.");
                                    }
                                    if (bParar)
                                    {
                                        throw new CancelarException();
                                    }
                                    // Resending P0_ASK draws a new nonce, so replies to the
                                    // previous ask no longer end the read.
                                    FuncionesComunes.EnviarRegistroABalanzaComprobandoSocket(ref iClientHandle, this.P0_ASK, this.oBalanza, this.DirIPPC, log, this.bRutaLogComDll, bOffline, parent);
                                    iConta++;
                                    iServerHandle = FuncionesComunes.AbrirConexionServidor(oBalanza, Conexion, log, sRutaLogComDll, ref bParar);
                                }
                            }
                        }
                        else if (!string.IsNullOrEmpty(sR))
                        {
                            bFin = GestionarRegistro(sR, false);
                            // The retry counter is reset only by a non-RES record that carries the
                            // current nonce at 15. Other records leave it unchanged, so retries
                            // keep counting across them.
                            if (sR.Substring(6, 3) != "RES" && sR.Substring(15, 6) == this.sMensaje)
                            {
                                iConta = 0;
                            }
                        }
                        else
                        {
                            // For LP scales the first silence ends the read, since there is no ask
                            // to repeat.
                            if (oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.LP)
                            {
                                log.GuardaLog("No se ha recibido ningun mensaje.");
                                bFin = true;
                            }
                            else
                            {
                                //Si no hay datos recibidos comprobamos si se ha recibido la marca de fin de día
                                log.GuardaLog("No se ha recibido ningun mensaje.");
                                if (bParadaDatos)
                                {
                                    bFin = true;
                                }
                                else
                                {
                                    // iConta is raised before each attempt, so three silent reads
                                    // use up the retries and the fourth throws. Errors while
                                    // reopening or resending are logged, the server socket is
                                    // closed and the loop continues.
                                    if (iConta < 3)
                                    {
                                        try
                                        {
                                            iConta++;
                                            log.GuardaLog("REABRIMOS EL SOCKET SERVIDOR");
                                            FuncionesComunes.CerrarConexionServidor(ref iServerHandle, 0, log, sRutaLogComDll);
                                            if (bParar)
                                            {
                                                throw new CancelarException();
                                            }
                                            iServerHandle = FuncionesComunes.AbrirConexionServidor(oBalanza, Conexion, log, sRutaLogComDll, ref bParar);
                                            if (iServerHandle == 0 && !bParar)
                                            {
                                                //reintentamos una vez más en caso de error
                                                iServerHandle = FuncionesComunes.AbrirConexionServidor(oBalanza, Conexion, log, sRutaLogComDll, ref bParar);
                                            }
                                            FuncionesComunes.EnviarRegistroABalanzaComprobandoSocket(ref iClientHandle, this.P0_ASK, this.oBalanza, this.DirIPPC, log, this.bRutaLogComDll, bOffline, parent);
                                        }
                                        catch (Exception ex)
                                        {
                                            log.GuardaLog(ex.StackTrace, ex.Message);
                                            FuncionesComunes.CerrarConexionServidor(ref iServerHandle, 0, log, sRutaLogComDll);
                                        }
                                    }
                                    else
                                    {
                                        if (iConta == 3)
                                        {
                                            log.GuardaLog("Error: No se ha recibido respuesta despues de enviar el P0ASK");
                                            FuncionesComunes.CerrarConexionServidor(ref iServerHandle, 0, log, sRutaLogComDll);
                                            throw new Exception("No se ha recibido respuesta despues de enviar el P0ASK");
                                        }
                                    }
                                }
                            }
                        }
                        //Si se ha finalizado comando para RecvBal 
                        if (bParar && !bParadaDatos && !bFin)
                        {
                            bParadaDatos = FuncionesComunes.CancelarLectura(ref iServerHandle, log, sRutaLogComDll);
                        }
                    } while (!bFin);
                }
                else if(oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.LP)
                {
                    log.GuardaLog("No se ha recibido ningun mensaje.");
                }
                else
                {
                    throw new Exception("No se ha podido establecer la conexion con el socket servidor en un tiempo determinado.");
                }
                // The server socket is closed with argument 0 at the end. If bParadaDatos is set,
                // CancelarException follows, and the catch below swallows it in continuous mode.
                FuncionesComunes.CerrarConexionServidor(ref iServerHandle, 0, log, sRutaLogComDll);
                if (bParadaDatos)
                {
                    throw new CancelarException();
                }

            }
            catch (RegistrosPendientesException ex)
            {
                // Pending records are read by running the method again, with the counters starting
                // afresh.
                log.GuardaLog("Error Function: RecogerRegistrosDeVentas --> " + ex.Message, ex.StackTrace);
                log.GuardaLog("Registros pendientes, volvemos a recoger ventas");
                RecogerRegistrosDeVentas(ref iClientHandle, ref iServerHandle); //Se vuelven a recoger los registros que han quedado pendientes
            }
            catch (CancelarException ex)
            {
                // In continuous mode a stop is logged and the method returns. RecogerVentasBalanza
                // then sees bParar, throws, and reports success.
                if (!bRecogidaVentasContinua)
                {
                    throw ex;
                }
                else
                {
                    log.GuardaLog("Error Function: RecogerRegistrosDeVentas --> " + ex.Message, ex.StackTrace);
                }
            }
        }
        /// <summary>
        /// Método en el que se procesa el registro para guardarlo o no en la base de datos
        /// </summary>
        /// <param name="sR"></param>
        private bool GestionarRegistro(string sRegistro, bool bAcumulado)
        {
            // Routes one reply by the two-character type at offset 2 and returns true when the
            // reply ends the current read. bAcumulado marks replies read after the close command.
            // For those, P0, HV, HA, HT, 30 and 20 do not end the read, while F9, PB and HN still
            // do. Unknown types are ignored.
            bool bFin = false;
            if (!bAcumulado)
            {
                log.GuardaLog("Registro leido: " + sRegistro);
            }
            else
            {
                log.GuardaLog("Registro acumulado leido: " + sRegistro);
            }

            switch (sRegistro.Substring(2, 2))
            {
                case "P0":
                    // Ends a live read only for a RES reply to the latest P0_ASK with NO at 13.
                    // The temp ticket is flushed first, so its last ticket is not left behind.
                    if (sRegistro.Substring(6, 3) == "RES" && sRegistro.Substring(15, 6) == this.sMensaje && sRegistro.Substring(13, 2) == "NO" && !bAcumulado)
                    {
                        GuardarTicketTmp();
                        if (!bAcumulado)
                        {
                            bFin = true; //El comando RecvBal termina
                        }
                    }
                    break;
                // LY, LQ and HQ ticket lines are appended to the temp file. A ticket counts as
                // complete only when a line of another ticket arrives.
                case "LY":
                case "LQ":
                case "HQ":
                    GuardarRegistro(sRegistro);
                    break;
                // F6 article totals are stored only when DatosComunes.DFS is set; otherwise the
                // record is ignored.
                case "F6":
                    if (DatosComunes.DFS)//Cambios para balanzas DFS
                    {
                        GestionarF6(sRegistro);
                    }
                    break;
                case "F9":
                    // The record is kept in sF9 in every case. A live F9 is stored at once by
                    // GestionarF9. An accumulated one waits until HacerFinDeDiaBalanza has sent
                    // the final P0. Either way the temp ticket is flushed and the read ends.
                    sF9 = sRegistro;
                    if (!bAcumulado)
                    {
                        log.GuardaLog("Se ha recibido peticion de fin de dia por parte de la balanza");
                        GestionarF9();
                    }
                    GuardarTicketTmp();
                    bFin = true;//El comando RecvBal termina
                    break;
                // Design records are collected as CRLF-separated text for RecogerDiseniosBalanza
                // to return. They do not end the read.
                case "4R":
                case "H6":
                case "4H":
                case "TL":
                    if (!string.IsNullOrEmpty(sRegistro))
                    {
                        sDisenio.Append(sRegistro + "\r\n");
                    }
                    break;
                case "PB": //Se ha cerrado la consulta de diseños
                    // The two characters at offset 11 decide the end: 00 or 01 ends the read and
                    // sets recibidoPBFin for RecogerRegistrosDeDatos.
                    string cFormato = sRegistro.Substring(11, 2);
                    if ("00".Equals(cFormato) || "01".Equals(cFormato))
                    {
                        bFin = true;//El comando RecvBal termina
                        recibidoPBFin = true;
                    }
                    // If the list closes before any B7 or C5 arrived, this scale's stored lots or
                    // client links are cleared. primerDatoLeido is not changed here.
                    if (campo == Comunicador.Campo.Lotes)
                    {
                        if (primerDatoLeido)
                        {
                            BorrarLotesBalanza();
                        }
                    }
                    else if (campo == Comunicador.Campo.Clientes)
                    {
                        //El registro 1C de la balanza envía los clientes a partir de un identificador
                        //y por tanto no envía todos los clientes que posee
                        //Cuando informa del primer registro 1C se borran los clientes
                        if (primerDatoLeido)
                        {
                            BorrarClientesBalanza();
                        }
                    }
                    break;
                // SM updates the delivery state of a message in dat_mensajes and does not end the
                // read.
                case "SM":
                    GestionarSM(sRegistro);
                    break;
                case "HV":
                case "HA":
                    GuardarRegistro(sRegistro);
                    // N at character 14 marks the last line. The temp file is flushed, and a live
                    // read ends.
                    if (sRegistro.Substring(14, 1) == "N")
                    {
                        GuardarTicketTmp();
                        if (!bAcumulado)
                        {
                            bFin = true;//El comando RecvBal termina
                        }
                    }
                    break;
                case "HT":
                    GuardarRegistro(sRegistro);
                    // For HT the last-line mark is at character 21.
                    if (sRegistro.Substring(21, 1) == "N")
                    {
                        GuardarTicketTmp();
                        if (!bAcumulado)
                        {
                            bFin = true;//El comando RecvBal termina
                        }
                    }
                    break;
                case "30":
                    log.GuardaLog("Se ha recibido peticion de inicializacion por parte de la balanza");
                    // The scale asked for initialisation. The request is kept in peticion for the
                    // caller to read through Peticion, and a live read ends.
                    peticion = Comunicador.Operacion.INICIALIZACION;
                    if (!bAcumulado)
                    {
                        bFin = true;//El comando RecvBal termina
                    }
                    break;
                case "20":
                    log.GuardaLog("Se ha recibido peticion de comienzo de dia por parte de la balanza");
                    peticion = Comunicador.Operacion.COMIENZO_DIA;
                    if (!bAcumulado)
                    {
                        bFin = true;//El comando RecvBal termina
                    }
                    break;
                // B7 lot and C5 client records are written straight to the database as they
                // arrive; neither ends the read.
                case "B7":
                    GestionarB7(sRegistro);
                    break;
                case "C5":
                    GestionarC5(sRegistro);
                    break;
                case "HN":
                    GestionarHN(sRegistro);
                    // HN ends the read whenever character 6 is N, in live and accumulated reads
                    // alike.
                    if (sRegistro.Substring(6, 1) == "N")
                    {
                        bFin = true;
                    }
                    break;
            }
            return bFin;
        }
        /// <summary>
        /// Método para comprobar si el ticket ya se ha leido anteriormente
        /// </summary>
        private bool EsTicketDuplicado(DateTime dtFecha, long iNumTicket)
        {
            // Keeps one empty marker file per scale in the Latest folder, named
            // _date_ticket_company_store_scale_.txt, for the last ticket stored. A ticket whose
            // number, minute-precision date and scale match the marker is a duplicate. Otherwise
            // the scale's old marker is deleted and a new one is written. The method returns false
            // and does nothing when the folder is missing or numTicketActual is not positive.
            bool bEsDuplicado = false;
            string sEncontrado = string.Empty;
            string sFecha = dtFecha.ToString("yyyyMMddHHmm");
            string directory = Application.StartupPath + "\\Logs\\PeticionVentas_log\\Latest";
            if (Directory.Exists(directory) && numTicketActual > 0)
            {
                foreach (string file in Directory.GetFiles(directory, "*_.txt", SearchOption.TopDirectoryOnly))
                {
                    sEncontrado = file;
                    string[] sSeparado = sEncontrado.Split('_');
                    long iNumTicketEn = 0;
                    int iIdEmpresaEn = 0;
                    int iIdTiendaEn = 0;
                    int iIdBalanzaEn = 0;
                    // Fields are counted from the end of the split path, so underscores in folder
                    // names such as PeticionVentas_log do not shift them.
                    // ..._log\Latest\_D_57_1_2_3_.txt ends in [D, 57, 1, 2, 3, .txt], giving date
                    // D, ticket 57, company 1, store 2 and scale 3.
                    string sFechaEn = sSeparado[sSeparado.Length - 6];
                    Int64.TryParse(sSeparado[sSeparado.Length - 5], out iNumTicketEn);
                    Int32.TryParse(sSeparado[sSeparado.Length - 4], out iIdEmpresaEn);
                    Int32.TryParse(sSeparado[sSeparado.Length - 3], out iIdTiendaEn);
                    Int32.TryParse(sSeparado[sSeparado.Length - 2], out iIdBalanzaEn);
                    // The date is compared as yyyyMMddHHmm text. A ticket resent with the same
                    // number within the same minute is caught; the same number with another minute
                    // is not.
                    if (iNumTicketEn == iNumTicket && sFechaEn == sFecha && iIdEmpresaEn == oBalanza.IdEmpresa && iIdTiendaEn == oBalanza.IdTienda && iIdBalanzaEn == oBalanza.IdBalanzaMaestra) // Es un ticket duplicado porque ya hemos leido este ticket
                    {
                        bEsDuplicado = true;
                        break;
                    }
                    else if (iIdEmpresaEn == oBalanza.IdEmpresa && iIdTiendaEn == oBalanza.IdTienda && iIdBalanzaEn == oBalanza.IdBalanzaMaestra && !string.IsNullOrEmpty(sEncontrado))
                    {
                        // The first non-matching marker of this scale is deleted and the search
                        // stops there.
                        if (File.Exists(sEncontrado))
                        {
                            File.Delete(sEncontrado);
                        }
                        break;
                    }
                }
                if (!bEsDuplicado)
                {
                    // The marker is an empty file; only its name carries data.
                    directory = directory + "\\_" + sFecha + "_" + iNumTicket + "_" + oBalanza.IdEmpresa + "_" + oBalanza.IdTienda + "_" + oBalanza.IdBalanzaMaestra + "_.txt";
                    StreamWriter sw = new StreamWriter(directory);
                    sw.Flush();
                    sw.Close();
                    sw.Dispose();
                }
            }

            return bEsDuplicado;
        }


        private void GuardarTicketTmp()
        {
            // Moves this scale's temp ticket to the tickets folder as a completed ticket, or
            // deletes it if it is a duplicate. The writer is closed first so the file can be
            // copied and deleted. Beyond closing the writer, the method does nothing when no temp
            // file exists.
            long iTicketCliente = 0;
            if (writer != null)
            {
                writer.Close();
                writer.Dispose();
                writer = null;
            }
            string sRutatmp = FuncionesCom.DatosComunes.Path_Tickets_tmp;
            if (!Directory.Exists(FuncionesCom.DatosComunes.Path_Tickets_tmp)) { Directory.CreateDirectory(FuncionesCom.DatosComunes.Path_Tickets_tmp); }
            sRutatmp = sRutatmp + oBalanza.IdEmpresa + "_" + oBalanza.IdTienda + "_" + oBalanza.IdBalanzaMaestra + ".txt";
            if (File.Exists(sRutatmp))
            {
                // The current ticket number is used when known. Otherwise the number comes from
                // the file's first line, as when this instance has stored no line yet.
                if (numTicketActual > 0)
                {
                    iTicketCliente = numTicketActual;
                }
                else
                {
                    iTicketCliente = OtenerNumeroTicket(sRutatmp);
                }
                // Only LY, HV, HA and HT tickets go through the duplicate check; LQ and HQ tickets
                // are always moved.
                if (registroActual == "LY" || registroActual == "HV" || registroActual == "HA" || registroActual == "HT")
                {
                    if (EsTicketDuplicado(dtFechaActual, iTicketCliente))
                    {
                        log.GuardaLog("Ticket duplicado eliminado: " + iTicketCliente.ToString("D12") + " - IdTienda:" + oBalanza.IdTienda.ToString("D3") + " - IdBalanza:" + oBalanza.IdBalanzaMaestra.ToString("D3") + " - " + oBalanza.NombreBalanzaMaestra);
                        File.Delete(sRutatmp);
                        return;
                    }
                }
                string sRuta = FuncionesCom.DatosComunes.Path_Tickets;
                if (!Directory.Exists(FuncionesCom.DatosComunes.Path_Tickets)) { Directory.CreateDirectory(FuncionesCom.DatosComunes.Path_Tickets); }
                // The final name is the move time as yyyyMMddHHmmss, the ticket number padded to
                // 12 digits, then company, store and scale, ending in _.txt. Ticket 57 of company
                // 1, store 2, scale 3 ends in _000000000057_1_2_3_.txt, the pattern GestionarF9
                // waits on.
                sRuta = sRuta + DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + iTicketCliente.ToString("D12") + "_" + oBalanza.IdEmpresa + "_" + oBalanza.IdTienda + "_" + oBalanza.IdBalanzaMaestra + "_.txt";
                File.Copy(sRutatmp, sRuta, true);
                File.Delete(sRutatmp);
                if (TicketCompletado != null)
                {
                    // The sender is numTicketActual even when the number was read from the file.
                    TicketCompletado(numTicketActual, new EventArgs());
                }
            }
        }

        private long OtenerNumeroTicket(string ruta)
        {
            // Reads only the first line and takes the ticket number at the offset of its record
            // type: LY 7 (6 digits), LQ 7 (5), HQ 7 (12), HV and HA 4 (6), HT 4 (12). A line of
            // four characters or fewer, or any other type, gives 0. Non-digit characters make
            // Convert.ToInt64 throw.
            StreamReader Reader = new StreamReader(ruta);
            string sR = Reader.ReadLine();
            string RegistroEn = string.Empty;
            long iNumTicket = 0;
            Reader.Close();
            if (sR.Length > 4)
            {
                RegistroEn = sR.Substring(2, 2);
            }
            switch (RegistroEn)
            {
                case "LY":
                    iNumTicket = Convert.ToInt64(sR.Substring(7, 6));
                    break;
                case "LQ":
                    iNumTicket = Convert.ToInt64(sR.Substring(7, 5));
                    break;
                case "HQ":
                    iNumTicket = Convert.ToInt64(sR.Substring(7, 12));
                    break;
                case "HV":
                case "HA":
                    iNumTicket = Convert.ToInt64(sR.Substring(4, 6));
                    break;
                case "HT":
                    iNumTicket = Convert.ToInt64(sR.Substring(4, 12));
                    break;
            }
            return iNumTicket;
        }
        /// <summary>
        /// Guardar datos sincronización
        /// </summary>
        private void GestionarSM(string sRegistro)
        {
            // Updates the delivery state of one message for this scale. The message id sits at 6
            // (three digits) and the state at 14, where r or R means received and anything else
            // means not received. A ten-character time field at 15 goes to Fecha. int.Parse throws
            // on non-digits, and the error propagates to the reading loop.
            int iIdMensaje = int.Parse(sRegistro.Substring(6, 3));
            char iTipo = sRegistro[14];
            string sfechaHora = sRegistro.Substring(15, 10);
            int anio = int.Parse(sfechaHora.Substring(8, 2));
            int mes = int.Parse(sfechaHora.Substring(6, 2));
            int dia = int.Parse(sfechaHora.Substring(4, 2));
            int hora = int.Parse(sfechaHora.Substring(2, 2));
            int minutos = int.Parse(sfechaHora.Substring(0, 2));
            DateTime FechaRespuesta = new DateTime(anio, mes, dia, hora, minutos, 0, 0);
            int iRecibido = 0;
            if (iTipo.ToString().ToLower() == "r")
            {
                iRecibido = 1;
            }
            string sql = "update dat_mensajes set Recibido = " + iRecibido + ", Fecha = '" + FechaRespuesta.ToString("yyyy-MM-dd HH:mm:ss") + "' where IdEmpresa = " + oBalanza.IdEmpresa + " and IdTienda = " + oBalanza.IdTienda + " and IdBalanza = " + oBalanza.IdBalanzaMaestra + " and IdMensaje = " + iIdMensaje;
            FuncionesCom.AccesoDatosGenerico.EjecutaNonQuery(Conexion, sql);
        }
        /// <summary>
        /// Lotes de datos a descargar
        /// </summary>
        /// <param name="sRegistro"></param>
        private void GestionarB7(string sRegistro)
        {
            // Does nothing unless dat_balanzas_lotes exists. The first lot of a run clears this
            // scale's stored lots. Each lot number, six characters at offset 7, is then added with
            // INSERT IGNORE, so a repeated lot does not fail.
            if (FuncionesCom.DatosComunes.Existe_dat_balanzas_lotes(oConexion))
            {
                if (primerDatoLeido)
                {
                    BorrarLotesBalanza();
                    primerDatoLeido = false;
                }
                string sLote = sRegistro.Substring(7, 6);
                string sql = "insert IGNORE into dat_balanzas_lotes (IdEmpresa, IdTienda, IdBalanza, IdLote) values (" + oBalanza.IdEmpresa + ", " + oBalanza.IdTienda + ", " + oBalanza.IdBalanzaMaestra + ", " + SoloNumero(sLote) + ");";
                FuncionesCom.AccesoDatosGenerico.EjecutaNonQuery(oConexion, sql);
            }
        }
        /// <summary>
        /// Clientes de datos a enviar
        /// </summary>
        /// <param name="sRegistro"></param>
        private void GestionarC5(string sRegistro)
        {
            //Guardamos los nombres de clientes a enviar en dat_balanza_clientes
            if (FuncionesCom.DatosComunes.Existe_dat_balanzas_clientes(oConexion))
            {
                //Cogemos idcliente
                string sIdCliente = sRegistro.Substring(8, 6);
                //Cogemos nombre
                string sTipo = sRegistro.Substring(15, 2);
                // The client id is six characters at offset 8, and fields start at 15 as tag (2),
                // length (2) and data. sNombre is filled only when the first tag is 01. On D900
                // scales an empty 01 name falls back to the next field, cut to nine characters.
                string sNombre = string.Empty;
                if ("01".Equals(sTipo))
                {
                    string sLongitudSeis = sRegistro.Substring(17, 2);
                    int iLong = 0;
                    Int32.TryParse(sLongitudSeis, out iLong);
                    sNombre = sRegistro.Substring(19, iLong);
                    //Si es de tipo balanza fly leemos 9 caracteres máximo
                    if (oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.D900 && string.IsNullOrEmpty(sNombre))
                    {
                        int iLongN = 0;
                        // The next field's length sits two characters after the 01 data, and its
                        // data starts four after. With a 01 length of 0, the length is read at 21
                        // and the data starts at 23.
                        Int32.TryParse(sRegistro.Substring(19 + iLong + 2, 2), out iLongN);
                        if (iLongN > 9)
                        {
                            sNombre = sRegistro.Substring(19 + iLong + 4, 9);
                        }
                        else
                        {
                            sNombre = sRegistro.Substring(19 + iLong + 4, iLongN);
                        }
                    }
                }

                //Comprobamos si está habilitado la importación de clientes de esta balanza
                string sql = "select ImportarClientes from dat_balanza where IdEmpresa = " + oBalanza.IdEmpresa + " and IdTienda = " + oBalanza.IdTienda + " and IdBalanza = " + oBalanza.IdBalanzaMaestra;
                object obj = FuncionesCom.AccesoDatosGenerico.EjecutaScalar(oConexion, sql);
                // The client is imported into dat_cliente only when ImportarClientes is 1 for this
                // scale. The link row further down is written either way.
                if ("1".Equals(Convert.ToString(obj)))
                {
                    //Formamos consulta en base a la información
                    sql = "insert into dat_cliente (";
                    sTipo = sRegistro.Substring(15, 2);
                    // index points at the current field's length, and sTipo holds its tag. For a
                    // field at 15 tagged 03 with length 05, the data is 19..23, the next tag is
                    // read at 24 and index moves to 26. The loop stops at a tag of two spaces.
                    int index = 17;
                    List<string> cols = new List<string>();
                    List<string> vals = new List<string>();
                    bool tieneNombre = false;
                    while ("  ".Equals(sTipo) == false)
                    {
                        string sLong = sRegistro.Substring(index, 2);
                        int iLong = 0;
                        Int32.TryParse(sLong, out iLong);
                        string sDatoVariable = sRegistro.Substring(index + 2, iLong);
                        sDatoVariable = sDatoVariable.TrimStart(' ').TrimEnd(' ');
                        switch (sTipo)
                        {
                            case "01":
                                // Tag 01 becomes Nombre only on D900 scales, and only when it is
                                // non-empty.
                                if (oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.D900 && !string.IsNullOrEmpty(sDatoVariable))
                                {
                                    cols.Add("Nombre");
                                    vals.Add(sDatoVariable);
                                    tieneNombre = true;
                                }
                                break;
                            case "02":
                                // Tag 02 always becomes NombreLargo. On D900 scales without a 01
                                // name, its first nine characters also become Nombre, so a
                                // 12-character name yields a 9-character Nombre.
                                if (oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.D900 && !tieneNombre)
                                {
                                    int iLongN = 0;
                                    if (sDatoVariable.Length > 9)
                                    {
                                        iLongN = 9;
                                    }else
                                    {
                                        iLongN = sDatoVariable.Length;
                                    }
                                    cols.Add("Nombre");
                                    vals.Add(sDatoVariable.Substring(0, iLongN));
                                }
                                cols.Add("NombreLargo");
                                vals.Add(sDatoVariable);
                                break;
                            case "03":
                                cols.Add("Direccion");
                                vals.Add(sDatoVariable);
                                break;
                            case "04":
                                cols.Add("CodPostal");
                                vals.Add(sDatoVariable);
                                break;
                            case "05":
                                cols.Add("Localidad");
                                vals.Add(sDatoVariable);
                                break;
                            case "06":
                                cols.Add("NIF");
                                vals.Add(sDatoVariable);
                                break;
                        }
                        sTipo = sRegistro.Substring(index + 2 + iLong, 2);
                        index = index + 4 + iLong;
                    }
                    // Builds an upsert. With columns Nombre and NIF it reads: insert into
                    // dat_cliente (IdEmpresa, IdCliente, Nombre, NIF) values (company, id, 'x',
                    // 'y') on duplicate key update Nombre=values(Nombre), NIF=values(NIF), then
                    // the Modificado, Operacion and usuario settings. Values pass through
                    // MySqlHelper.EscapeString. Nothing is written when no known tag was found.
                    if (cols.Count > 0)
                    {
                        //Continuamos consulta
                        sql = sql + "IdEmpresa, IdCliente, ";
                        foreach (string c in cols)
                        {
                            sql = sql + c + ", ";
                        }
                        // Remove(Length - 2, 2) strips the trailing comma and space that each loop
                        // leaves.
                        sql = sql.Remove(sql.Length - 2, 2);
                        sql = sql + ") values (";
                        sql = sql + oBalanza.IdEmpresa + ", " + SoloNumero(sIdCliente) + ", ";
                        foreach (string v in vals)
                        {
                            sql = sql + "'" + MySqlHelper.EscapeString(v) + "', ";
                        }
                        sql = sql.Remove(sql.Length - 2, 2);
                        sql = sql + ") on duplicate key update ";
                        foreach (string c in cols)
                        {
                            sql = sql + c + "=values(" + c + "), ";
                        }
                        sql = sql.Remove(sql.Length - 2, 2);
                        sql = sql + ", Modificado = 1, Operacion = 'M', usuario = 'Comunicaciones';";
                        //Ejecutamos inserción
                        FuncionesCom.AccesoDatosGenerico.EjecutaNonQuery(oConexion, sql);
                    }
                }

                // The first client record of a run clears this scale's client links before adding
                // its own, so the links are rebuilt from this collection.
                if (primerDatoLeido)
                {
                    BorrarClientesBalanza();
                    primerDatoLeido = false;
                }
                //Evitamos insertar el mismo cliente consecutivamente
                if (!antCliente.Equals(sIdCliente))
                {
                    // The client name is escaped into the link row. A client repeated immediately
                    // is skipped through antCliente; any other repeat is absorbed by INSERT
                    // IGNORE.
                    string sql2 = "insert IGNORE into dat_balanzas_clientes (IdEmpresa, IdTienda, IdBalanza, IdCliente, Nombre) values (" + oBalanza.IdEmpresa + ", " + oBalanza.IdTienda + ", " + oBalanza.IdBalanzaMaestra + ", " + SoloNumero(sIdCliente) + ", '" + MySqlHelper.EscapeString(sNombre) + "');";
                    FuncionesCom.AccesoDatosGenerico.EjecutaNonQuery(oConexion, sql2);
                    antCliente = sIdCliente;
                }
            }
        }
        private void Gestionar2I(string sRegistro)
        {
            string sCli1 = sRegistro.Substring(6, 4);
            string sCli2 = sRegistro.Substring(51, 2);
            string sCliente = sCli1 + sCli2;
            int iIdCliente = 0;
            if (int.TryParse(sCliente, out iIdCliente))
            {
                string debido_signo = sRegistro.Substring(19, 1);
                string debido_importe = sRegistro.Substring(20, 7);
                string pagado_signo = sRegistro.Substring(27, 1);
                string pagado_importe = sRegistro.Substring(28, 7);
                double debidoD = 0;
                double pagadoD = 0;
                if (double.TryParse(debido_importe, out debidoD) && double.TryParse(pagado_importe, out pagadoD))
                {
                    if ("1".Equals(debido_signo)) { debidoD = debidoD * -1; }
                    if ("1".Equals(pagado_signo)) { pagadoD = pagadoD * -1; }
                    string sql = "update dat_cliente set ImporteDebido = " + debidoD.ToString().Replace(",", ".") + ", ImportePagado = " + pagadoD.ToString().Replace(",", ".") + " where IdCliente = " + iIdCliente;
                    FuncionesCom.AccesoDatosGenerico.EjecutaNonQuery(oConexion, sql);
                }
            }
        }

        private void BorrarLotesBalanza()
        {
            // Deletes every stored lot of the current scale. It is called for the first B7 record,
            // or for a PB reply that closes a lot request before any lot arrived.
            string sql = "delete from dat_balanzas_lotes where IdEmpresa = " + oBalanza.IdEmpresa + " and IdTienda = " + oBalanza.IdTienda + " and IdBalanza = " + oBalanza.IdBalanzaMaestra + ";";
            FuncionesCom.AccesoDatosGenerico.EjecutaNonQuery(oConexion, sql);
        }
        private void BorrarClientesBalanza()
        {
            // Same for client links in dat_balanzas_clientes; the clients in dat_cliente are kept.
            string sql = "delete from dat_balanzas_clientes where IdEmpresa = " + oBalanza.IdEmpresa + " and IdTienda = " + oBalanza.IdTienda + " and IdBalanza = " + oBalanza.IdBalanzaMaestra + ";";
            FuncionesCom.AccesoDatosGenerico.EjecutaNonQuery(oConexion, sql);
        }

        /// <summary>
        /// Método para recoger todos los registros de la balanza que han sido acumulados
        /// </summary>
        /// <param name="cRegistro"></param>
        private bool RecogerRegistrosAcumulados(ref int iServerHandle)
        {
            // Reads the totals the scale sends after the close command. It returns true when a
            // record ends the read, such as F9, and false after five empty reads in total. A
            // closed socket is closed with argument 1 and reopened, with one retry, and a failed
            // reopen ends the loop.
            bool bCancelacion = false;
            bool bFin = false;
            if (iServerHandle == 0)
            {
                iServerHandle = FuncionesComunes.AbrirConexionServidor(oBalanza, Conexion, log, sRutaLogComDll, ref bParar);
            }
            if (iServerHandle > 0)
            {
                for (int i = 0; i < 5 && !bFin; i++)
                {
                    string sR = FuncionesComunes.LeerRegistroDeBalanza(ref iServerHandle, oBalanza, Conexion, log, sRutaLogComDll, ref bParar, parent);
                    if (!string.IsNullOrEmpty(sR))
                    {
                        bFin = GestionarRegistro(sR, true);
                        // The decrement cancels the loop's increment, so only empty reads count
                        // toward five. For example, a reply, a silence, two replies and four more
                        // silences end with false at the fifth silence.
                        i--;
                    }
                    else
                    {
                        if (iServerHandle == 0)
                        {
                            if (bCancelacion)
                            {
                                bFin = true;
                            }
                            else
                            {
                                if (bParar)
                                {
                                    throw new CancelarException();
                                }
                                log.GuardaLog("Reabrimos socket servidor para recoger los acumulados");
                                // The empty read that found the socket closed still counts toward
                                // the limit of five.
                                FuncionesComunes.CerrarConexionServidor(ref iServerHandle, 1, log, sRutaLogComDll);
                                if (bParar)
                                {
                                    throw new CancelarException();
                                }
                                iServerHandle = FuncionesComunes.AbrirConexionServidor(oBalanza, Conexion, log, sRutaLogComDll, ref bParar);
                                if (iServerHandle == 0 && !bParar)
                                {
                                    //reintentamos una vez más en caso de error
                                    iServerHandle = FuncionesComunes.AbrirConexionServidor(oBalanza, Conexion, log, sRutaLogComDll, ref bParar);
                                }
                                if (iServerHandle == 0 && !bParar)
                                {
                                    break;
                                }
                            }
                        }
                        else
                        {
                            log.GuardaLog("No se ha recibido ningun registro acumulado.");
                        }
                    }
                    //Si se ha finalizado comando para CancelRecvBal 
                    if (bParar && !bCancelacion && !bFin && i < 4)
                    {
                        // Cancellation is attempted only while fewer than four empty reads have
                        // been counted. If the socket is already gone there is nothing to cancel,
                        // so the flag is set directly, and the next closed-socket read ends the
                        // loop.
                        if (iServerHandle == 0)
                        {
                            bCancelacion = true;
                        }
                        else
                        {
                            bCancelacion = FuncionesComunes.CancelarLectura(ref iServerHandle, log, sRutaLogComDll);
                        }
                    }
                }
            }
            if (bCancelacion)
            {
                throw new CancelarException();
            }
            return bFin;
        }
        /// <summary>
        /// Método para guardar los registros necesarios en las tablas oportunas
        /// </summary>
        private void GestionarF9()
        {
            // Stores the close summary from sF9 and tags this scale's pending tickets with the
            // close id, both in one transaction, then raises NewFinDia. Any failure rolls back and
            // rethrows, so either both writes happen or neither does.
            IDbTransaction transaccion = null;

            try
            {
                // HacerFinDeDiaBalanza fetches the id before the close. A live F9 on an instance
                // that never fetched one fetches it here.
                if (iIdFinDeDia < 0)
                {
                    GetIdFinDeDia();
                }
                // The close number is at 7 (4 digits) and the deleted flag at 6. Six groups of
                // count (5), sign (1) and amount (9) start at 11, 26, 41, 56, 71 and 86, each
                // amount one place after its sign. Then come 19 free characters at 101 and a
                // ten-character date at 120. This parse runs before the transaction starts, so a
                // short or empty sF9 throws with nothing to roll back.
                numeroFinDia = Convert.ToInt32(sF9.Substring(7, 4));
                transaccion = Conexion.BeginTransaction();

                //Insertamos el fin de día recibido
                StringBuilder sbInsert = new StringBuilder();
                sbInsert.Append("INSERT INTO dat_fin_de_dia (IdEmpresa, IdTienda, IdBalanzaMaestra, IdFinDeDia, NumFinDeDia, ");
                sbInsert.Append("Grupo, Borrado, Clientes, ImporteTotal, ClientesMayoristas, ImporteMayoristas, ClientesNegativos, ");
                sbInsert.Append("ImporteNegativos, ProductosPesados, ImportePesados, ProductosNoPesados, ImporteNoPesados, ");
                sbInsert.Append("ProductosDevueltos, ImporteDevueltos, Libres, Fecha, Modificado, Operacion, Usuario, TimeStamp) ");
                sbInsert.Append("VALUES (?IdEmpresa, ?IdTienda, ?IdBalanzaMaestra, ?IdFinDeDia, ?NumFinDeDia, ");
                sbInsert.Append("?Grupo, ?Borrado, ?Clientes, ?ImporteTotal, ?ClientesMayoristas, ?ImporteMayoristas, ?ClientesNegativos, ");
                sbInsert.Append("?ImporteNegativos, ?ProductosPesados, ?ImportePesados, ?ProductosNoPesados, ?ImporteNoPesados, ");
                sbInsert.Append("?ProductosDevueltos, ?ImporteDevueltos, ?Libres, ?Fecha, ?Modificado, ?Operacion, ?Usuario, ?TimeStamp) ");
                string sqlIns = AccesoDatosGenerico.AdaptarSentenciaProveedor(sbInsert.ToString());
                IDbCommand command = AccesoDatosGenerico.CreateCommand(Conexion, sqlIns);
                AccesoDatosGenerico.LimpiarParametros(command);
                AccesoDatosGenerico.AddParametro(command, "IdEmpresa", oBalanza.IdEmpresa);
                AccesoDatosGenerico.AddParametro(command, "IdTienda", oBalanza.IdTienda);
                AccesoDatosGenerico.AddParametro(command, "IdBalanzaMaestra", oBalanza.IdBalanzaMaestra);
                AccesoDatosGenerico.AddParametro(command, "IdFinDeDia", iIdFinDeDia);
                AccesoDatosGenerico.AddParametro(command, "NumFinDeDia", Convert.ToInt32(sF9.Substring(7, 4)));
                AccesoDatosGenerico.AddParametro(command, "Grupo", oBalanza.Grupo);
                AccesoDatosGenerico.AddParametro(command, "Borrado", Convert.ToInt32(sF9.Substring(6, 1)));
                AccesoDatosGenerico.AddParametro(command, "Clientes", Convert.ToInt32(sF9.Substring(11, 5)));
                // When DecimalesTienda is int.MinValue, the store's importe decimals are looked up
                // for every amount; otherwise DecimalesTienda is used.
                if (oBalanza.DecimalesTienda == int.MinValue)
                {
                    AccesoDatosGenerico.AddParametro(command, "ImporteTotal", FuncionesComunes.ConvertirCadenaEnDecimal(sF9.Substring(17, 9), DatosComunes.NumeroDecimalesImporteTienda(oBalanza.IdTienda, Conexion), sF9.Substring(16, 1)));
                    AccesoDatosGenerico.AddParametro(command, "ClientesMayoristas", Convert.ToInt32(sF9.Substring(26, 5)));
                    AccesoDatosGenerico.AddParametro(command, "ImporteMayoristas", FuncionesComunes.ConvertirCadenaEnDecimal(sF9.Substring(32, 9), DatosComunes.NumeroDecimalesImporteTienda(oBalanza.IdTienda, Conexion), sF9.Substring(31, 1)));
                    AccesoDatosGenerico.AddParametro(command, "ClientesNegativos", Convert.ToInt32(sF9.Substring(41, 5)));
                    AccesoDatosGenerico.AddParametro(command, "ImporteNegativos", FuncionesComunes.ConvertirCadenaEnDecimal(sF9.Substring(47, 9), DatosComunes.NumeroDecimalesImporteTienda(oBalanza.IdTienda, Conexion), sF9.Substring(46, 1)));
                    AccesoDatosGenerico.AddParametro(command, "ProductosPesados", Convert.ToInt32(sF9.Substring(56, 5)));
                    AccesoDatosGenerico.AddParametro(command, "ImportePesados", FuncionesComunes.ConvertirCadenaEnDecimal(sF9.Substring(62, 9), DatosComunes.NumeroDecimalesImporteTienda(oBalanza.IdTienda, Conexion), sF9.Substring(61, 1)));
                    AccesoDatosGenerico.AddParametro(command, "ProductosNoPesados", Convert.ToInt32(sF9.Substring(71, 5)));
                    AccesoDatosGenerico.AddParametro(command, "ImporteNoPesados", FuncionesComunes.ConvertirCadenaEnDecimal(sF9.Substring(77, 9), DatosComunes.NumeroDecimalesImporteTienda(oBalanza.IdTienda, Conexion), sF9.Substring(76, 1)));
                    AccesoDatosGenerico.AddParametro(command, "ProductosDevueltos", Convert.ToInt32(sF9.Substring(86, 5)));
                    AccesoDatosGenerico.AddParametro(command, "ImporteDevueltos", FuncionesComunes.ConvertirCadenaEnDecimal(sF9.Substring(92, 9), DatosComunes.NumeroDecimalesImporteTienda(oBalanza.IdTienda, Conexion), sF9.Substring(91, 1)));
                }
                else
                {
                    AccesoDatosGenerico.AddParametro(command, "ImporteTotal", FuncionesComunes.ConvertirCadenaEnDecimal(sF9.Substring(17, 9), oBalanza.DecimalesTienda, sF9.Substring(16, 1)));
                    AccesoDatosGenerico.AddParametro(command, "ClientesMayoristas", Convert.ToInt32(sF9.Substring(26, 5)));
                    AccesoDatosGenerico.AddParametro(command, "ImporteMayoristas", FuncionesComunes.ConvertirCadenaEnDecimal(sF9.Substring(32, 9), oBalanza.DecimalesTienda, sF9.Substring(31, 1)));
                    AccesoDatosGenerico.AddParametro(command, "ClientesNegativos", Convert.ToInt32(sF9.Substring(41, 5)));
                    AccesoDatosGenerico.AddParametro(command, "ImporteNegativos", FuncionesComunes.ConvertirCadenaEnDecimal(sF9.Substring(47, 9), oBalanza.DecimalesTienda, sF9.Substring(46, 1)));
                    AccesoDatosGenerico.AddParametro(command, "ProductosPesados", Convert.ToInt32(sF9.Substring(56, 5)));
                    AccesoDatosGenerico.AddParametro(command, "ImportePesados", FuncionesComunes.ConvertirCadenaEnDecimal(sF9.Substring(62, 9), oBalanza.DecimalesTienda, sF9.Substring(61, 1)));
                    AccesoDatosGenerico.AddParametro(command, "ProductosNoPesados", Convert.ToInt32(sF9.Substring(71, 5)));
                    AccesoDatosGenerico.AddParametro(command, "ImporteNoPesados", FuncionesComunes.ConvertirCadenaEnDecimal(sF9.Substring(77, 9), oBalanza.DecimalesTienda, sF9.Substring(76, 1)));
                    AccesoDatosGenerico.AddParametro(command, "ProductosDevueltos", Convert.ToInt32(sF9.Substring(86, 5)));
                    AccesoDatosGenerico.AddParametro(command, "ImporteDevueltos", FuncionesComunes.ConvertirCadenaEnDecimal(sF9.Substring(92, 9), oBalanza.DecimalesTienda, sF9.Substring(91, 1)));
                }
                AccesoDatosGenerico.AddParametro(command, "Libres", sF9.Substring(101, 19));
                // The date is converted for this scale type and passed as general-format text
                // typed DbType.DateTime. TimeStamp comes from ObtenerFechaBD on the same
                // connection.
                DateTime iFecha = FuncionesComunes.ConvertirCadenaEnDateTime(sF9.Substring(120, 10), oBalanza.TipoBalanza);
                AccesoDatosGenerico.AddParametro(command, "Fecha", iFecha.ToString("G"), DbType.DateTime);
                AccesoDatosGenerico.AddParametro(command, "Modificado", 1);
                AccesoDatosGenerico.AddParametro(command, "Operacion", "A");
                AccesoDatosGenerico.AddParametro(command, "Usuario", "Comunicaciones");
                DateTime now = AccesoDatosGenerico.ObtenerFechaBD(Conexion);
                AccesoDatosGenerico.AddParametro(command, "TimeStamp", now.ToString("G"), DbType.DateTime);
                command.Transaction = transaccion;
                // The close row is written inside the transaction before the wait below, so it
                // stays uncommitted until the ticket files are gone.
                command.ExecuteNonQuery();

                //Esperamos a terminar de guardar los tickets
                string sRuta = FuncionesCom.DatosComunes.Path_Tickets;
                // Completed ticket files of this scale match *_company_store_scale_.txt. The loop
                // polls once a second and returns only when none is left in the tickets folder.
                // There is no upper bound on the wait.
                if (!Directory.Exists(FuncionesCom.DatosComunes.Path_Tickets)) { Directory.CreateDirectory(FuncionesCom.DatosComunes.Path_Tickets); }
                string sFiltro = "*_" + Convert.ToString(oBalanza.IdEmpresa) + "_" + Convert.ToString(oBalanza.IdTienda) + "_" + Convert.ToString(oBalanza.IdBalanzaMaestra) + "_.txt";
                int iNumArch = 0;
                do
                {
                    iNumArch = Directory.GetFiles(sRuta, sFiltro).Length;
                    if (iNumArch > 0)
                    {
                        Thread.Sleep(1000);
                    }
                } while (iNumArch > 0);

                //Actualizamos los tickets con el id fin de día
                StringBuilder sbUpdate = new StringBuilder();
                // Tags every ticket of this master scale (IdBalanzaEsclava -1) that has no close
                // id yet, so each ticket belongs to the first close stored after it.
                // ComprobarFinDeDia sums tickets by this id.
                sbUpdate.Append("UPDATE dat_ticket_cabecera SET SerieLIdFinDeDia=" + iIdFinDeDia);
                sbUpdate.Append(" WHERE IdEmpresa=" + oBalanza.IdEmpresa + " AND IdTienda=" + oBalanza.IdTienda);
                sbUpdate.Append(" AND IdBalanzaMaestra=" + oBalanza.IdBalanzaMaestra + " AND IdBalanzaEsclava=-1");
                sbUpdate.Append(" AND SerieLIdFinDeDia IS NULL; ");
                IDbCommand command2 = AccesoDatosGenerico.CreateCommand(Conexion, sbUpdate.ToString());
                command2.Transaction = transaccion;
                command2.ExecuteNonQuery();
                transaccion.Commit();
                if (NewFinDia != null)
                {
                    NewFinDia(2, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                // The rollback covers both the close row and the ticket update.
                if (transaccion != null)
                {
                    transaccion.Rollback();
                }
                log.GuardaLog("Error Function: GestionarF9 --> Error: " + ex.Message, ex.StackTrace);
                throw ex;
            }
        }
        /// <summary>
        /// Método para gestionar la recepción de datos de artículos vendidos (F6)
        /// </summary>
        /// <param name="sRegistro"></param>
        private void GestionarF6(string sRegistro)
        {
            // Stores up to four article totals from one F6 record under the current close id, in
            // one transaction. A failure rolls back the whole record and rethrows.
            IDbTransaction transaccion = null;

            try
            {
                if (!string.IsNullOrEmpty(sRegistro))
                {
                    // GetIdFinDeDia runs only if no id has been fetched, so F6 rows received
                    // during a close share the id reserved by HacerFinDeDiaBalanza.
                    if (iIdFinDeDia < 0)
                    {
                        GetIdFinDeDia();
                    }
                    transaccion = Conexion.BeginTransaction();
                    int iLenReg = 0;
                    int iArticulo = 0;
                    // The close number is four digits at 7, the same place as in F9.
                    int iNumFinDeDiaIn = Convert.ToInt32(sRegistro.Substring(7, 4));

                    StringBuilder sbInsert = new StringBuilder();
                    sbInsert.Append("INSERT INTO dat_fin_de_dia_articulo (IdEmpresa, IdTienda, IdBalanzaMaestra, IdFinDeDia, NumFinDeDia, ");
                    sbInsert.Append("IdArticulo, Peso, Importe, ImporteSecundario, NumeroOperaciones, ");
                    sbInsert.Append("idSeccion, EANScanner, ");
                    sbInsert.Append("Modificado, Operacion, Usuario) VALUES ");
                    sbInsert.Append("(?IdEmpresa, ?IdTienda, ?IdBalanzaMaestra, ?IdFinDeDia, ?NumFinDeDia, ");
                    sbInsert.Append("?IdArticulo, ?Peso, ?Importe, ?ImporteSecundario, ?NumeroOperaciones, ");
                    sbInsert.Append("?idSeccion, ?EANScanner, ");
                    sbInsert.Append("?Modificado, ?Operacion, ?Usuario)");
                    // On a repeated key, the row takes the new close number, weight, amount and
                    // operation count. ImporteSecundario, section and EAN keep their first values.
                    sbInsert.Append(" ON DUPLICATE KEY UPDATE NumFinDeDia=VALUES(NumFinDeDia), Peso=VALUES(Peso), Importe=VALUES(Importe), NumeroOperaciones=VALUES(NumeroOperaciones),  Modificado=1, Operacion ='M', Usuario='Comunicaciones';");

                    // Each article block is 29 characters starting at 11: article (6), weight sign
                    // and 7 digits, amount sign and 9 digits, operations (5). For i = 2 the
                    // article sits at 69, weight sign at 75, weight at 76, amount sign at 83,
                    // amount at 84 and operations at 93.
                    for (int i = 0; i < 4; i++)
                    {
                        iLenReg = 29;//longitud de cada registro tipo F6
                        iArticulo = Convert.ToInt32(sRegistro.Substring(11 + (i * iLenReg), 6));
                        // A negative article number skips the remaining blocks.
                        if (iArticulo < 0)
                        {
                            break;
                        }
                        decimal dPeso = FuncionesComunes.ConvertirCadenaEnDecimal(sRegistro.Substring(18 + (i * iLenReg), 7), DatosComunes.NumeroDecimalesPeso, sRegistro.Substring(17 + (i * iLenReg), 1));
                        decimal dImporte;
                        if (oBalanza.DecimalesTienda == int.MinValue)
                        {
                            dImporte = FuncionesComunes.ConvertirCadenaEnDecimal(sRegistro.Substring(26 + (i * iLenReg), 9), DatosComunes.NumeroDecimalesImporteTienda(oBalanza.IdTienda, Conexion), sRegistro.Substring(25 + (i * iLenReg), 1));
                        }
                        else
                        {
                            dImporte = FuncionesComunes.ConvertirCadenaEnDecimal(sRegistro.Substring(26 + (i * iLenReg), 9), oBalanza.DecimalesTienda, sRegistro.Substring(25 + (i * iLenReg), 1));
                        }
                        // Blocks with zero weight and zero amount are skipped, so empty slots add
                        // no rows.
                        if (dPeso != 0 || dImporte != 0)
                        {
                            string sEan = "";
                            int iIdSeccion = 0;

                            // Secondary amount = amount × CAMBIODIVISA, rounded to two decimals
                            // away from zero. 1.23 at a rate of 1.1 gives 1.353, stored as 1.35.
                            decimal dImporteSecundario = dImporte * Convert.ToDecimal(ConfiguracionApp.CAMBIODIVISA);
                            dImporteSecundario = decimal.Round(dImporteSecundario, 2, MidpointRounding.AwayFromZero);

                            // Section and scanner EAN come from dat_articulo; an unknown article
                            // keeps section 0 and an empty EAN. YYYYYY and YYYYYQ in the EAN are
                            // replaced by zeros.
                            string sqlQuery = "SELECT idSeccion, EANScanner FROM dat_articulo WHERE IdArticulo= " + iArticulo + ";";
                            DataSet dsQuery = AccesoDatosGenerico.EjecutaQuery(oConexion, sqlQuery);
                            if (dsQuery.Tables[0].Rows.Count > 0)
                            {
                                sEan = dsQuery.Tables[0].Rows[0]["EANScanner"].ToString();
                                sEan = sEan.Replace("YYYYYY", "000000");
                                sEan = sEan.Replace("YYYYYQ", "000000");
                                iIdSeccion = Convert.ToInt32(Convert.ToString(dsQuery.Tables[0].Rows[0]["idSeccion"]));
                            }
                            string sqlIns = AccesoDatosGenerico.AdaptarSentenciaProveedor(sbInsert.ToString());
                            IDbCommand command = AccesoDatosGenerico.CreateCommand(Conexion, sqlIns);
                            AccesoDatosGenerico.LimpiarParametros(command);
                            AccesoDatosGenerico.AddParametro(command, "IdEmpresa", oBalanza.IdEmpresa);
                            AccesoDatosGenerico.AddParametro(command, "IdTienda", oBalanza.IdTienda);
                            AccesoDatosGenerico.AddParametro(command, "IdBalanzaMaestra", oBalanza.IdBalanzaMaestra);
                            AccesoDatosGenerico.AddParametro(command, "IdFinDeDia", iIdFinDeDia);
                            AccesoDatosGenerico.AddParametro(command, "NumFinDeDia", iNumFinDeDiaIn);
                            AccesoDatosGenerico.AddParametro(command, "IdArticulo", iArticulo);
                            AccesoDatosGenerico.AddParametro(command, "Peso", dPeso);
                            AccesoDatosGenerico.AddParametro(command, "Importe", dImporte);
                            AccesoDatosGenerico.AddParametro(command, "ImporteSecundario", dImporteSecundario);
                            AccesoDatosGenerico.AddParametro(command, "NumeroOperaciones", Convert.ToInt32(sRegistro.Substring(35 + (i * iLenReg), 5)));
                            AccesoDatosGenerico.AddParametro(command, "idSeccion", iIdSeccion);
                            AccesoDatosGenerico.AddParametro(command, "EANScanner", sEan);
                            AccesoDatosGenerico.AddParametro(command, "Modificado", 1);
                            AccesoDatosGenerico.AddParametro(command, "Operacion", "A");
                            AccesoDatosGenerico.AddParametro(command, "Usuario", "Comunicaciones");
                            command.Transaction = transaccion;
                            command.ExecuteNonQuery();
                        }
                    }
                    transaccion.Commit();
                }
            }
            catch (Exception ex)
            {
                if (transaccion != null)
                {
                    transaccion.Rollback();
                }
                log.GuardaLog("Error Function: GestionarF6 --> Error: " + ex.Message, ex.StackTrace);
                throw ex;
            }
        }



        /*************  METODOS QUE TRABAJAN CON ARCHIVOS **************/
        /// <summary>
        /// Método para guardar en el archivo correspondiente algunos de los registros leidos de la balanza
        /// </summary>
        /// <param name="sRegistro"></param>
        private void GuardarRegistro(string sRegistro)
        {
            // Reads one ticket line's number and whether it completes a ticket, then hands it to
            // the save method for its family. The temp file is Path_Tickets_tmp plus
            // company_store_scale.txt, one per scale.
            string sRutatmp = FuncionesCom.DatosComunes.Path_Tickets_tmp;
            if (!Directory.Exists(FuncionesCom.DatosComunes.Path_Tickets_tmp)) { Directory.CreateDirectory(FuncionesCom.DatosComunes.Path_Tickets_tmp); }
            sRutatmp = sRutatmp + oBalanza.IdEmpresa + "_" + oBalanza.IdTienda + "_" + oBalanza.IdBalanzaMaestra + ".txt";
            string sRuta = FuncionesCom.DatosComunes.Path_Tickets;
            long iTicket = long.MinValue;
            DateTime dtFecha = DateTime.MinValue;
            string Registro = sRegistro.Substring(2, 2);
            // For LY, LQ and HQ this flag means the previous ticket has ended. For HV, HA and HT
            // it means this line is the ticket's last.
            bool numTicketTeclado = false;
            switch (Registro)
            {
                case "LY":
                    iTicket = Convert.ToInt64(sRegistro.Substring(7, 6));
                    string cTipo = sRegistro.Substring(6, 1);
                    // The date at 120 is read only for LY kinds B, E, I, N and O. Other kinds
                    // leave dtFecha at MinValue.
                    if (cTipo == "B" || cTipo == "E" || cTipo == "I" || cTipo == "N" || cTipo == "O")
                    {
                        dtFecha = FuncionesComunes.ConvertirCadenaEnDateTime(sRegistro.Substring(120, 10), this.Balanza.TipoBalanza);
                    }
                    // With ticket 56 in progress and a temp file on disk, an LY line for ticket 57
                    // marks 56 complete. While numTicketActual is still MinValue, no line does.
                    if (numTicketActual != long.MinValue && numTicketActual != iTicket && File.Exists(sRutatmp))
                    {
                        numTicketTeclado = true;
                    }
                    break;
                case "LQ":
                    iTicket = Convert.ToInt64(sRegistro.Substring(7, 5));
                    if (numTicketActual != long.MinValue && numTicketActual != iTicket && File.Exists(sRutatmp))
                    {
                        numTicketTeclado = true;
                    }
                    break;
                case "HQ":
                    iTicket = Convert.ToInt64(sRegistro.Substring(7, 12));
                    if (numTicketActual != long.MinValue && numTicketActual != iTicket && File.Exists(sRutatmp))
                    {
                        numTicketTeclado = true;
                    }
                    break;
                case "HV":
                case "HA":
                    iTicket = Convert.ToInt64(sRegistro.Substring(4, 6));
                    // F at 13 marks the last HV or HA line, and only then is the date read.
                    if (sRegistro.Substring(13, 1) == "F")
                    {
                        dtFecha = FuncionesComunes.ConvertirCadenaEnDateTime(sRegistro.Substring(120, 10), this.Balanza.TipoBalanza);
                        numTicketTeclado = true;
                    }
                    break;
                case "HT":
                    iTicket = Convert.ToInt64(sRegistro.Substring(4, 12));
                    // An HT line is the last one when the two-character fields at 17 and 19 are
                    // equal.
                    if (sRegistro.Substring(17, 2).Equals(sRegistro.Substring(19, 2)))
                    {
                        dtFecha = FuncionesComunes.ConvertirCadenaEnDateTime(sRegistro.Substring(120, 10), this.Balanza.TipoBalanza);
                        numTicketTeclado = true;
                    }
                    break;
            }
            if (Registro == "LY" || Registro == "LQ" || Registro == "HQ")
            {
                GuardarLY_LQ_HQ(numTicketTeclado, Registro, sRegistro, sRuta, sRutatmp, iTicket, dtFecha);
            }
            else
            {
                GuardarHV_HA_HT(numTicketTeclado, Registro, sRegistro, sRuta, sRutatmp, iTicket, dtFecha);
            }
        }

        private void GuardarHV_HA_HT(bool ticketCompletado, string registro, string sRegistro, string rutaTicketCompleto, string rutatmp, long numTicket, DateTime dtFecha)
        {
            // Appends an HV, HA or HT line to the temp file and moves the file out when the line
            // completes the ticket. When no writer is open, a leftover temp file is inspected
            // first. A blank first line deletes it. A first line from another ticket sends the
            // file to the error-tickets folder, or deletes it when it is a duplicate.
            bool lineaEncontrada = false;
            if (writer == null)
            {
                if (File.Exists(rutatmp))
                {
                    StreamReader Reader = new StreamReader(rutatmp);
                    string sR = Reader.ReadLine();
                    Reader.BaseStream.Seek(0, SeekOrigin.Begin);
                    // The whole file is searched for this exact line, so a line already in the
                    // file is not written again.
                    lineaEncontrada = Reader.ReadToEnd().Contains(sRegistro);

                    int iTicketEn = -1;
                    DateTime dtFechaEn = DateTime.MinValue;

                    Reader.Close();
                    Reader.Dispose();
                    if (sR == null || string.IsNullOrEmpty(sR.Trim()))
                    {
                        File.Delete(rutatmp);
                    }
                    else if (((sR.Substring(2, 2) == "HV" && Int32.TryParse(sR.Substring(4, 6), out iTicketEn) && iTicketEn != numTicket) || (sR.Substring(2, 2) == "HA" && Int32.TryParse(sR.Substring(4, 6), out iTicketEn) && iTicketEn != numTicket) || (sR.Substring(2, 2) == "HT" && Int32.TryParse(sR.Substring(4, 12), out iTicketEn) && iTicketEn != numTicket)))
                    {
                        if (sR.Substring(2, 2) == "HV" || sR.Substring(2, 2) == "HA")
                        {
                            if (sRegistro.Substring(13, 1) == "F")
                            {
                                dtFechaEn = FuncionesComunes.ConvertirCadenaEnDateTime(sRegistro.Substring(120, 10), this.Balanza.TipoBalanza);
                            }
                        }
                        else if (sR.Substring(2, 2) == "HT")
                        {
                            if (sRegistro.Substring(17, 2).Equals(sRegistro.Substring(19, 2)))
                            {
                                dtFechaEn = FuncionesComunes.ConvertirCadenaEnDateTime(sRegistro.Substring(120, 10), this.Balanza.TipoBalanza);
                            }
                        }
                        if ((registro == "HV" || registro == "HA" || registro == "HT") && EsTicketDuplicado(dtFechaEn, iTicketEn))
                        {
                            log.GuardaLog("Ticket duplicado eliminado: " + iTicketEn.ToString("D12") + " - IdTienda:" + oBalanza.IdTienda.ToString("D3") + " - IdBalanza:" + oBalanza.IdBalanzaMaestra.ToString("D3") + " - " + oBalanza.NombreBalanzaMaestra);
                            File.Delete(rutatmp);
                        }
                        //S'ha de posar al directori Err si es paga o loyalty
                        else if (registro == "HV" || registro == "HA" || registro == "HT")
                        {
                            // A leftover ticket is copied to Path_Tickets_Err under the same
                            // naming scheme. The temp file is then deleted, and TicketCompletado
                            // is still raised.
                            string sPath = FuncionesCom.DatosComunes.Path_Tickets_Err;
                            if (!Directory.Exists(FuncionesCom.DatosComunes.Path_Tickets_Err)) { Directory.CreateDirectory(FuncionesCom.DatosComunes.Path_Tickets_Err); }
                            sPath = sPath + DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + iTicketEn.ToString("D12") + "_" + oBalanza.IdEmpresa + "_" + oBalanza.IdTienda + "_" + oBalanza.IdBalanzaMaestra + "_.txt";
                            File.Copy(rutatmp, sPath, true);
                            File.Delete(rutatmp);
                            if (TicketCompletado != null)
                            {
                                TicketCompletado(iTicketEn, new EventArgs());
                            }
                        }
                        else
                        {
                            rutaTicketCompleto = FuncionesCom.DatosComunes.Path_Tickets;
                            if (!Directory.Exists(FuncionesCom.DatosComunes.Path_Tickets)) { Directory.CreateDirectory(FuncionesCom.DatosComunes.Path_Tickets); }
                            //Renombramos el archivo a ticket
                            rutaTicketCompleto = rutaTicketCompleto + DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + iTicketEn.ToString("D12") + "_" + oBalanza.IdEmpresa + "_" + oBalanza.IdTienda + "_" + oBalanza.IdBalanzaMaestra + "_.txt";
                            File.Copy(rutatmp, rutaTicketCompleto, true);
                            File.Delete(rutatmp);
                            if (TicketCompletado != null)
                            {
                                TicketCompletado(iTicketEn, new EventArgs());
                            }
                        }
                    }
                }
                //Guardamos la linea en el archivo auxiliar
                writer = new StreamWriter(rutatmp, true);
            }
            // lineaEncontrada is false unless the writer was just reopened over a file that
            // already held this line.
            if (!lineaEncontrada)
            {
                writer.WriteLine(sRegistro);
                writer.Flush();
            }
            // The state is updated on every line, so GuardarTicketTmp and later calls see the
            // number, date and type of the last line written.
            numTicketActual = numTicket;
            dtFechaActual = dtFecha;
            registroActual = registro;
            if (ticketCompletado && writer != null)
            {
                writer.Close();
                writer.Dispose();
                writer = null;
                // For a last line the writer is closed. The finished ticket is then either deleted
                // as a duplicate, or copied to the tickets folder and its temp file deleted.
                if (EsTicketDuplicado(dtFechaActual, numTicketActual))
                {
                    log.GuardaLog("Ticket duplicado eliminado: " + numTicketActual.ToString("D12") + " - IdTienda:" + oBalanza.IdTienda.ToString("D3") + " - IdBalanza:" + oBalanza.IdBalanzaMaestra.ToString("D3") + " - " + oBalanza.NombreBalanzaMaestra);
                    File.Delete(rutatmp);
                    return;
                }
                //Renombramos el archivo a ticket
                rutaTicketCompleto = rutaTicketCompleto + DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + numTicketActual.ToString("D12") + "_" + oBalanza.IdEmpresa + "_" + oBalanza.IdTienda + "_" + oBalanza.IdBalanzaMaestra + "_.txt";
                File.Copy(rutatmp, rutaTicketCompleto, true);
                File.Delete(rutatmp);
                if (TicketCompletado != null)
                {
                    TicketCompletado(numTicketActual, new EventArgs());
                }
            }
        }

        /// <summary>
        /// LY, LQ and HQ tickets close when the first line of the next ticket arrives. The open
        /// temp ticket is moved out using numTicketActual and dtFechaActual, which still describe
        /// it, with a duplicate check for LY only. The new line then starts or continues the temp
        /// file.
        /// </summary>
        private void GuardarLY_LQ_HQ(bool ticketCompletado, string registro, string sRegistro, string rutaTicketCompleto, string rutatmp, long numTicket, DateTime dtFecha)
        {
            //Si ha terminado el ticket
            if (ticketCompletado && writer != null)
            {
                writer.Close();
                writer.Dispose();
                writer = null;
                
                if(registro == "LY" && EsTicketDuplicado(dtFechaActual, numTicketActual))
                {
                        log.GuardaLog("Ticket duplicado eliminado: " + numTicketActual.ToString("D12") + " - IdTienda:" + oBalanza.IdTienda.ToString("D3") + " - IdBalanza:" + oBalanza.IdBalanzaMaestra.ToString("D3") + " - " + oBalanza.NombreBalanzaMaestra);
                        File.Delete(rutatmp);
                }
                else
                {
                    //Renombramos el archivo a ticket
                    rutaTicketCompleto = rutaTicketCompleto + DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + numTicketActual.ToString("D12") + "_" + oBalanza.IdEmpresa + "_" + oBalanza.IdTienda + "_" + oBalanza.IdBalanzaMaestra + "_.txt";
                    File.Copy(rutatmp, rutaTicketCompleto, true);
                    File.Delete(rutatmp);
                    if (TicketCompletado != null)
                    {
                        TicketCompletado(numTicketActual, new EventArgs());
                    }
                }

            }
            // With no open writer, a leftover temp file is examined. A blank first line deletes
            // it, and a different ticket number flushes it as a completed ticket before the new
            // line is appended.
            if (writer == null)
            {
                //Si existe fichero tmp leemos su ticket y si es distinto cerramos los txts
                if (File.Exists(rutatmp))
                {
                    StreamReader Reader = new StreamReader(rutatmp);
                    string sR = Reader.ReadLine();
                    int iTicket = -1;
                    DateTime dtFechaEn = DateTime.MinValue;
                    Reader.Close();
                    Reader.Dispose();
                    if (sR == null || string.IsNullOrEmpty(sR.Trim()))
                    {
                        File.Delete(rutatmp);
                    }
                    else if ((sR.Substring(2, 2) == "LY" && Int32.TryParse(sR.Substring(7, 6), out iTicket) && iTicket != numTicket) || (sR.Substring(2, 2) == "LQ" && Int32.TryParse(sR.Substring(7, 5), out iTicket) && iTicket != numTicket) || (sR.Substring(2, 2) == "HQ" && Int32.TryParse(sR.Substring(7, 12), out iTicket) && iTicket != numTicket))
                    {
                        //Cuando hay ticket en temporal con diferente IdTicket al actualmente leido
                        if (sR.Substring(2, 2) == "LY")
                        {
                            string cTipo = sRegistro.Substring(6, 1);
                            if (cTipo == "B" || cTipo == "E" || cTipo == "I" || cTipo == "N" || cTipo == "O")
                            {
                                dtFechaEn = FuncionesComunes.ConvertirCadenaEnDateTime(sRegistro.Substring(120, 10), this.Balanza.TipoBalanza);
                            }

                        }
                        if (registro == "LY" && EsTicketDuplicado(dtFechaEn, iTicket))
                        {
                            log.GuardaLog("Ticket duplicado eliminado: " + iTicket.ToString("D12") + " - IdTienda:" + oBalanza.IdTienda.ToString("D3") + " - IdBalanza:" + oBalanza.IdBalanzaMaestra.ToString("D3") + " - " + oBalanza.NombreBalanzaMaestra);
                            File.Delete(rutatmp);
                        }
                        else
                        {
                            rutaTicketCompleto = FuncionesCom.DatosComunes.Path_Tickets;
                            if (!Directory.Exists(FuncionesCom.DatosComunes.Path_Tickets)) { Directory.CreateDirectory(FuncionesCom.DatosComunes.Path_Tickets); }
                            //Renombramos el archivo a ticket
                            rutaTicketCompleto = rutaTicketCompleto + DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + iTicket.ToString("D12") + "_" + oBalanza.IdEmpresa + "_" + oBalanza.IdTienda + "_" + oBalanza.IdBalanzaMaestra + "_.txt";
                            File.Copy(rutatmp, rutaTicketCompleto, true);
                            File.Delete(rutatmp);
                            if (TicketCompletado != null)
                            {
                                TicketCompletado(iTicket, new EventArgs());
                            }
                        }
                    }
                }
                //Guardamos la linea en el archivo auxiliar
                writer = new StreamWriter(rutatmp, true);
            }
            // Flushing after each line keeps the temp file complete up to the last line read,
            // which the leftover-file checks rely on.
            writer.WriteLine(sRegistro);
            writer.Flush();
            // The state now names this line's ticket, which the next call compares against.
            numTicketActual = numTicket;
            dtFechaActual = dtFecha;
            registroActual = registro;
        }
        #endregion

        /// <summary>
        /// Método para guardar los movimientos de almacén recibidos de la balanza (HN)
        /// </summary>
        /// <param name="sRegistro"></param>
        private void GestionarHN(string sRegistro)
        {
            // Stores one stock movement and sets the article's stock in warehouse 1 of this store,
            // in one transaction. A failure rolls back both writes and rethrows.
            IDbTransaction transaccion = null;

            try
            {
                if (!string.IsNullOrEmpty(sRegistro))
                {
                    int iIdMov = 0;
                    // The movement id is the highest id for this company, store and master scale
                    // plus 1. With no rows the query gives NULL, which fails to parse, so the
                    // first id is 1.
                    int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(Conexion, "select max(IdMovimiento) from dat_movimientos_almacen "
                        + " where CodEmpresa=" + oBalanza.IdEmpresa + " and CodTienda=" + oBalanza.IdTienda + " and CodBalanzaMaestra=" + oBalanza.IdBalanzaMaestra
                        )), out iIdMov);
                    iIdMov++;
                    int iArticulo = 0;

                    // Layout: article at 7 (6), decimals flag at 13, description at 14 (30), type
                    // at 53 (2), movement at 55 (2), quantity at 57 (8), stock sign at 65, stock
                    // at 66 (8), date at 120 (10).
                    iArticulo = Convert.ToInt32(sRegistro.Substring(7, 6));
                    int iDecimales = Convert.ToInt32(sRegistro.Substring(13, 1));
                    bool bUsarDecimales = true;
                    if (iDecimales == 0)
                    {
                        bUsarDecimales = false;
                    }
                    string sDescripcion = sRegistro.Substring(14, 30);
                    string sTipo = sRegistro.Substring(53, 2);
                    int iMovimiento = Convert.ToInt32(sRegistro.Substring(55, 2));
                    decimal dCantidad;
                    decimal.TryParse(sRegistro.Substring(57, 8), out dCantidad);
                    int iNumDecCant = FuncionesCom.DatosComunes.NumeroDecimalesPesoBalanza(oBalanza.IdBalanzaMaestra, oBalanza.IdTienda, oBalanza.IdEmpresa, Conexion);
                    // With the flag at 0, the quantity is an integer in minor units: with 3 weight
                    // decimals, 00012500 becomes 12500 / 1000 = 12.500. With any other flag the
                    // parsed value is only rounded. A quantity that does not parse stays 0.
                    if (bUsarDecimales)
                    {
                        dCantidad = Math.Round(dCantidad, iNumDecCant, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        dCantidad = Math.Round(dCantidad / (decimal)Convert.ToInt32(Math.Pow(10, iNumDecCant)), iNumDecCant, MidpointRounding.AwayFromZero);
                    }

                    decimal dStockActual;
                    dStockActual = 0;
                    // DFS stock uses the same minor-unit scaling. Otherwise
                    // ConvertirCadenaEnDecimal runs with 0 decimals and sign 0. In both cases the
                    // sign at 65 is applied afterwards.
                    if (DatosComunes.DFS)//Cambios para balanzas DFS
                    {
                        decimal.TryParse(sRegistro.Substring(66, 8), out dStockActual);
                        dStockActual = Math.Round(dStockActual / (decimal)Convert.ToInt32(Math.Pow(10, iNumDecCant)), iNumDecCant, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        dStockActual = FuncionesComunes.ConvertirCadenaEnDecimal(sRegistro.Substring(66, 8), 0, "0");
                    }
                    if (Convert.ToInt32(sRegistro.Substring(65, 1)) == 1)
                    {
                        dStockActual = dStockActual * -1;
                    }
                    DateTime dFechaMov = FuncionesComunes.ConvertirCadenaEnDateTime(sRegistro.Substring(120, 10), oBalanza.TipoBalanza);
                    // The transaction starts after all parsing, so a malformed record throws
                    // before anything is written.
                    transaccion = Conexion.BeginTransaction();

                    StringBuilder sbInsert = new StringBuilder();
                    sbInsert.Append("INSERT INTO dat_movimientos_almacen (IdMovimiento, CodEmpresa, CodTienda, CodBalanzaMaestra, FechaMovimiento, Tipo, ");
                    sbInsert.Append("Movimiento, IdArticulo, Descripcion, Cantidad, StockActual, ");
                    sbInsert.Append("Modificado, Operacion, Usuario) VALUES ");
                    sbInsert.Append("(?IdMovimiento, ?CodEmpresa, ?CodTienda, ?CodBalanzaMaestra, ?FechaMovimiento, ?Tipo,");
                    sbInsert.Append("?Movimiento, ?IdArticulo, ?Descripcion, ?Cantidad, ?StockActual, ");
                    sbInsert.Append("?Modificado, ?Operacion, ?Usuario)");
                    string sqlIns = AccesoDatosGenerico.AdaptarSentenciaProveedor(sbInsert.ToString());
                    IDbCommand command = AccesoDatosGenerico.CreateCommand(Conexion, sqlIns);
                    AccesoDatosGenerico.LimpiarParametros(command);
                    AccesoDatosGenerico.AddParametro(command, "IdMovimiento", iIdMov);
                    AccesoDatosGenerico.AddParametro(command, "CodEmpresa", oBalanza.IdEmpresa);
                    AccesoDatosGenerico.AddParametro(command, "CodTienda", oBalanza.IdTienda);
                    AccesoDatosGenerico.AddParametro(command, "CodBalanzaMaestra", oBalanza.IdBalanzaMaestra);
                    AccesoDatosGenerico.AddParametro(command, "FechaMovimiento", dFechaMov);
                    AccesoDatosGenerico.AddParametro(command, "Tipo", sTipo);
                    AccesoDatosGenerico.AddParametro(command, "Movimiento", iMovimiento);
                    AccesoDatosGenerico.AddParametro(command, "IdArticulo", iArticulo);
                    AccesoDatosGenerico.AddParametro(command, "Descripcion", sDescripcion);
                    AccesoDatosGenerico.AddParametro(command, "Cantidad", dCantidad);
                    AccesoDatosGenerico.AddParametro(command, "StockActual", dStockActual);
                    AccesoDatosGenerico.AddParametro(command, "Modificado", 1);
                    AccesoDatosGenerico.AddParametro(command, "Operacion", "A");
                    AccesoDatosGenerico.AddParametro(command, "Usuario", "Comunicaciones");
                    command.Transaction = transaccion;
                    command.ExecuteNonQuery();

                    // An existing warehouse row gets the new stock and date; otherwise a row for
                    // warehouse 1 is inserted. The stock is set to the scale's reported value, not
                    // added to.
                    if (AccesoDatosGenerico.EjecutaQuery(Conexion, "SELECT * FROM dat_almacen_articulos " +
                        " WHERE IdEmpresa=" + oBalanza.IdEmpresa + " and IdAlmacen= 1 and IdTienda=" + oBalanza.IdTienda + " and IdArticulo=" + iArticulo
                        ).Tables[0].Rows.Count > 0)
                    {
                        sqlIns = "update dat_almacen_articulos set StockActual=?StockActual, FechaUltimaCompra=?FechaUltimaCompra,  Modificado=1, Operacion='M', Usuario='Comunicaciones' " +
                            " where IdEmpresa=" + oBalanza.IdEmpresa + " and IdAlmacen=1 and IdTienda=" + oBalanza.IdTienda + " and IdArticulo=" + iArticulo
                            ;
                        command = AccesoDatosGenerico.CreateCommand(Conexion, sqlIns);
                    }
                    else
                    {
                        sqlIns = "insert into dat_almacen_articulos (IdAlmacen, IdArticulo, IdTienda, IdEmpresa, StockActual, FechaUltimaCompra, Modificado, Operacion, Usuario) " +
                            " values (1, " + iArticulo + ", " + oBalanza.IdTienda + ", " + oBalanza.IdEmpresa + ", ?StockActual, ?FechaUltimaCompra, 1, 'A', 'Comunicaciones')"
                            ;
                        command = AccesoDatosGenerico.CreateCommand(Conexion, sqlIns);
                    }
                    AccesoDatosGenerico.LimpiarParametros(command);
                    AccesoDatosGenerico.AddParametro(command, "FechaUltimaCompra", dFechaMov);
                    AccesoDatosGenerico.AddParametro(command, "StockActual", dStockActual);
                    command.Transaction = transaccion;
                    command.ExecuteNonQuery();
                    transaccion.Commit();
                }
            }
            catch (Exception ex)
            {
                if (transaccion != null)
                {
                    transaccion.Rollback();
                }
                log.GuardaLog("Error Function: GestionarHM --> Error: " + ex.Message, ex.StackTrace);
                throw ex;
            }
        }

        private bool EnviarConfiguracion()
        {
            // Decides whether ZH and ZI precede the close on non-SERIE_L scales. DFS installations
            // send unless NoEnviarConfiguracion is 1; others send unless
            // EnviarConfiguracionTradicional is 0. A missing row converts to an empty string and
            // so means send.
            bool bEnviarConfiguracion = true;
            if(DatosComunes.DFS)
            {
                string query = string.Format("SELECT NoEnviarConfiguracion FROM dat_configuracion_dfs WHERE IdEmpresa={0}", oBalanza.IdEmpresa);
                bEnviarConfiguracion = Convert.ToString(AccesoDatosGenerico.EjecutaScalar(Conexion, query)) != "1";
            }
            else
            {
                string query = string.Format("SELECT EnviarConfiguracionTradicional FROM dat_empresa WHERE IdEmpresa={0}", oBalanza.IdEmpresa);
                bEnviarConfiguracion = Convert.ToString(AccesoDatosGenerico.EjecutaScalar(Conexion, query)) != "0";
            }
            return bEnviarConfiguracion;
        }
        private void timer_Tick(object sender, EventArgs e)
        {
            // Raises bParar when there is no parent or the parent reports scales waiting for sales
            // collection, then stops the timer so this happens once. Otherwise the tick does
            // nothing, and the timer keeps running.
            if (parent == null || (parent != null && parent.BalanzasEsperandoRecogerVentas))
            {
                bParar = true;
                timer.Stop();
            }
        }
    }
}
