/*
 * Runs the start-of-day load for one scale, and the route depends on the scale type. A D900 PC
 * scale gets SQL written straight into its own database, either from the per-scale record tables
 * or by replaying queued rows of dat_transacciones as multi-row upserts. Every other scale gets
 * fixed-width byte records over a client handle, framed by a P0 INI record before them and a P0
 * FIN record after them. The static GenerarRegistrosComienzoDia must fill the shared static
 * hashtables first, because every Enviar method only looks entries up in them. After each group is
 * sent, a Desmarcar method deletes queue rows, purges rows flagged Operacion 'B' and resets
 * Modificado in the central database. A stop request is polled after each record through Parar and
 * surfaces as CancelarException.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Text;

using FuncionesCom;
using ComunicacionesBalPC.Excepciones;
using ComunicacionesBalPC.ComunicacionesCS1000;

namespace ComunicacionesBalPC.ComunicacionesL
{
    /// <summary>
    /// One instance serves one scale for one RealizarComienzoDeDia call and keeps that scale's
    /// state: the loaded Balanza, the central connection, the offline flag and a client handle that
    /// is passed by ref. The record tables it reads are static and shared by every instance.
    /// Generation for all scales therefore happens once, and each instance only stamps its own
    /// address and group into the records and sends them.
    /// </summary>
    public class ComienzoDeDia
    {
        /// <summary>
        /// Static switch that ComienzoDiaBalanzaPC reads after the replay. When it is true, a
        /// template-generation order is created for the PC scale's database.
        /// EnviarTransaccionesPendientes sets the backing field to true when none of its flushed
        /// batches failed. Nothing in this class sets it back to false, so once true it stays true
        /// for every later instance in the process until a caller clears it through this setter.
        /// </summary>
        public static bool CrearOrdenRegeneracionPlantilla
        {
            get { return crearOrdenRegeneracionPlantilla; }
            set { crearOrdenRegeneracionPlantilla = value; }
        }

        #region VARIABLES GLOBALES PRIVATE

        //FUNCIONESCOM.DLL
        private FuncionesCom.LogApp log;

        /// <summary>
        /// Central database connection, kept in a field so that the Conexion getter can hand the
        /// same object back to CreateConnection on each read. It is closed in the finally block of
        /// RealizarComienzoDeDia.
        /// </summary>
        private IDbConnection oConexion;

        /// <summary>
        /// Replaced at the start of RealizarComienzoDeDia with the data returned by
        /// ObtenerDatosBalanza. Every record getter and Enviar method reads the logical address,
        /// group, ids and scale type from here, so it must be loaded before anything is stamped or
        /// sent.
        /// </summary>
        private Balanza oBalanza = new Balanza();

        /// <summary>
        /// When true, no reachability test is run and no client handle is opened. Records still go
        /// through EnviarRegistroABalanza with this flag passed on. Most Enviar methods skip their
        /// Desmarcar step offline, so the flags stay set for a later online run.
        /// </summary>
        private bool bOffline;

        /// <summary>
        /// Cached IP of this PC. The DirIPPC property fills it on its first read, or a caller can
        /// preset it through the setter.
        /// </summary>
        private string dirIPPC;

        /// <summary>
        /// Log path of the communications DLL. It is passed as a string to the open and close
        /// calls, and bRutaLogComDll holds the same path encoded as UTF-16 bytes for
        /// EnviarRegistroABalanza.
        /// </summary>
        private string sRutaLogComDll = string.Empty;
        private byte[] bRutaLogComDll = new byte[0];


        /// <summary>
        /// Stop flag, polled after each record. When it is set, the current send step throws
        /// CancelarException, which RealizarComienzoDeDia lets through to its caller without
        /// logging.
        /// </summary>
        private bool bParar;
        /// <summary>
        /// When this is not null, the Parar setter passes the same stop value to it.
        /// </summary>
        private FinDeDia oFinDeDia;

        /// <summary>
        /// Shared progress sink. The CS1000 and replay paths add to its RegistrosEnviados counter
        /// when it is not null, and it is passed to every EnviarRegistroABalanza call.
        /// </summary>
        private Comunicador oComunicador;

        #endregion

        #region REGISTROS

        #region Envio de Registros de Configuracion

        /// <summary>
        /// Builds the Z0 configuration record that is sent to SERIE_L scales. When the Balanza
        /// holds a non-empty Z0, this scale's logical address goes into bytes 0-1, the record type
        /// into bytes 2-3, the group into bytes 4-5 and a ten-character year-to-minute timestamp
        /// into bytes 6-15. An empty Z0 is returned unchanged, so the caller's Length test skips
        /// it.
        /// </summary>
        private byte[] Z0
        {
            get
            {
                // This 130-byte buffer is only a placeholder, because both branches below replace
                // it with the Balanza's own array.
                byte[] bZ0 = new byte[130];

                if (oBalanza.Z0.Length != 0)
                {
                    // After this assignment bZ0 refers to the array that oBalanza.Z0 returned, so
                    // the overwrites below change that array and not a copy. DireccionLogica and
                    // Grupo must each encode to at least two bytes, or BlockCopy throws an
                    // ArgumentException that the caller's general catch logs.
                    bZ0 = oBalanza.Z0;

                    //Sobreescribimos la direccion logica por la seleccionada en la balaza (ya que esto afecta a los registros)
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(oBalanza.DireccionLogica), 0, bZ0, 0, 2);

                    //Tipo Registro
                    bZ0[2] = 0x5A; //Z
                    bZ0[3] = 0x30; //0

                    //Grupo
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(oBalanza.Grupo), 0, bZ0, 4, 2);


                    // With DFS and Persian culture both on, the stamp is the Persian date of
                    // now (ConvertToFarsi). The format gives twelve characters (yyMMddHHmmss),
                    // but only the first ten bytes are copied, so the seconds never reach the
                    // record.
                    if (DatosComunes.DFS && DatosComunes.CulturaPersa)
                    {
                        string date = FuncionesComunes.ConvertToFarsi(DateTime.Now, "yyMMddHHmmss");
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(date), 0, bZ0, 6, 10);
                    }
                    else
                    {
                        //Guardamos AñoMesDiaHoraMinuto
                        string date = DateTime.Now.Year.ToString().Substring(2, 2) + DateTime.Now.Month.ToString("D2") + DateTime.Now.Day.ToString("D2")
                            + DateTime.Now.Hour.ToString("D2") + DateTime.Now.Minute.ToString("D2");
                        // A two-digit year followed by D2-padded month, day, hour and minute gives
                        // exactly ten characters, which matches the ten bytes copied. For example,
                        // month 3, day 7, hour 9 and minute 5 become YY03070905 after year digits
                        // YY.
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(date), 0, bZ0, 6, 10);
                    }
                }
                else
                {
                    // An empty array passes through unchanged, so the Length check in
                    // RealizarComienzoDeDia skips sending ZA or Z0 when the scale has none.
                    bZ0 = oBalanza.Z0;
                }

                return bZ0;
            }
        }

        /// <summary>
        /// ZA record for SERIE_L scales, sent right after Z0. It uses the same stamping as Z0:
        /// address, record type, group and a ten-character timestamp overwrite the first 16 bytes
        /// of the array that oBalanza.ZA returned.
        /// </summary>
        private byte[] ZA
        {
            get
            {
                byte[] bZA = new byte[130];

                if (oBalanza.ZA.Length != 0)
                {
                    bZA = oBalanza.ZA;

                    //Sobreescribimos la direccion logica por la seleccionada en la balaza (ya que esto afecta a los registros)
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(oBalanza.DireccionLogica), 0, bZA, 0, 2);

                    //Tipo Registro
                    bZA[2] = 0x5A; //Z
                    bZA[3] = 0x41; //A

                    //Grupo
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(oBalanza.Grupo), 0, bZA, 4, 2);


                    // Uses the same DFS and Persian rule as Z0: twelve characters are formatted
                    // and ten are copied.
                    if (DatosComunes.DFS && DatosComunes.CulturaPersa)
                    {
                        string date = FuncionesComunes.ConvertToFarsi(DateTime.Now, "yyMMddHHmmss");
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(date), 0, bZA, 6, 10);
                    }
                    else
                    {
                        //Guardamos AñoMesDiaHoraMinuto
                        string date = DateTime.Now.Year.ToString().Substring(2, 2) + DateTime.Now.Month.ToString("D2") + DateTime.Now.Day.ToString("D2")
                            + DateTime.Now.Hour.ToString("D2") + DateTime.Now.Minute.ToString("D2");
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(date), 0, bZA, 6, 10);
                    }
                }
                else
                {
                    // An empty ZA is returned as it is, and the caller then does not send it.
                    bZA = oBalanza.ZA;
                }

                return bZA;
            }
        }

        /// <summary>
        /// ZH record, sent in place of Z0 and ZA to every scale type other than SERIE_L. It has the
        /// same byte layout and the same timestamp rules as Z0, and it is stamped into the array
        /// that oBalanza.ZH returned.
        /// </summary>
        private byte[] ZH
        {
            get
            {
                byte[] bZH = new byte[130];

                if (oBalanza.ZH.Length != 0)
                {
                    bZH = oBalanza.ZH;

                    //Sobreescribimos la direccion logica por la seleccionada en la balaza (ya que esto afecta a los registros)
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(oBalanza.DireccionLogica), 0, bZH, 0, 2);

                    //Tipo Registro
                    bZH[2] = 0x5A; //Z
                    bZH[3] = 0x48; //H

                    //Grupo
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(oBalanza.Grupo), 0, bZH, 4, 2);


                    // The stamp uses the same ten copied bytes as the other Z records, so the
                    // layout from byte 6 matches Z0 and ZA.
                    if (DatosComunes.DFS && DatosComunes.CulturaPersa)
                    {
                        string date = FuncionesComunes.ConvertToFarsi(DateTime.Now, "yyMMddHHmmss");
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(date), 0, bZH, 6, 10);
                    }
                    else
                    {
                        //Guardamos AñoMesDiaHoraMinuto
                        string date = DateTime.Now.Year.ToString().Substring(2, 2) + DateTime.Now.Month.ToString("D2") + DateTime.Now.Day.ToString("D2")
                            + DateTime.Now.Hour.ToString("D2") + DateTime.Now.Minute.ToString("D2");
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(date), 0, bZH, 6, 10);
                    }
                }
                else
                {
                    bZH = oBalanza.ZH;
                }

                return bZH;
            }
        }

        /// <summary>
        /// Like ZH but without a timestamp. Only the address, record type and group are
        /// overwritten, so from byte 6 onward the record keeps whatever the stored ZI holds.
        /// </summary>
        private byte[] ZI
        {
            get
            {
                byte[] bZI = new byte[130];

                if (oBalanza.ZI.Length != 0)
                {
                    bZI = oBalanza.ZI;

                    //Sobreescribimos la direccion logica por la seleccionada en la balaza (ya que esto afecta a los registros)
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(oBalanza.DireccionLogica), 0, bZI, 0, 2);

                    //Tipo Registro
                    bZI[2] = 0x5A; //Z
                    bZI[3] = 0x49; //I

                    //Grupo
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(oBalanza.Grupo), 0, bZI, 4, 2);
                }
                else
                {
                    bZI = oBalanza.ZI;
                }

                return bZI;
            }
        }

        /// <summary>
        /// Returns the Balanza's list of QR records as they are. RealizarComienzoDeDia sends each
        /// entry with no address or group stamping.
        /// </summary>
        private List<byte[]> QR
        {
            get
            {
                return oBalanza.QR;
            }
        }

        /// <summary>
        /// Unlike the Z getters, this one accepts a null IT. A null or empty array is returned
        /// unchanged. Otherwise the address, record type and group are stamped into the returned
        /// array, and no timestamp is added.
        /// </summary>
        private byte[] IT
        {
            get
            {
                byte[] bIT = new byte[130];

                if (oBalanza.IT != null && oBalanza.IT.Length != 0)
                {
                    bIT = oBalanza.IT;

                    //Sobreescribimos la direccion logica por la seleccionada en la balaza (ya que esto afecta a los registros)
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(oBalanza.DireccionLogica), 0, bIT, 0, 2);

                    //Tipo Registro
                    bIT[2] = 0x49; //I
                    bIT[3] = 0x54; //T

                    //Grupo
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(oBalanza.Grupo), 0, bIT, 4, 2);

                }
                else
                {
                    bIT = oBalanza.IT;
                }

                return bIT;
            }
        }

        #endregion

        /// <summary>
        /// Start marker, sent before any data record on the non-PC route. With a two-character
        /// address and a two-character group the string is 2+2+2+7+117 = 130 characters, the same
        /// width as the other records. It is passed to ConvertirCadenaEnBytes to obtain the bytes
        /// that are sent.
        /// </summary>
        private byte[] P0_InicioComienzoDeDia
        {
            get
            {
                return FuncionesComunes.ConvertirCadenaEnBytes(oBalanza.DireccionLogica + "P0" + oBalanza.Grupo + "INI5000"
                        + new string('0', 117), false, this.log);
            }
        }

        /// <summary>
        /// End marker with the same 130-character layout as the start marker, carrying FIN where
        /// the start carries INI. It is sent after every data record and closes the sequence that
        /// P0_InicioComienzoDeDia opened.
        /// </summary>
        private byte[] P0_FinComienzoDeDia
        {
            get
            {
                return FuncionesComunes.ConvertirCadenaEnBytes(oBalanza.DireccionLogica + "P0" + oBalanza.Grupo + "FIN5000"
                        + new string('0', 117), false, this.log);
            }
        }

        #endregion

        #region CONEXION

        /// <summary>
        /// Each read passes the current oConexion and the updates-picker connection string to
        /// CreateConnection and stores the result. All central-database work in the class therefore
        /// goes through one field, which RealizarComienzoDeDia closes at the end.
        /// </summary>
        private IDbConnection Conexion
        {
            get
            {
                oConexion = AccesoDatosGenerico.CreateConnection(oConexion, ConfiguracionApp.UPDATES_PICKER_DB.CadenaConexion);
                return oConexion;
            }
        }
        #endregion

        #region Propiedades
        /// <summary>
        /// Setting Parar also passes the value to oFinDeDia when one is set, so a single stop
        /// request reaches both routines.
        /// </summary>
        public bool Parar { get { return bParar; } set { bParar = value; if (oFinDeDia != null) { oFinDeDia.Parar = value; } } }

        /// <summary>
        /// The PC's IP is looked up once through ObtenerIpPC on the central connection, decoded
        /// with Encoding.Default and cached. Later reads return the cached string, and presetting
        /// it through the setter skips the lookup.
        /// </summary>
        public string DirIPPC { get { if (string.IsNullOrEmpty(dirIPPC)) { dirIPPC = Encoding.Default.GetString(FuncionesComunes.ObtenerIpPC(Conexion, this.log)); } return dirIPPC; } set { dirIPPC = value; } }
        #endregion

        #region CONSTRUCTORES        
        /// <summary>
        /// CONSTRUCTOR DE LA CLASE ComienzoDeDia
        /// </summary>
        /// <param name="oLogThread">LOG</param>
        /// <param name="sRutaLogComDll_">RUTA LOG DE LA DLL DE COMUNICACIONES</param>
        /// <param name="bOffline_">MODO OFFLINE</param>
        /// <param name="oComunicador_">COMUNICADOR</param>
        public ComienzoDeDia(LogApp oLogThread, string sRutaLogComDll_, bool bOffline_, Comunicador oComunicador_)
        {
            // The constructor only stores its arguments and opens nothing. Connections are made
            // later, inside RealizarComienzoDeDia.
            this.log = oLogThread;
            this.sRutaLogComDll = sRutaLogComDll_;
            this.bOffline = bOffline_;
            // The DLL log path is kept in two forms: a string for the open and close calls, and
            // UTF-16 bytes from Encoding.Unicode, which is the form EnviarRegistroABalanza
            // receives.
            this.bRutaLogComDll = Encoding.Unicode.GetBytes(this.sRutaLogComDll);
            this.oComunicador = oComunicador_;
        }
        #endregion

        #region FUNCIONES

        /// <summary>
        /// Runs the whole start of day for one scale and returns true only when the chosen route
        /// reaches its end. Cancellation and connection-open failures are rethrown. Any other
        /// exception is logged and swallowed, and the method then returns false. The parameter
        /// oBalanza hides the field: the field is replaced with the loaded data, while the
        /// display-type checks further down and the closing log line read the parameter.
        /// </summary>
        public bool RealizarComienzoDeDia(Balanza oBalanza, bool bRecogidaVentas, bool envioConfiguracion, bool envioLogosColor)
        {
            // Client handle of the scale link. It is passed by ref into every send, so any change
            // a send makes to it is seen by the next send and by the close in finally.
            int iClientHandle = 0;
            // This handle is never opened in this method. It stays 0 and is only passed to
            // CerrarConexionServidor in finally.
            int iServerHandle = 0;
            bool bOk = false;
            // Read from dat_empresa only when DFS is off. When it is true, the configuration
            // records are sent even if the caller passed envioConfiguracion false.
            bool bEnvioConfiguracionTradicional = false;

            try
            {
                log.GuardaLog("INICIO COMIENZO DE DÍA: " + oBalanza.NombreBalanzaMaestra + " (" + oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra + ")");

                //Recogemos los datos de la balanza en la que iniciamos el comienzo de día.
                this.oBalanza = FuncionesComunes.ObtenerDatosBalanza(oBalanza, this.Conexion, log);

                // D900 scales take the PC route: SQL goes into the scale's own database instead of
                // byte records over a client handle.
                if (this.oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.D900)
                {
                    #region COMIENZODIA BALANZA PC

                    // Under DFS, the D900 is loaded from the per-scale static tables in a fixed
                    // order: company, stores, scales, articles, sections, templates. A
                    // template-regeneration order is queued after that. With DFS off, the queued
                    // transactions are replayed instead.
                    if (DatosComunes.DFS)
                    {
                        CadenaConexion cadenaExpedicion;
                        // Resolves the scale's database location from its company, store and scale
                        // ids. Servidor and Puerto must both be non-empty, or the run stops with
                        // AbrirConexionException.
                        cadenaExpedicion = Ordenes.CrearCadenaConexion(ConfiguracionApp.IDENTIDAD.Master, new string[] { this.oBalanza.IdEmpresa.ToString(), this.oBalanza.IdTienda.ToString(), this.oBalanza.IdBalanzaMaestra.ToString() }, true, Conexion);

                        if (!string.IsNullOrEmpty(cadenaExpedicion.Servidor) && !string.IsNullOrEmpty(cadenaExpedicion.Puerto))
                        {
                            // The reachability test here is given port 0. The non-PC branch tests
                            // the scale's reception port instead.
                            if (!DatosComunes.TestearConexion(cadenaExpedicion.Servidor, 0))
                            {
                                log.GuardaLog("Error al testear la conexion con la balanza, IP:" + cadenaExpedicion.Servidor);
                                throw new AbrirConexionException();
                            }
                            else
                            {
                                log.GuardaLog("Testeo de conexion correcto, IP:" + cadenaExpedicion.Servidor);
                            }
                        }
                        else
                        {
                            throw new AbrirConexionException();
                        }

                        EnviarEmpresaCS1000();

                        EnviarTiendasCS1000();

                        EnviarBalanzasCS1000();

                        EnviarArticulosCS1000();

                        EnviarSeccionesCS1000();

                        EnviarPlantillasBraritoCS1000();

                        // Called only after all the CS1000 inserts, so the order goes out once the
                        // PC database holds the new data. An exception in any earlier step skips
                        // it.
                        CrearOrdenRegenerarPlantilla();

                        bOk = true;
                    }
                    else
                    {
                        // With DFS off, the PC scale gets the replay of dat_transacciones. Any
                        // exception it throws reaches the catches of this method.
                        ComienzoDiaBalanzaPC();
                        bOk = true;
                    }

                    #endregion
                }
                else  //	DISTINTO DE D900
                {
                    // Only the first row of dat_empresa is read, and the flag column is optional.
                    // If the column is missing, the traditional configuration send stays off.
                    if (!DatosComunes.DFS)
                    {
                        DataTable table = AccesoDatosGenerico.EjecutaQuery(Conexion, "Select * FROM dat_empresa").Tables[0];
                        if (table.Rows.Count > 0)
                        {
                            if (table.Columns.Contains("EnviarConfiguracionTradicional"))
                            {
                                // A value of 1 turns the flag on, and any other number leaves it
                                // off. A DBNull value makes Convert.ToInt32 throw, which the
                                // general catch logs and turns into a false result.
                                bEnvioConfiguracionTradicional = (Convert.ToInt32(table.Rows[0]["EnviarConfiguracionTradicional"]) == 1);
                            }
                        }
                    }

                    // Offline runs skip this test and, further down, never open a client handle.
                    if (!bOffline)
                    {
                        // A failed test is logged with the IP and port and then raised as
                        // AbrirConexionException, which this method logs again and rethrows.
                        if (!DatosComunes.TestearConexion(this.oBalanza.DirIPBalanza, this.oBalanza.PuertoRecepcion))
                        {
                            log.GuardaLog("Error al testear la conexion con la balanza, IP:" + this.oBalanza.DirIPBalanza + " Puerto:" + this.oBalanza.PuertoRecepcion);
                            throw new AbrirConexionException();
                        }
                        else
                        {
                            log.GuardaLog("Testeo de conexion correcto, IP:" + this.oBalanza.DirIPBalanza + " Puerto:" + this.oBalanza.PuertoRecepcion);
                        }
                    }

                    // First stop point. A stop requested before the handle is opened ends the run
                    // with nothing sent.
                    if (bParar) { throw new CancelarException(); }

                    #region ABRIMOS CONEXION CON BALANZA

                    // iClientHandle is always 0 at this point, so an online run opens the handle
                    // exactly once. The call uses the oConexion field directly, not the Conexion
                    // property.
                    if (iClientHandle == 0 && !bOffline)
                    {
                        iClientHandle = FuncionesComunes.AbrirConexionCliente(this.oBalanza, oConexion, this.log, sRutaLogComDll);
                    }

                    #endregion

                    #region ENVIAR REGISTROS COMIENZO DE DIA

                    // A handle of 0 or less means the open did not succeed. An online run then
                    // sends nothing and returns false without raising an exception.
                    if (iClientHandle > 0 || bOffline)
                    {
                        #region Envio normal de registros

                        #region ENVIO LOS REGISTROS DE CONFIGURACION

                        // The non-short-circuit | evaluates both flags, and either one enables the
                        // configuration records. SERIE_L scales get Z0, ZA and T7. Every other
                        // type gets ZH, ZI, the QR list and T7.
                        if (envioConfiguracion | bEnvioConfiguracionTradicional)
                        {
                            //ZO
                            if (this.oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_L)
                            {

                                // Each read of Z0 runs the getter again and restamps the array, so
                                // the length test and the send each stamp it. The timestamp is
                                // taken again on the second read.
                                if (Z0.Length != 0)
                                {
                                    FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, Z0, this.oBalanza, DirIPPC, this.log
                                        , bRutaLogComDll, bOffline, oComunicador);
                                }

                                //ZA
                                if (ZA.Length != 0)
                                {
                                    FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, ZA, this.oBalanza, DirIPPC, this.log
                                        , bRutaLogComDll, bOffline, oComunicador);
                                }

                                //T7
                                if (this.oBalanza.T7 != null && this.oBalanza.T7.Length != 0)
                                {
                                    // T7 goes out as stored, with no address or group stamping. It
                                    // is sent only when it is neither null nor empty.
                                    FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, this.oBalanza.T7, this.oBalanza, DirIPPC, this.log
                                        , bRutaLogComDll, bOffline, oComunicador);
                                }

                            }
                            else
                            {
                                //ZH
                                if (ZH.Length != 0)
                                {
                                    FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, ZH, this.oBalanza, DirIPPC, this.log
                                        , bRutaLogComDll, bOffline, oComunicador);
                                }

                                //ZI
                                if (ZI.Length != 0)
                                {
                                    FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, ZI, this.oBalanza, DirIPPC, this.log
                                        , bRutaLogComDll, bOffline, oComunicador);
                                }

                                //QR - No debe ser personalizado
                                foreach (byte[] QR in this.QR)
                                {
                                    FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, QR, this.oBalanza, DirIPPC, this.log
                                        , bRutaLogComDll, bOffline, oComunicador);
                                }

                                //T7
                                if (this.oBalanza.T7 != null && this.oBalanza.T7.Length != 0)
                                {
                                    FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, this.oBalanza.T7, this.oBalanza, DirIPPC, this.log
                                        , bRutaLogComDll, bOffline, oComunicador);
                                }
                            }
                        }

                        //IT
                        if (IT != null && IT.Length != 0 && Comunicador.EnviarRegistroIT)
                        {
                            FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, this.oBalanza.IT, this.oBalanza, DirIPPC, this.log
                                        , bRutaLogComDll, bOffline, oComunicador);
                        }

                        //P0
                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, P0_InicioComienzoDeDia, this.oBalanza, DirIPPC, this.log
                            , bRutaLogComDll, bOffline, oComunicador);

                        #endregion

                        // With DFS off, only queued raw changes and the full seller list are sent.
                        // Under DFS every group in the static tables is sent, in the order below.
                        if (!DatosComunes.DFS)
                        {
                            #region ENVIO DE REGISTROS Y TODOS LOS VENDEDORES
                            // Sends this scale's queued raw records from dat_transacciones and,
                            // when online, marks them as sent.
                            EnviarRegistrosModificados(ref iClientHandle);
                            // Sellers are always sent in full on this route, regenerated from the
                            // database instead of taken from the static tables.
                            EnviarTodosVendedores(ref iClientHandle);
                            #endregion
                        }
                        else
                        {
                            #region ENVIO NORMAL

                            // Articles go first. Every group below reads the static tables that
                            // GenerarRegistrosComienzoDia filled, and a group with no entry for
                            // this scale is skipped silently.
                            EnviarArticulos(ref iClientHandle);

                            EnviarSegmentos(ref iClientHandle);

                            EnviarVendedores(ref iClientHandle);

                            EnviarSecciones(ref iClientHandle);

                            EnviarIVAs(ref iClientHandle);

                            EnviarCodBarras(ref iClientHandle);

                            EnviarTaras(ref iClientHandle);

                            // Builds with PC_CHINO set send no currencies at all.
                            if (!DatosComunes.PC_CHINO) { EnviarDivisas(ref iClientHandle); }

                            // DFS is already true inside this branch, so logos are sent only when
                            // envioLogosColor is set. This matches GenerarRegistrosComienzoDia,
                            // which builds colour logos only in that case.
                            if (!DatosComunes.DFS)
                            {
                                EnviarLogos(ref iClientHandle);
                            }
                            else
                            {
                                if (envioLogosColor)
                                {
                                    EnviarLogos(ref iClientHandle);
                                }
                            }

                            // These display checks read the oBalanza parameter, not the field
                            // loaded above. A display and type combination other than these three
                            // sends no advertising.
                            if (oBalanza.TipoDisplay == Balanza.TIPO_DISPLAY.ALFANUMERICA)
                            {
                                EnviarPublicidadAlfanumerica(ref iClientHandle);
                            }
                            else if (oBalanza.TipoDisplay == Balanza.TIPO_DISPLAY.GRAFICA && oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_L)
                            {
                                EnviarPublicidadGraficaSerieL(ref iClientHandle);
                            }
                            else if (oBalanza.TipoDisplay == Balanza.TIPO_DISPLAY.GRAFICA && oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H)
                            {
                                EnviarPublicidadGrafica500Simple(ref iClientHandle);
                            }

                            // This branch runs only for types other than D900, so in practice only
                            // SERIE_H scales get loyalty points here.
                            if (this.oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H || this.oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.D900)
                            {
                                EnviarPuntosFidelidad(ref iClientHandle);
                            }

                            EnviarClases(ref iClientHandle);

                            EnviarAnimales(ref iClientHandle);

                            EnviarDepartamentos(ref iClientHandle);

                            EnviarCabecerasTicket(ref iClientHandle);

                            EnviarRecetas(ref iClientHandle);

                            // Macros clear their flags only when the run is online, and that
                            // condition is passed in as the desmarcar argument.
                            EnviarMacros(ref iClientHandle, !bOffline);

                            EnviarPreguntasNutricionales(ref iClientHandle);

                            EnviarOfertasTemporales(ref iClientHandle);

                            // Payment modes are the last data group, sent just before the end
                            // marker.
                            EnviarModosPago(ref iClientHandle);
                            #endregion
                        }

                        #region ENVIO YA COMIENZO DE DIA
                        //P0
                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, P0_FinComienzoDeDia, this.oBalanza, DirIPPC, this.log
                                , bRutaLogComDll, bOffline, oComunicador);
                        #endregion

                        #endregion

                        // Reached either with an open handle or in offline mode. Any exception
                        // before this point leaves bOk false.
                        bOk = true;
                    }

                    #endregion
                }
            }
            catch (CancelarException ex)
            {
                // A stop is rethrown without logging, so the caller can tell a stop from a
                // failure. The finally block still closes everything.
                throw ex;
            }
            catch (AbrirConexionException ex)
            {
                // Connection-open failures are logged with their stack trace and rethrown, so the
                // caller sees the scale was unreachable rather than just a false result.
                this.log.GuardaLog("Error Function: RealizarComienzoDeDia --> " + ex.Message, ex.StackTrace);
                throw ex;
            }
            catch (Exception ex)
            {
                // Every other exception is logged and swallowed, so the method returns false. This
                // includes client-handle failures that the send groups rethrow as plain
                // exceptions.
                this.log.GuardaLog("Error Function: RealizarComienzoDeDia --> Error: " + ex.Message, ex.StackTrace);
            }
            finally
            {
                #region CIERRE CONEXION
                /*Cerramos cliente y servidor si estuvieran abiertos */
                FuncionesComunes.CerrarConexionCliente(ref iClientHandle, this.log, this.sRutaLogComDll);
                // The server handle was never opened, so this call always receives 0.
                FuncionesComunes.CerrarConexionServidor(ref iServerHandle, 1, this.log, this.sRutaLogComDll);
                // Closes the central connection that Conexion and oConexion share. The next read
                // of Conexion hands it back to CreateConnection.
                if (oConexion != null && oConexion.State != ConnectionState.Closed)
                {
                    oConexion.Close();
                }
                // Logs the end with the parameter's name and ids, in the same form as the start
                // message.
                log.GuardaLog("FIN COMIENZO DE DÍA: " + oBalanza.NombreBalanzaMaestra + " (" + oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra + ")");
                #endregion
            }

            return bOk;
        }

        #region Creacion de Ordenes en tabla

        /// <summary>
        /// Queues a REGENERAR_PLANTILLAS order for the PC scale, identified as
        /// empresa-tienda-balanza, for example 1-2-3. Nothing is queued when CrearCadenaConexion
        /// finds no connection details for the scale.
        /// </summary>
        private void CrearOrdenRegenerarPlantilla()
        {
            // The result of CrearCadenaConexion is used only as an existence check and is not
            // kept.
            if (Ordenes.CrearCadenaConexion(ConfiguracionApp.IDENTIDAD.Master, new string[] { this.oBalanza.IdEmpresa.ToString(), this.oBalanza.IdTienda.ToString(), this.oBalanza.IdBalanzaMaestra.ToString() }, true, Conexion) != null)
            {
                Ordenes.EnviarOrden(Ordenes.TIPO_ORDENES.REGENERAR_PLANTILLAS, ConfiguracionApp.IDENTIDAD.Master, this.oBalanza.NombreBalanzaMaestra, this.oBalanza.IdEmpresa + "-" + this.oBalanza.IdTienda + "-" + this.oBalanza.IdBalanzaMaestra.ToString(), string.Empty, string.Empty);
            }
        }

        /// <summary>
        /// Queues the same order as the parameterless version, but inside the scale's status file.
        /// The file is written before the order is sent and removed in finally, whether the order
        /// succeeded or not.
        /// </summary>
        private void CrearOrdenRegenerarPlantilla(bool ficheroControl)
        {
            // Underscore-joined ids, for example 1_2_3, form the first part of the status file
            // name.
            string identidad = this.oBalanza.IdEmpresa.ToString() + "_" + this.oBalanza.IdTienda.ToString() + "_" + this.oBalanza.IdBalanzaMaestra.ToString();
            string ficheroStatus = string.Empty;

            try
            {
                CadenaConexion cadenaExpedicion;
                cadenaExpedicion = Ordenes.CrearCadenaConexion(ConfiguracionApp.IDENTIDAD.Master, new string[] { this.oBalanza.IdEmpresa.ToString(), this.oBalanza.IdTienda.ToString(), this.oBalanza.IdBalanzaMaestra.ToString() }, true, Conexion);

                if (cadenaExpedicion != null)
                {
                    // For empresa 1, tienda 2, balanza 3 and server SRV this gives
                    // <startup>\tmp\1_2_3_SRV_import.status. Every PC-scale step builds the same
                    // path, so all of them share one status file per scale and server.
                    ficheroStatus = Application.StartupPath + @"\tmp\" + identidad +  "_" + cadenaExpedicion.Servidor + "_import.status";

                    DatosComunes.escribirFicheroControl(ficheroStatus);

                    Ordenes.EnviarOrden(Ordenes.TIPO_ORDENES.REGENERAR_PLANTILLAS, ConfiguracionApp.IDENTIDAD.Master, this.oBalanza.NombreBalanzaMaestra, this.oBalanza.IdEmpresa + "-" + this.oBalanza.IdTienda + "-" + this.oBalanza.IdBalanzaMaestra.ToString(), string.Empty, string.Empty);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // ficheroStatus stays empty when no connection details were found. File.Exists is
                // then false and nothing is removed.
                if (File.Exists(ficheroStatus))
                {
                    DatosComunes.eliminarFicheroControl(ficheroStatus);
                }
            }

        }

        #endregion

        #region Generar Registros

        /// <summary>
        /// Builds every record group for all the given scales in one pass and stores each group in
        /// its static table, replacing the table reference. It must run before
        /// RealizarComienzoDeDia for those scales, because the Enviar methods only look entries up.
        /// Most tables are keyed by empresa-tienda-balanza. IVAs, barcodes, currencies, loyalty
        /// points and departments are looked up by scale type, and taras are looked up first by
        /// type and then by scale key.
        /// </summary>
        public static void GenerarRegistrosComienzoDia(List<Balanza> lstBalanzas, LogApp oLog,bool envioLogosColor)
        {
            // Each call replaces the whole table, so scales that are not in lstBalanzas lose the
            // entries an earlier call stored for them.
            oHasRegistrosArticulos = Registros.GenerarRegistrosArticulos(lstBalanzas, true, ConfiguracionApp.CONEXION_UPICKER, oLog);

            // Adds more article records into the same table by ref, so they are sent in the same
            // loop as the main article records.
            Registros.GenerarRegistrosArticulosVarios(ref oHasRegistrosArticulos, lstBalanzas, true, ConfiguracionApp.CONEXION_UPICKER, oLog);

            oHasRegistrosSegmentos = Registros.GenerarRegistrosSegmentos(lstBalanzas, true, ConfiguracionApp.CONEXION_UPICKER, oLog);

            // The DFS build uses the overload with the extra flag. The other build takes only the
            // scales, the connection and the log.
            if (DatosComunes.DFS)
            {
                oHasRegistrosVendedores = Registros.GenerarRegistrosVendedores(lstBalanzas, true, ConfiguracionApp.CONEXION_UPICKER, oLog);
            }
            else
            {
                oHasRegistrosVendedores = Registros.GenerarRegistrosVendedores(lstBalanzas, ConfiguracionApp.CONEXION_UPICKER, oLog);
            }

            oHasRegistrosSecciones = Registros.GenerarRegistrosSecciones(lstBalanzas, true, ConfiguracionApp.CONEXION_UPICKER, oLog);

            oHasRegistrosPlantillas = Registros.GenerarRegistrosPlantillasBrarito(lstBalanzas, true, ConfiguracionApp.CONEXION_UPICKER, oLog);

            oHasRegistrosBalanzas = Registros.GenerarRegistrosBalanza(lstBalanzas, true, ConfiguracionApp.CONEXION_UPICKER, oLog);

            oHasRegistrosEmpresa = Registros.GenerarRegistrosEmpresa(lstBalanzas, true, ConfiguracionApp.CONEXION_UPICKER, oLog);

            oHasRegistrosTiendas = Registros.GenerarRegistrosTienda(lstBalanzas, true, ConfiguracionApp.CONEXION_UPICKER, oLog);

            // With DFS off, this table is not reassigned and keeps whatever an earlier call
            // stored. EnviarSecciones, which reads it, is only called under DFS.
            if(DatosComunes.DFS)
            {
                oHasRegistrosSeccionesCodBarras = Registros.GenerarRegistrosSeccionesCodBarras(lstBalanzas, true, ConfiguracionApp.CONEXION_UPICKER, oLog);
            }

            oHasRegistrosCabereasTicket = Registros.GenerarRegistrosCabecerasTicket(lstBalanzas, true, ConfiguracionApp.CONEXION_UPICKER, oLog);

            oHasRegistrosIVAs = Registros.GenerarRegistrosIVAs(lstBalanzas, true, ConfiguracionApp.CONEXION_UPICKER, oLog);

            oHasRegistrosCodBarras = Registros.GenerarRegistrosCodBarras(lstBalanzas, true, ConfiguracionApp.CONEXION_UPICKER, oLog);

            // Taras may be stored as a single record under the scale type or as a list under the
            // scale key. EnviarTaras accepts both shapes.
            oHasRegistrosTaras = Registros.GenerarRegistrosTaras(lstBalanzas, true, ConfiguracionApp.CONEXION_UPICKER, oLog);

            oHasRegistrosDivisas = Registros.GenerarRegistrosDivisas(lstBalanzas, true, ConfiguracionApp.CONEXION_UPICKER, oLog);

            // Monochrome logos are built when DFS is off, and colour logos only under DFS when
            // requested. When neither applies, the logo table keeps its previous contents.
            if (!DatosComunes.DFS)
            {
                oHasRegistrosLogos = Registros.GenerarRegistrosLogos_EnBytes(lstBalanzas, true, ConfiguracionApp.CONEXION_UPICKER, oLog);
            }
            else
            {
                if (envioLogosColor)
                {
                    oHasRegistrosLogos = Registros.GenerarRegistrosLogosColor_EnBytes(lstBalanzas, true, ConfiguracionApp.CONEXION_UPICKER, oLog);
                }
            }

            oHasRegistrosPublicidadAlfanumerica = Registros.GenerarRegistrosPublicidadAlfanumerica(lstBalanzas, true, ConfiguracionApp.CONEXION_UPICKER, oLog);

            oHasRegistrosPublicidadGraficaSerieL = Registros.GenerarRegistrosPublicidadGraficaSerieL(lstBalanzas, true, ConfiguracionApp.CONEXION_UPICKER, oLog);

            oHasRegistrosPublicidadGraficaSerie500 = Registros.GenerarRegistrosPublicidadGrafica500Simple(lstBalanzas, true, ConfiguracionApp.CONEXION_UPICKER, oLog);

            oHasRegistrosPuntosFidelidad = Registros.GenerarRegistrosPuntosFidelidad(lstBalanzas, true, ConfiguracionApp.CONEXION_UPICKER, oLog);

            oHasRegistrosClases = Registros.GenerarRegistrosClases(lstBalanzas, true, ConfiguracionApp.CONEXION_UPICKER, oLog);

            oHasRegistrosAnimales = Registros.GenerarRegistrosAnimales(lstBalanzas, true, ConfiguracionApp.CONEXION_UPICKER, oLog);

            oHasRegistrosDepartamentos = Registros.GenerarRegistrosDepartamentos(lstBalanzas, true, ConfiguracionApp.CONEXION_UPICKER, oLog);

            oHasRegistrosRecetas = Registros.GenerarRegistrosRecetas(lstBalanzas, true, ConfiguracionApp.CONEXION_UPICKER, oLog);

            oHasRegistrosMacros = Registros.GenerarRegistrosMacros(lstBalanzas, true, ConfiguracionApp.CONEXION_UPICKER, oLog);

            oHasRegistrosPreguntasNutricionales = Registros.GenerarRegistrosPreguntasNutricionales(lstBalanzas, true, ConfiguracionApp.CONEXION_UPICKER, oLog);

            oHasRegistrosOfertasTemporales = Registros.GenerarRegistrosOfertasTemporales(lstBalanzas, true, ConfiguracionApp.CONEXION_UPICKER, oLog);

            oHasRegistrosModosPago = Registros.GenerarRegistrosModosPago(lstBalanzas, true, ConfiguracionApp.CONEXION_UPICKER, oLog);
        }

        #endregion
        #region Eliminar Registros Baja
        /// <summary>
        /// Deletes templates and template-PLU links flagged Operacion 'B' from the given
        /// connection. It is called only after the template records have reached the PC database
        /// and the template flags have been reset.
        /// </summary>
        private void EliminarPlantillasBraritoBaja(IDbConnection iDbConnection)
        {
            AccesoDatosGenerico.EjecutaNonQuery(iDbConnection, "DELETE FROM dat_plantilla WHERE Operacion = 'B';");
            AccesoDatosGenerico.EjecutaNonQuery(iDbConnection, "DELETE FROM dat_plantilla_plu WHERE Operacion = 'B';");
        }
        #endregion

        #region Funciones comienzo dia balanza PC

        /// <summary>
        /// Replays queued changes into a PC scale's database when DFS is off. It tests the host,
        /// replays dat_transacciones, purges rows flagged Operacion 'B' from the article tables
        /// there and, when the static flag is set, creates template-generation orders. Any
        /// exception is rethrown after the status file is removed.
        /// </summary>
        private void ComienzoDiaBalanzaPC()
        {
            CadenaConexion cadenaExpedicion;
            // The same connection details drive the reachability test, the replay, the purge and
            // the generation order.
            cadenaExpedicion = Ordenes.CrearCadenaConexion(ConfiguracionApp.IDENTIDAD.Master, new string[] { this.oBalanza.IdEmpresa.ToString(), this.oBalanza.IdTienda.ToString(), this.oBalanza.IdBalanzaMaestra.ToString() }, true, Conexion);

            string identidad = this.oBalanza.IdEmpresa.ToString() + "_" + this.oBalanza.IdTienda.ToString() + "_" + this.oBalanza.IdBalanzaMaestra.ToString();
            string ficheroStatus = (cadenaExpedicion != null) ? Application.StartupPath + @"\tmp\" + identidad + "_" + cadenaExpedicion.Servidor + "_import.status" : string.Empty;

            try
            {

                if (cadenaExpedicion != null)
                {

                    // Server and port must both be present. The port is used only in the replay's
                    // query, and the reachability test gets port 0.
                    if (!string.IsNullOrEmpty(cadenaExpedicion.Servidor) && !string.IsNullOrEmpty(cadenaExpedicion.Puerto))
                    {
                        if (!DatosComunes.TestearConexion(cadenaExpedicion.Servidor, 0))
                        {
                            log.GuardaLog("Error al testear la conexion con la balanza, IP:" + cadenaExpedicion.Servidor);
                            throw new AbrirConexionException();
                        }
                        else
                        {
                            log.GuardaLog("Testeo de conexion correcto, IP:" + cadenaExpedicion.Servidor);
                        }
                    }
                    else
                    {
                        throw new AbrirConexionException();
                    }

                    // Runs before the purge and before the order step, because it is what sets
                    // CrearOrdenRegeneracionPlantilla, the flag that decides the order step at the
                    // end.
                    this.EnviarTransaccionesPendientes(cadenaExpedicion, identidad);

                    DatosComunes.escribirFicheroControl(ficheroStatus);

                    // A separate connection to the scale's own database, used only for the purge
                    // and closed right after it.
                    IDbConnection cadenaPrincipal = AccesoDatosGenerico.CreateConnection(null, cadenaExpedicion.ConnectionString);

                    // All purge statements go into one string that is executed in a single call.
                    // Associated elements, articles, article translations, article queue rows and
                    // direct-key links lose their rows flagged 'B'.
                    string query = "DELETE from dat_elem_asociado where Operacion='B';";
                    query += "DELETE from dat_articulo where Operacion = 'B';";
                    query += "DELETE from dat_articulo_t where Operacion = 'B';";
                    query += "DELETE from dat_articulo_t_b where Operacion = 'B';";
                    query += "DELETE from dat_articulos_teclas_directas where Operacion = 'B';";

                    // When BNoEnviarLoteAsociado is 1, articles lose their IdElemAsociado link if
                    // the linked element is flagged 'B' in Operacion or EstadoAnimal. MySQL treats
                    // the count as a truth value, so any matching row clears the link. The
                    // dat_elem_asociado purge runs earlier in the same batch, so only EstadoAnimal
                    // matches remain.
                    if (Comunicador.BNoEnviarLoteAsociado == 1)
                    {
                        query += "UPDATE dat_articulo a set a.IdElemAsociado=null where (Select count(*) from `dat_elem_asociado` where IdElemAsociado = a.`IdElemAsociado` and (Operacion='B' or EstadoAnimal='B'));";
                    }

                    try
                    {
                        AccesoDatosGenerico.EjecutaNonQuery(cadenaPrincipal, query);
                    }
                    finally
                    {
                        cadenaPrincipal.Close();
                        cadenaPrincipal.Dispose();
                    }

                    DatosComunes.escribirFicheroControl(ficheroStatus);

                    // Reads the static flag, which the replay above sets when none of its flushed
                    // batches failed.
                    if (CrearOrdenRegeneracionPlantilla)
                    {
                        List<string> lstCadenas = new List<string>();

                        lstCadenas.Add(cadenaExpedicion.ConnectionString);

                        // The order is created synchronously for the single connection string,
                        // through cUpdatesSender's non-threaded call.
                        cUpdatesSender oUpdatesSender = new cUpdatesSender(this.log, oComunicador);

                        oUpdatesSender.CrearOrdenesGeneracionPlantillasSinThread(lstCadenas);
                    }
                }
                else
                {
                    throw new AbrirConexionException();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (File.Exists(ficheroStatus))
                {
                    DatosComunes.eliminarFicheroControl(ficheroStatus);
                }
            }
        }

        /// <summary>
        /// Replays rows of dat_transacciones queued for one PC-scale host and port into that
        /// scale's database. Consecutive rows of the same table are joined into one multi-row
        /// INSERT ... ON DUPLICATE KEY UPDATE of up to 300 value lists. Queue rows are marked
        /// Enviado=1 in UPDATE statements of up to 800 ids, and failures raise NIntentos instead.
        /// When no flushed batch fails, the method sets the static template-regeneration flag.
        /// </summary>
        private void EnviarTransaccionesPendientes(CadenaConexion cadena, string identidad)
        {
            IDbConnection pendientesConexion = null;
            IDbConnection updatesConexion = null;
            // Number of value lists currently held in sIn for tablaAnt. The batch is flushed when
            // this reaches 300 or when the table changes.
            int iManyToOne = 0;
            // Number of ids collected in sInsert for the next Enviado=1 update. The update is
            // executed when this reaches 800.
            int iInserts = 0;
            // Counts the rows whose flushed batch reported failure. A value of zero at the end
            // sets crearOrdenRegeneracionPlantilla.
            int iPlantillasContador = 0;
            string tablaAnt = string.Empty;

            StringBuilder sIn = new StringBuilder();
            StringBuilder sInsert = new StringBuilder();
            // The last queue row seen. It is passed together with a flushed batch to
            // EjecutaSqlTransaccion, so each batch is executed with the row that came just before
            // the flush.
            DataRow rowAnterior = null;

            string ficheroStatus = Application.StartupPath + @"\tmp\" + identidad + "_" + cadena.Servidor + "_import.status";

            try
            {

                DatosComunes.escribirFicheroControl(ficheroStatus);

                // Queue rows live in the updates-sender database, which is a different connection
                // from the central one that ObtenerInsert queries.
                updatesConexion = AccesoDatosGenerico.CreateConnection(updatesConexion, ConfiguracionApp.UPDATES_SENDER_DB.CadenaConexion);

                DatosComunes.escribirFicheroControl(ficheroStatus);

                StringBuilder sTransacciones = new StringBuilder();

                #region Select Transacciones pendientes

                // Selects only non-traditional rows for this exact server and port that have not
                // been sent. Ordering by Prioridad and then Tabla keeps rows of one table adjacent
                // within a priority so they can share a batch, and IdTransaccion keeps their
                // original order.
                sTransacciones.Append("SELECT * FROM dat_transacciones ");
                sTransacciones.Append("WHERE BalanzaTradicional=0 ");
                sTransacciones.Append("AND Dir_IPDestino='" + cadena.Servidor + "' AND Port=" + cadena.Puerto + " AND Enviado=0 ");
                sTransacciones.Append(" ORDER BY Prioridad, Tabla, IDTransaccion;");

                DataSet oDSTransacciones = AccesoDatosGenerico.EjecutaQuery(updatesConexion, sTransacciones.ToString());

                // The count is logged before anything is sent, so the log shows how many rows the
                // replay started with.
                log.GuardaLog("Transacciones obtenidas, " + oDSTransacciones.Tables[0].Rows.Count + " pendientes");

                #endregion

                // Worked example with 650 queued rows of one table. Rows 1-300 are appended. Row
                // 301 finds the count at 300, flushes rows 1-300 and starts a new batch with
                // itself. Row 601 flushes rows 301-600, and the 50 rows left, 601-650, are flushed
                // after the loop.
                foreach (DataRow oDR in oDSTransacciones.Tables[0].Rows)
                {
                    try
                    {
                        DatosComunes.escribirFicheroControl(ficheroStatus);

                        // The scale connection is opened lazily on the first row, so an empty
                        // queue never connects. EjecutaSqlTransaccion receives the connection by
                        // ref.
                        if (pendientesConexion == null)
                        {
                            pendientesConexion = AccesoDatosGenerico.CreateConnection(null, cadena.ConnectionString);
                            log.GuardaLog("Conexion abierta correctamente con la balanza");
                        }

                        bool respuesta = false;


                        // Table switch: tablaAnt is set, it differs from this row's table and a
                        // batch is pending. The pending batch is written as one upsert for the old
                        // table, and sIn restarts with this row's values. For rows A1, A2, B1, the
                        // third row flushes INSERT INTO A ... VALUES A1, A2 ON DUPLICATE KEY
                        // UPDATE ... and leaves B1 pending.
                        if (!string.IsNullOrEmpty(tablaAnt) && tablaAnt != Convert.ToString(oDR["Tabla"]) && rowAnterior != null && iManyToOne > 0 && !string.IsNullOrEmpty(sIn.ToString()))
                        {
                            string sSql = ObtenerInsert(tablaAnt, sIn.ToString());

                            // respuesta holds the result of the flushed batch. The Enviado or
                            // NIntentos bookkeeping below applies it to the current row's
                            // IdTransaccion.
                            respuesta = ComunicacionesCS1000.FuncionesComunes.EjecutaSqlTransaccion(ref pendientesConexion, rowAnterior, sSql, log);

                            sIn = new StringBuilder();
                            sIn.Append(Convert.ToString(oDR["SentenciaInsert"]));
                            iManyToOne = 1;

                            // A flush counts one statement here, while the append branch counts
                            // every row it adds.
                            if (oComunicador != null) { oComunicador.RegistrosEnviados++; }

                            // Guardamos en el fichero de control la sentencia
                            ComunicacionesCS1000.FuncionesComunes.GrabarFicheroControl(sSql, respuesta, log);
                        }
                        else
                        {
                            // The batch is full at 300 value lists, so it gets the same flush as a
                            // table switch. tablaAnt equals this row's table here.
                            if (iManyToOne == 300)
                            {
                                string sSql = ObtenerInsert(tablaAnt, sIn.ToString());

                                respuesta = ComunicacionesCS1000.FuncionesComunes.EjecutaSqlTransaccion(ref pendientesConexion, rowAnterior, sSql, log);

                                sIn = new StringBuilder();
                                sIn.Append(Convert.ToString(oDR["SentenciaInsert"]));
                                iManyToOne = 1;

                                if (oComunicador != null) { oComunicador.RegistrosEnviados++; }

                                // Guardamos en el fichero de control la sentencia
                                ComunicacionesCS1000.FuncionesComunes.GrabarFicheroControl(sSql, respuesta, log);
                            }
                            else
                            {
                                // Appended rows are treated as sent: respuesta is set to true
                                // here, before the batch holding them is executed.
                                if (!string.IsNullOrEmpty(sIn.ToString()))
                                {
                                    // A comma separates every value list after the first, so sIn
                                    // becomes the comma-joined list that ObtenerInsert places
                                    // after VALUES.
                                    sIn.Append(", ");
                                }

                                sIn.Append(Convert.ToString(oDR["SentenciaInsert"]));
                                iManyToOne++;
                                respuesta = true;

                                if (oComunicador != null) { oComunicador.RegistrosEnviados++; }
                            }

                        }

                        // Stores this row and its table for the next iteration's table-switch test
                        // and for the flush after the loop.
                        rowAnterior = oDR;
                        tablaAnt = Convert.ToString(oDR["Tabla"]);

                        DatosComunes.escribirFicheroControl(ficheroStatus);

                        if (respuesta)
                        {
                            // Ids accumulate into a single UPDATE ... WHERE IdTransaccion=a OR
                            // IdTransaccion=b .... The (long) cast requires the column to come
                            // back as a 64-bit integer.
                            if (string.IsNullOrEmpty(sInsert.ToString()))
                            {
                                sInsert.Append("UPDATE dat_transacciones SET Enviado=1 WHERE IdTransaccion=" + (long)oDR["IdTransaccion"]);
                            }
                            else
                            {
                                sInsert.Append(" OR IdTransaccion=" + (long)oDR["IdTransaccion"]);
                            }

                            iInserts++;

                            // At 800 ids the update is executed and the list starts over, which
                            // keeps each statement bounded.
                            if (iInserts == 800 && !string.IsNullOrEmpty(sInsert.ToString()))
                            {
                                AccesoDatosGenerico.EjecutaNonQuery(updatesConexion, sInsert.ToString());
                                iInserts = 0;
                                sInsert = new StringBuilder();
                            }
                        }
                        else
                        {
                            // NIntentos is read as text and parsed, defaulting to 0 when it is
                            // empty or not a number, and then written back plus one.
                            int nIntento;
                            int.TryParse(Convert.ToString(oDR["NIntentos"]), out nIntento);
                            nIntento++;

                            string sUpdNintentos = "Update dat_Transacciones set NIntentos = " + nIntento.ToString() + " where IdTransaccion = " + (long)oDR["IdTransaccion"];

                            AccesoDatosGenerico.EjecutaNonQuery(updatesConexion, sUpdNintentos);
                            // The Enviado list built so far is dropped here. Ids collected since
                            // the last 800-id flush keep Enviado=0 and come back in the next
                            // replay.
                            iInserts = 0;
                            sInsert = new StringBuilder();

                            iPlantillasContador++;
                        }


                        DatosComunes.escribirFicheroControl(ficheroStatus);

                        // Cancellation is checked only after this row's bookkeeping is complete,
                        // so the current row is fully accounted for before the loop stops.
                        if (bParar) { throw new CancelarException(); }

                    }
                    catch (CancelarException ex)
                    {
                        // On a stop, the pending batch and the pending Enviado list are written
                        // out before the exception is rethrown, so the work already gathered is
                        // committed before the stop reaches the caller.
                        DatosComunes.escribirFicheroControl(ficheroStatus);

                        if (iManyToOne > 0 && !string.IsNullOrEmpty(sIn.ToString()) && rowAnterior != null)
                        {
                            string sSql = ObtenerInsert(tablaAnt, sIn.ToString());

                            bool respuesta = ComunicacionesCS1000.FuncionesComunes.EjecutaSqlTransaccion(ref pendientesConexion, rowAnterior, sSql, log);

                            // Guardamos en el fichero de control la sentencia
                            ComunicacionesCS1000.FuncionesComunes.GrabarFicheroControl(sSql, respuesta, log);
                        }

                        DatosComunes.escribirFicheroControl(ficheroStatus);

                        if (iInserts > 0 && !string.IsNullOrEmpty(sInsert.ToString()))
                        {
                            AccesoDatosGenerico.EjecutaNonQuery(updatesConexion, sInsert.ToString());
                        }

                        throw ex;
                    }
                    catch (AbrirConexionException ex)
                    {
                        // A connection-open failure ends the whole replay. The current row's
                        // attempt counter is not changed.
                        log.GuardaLog("Error Function: EnviarTransaccionesPendientes --> " + ex.Message, ex.StackTrace);
                        throw ex;
                    }
                    catch (Exception ex)
                    {
                        // Any other failure in a row is logged, the row's NIntentos is raised in
                        // SQL, and the loop moves on to the next row. These failures do not add to
                        // iPlantillasContador.
                        DatosComunes.escribirFicheroControl(ficheroStatus);
                        log.GuardaLog("Error Function: EnviarTransaccionesPendientes --> " + ex.Message, ex.StackTrace);
                        AccesoDatosGenerico.EjecutaNonQuery(updatesConexion, "UPDATE dat_transacciones SET NIntentos=NIntentos+1 WHERE IdTransaccion=" + Convert.ToString(oDR["IdTransaccion"]));
                    }
                }

                DatosComunes.escribirFicheroControl(ficheroStatus);

                // Final flush of the last pending batch, which the loop itself never writes.
                if (iManyToOne > 0 && !string.IsNullOrEmpty(sIn.ToString()) && rowAnterior != null)
                {
                    string sSql = ObtenerInsert(tablaAnt, sIn.ToString());

                    bool respuesta = ComunicacionesCS1000.FuncionesComunes.EjecutaSqlTransaccion(ref pendientesConexion, rowAnterior, sSql, log);

                    // Guardamos en el fichero de control la sentencia
                    ComunicacionesCS1000.FuncionesComunes.GrabarFicheroControl(sSql, respuesta, log);

                    if (!respuesta)
                    {
                        iInserts = 0;
                        sInsert = new StringBuilder();
                        iPlantillasContador++;
                    }
                }

                // Only failures reported by a flush count toward this test. Exceptions caught per
                // row do not block the regeneration flag.
                if (iPlantillasContador == 0)
                {
                    crearOrdenRegeneracionPlantilla = true;
                }

                // Marks the remaining collected ids as sent.
                if (iInserts > 0 && !string.IsNullOrEmpty(sInsert.ToString()))
                {
                    AccesoDatosGenerico.EjecutaNonQuery(updatesConexion, sInsert.ToString());
                }

                // Called only on the normal path. A stop or an error skips it.
                ComunicacionesCS1000.FuncionesComunes.FinFicheroControl(log);

            }
            catch (Exception ex)
            {
                log.GuardaLog("Function: EnviarTransaccionesPendientes --> " + ex.Message, ex.StackTrace);
                throw ex;
            }
            finally
            {
                // Runs after success, stop or error alike. It removes the status file and closes
                // both connections.
                if (File.Exists(ficheroStatus))
                {
                    DatosComunes.eliminarFicheroControl(ficheroStatus);
                }

                if (updatesConexion != null && updatesConexion.State != ConnectionState.Closed)
                {
                    updatesConexion.Close();
                }

                if (pendientesConexion != null && pendientesConexion.State != ConnectionState.Closed)
                {
                    pendientesConexion.Close();
                }
            }

        }

        /// <summary>
        /// Per-instance caches keyed by table name: one holds the INSERT column header and the
        /// other the ON DUPLICATE KEY UPDATE tail. ObtenerInsert fills them on first use, so
        /// information_schema is queried once per table per instance.
        /// </summary>
        private Hashtable cabeceraInserts = new Hashtable();
        private Hashtable onDuplicateInserts = new Hashtable();

        /// <summary>
        /// Turns a comma-joined list of value tuples into a full upsert for one table. The column
        /// list comes from information_schema for the central schema named by Conexion.Database, so
        /// the tuples must list their values in that column order and the PC table must have the
        /// same columns. For columns IdArticulo (primary key) and Nombre it returns INSERT INTO t
        /// (IdArticulo, Nombre) VALUES &lt;tuples&gt;ON DUPLICATE KEY UPDATE
        /// Nombre=VALUES(Nombre);.
        /// </summary>
        private string ObtenerInsert(string nombreTabla, string sqlinsert)
        {
            StringBuilder cabecera = new StringBuilder();
            StringBuilder ondupicated = new StringBuilder();


            if (cabeceraInserts[nombreTabla] == null)
            {
                // The table name and schema are inserted as literals. The query runs on the
                // central connection, not on the scale's.
                string sql = "SELECT COLUMN_NAME, COLUMN_KEY, DATA_TYPE FROM Information_Schema.Columns WHERE TABLE_NAME = '" + nombreTabla + "' and Table_Schema = '" + Conexion.Database + "'";

                DataTable dtGenerico = AccesoDatosGenerico.EjecutaQuery(Conexion, sql).Tables[0];

                cabecera.Append("INSERT INTO " + nombreTabla + " (");
                ondupicated.Append("ON DUPLICATE KEY UPDATE ");

                // These two flags place the comma separators independently, because the column
                // header and the update tail skip different columns.
                bool first = true;
                bool first2 = true;
                foreach (DataRow r in dtGenerico.Rows)
                {
                    if (!first)
                    {
                        cabecera.Append(", ");
                    }
                    else
                    {
                        first = false;
                    }
                    cabecera.Append(r["COLUMN_NAME"].ToString());

                    // Primary-key columns are left out of the update tail, so a duplicate key
                    // rewrites only the other columns.
                    if (Convert.ToString(r["COLUMN_KEY"]) != "PRI")
                    {
                        if (!first2)
                        {
                            ondupicated.Append(", ");
                        }
                        else
                        {
                            first2 = false;
                        }
                        ondupicated.Append(r["COLUMN_NAME"].ToString() + "=VALUES(" + r["COLUMN_NAME"].ToString() + ")");
                    }
                }

                // The header ends with VALUES and a trailing space, ready for the tuples to
                // follow.
                cabecera.Append(") VALUES ");

                // Hashtable.Add throws on an existing key, but this branch runs only when the
                // lookup found nothing.
                cabeceraInserts.Add(nombreTabla, cabecera);
                onDuplicateInserts.Add(nombreTabla, ondupicated);
            }
            else
            {
                // The cached builders are only read with ToString, so every later call for the
                // same table reuses them unchanged.
                cabecera = (StringBuilder)cabeceraInserts[nombreTabla];
                ondupicated = (StringBuilder)onDuplicateInserts[nombreTabla];
            }

            return cabecera.ToString() + sqlinsert + ondupicated.ToString() + ";";
        }

        /// <summary>
        /// Sends queued raw records to a traditional scale over the client handle. It selects rows
        /// with BalanzaTradicional above 0 whose first two characters equal this scale's logical
        /// address and whose destination is the scale's IP. When online, sent rows are marked
        /// Enviado=1 in batches of up to 800. A failing row gets NIntentos+1 and the loop
        /// continues.
        /// </summary>
        private void EnviarRegistrosModificados(ref int iClientHandle)
        {
            IDbConnection transaccionesConexion = null;
            try
            {
                // Despite its name, this local holds the scale's IP, and it filters Dir_IPDestino
                // below.
                string DireccionLogica = oBalanza.DirIPBalanza;

                transaccionesConexion = AccesoDatosGenerico.CreateConnection(transaccionesConexion, ConfiguracionApp.UPDATES_SENDER_DB.CadenaConexion);

                StringBuilder sTransacciones = new StringBuilder();
                sTransacciones.Append("SELECT IdTransaccion, SentenciaInsert AS Registro FROM dat_transacciones ");
                sTransacciones.Append("WHERE BalanzaTradicional>0 AND SUBSTR(SentenciaInsert,1,2) = '" + this.oBalanza.DireccionLogica + "' ");
                sTransacciones.Append("AND Dir_IPDestino='" + DireccionLogica + "' ");
                sTransacciones.Append("AND Enviado=0; ");

                DataSet oDSTransacciones = AccesoDatosGenerico.EjecutaQuery(transaccionesConexion, sTransacciones.ToString());

                StringBuilder sInsert = new StringBuilder();
                int iInserts = 0;

                foreach (DataRow dr in oDSTransacciones.Tables[0].Rows)
                {
                    try
                    {
                        // Each record is sent as the text stored in SentenciaInsert, with no
                        // restamping of address or group.
                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, Convert.ToString(dr["Registro"]), this.oBalanza, DirIPPC, this.log
                                    , bRutaLogComDll, bOffline, oComunicador);

                        // Offline runs send the records but never mark them, so the same rows are
                        // selected again on the next run.
                        if (!bOffline)
                        {
                            if (string.IsNullOrEmpty(sInsert.ToString()))
                            {
                                sInsert.Append("UPDATE dat_transacciones SET Enviado=1 WHERE IdTransaccion=" + Convert.ToString(dr["IdTransaccion"]));
                            }
                            else
                            {
                                sInsert.Append(" OR IdTransaccion=" + Convert.ToString(dr["IdTransaccion"]));
                            }

                            iInserts++;

                            if (iInserts == 800 && !string.IsNullOrEmpty(sInsert.ToString()))
                            {
                                AccesoDatosGenerico.EjecutaNonQuery(transaccionesConexion, sInsert.ToString());
                                iInserts = 0;
                                sInsert = new StringBuilder();
                            }
                        }

                        if (bParar) { throw new CancelarException(); }
                    }
                    catch (CancelarException ex)
                    {
                        // On a stop, the collected ids are marked and the connection is closed
                        // before the exception is rethrown. The outer catch then logs it, closes
                        // again if needed and rethrows.
                        if (!bOffline && iInserts > 0 && !string.IsNullOrEmpty(sInsert.ToString()))
                        {
                            AccesoDatosGenerico.EjecutaNonQuery(transaccionesConexion, sInsert.ToString());
                        }

                        if (transaccionesConexion != null && transaccionesConexion.State != ConnectionState.Closed)
                        {
                            transaccionesConexion.Close();
                        }

                        throw ex;
                    }
                    catch (AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: EnviarRegistrosModificados --> " + ex.Message, ex.StackTrace);
                        // A client-handle failure ends the loop and is rethrown as a plain
                        // Exception. RealizarComienzoDeDia logs that and returns false.
                        throw new Exception("Error al EnviarRegistrosModificados --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: EnviarRegistrosModificados --> " + ex.Message, ex.StackTrace);
                        // Any other failure leaves the row unsent, with one more attempt counted.
                        AccesoDatosGenerico.EjecutaNonQuery(transaccionesConexion, "UPDATE dat_transacciones SET NIntentos=NIntentos+1 WHERE IdTransaccion=" + Convert.ToString(dr["IdTransaccion"]));
                    }

                }

                // The last partial batch of ids is marked only for online runs, in line with the
                // marking inside the loop.
                if (!bOffline)
                {
                    if (iInserts > 0 && !string.IsNullOrEmpty(sInsert.ToString()))
                    {
                        AccesoDatosGenerico.EjecutaNonQuery(transaccionesConexion, sInsert.ToString());
                    }
                }

                if (transaccionesConexion != null && transaccionesConexion.State != ConnectionState.Closed)
                {
                    transaccionesConexion.Close();
                }
            }
            catch (Exception ex)
            {
                log.GuardaLog("Error Function: EnviarRegistrosModificados --> " + ex.Message, ex.StackTrace);

                // Every error path closes the updates connection before rethrowing, because no
                // finally block exists here.
                if (transaccionesConexion != null && transaccionesConexion.State != ConnectionState.Closed)
                {
                    transaccionesConexion.Close();
                }

                throw ex;
            }

        }

        /// <summary>
        /// Regenerates the complete seller list for this scale through Registros.GenerarX5 on
        /// oConexion and sends each record as text. Nothing is marked or cleared afterwards.
        /// Per-record errors are logged and skipped, while a stop or a client-handle failure ends
        /// the run.
        /// </summary>
        private void EnviarTodosVendedores(ref int iClientHandle)
        {
            foreach (string sX5 in Registros.GenerarX5(this.oBalanza, false, oConexion, this.log))
            {
                try
                {
                    FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, Convert.ToString(sX5), this.oBalanza, DirIPPC, this.log
                                , bRutaLogComDll, bOffline, oComunicador);

                    if (bParar) { throw new CancelarException(); }
                }
                catch (CancelarException ex)
                {
                    throw ex;
                }
                catch (AbrirClienteExcepcion ex)
                {
                    log.GuardaLog("Error Function: EnviarTodosVendedores --> " + ex.Message, ex.StackTrace);
                    throw ex;
                }
                catch (Exception ex)
                {
                    log.GuardaLog("Error Function: EnviarTodosVendedores --> " + ex.Message, ex.StackTrace);
                }

            }
        }

        /// <summary>
        /// Streams this scale's article records, restamping the address and, for most record types,
        /// the group. It tracks the highest article id sent, so that the flags are cleared only up
        /// to that id. A 10 ms pause follows each record, so 1,000 records take at least 10
        /// seconds.
        /// </summary>
        private void EnviarArticulos(ref int iClientHandle)
        {
            // -1 means no id has been seen yet. DesmarcarArticulosModificados does nothing when
            // given -1.
            int iUltimoIdArticulo = -1;

            // Records are looked up by empresa-tienda-balanza, for example 1-2-3. A missing entry
            // skips both the sending and the flag clearing.
            if (oHasRegistrosArticulos[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra] != null)
            {
                foreach (byte[] bRegistroArticulo in (List<byte[]>)oHasRegistrosArticulos[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra])
                {
                    try
                    {
                        #region ENVIO REGISTRO

                        //Sobreescribimos la direccion logica por la seleccionada en la balaza (ya que esto afecta a los registros)
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(this.oBalanza.DireccionLogica), 0, bRegistroArticulo, 0, 2);

                        //Grupo
                        if (bRegistroArticulo[2] != 0x54 && bRegistroArticulo[3] != 0x45)
                        {
                            // Reached only when byte 2 is not 0x54 and byte 3 is not 0x45. A
                            // record with either value keeps the group it was built with.
                            Buffer.BlockCopy(Encoding.UTF8.GetBytes(this.oBalanza.Grupo), 0, bRegistroArticulo, 4, 2);
                        }

                        // The arrays being sent are the ones held in the static table, so the
                        // stamps above stay there and are overwritten again for the next scale.
                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, bRegistroArticulo, this.oBalanza, DirIPPC, this.log
                                    , bRutaLogComDll, bOffline, oComunicador);

                        //ID
                        //SERIE L2 y H2
                        if ((bRegistroArticulo[2] == 0x4C && bRegistroArticulo[3] == 0x32) || (bRegistroArticulo[2] == 0x48 && bRegistroArticulo[3] == 0x32))
                        {
                            //conversion de los bytes en la posicion 8 de 6 bytes para obtener el id en formato numero ASCII
                            byte[] bIdArticulo = new byte[6];
                            // For L2 and H2 records the id is the six ASCII digits at bytes 7-12,
                            // while all other records carry it at bytes 6-11. Digits 000123 give
                            // 123, and a non-numeric field parses to 0.
                            bIdArticulo[0] = bRegistroArticulo[7];
                            bIdArticulo[1] = bRegistroArticulo[8];
                            bIdArticulo[2] = bRegistroArticulo[9];
                            bIdArticulo[3] = bRegistroArticulo[10];
                            bIdArticulo[4] = bRegistroArticulo[11];
                            bIdArticulo[5] = bRegistroArticulo[12];

                            int iTemp = 0;
                            int.TryParse(Encoding.UTF8.GetString(bIdArticulo), out iTemp);
                            // Keeps the maximum, so the records may arrive in any id order.
                            if (iTemp > iUltimoIdArticulo) { iUltimoIdArticulo = iTemp; }

                        }
                        else
                        {
                            //conversion de los bytes en la posicion 6 de 6 bytes para obtener el id en formato numero ASCII
                            byte[] bIdArticulo = new byte[6];
                            bIdArticulo[0] = bRegistroArticulo[6];
                            bIdArticulo[1] = bRegistroArticulo[7];
                            bIdArticulo[2] = bRegistroArticulo[8];
                            bIdArticulo[3] = bRegistroArticulo[9];
                            bIdArticulo[4] = bRegistroArticulo[10];
                            bIdArticulo[5] = bRegistroArticulo[11];

                            int iTemp = 0;
                            int.TryParse(Encoding.UTF8.GetString(bIdArticulo), out iTemp);
                            if (iTemp > iUltimoIdArticulo) { iUltimoIdArticulo = iTemp; }
                        }


                        if (bParar) { throw new CancelarException(); }

                        #endregion
                    }
                    catch (CancelarException ex)
                    {
                        // On a stop, the queue delete is bounded one below the highest id sent, so
                        // that id's queue rows stay. The method still resets Modificado on every
                        // article.
                        if (!bOffline) { DesmarcarArticulosModificados(iUltimoIdArticulo - 1); }
                        throw ex;
                    }
                    catch (AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: EnviarArticulos --> " + ex.Message, ex.StackTrace);
                        if (!bOffline) { DesmarcarArticulosModificados(iUltimoIdArticulo - 1); }
                        throw new Exception("Error al EnviarArticulos --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        // Any other per-record error is logged and the loop continues. That
                        // record's id is not tracked, because the exception comes before the id is
                        // parsed.
                        log.GuardaLog("Error Function: EnviarArticulos --> " + ex.Message, ex.StackTrace);
                    }

                    System.Threading.Thread.Sleep(10);
                }

                //Solo desmarcamos los articulos que estuviesen marcados antes de enviarlos
                if (!bOffline)
                {
                    // After a full pass, the flags are cleared up to the highest id sent, and this
                    // scale's extended-text queue is cleared along with them.
                    this.DesmarcarArticulosModificados(iUltimoIdArticulo);
                    DesmarcarTextosExtendidoModificados(oBalanza, Conexion, log);
                }
            }

        }

        /// <summary>
        /// Writes this scale's section records into the PC scale's database. Each byte record is
        /// the UTF-8 text of one SQL statement, executed as it is, with a 10 ms pause between
        /// records. Statement errors are logged and skipped. Afterwards, when the run is online,
        /// the section flags are cleared in the central database.
        /// </summary>
        private void EnviarSeccionesCS1000()
        {
            string identidad = this.oBalanza.IdEmpresa.ToString() + "_" + this.oBalanza.IdTienda.ToString() + "_" + this.oBalanza.IdBalanzaMaestra.ToString();
            string ficheroStatus = string.Empty;

            try
            {

                if (oHasRegistrosSecciones[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra] != null)
                {


                    CadenaConexion cadenaExpedicion;
                    cadenaExpedicion = Ordenes.CrearCadenaConexion(ConfiguracionApp.IDENTIDAD.Master, new string[] { this.oBalanza.IdEmpresa.ToString(), this.oBalanza.IdTienda.ToString(), this.oBalanza.IdBalanzaMaestra.ToString() }, true, Conexion);

                    if (cadenaExpedicion != null)
                    {
                        ficheroStatus = Application.StartupPath + @"\tmp\" + identidad + "_" + cadenaExpedicion.Servidor + "_import.status";

                        DatosComunes.escribirFicheroControl(ficheroStatus);

                        // This connection is closed in its own finally block once the loop ends,
                        // whether it finishes or throws.
                        IDbConnection updatesConexion = AccesoDatosGenerico.CreateConnection(null, cadenaExpedicion.ConnectionString);

                        try
                        {
                        foreach (byte[] bRegistroSecciones in (List<byte[]>)oHasRegistrosSecciones[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra])
                        {
                            try
                            {

                                DatosComunes.escribirFicheroControl(ficheroStatus);

                                // The record bytes are decoded as UTF-8 text and sent to the
                                // database unchanged, with no address or group stamping.
                                string sInsert = Encoding.UTF8.GetString(bRegistroSecciones);

                                AccesoDatosGenerico.EjecutaNonQuery(updatesConexion, sInsert);

                                if (oComunicador != null) { oComunicador.RegistrosEnviados++; }

                                if (bParar) { throw new CancelarException(); }
                            }
                            catch (CancelarException ex)
                            {
                                throw ex;
                            }
                            catch (AbrirClienteExcepcion ex)
                            {
                                log.GuardaLog("Error Function: EnviarSecciones --> " + ex.Message, ex.StackTrace);
                                throw new Exception("Error al EnviarSecciones --> " + ex.Message);
                            }
                            catch (Exception ex)
                            {
                                log.GuardaLog("Error Function: EnviarSecciones --> " + ex.Message, ex.StackTrace);
                            }
                            System.Threading.Thread.Sleep(10);
                        }
                        }
                        finally
                        {
                            updatesConexion.Close();
                        }
                    }

                    DatosComunes.escribirFicheroControl(ficheroStatus);

                    //Para BraritoBar no tenemos balanza no desmarcamos
                    if (oHasRegistrosSecciones[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra] != null && !bOffline)
                    {
                        // This call sits outside the connection-details check, so the flags are
                        // cleared whenever records exist for the scale and the run is online.
                        DesmarcarSeccionesModificadas(oBalanza, Conexion, log);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (File.Exists(ficheroStatus))
                {
                    DatosComunes.eliminarFicheroControl(ficheroStatus);
                }

            }
        }

        /// <summary>
        /// Writes the article records for a PC scale as SQL into the scale's database. As in
        /// EnviarArticulos, the highest article id is read from each statement and bounds the flag
        /// clearing. Extended-text flags are not cleared here.
        /// </summary>
        private void EnviarArticulosCS1000()
        {
            string identidad = this.oBalanza.IdEmpresa.ToString() + "_" + this.oBalanza.IdTienda.ToString() + "_" + this.oBalanza.IdBalanzaMaestra.ToString();
            string ficheroStatus = string.Empty;

            try
            {
                int iUltimoIdArticulo = -1;

                if (oHasRegistrosArticulos[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra] != null)
                {

                    CadenaConexion cadenaExpedicion;
                    cadenaExpedicion = Ordenes.CrearCadenaConexion(ConfiguracionApp.IDENTIDAD.Master, new string[] { this.oBalanza.IdEmpresa.ToString(), this.oBalanza.IdTienda.ToString(), this.oBalanza.IdBalanzaMaestra.ToString() }, true, Conexion);

                    if (cadenaExpedicion != null)
                    {
                        ficheroStatus = Application.StartupPath + @"\tmp\" + identidad + "_" + cadenaExpedicion.Servidor + "_import.status";

                        DatosComunes.escribirFicheroControl(ficheroStatus);

                        IDbConnection updatesConexion = AccesoDatosGenerico.CreateConnection(null, cadenaExpedicion.ConnectionString);

                        try
                        {
                        foreach (byte[] bRegistroArticulo in (List<byte[]>)oHasRegistrosArticulos[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra])
                        {
                            try
                            {
                                DatosComunes.escribirFicheroControl(ficheroStatus);

                                //ID

                                string sInsert = Encoding.UTF8.GetString(bRegistroArticulo);

                                AccesoDatosGenerico.EjecutaNonQuery(updatesConexion, sInsert);

                                if (oComunicador != null) { oComunicador.RegistrosEnviados++; }

                                int iTemp = 0;
                                // The id is the six characters starting eight past the start of
                                // "values", which covers the six letters and two more characters.
                                // "values (123456, ..." yields 123456. The search is
                                // case-sensitive, and when "values" is absent the read starts at
                                // index 7.
                                int.TryParse(sInsert.Substring(sInsert.IndexOf("values") + 8, 6), out iTemp);
                                if (iTemp > iUltimoIdArticulo) { iUltimoIdArticulo = iTemp; }

                                if (bParar) { throw new CancelarException(); }
                            }
                            catch (CancelarException ex)
                            {
                                // A stop clears the article queue up to one below the highest id
                                // seen, the same rule as on the byte-record route.
                                if (!bOffline) { DesmarcarArticulosModificados(iUltimoIdArticulo - 1); }
                                throw ex;
                            }
                            catch (AbrirClienteExcepcion ex)
                            {
                                log.GuardaLog("Error Function: EnviarArticulos --> " + ex.Message, ex.StackTrace);
                                if (!bOffline) { DesmarcarArticulosModificados(iUltimoIdArticulo - 1); }
                                throw new Exception("Error al EnviarArticulos --> " + ex.Message);
                            }
                            catch (Exception ex)
                            {
                                log.GuardaLog("Error Function: EnviarArticulos --> " + ex.Message, ex.StackTrace);
                            }

                            System.Threading.Thread.Sleep(10);
                        }

                        DatosComunes.escribirFicheroControl(ficheroStatus);

                        //Solo desmarcamos los articulos que estuviesen marcados antes de enviarlos
                        if (!bOffline)
                        {
                            // Bounded by the highest id parsed from the statements. It is skipped
                            // offline.
                            this.DesmarcarArticulosModificados(iUltimoIdArticulo);
                        }
                        }
                        finally
                        {
                            updatesConexion.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (File.Exists(ficheroStatus))
                {
                    DatosComunes.eliminarFicheroControl(ficheroStatus);
                }
            }
        }

        /// <summary>
        /// Executes this scale's template records as SQL in the PC database. Then, when online, it
        /// resets the template flags, clears this scale's article queue and deletes templates
        /// flagged 'B' in the central database.
        /// </summary>
        private void EnviarPlantillasBraritoCS1000()
        {
            string identidad = this.oBalanza.IdEmpresa.ToString() + "_" + this.oBalanza.IdTienda.ToString() + "_" + this.oBalanza.IdBalanzaMaestra.ToString();
            string ficheroStatus = string.Empty;

            try
            {

                if (oHasRegistrosPlantillas[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra] != null)
                {

                    CadenaConexion cadenaExpedicion;
                    cadenaExpedicion = Ordenes.CrearCadenaConexion(ConfiguracionApp.IDENTIDAD.Master, new string[] { this.oBalanza.IdEmpresa.ToString(), this.oBalanza.IdTienda.ToString(), this.oBalanza.IdBalanzaMaestra.ToString() }, true, Conexion);

                    if (cadenaExpedicion != null)
                    {
                        ficheroStatus = Application.StartupPath + @"\tmp\" + identidad + "_" + cadenaExpedicion.Servidor + "_import.status";

                        DatosComunes.escribirFicheroControl(ficheroStatus);

                        IDbConnection updatesConexion = AccesoDatosGenerico.CreateConnection(null, cadenaExpedicion.ConnectionString);

                        try
                        {
                        foreach (byte[] bRegistroPlantilla in (List<byte[]>)oHasRegistrosPlantillas[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra])
                        {
                            try
                            {

                                DatosComunes.escribirFicheroControl(ficheroStatus);

                                string sInsert = Encoding.UTF8.GetString(bRegistroPlantilla);

                                AccesoDatosGenerico.EjecutaNonQuery(updatesConexion, sInsert);

                                if (oComunicador != null) { oComunicador.RegistrosEnviados++; }

                                if (bParar) { throw new CancelarException(); }
                            }
                            catch (CancelarException ex)
                            {
                                throw ex;
                            }
                            catch (AbrirClienteExcepcion ex)
                            {
                                log.GuardaLog("Error Function: EnviarPlantilas --> " + ex.Message, ex.StackTrace);
                                throw new Exception("Error al EnviarPlantilas --> " + ex.Message);
                            }
                            catch (Exception ex)
                            {
                                log.GuardaLog("Error Function: EnviarPlantilas --> " + ex.Message, ex.StackTrace);
                            }
                            System.Threading.Thread.Sleep(10);
                        }
                        }
                        finally
                        {
                            updatesConexion.Close();
                        }
                    }

                    DatosComunes.escribirFicheroControl(ficheroStatus);

                    if (oHasRegistrosPlantillas[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra] != null && !bOffline)
                    {
                        this.DesmarcarPlantillasBraritoModificadas(oBalanza, Conexion, log);
                        // The 'B' delete runs after the flag reset and only online, so those rows
                        // are removed only after the inserts have run.
                        this.EliminarPlantillasBraritoBaja(Conexion);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (File.Exists(ficheroStatus))
                {
                    DatosComunes.eliminarFicheroControl(ficheroStatus);
                }
            }
        }

        /// <summary>
        /// Writes the company records for a PC scale, one statement at a time, into its database.
        /// When online, dat_empresa's Modificado is then reset for every company.
        /// </summary>
        private void EnviarEmpresaCS1000()
        {
            string identidad = this.oBalanza.IdEmpresa.ToString() + "_" + this.oBalanza.IdTienda.ToString() + "_" + this.oBalanza.IdBalanzaMaestra.ToString();
            string ficheroStatus = string.Empty;

            try
            {
                if (oHasRegistrosEmpresa[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra] != null)
                {
                    CadenaConexion cadenaExpedicion;
                    cadenaExpedicion = Ordenes.CrearCadenaConexion(ConfiguracionApp.IDENTIDAD.Master, new string[] { this.oBalanza.IdEmpresa.ToString(), this.oBalanza.IdTienda.ToString(), this.oBalanza.IdBalanzaMaestra.ToString() }, true, Conexion);

                    if (cadenaExpedicion != null)
                    {
                        ficheroStatus = Application.StartupPath + @"\tmp\" + identidad + "_" + cadenaExpedicion.Servidor + "_import.status";

                        DatosComunes.escribirFicheroControl(ficheroStatus);

                        IDbConnection updatesConexion = AccesoDatosGenerico.CreateConnection(null, cadenaExpedicion.ConnectionString);

                        try
                        {
                        foreach (byte[] bRegistroEmpresa in (List<byte[]>)oHasRegistrosEmpresa[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra])
                        {
                            try
                            {

                                DatosComunes.escribirFicheroControl(ficheroStatus);

                                string sInsert = Encoding.UTF8.GetString(bRegistroEmpresa);

                                AccesoDatosGenerico.EjecutaNonQuery(updatesConexion, sInsert);

                                if (oComunicador != null) { oComunicador.RegistrosEnviados++; }

                                if (bParar) { throw new CancelarException(); }
                            }
                            catch (CancelarException ex)
                            {
                                throw ex;
                            }
                            catch (AbrirClienteExcepcion ex)
                            {
                                log.GuardaLog("Error Function: EnviarEmpresa --> " + ex.Message, ex.StackTrace);
                                throw new Exception("Error al EnviarEmpresa --> " + ex.Message);
                            }
                            catch (Exception ex)
                            {
                                log.GuardaLog("Error Function: EnviarEmpresa --> " + ex.Message, ex.StackTrace);
                            }
                            System.Threading.Thread.Sleep(10);
                        }
                        }
                        finally
                        {
                            updatesConexion.Close();
                        }
                    }

                    DatosComunes.escribirFicheroControl(ficheroStatus);

                    if (oHasRegistrosEmpresa[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra] != null && !bOffline)
                    {
                        DesmarcarEmpresaModificadas(oBalanza, Conexion, log);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (File.Exists(ficheroStatus))
                {
                    DatosComunes.eliminarFicheroControl(ficheroStatus);
                }

            }
        }

        /// <summary>
        /// Writes the store records for a PC scale as SQL. When online, the Modificado column of
        /// dat_tienda is then reset for every store.
        /// </summary>
        private void EnviarTiendasCS1000()
        {
            string identidad = this.oBalanza.IdEmpresa.ToString() + "_" + this.oBalanza.IdTienda.ToString() + "_" + this.oBalanza.IdBalanzaMaestra.ToString();
            string ficheroStatus = string.Empty;

            try
            {
                if (oHasRegistrosTiendas[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra] != null)
                {
                    CadenaConexion cadenaExpedicion;
                    cadenaExpedicion = Ordenes.CrearCadenaConexion(ConfiguracionApp.IDENTIDAD.Master, new string[] { this.oBalanza.IdEmpresa.ToString(), this.oBalanza.IdTienda.ToString(), this.oBalanza.IdBalanzaMaestra.ToString() }, true, Conexion);

                    if (cadenaExpedicion != null)
                    {
                        ficheroStatus = Application.StartupPath + @"\tmp\" + identidad + "_" + cadenaExpedicion.Servidor + "_import.status";

                        DatosComunes.escribirFicheroControl(ficheroStatus);

                        IDbConnection updatesConexion = AccesoDatosGenerico.CreateConnection(null, cadenaExpedicion.ConnectionString);

                        try
                        {
                        foreach (byte[] bRegistroTienda in (List<byte[]>)oHasRegistrosTiendas[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra])
                        {
                            try
                            {

                                DatosComunes.escribirFicheroControl(ficheroStatus);

                                string sInsert = Encoding.UTF8.GetString(bRegistroTienda);

                                AccesoDatosGenerico.EjecutaNonQuery(updatesConexion, sInsert);

                                if (oComunicador != null) { oComunicador.RegistrosEnviados++; }

                                if (bParar) { throw new CancelarException(); }
                            }
                            catch (CancelarException ex)
                            {
                                throw ex;
                            }
                            catch (AbrirClienteExcepcion ex)
                            {
                                log.GuardaLog("Error Function: EnviarTienda --> " + ex.Message, ex.StackTrace);
                                throw new Exception("Error al EnviarTienda --> " + ex.Message);
                            }
                            catch (Exception ex)
                            {
                                log.GuardaLog("Error Function: EnviarTienda --> " + ex.Message, ex.StackTrace);
                            }
                            System.Threading.Thread.Sleep(10);
                        }
                        }
                        finally
                        {
                            updatesConexion.Close();
                        }
                    }

                    DatosComunes.escribirFicheroControl(ficheroStatus);

                    if (oHasRegistrosTiendas[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra] != null && !bOffline)
                    {
                        DesmarcarTiendasModificadas(oBalanza, Conexion, log);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (File.Exists(ficheroStatus))
                {
                    DatosComunes.eliminarFicheroControl(ficheroStatus);
                }
            }
        }

        /// <summary>
        /// Writes the scale records for a PC scale as SQL. When online, the Modificado column of
        /// dat_balanza is then reset for every scale.
        /// </summary>
        private void EnviarBalanzasCS1000()
        {
            string identidad = this.oBalanza.IdEmpresa.ToString() + "_" + this.oBalanza.IdTienda.ToString() + "_" + this.oBalanza.IdBalanzaMaestra.ToString();
            string ficheroStatus = string.Empty;

            try
            {
                if (oHasRegistrosBalanzas[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra] != null)
                {
                    CadenaConexion cadenaExpedicion;
                    cadenaExpedicion = Ordenes.CrearCadenaConexion(ConfiguracionApp.IDENTIDAD.Master, new string[] { this.oBalanza.IdEmpresa.ToString(), this.oBalanza.IdTienda.ToString(), this.oBalanza.IdBalanzaMaestra.ToString() }, true, Conexion);

                    if (cadenaExpedicion != null)
                    {
                        ficheroStatus = Application.StartupPath + @"\tmp\" + identidad + "_" + cadenaExpedicion.Servidor + "_import.status";

                        DatosComunes.escribirFicheroControl(ficheroStatus);

                        IDbConnection updatesConexion = AccesoDatosGenerico.CreateConnection(null, cadenaExpedicion.ConnectionString);

                        try
                        {
                        foreach (byte[] bRegistroBalanza in (List<byte[]>)oHasRegistrosBalanzas[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra])
                        {
                            try
                            {

                                DatosComunes.escribirFicheroControl(ficheroStatus);

                                string sInsert = Encoding.UTF8.GetString(bRegistroBalanza);

                                AccesoDatosGenerico.EjecutaNonQuery(updatesConexion, sInsert);

                                if (oComunicador != null) { oComunicador.RegistrosEnviados++; }

                                if (bParar) { throw new CancelarException(); }
                            }
                            catch (CancelarException ex)
                            {
                                throw ex;
                            }
                            catch (AbrirClienteExcepcion ex)
                            {
                                log.GuardaLog("Error Function: EnviarBalanza --> " + ex.Message, ex.StackTrace);
                                throw new Exception("Error al EnviarBalanza --> " + ex.Message);
                            }
                            catch (Exception ex)
                            {
                                log.GuardaLog("Error Function: EnviarBalanza --> " + ex.Message, ex.StackTrace);
                            }
                            System.Threading.Thread.Sleep(10);
                        }
                        }
                        finally
                        {
                            updatesConexion.Close();
                        }
                    }

                    DatosComunes.escribirFicheroControl(ficheroStatus);

                    if (oHasRegistrosBalanzas[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra] != null && !bOffline)
                    {
                        DesmarcarBalanzasModificadas(oBalanza, Conexion, log);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (File.Exists(ficheroStatus))
                {
                    DatosComunes.eliminarFicheroControl(ficheroStatus);
                }
            }
        }

        /// <summary>
        /// Sends the article segment records, restamping the address and group. The flag clearing
        /// is bounded by an article id read from each record. The final clearing tests whether the
        /// table holds entries for any scale, so when this scale has no entry it runs with -1 and
        /// does nothing.
        /// </summary>
        private void EnviarSegmentos(ref int iClientHandle)
        {
            int iUltimoIdArticulo = -1;
            string sKeyOHashRegistrosSegmentos = oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra;
            if (oHasRegistrosSegmentos[sKeyOHashRegistrosSegmentos] != null)
            {
                foreach (byte[] bSegmentosArticulo in (List<byte[]>)oHasRegistrosSegmentos[sKeyOHashRegistrosSegmentos])
                {
                    try
                    {
                        #region ENVIO REGISTRO

                        //Sobreescribimos la direccion logica por la seleccionada en la balaza (ya que esto afecta a los registros)
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(this.oBalanza.DireccionLogica), 0, bSegmentosArticulo, 0, 2);

                        //GRUPO
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(this.oBalanza.Grupo), 0, bSegmentosArticulo, 4, 2);


                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, bSegmentosArticulo, this.oBalanza, DirIPPC, this.log
                                    , bRutaLogComDll, bOffline, oComunicador);

                        //ID
                        //conversion de los bytes en la posicion 6 de 6 bytes para obtener el id en formato numero ASCII
                        byte[] bIdArticulo = new byte[6];
                        bIdArticulo[0] = bSegmentosArticulo[6];
                        bIdArticulo[1] = bSegmentosArticulo[7];
                        bIdArticulo[2] = bSegmentosArticulo[8];
                        bIdArticulo[3] = bSegmentosArticulo[9];
                        bIdArticulo[4] = bSegmentosArticulo[10];
                        bIdArticulo[5] = bSegmentosArticulo[11];

                        // TryParse writes straight into iUltimoIdArticulo, so the variable holds
                        // the last record's id rather than the largest. A non-numeric field sets
                        // it to 0.
                        int.TryParse(Encoding.UTF8.GetString(bIdArticulo), out iUltimoIdArticulo);

                        if (bParar) { throw new CancelarException(); }

                        #endregion

                    }
                    catch (CancelarException ex)
                    {
                        // A stop clears the segment queue up to one below the last id parsed.
                        if (!bOffline) { DesmarcarSegmentosModificados(iUltimoIdArticulo - 1); }
                        throw ex;
                    }
                    catch (AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: EnviarSegmentos --> " + ex.Message, ex.StackTrace);
                        if (!bOffline) { DesmarcarSegmentosModificados(iUltimoIdArticulo - 1); }
                        throw new Exception("Error al EnviarSegmentos --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: EnviarSegmentos --> " + ex.Message, ex.StackTrace);
                    }

                    System.Threading.Thread.Sleep(10);
                }

            }

            //Solo desmarcamos los segmentos que estuviesen marcados antes de enviarlos
            if (oHasRegistrosSegmentos.Count > 0 && !bOffline)
            { DesmarcarSegmentosModificados(iUltimoIdArticulo); }

        }

        /// <summary>
        /// Sends the seller records with the address and group restamped. When online, the seller
        /// flags are cleared once every record has been tried.
        /// </summary>
        private void EnviarVendedores(ref int iClientHandle)
        {
            //VENDEDORES
            if (oHasRegistrosVendedores[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra] != null)
            {

                foreach (byte[] bRegistroVendedores in (List<byte[]>)oHasRegistrosVendedores[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra])
                {
                    try
                    {
                        #region ENVIO REGISTRO

                        //Sobreescribimos la direccion logica por la seleccionada en la balanza (ya que esto afecta a los registros)
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(this.oBalanza.DireccionLogica), 0, bRegistroVendedores, 0, 2);

                        //GRUPO
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(this.oBalanza.Grupo), 0, bRegistroVendedores, 4, 2);

                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, bRegistroVendedores, this.oBalanza, DirIPPC, this.log
                                    , bRutaLogComDll, bOffline, oComunicador);

                        if (bParar) { throw new CancelarException(); }
                        #endregion
                    }
                    catch (CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: EnviarVendedores --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarVendedores --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: EnviarVendedores --> " + ex.Message, ex.StackTrace);
                    }
                    System.Threading.Thread.Sleep(10);
                }

                //Solo desmarcamos los vendedores que estuviesen marcados antes de enviarlos
                if (!bOffline) { DesmarcarVendedoresModificados(oBalanza, Conexion, log); }
            }

        }

        /// <summary>
        /// Sends the section records and then the section barcode records, both restamped. The
        /// second table is only built under DFS, which is the only route that calls this method.
        /// When online, section flags are cleared if section records existed, whether or not
        /// barcode records did.
        /// </summary>
        private void EnviarSecciones(ref int iClientHandle)
        {
            //Departamentos
            if (oHasRegistrosSecciones[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra] != null)
            {
                foreach (byte[] bRegistroSecciones in (List<byte[]>)oHasRegistrosSecciones[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra])
                {
                    try
                    {
                        #region ENVIO REGISTRO
                        //Sobreescribimos la direccion logica por la seleccionada en la balaza (ya que esto afecta a los registros)
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(this.oBalanza.DireccionLogica), 0, bRegistroSecciones, 0, 2);

                        //GRUPO
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(this.oBalanza.Grupo), 0, bRegistroSecciones, 4, 2);


                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, bRegistroSecciones, this.oBalanza, DirIPPC, this.log
                                    , bRutaLogComDll, bOffline, oComunicador);

                        if (bParar) { throw new CancelarException(); }

                        #endregion
                    }
                    catch (CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: EnviarSecciones --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarSecciones --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: EnviarSecciones --> " + ex.Message, ex.StackTrace);
                    }
                    System.Threading.Thread.Sleep(10);

                }
            }

            // Barcode sections are looked up under the same empresa-tienda-balanza key and sent
            // after all the plain section records.
            if (oHasRegistrosSeccionesCodBarras[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra] != null)
            {
                foreach (byte[] bRegistroSeccionesCodBarras in (List<byte[]>)oHasRegistrosSeccionesCodBarras[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra])
                {
                    try
                    {
                        #region ENVIO REGISTRO
                        //Sobreescribimos la direccion logica por la seleccionada en la balaza (ya que esto afecta a los registros)
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(this.oBalanza.DireccionLogica), 0, bRegistroSeccionesCodBarras, 0, 2);

                        //GRUPO
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(this.oBalanza.Grupo), 0, bRegistroSeccionesCodBarras, 4, 2);

                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, bRegistroSeccionesCodBarras, this.oBalanza, DirIPPC, this.log, bRutaLogComDll, bOffline, oComunicador);

                        if (bParar) { throw new CancelarException(); }

                        #endregion
                    }
                    catch (CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: EnviarSecciones --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarSecciones --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: EnviarSecciones --> " + ex.Message, ex.StackTrace);
                    }
                    System.Threading.Thread.Sleep(10);
                }
            }

            // Para BraritoBar no tenemos balanza no desmarcamos
            if (oHasRegistrosSecciones[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra] != null && !bOffline)
            {
                DesmarcarSeccionesModificadas(oBalanza, Conexion, log);
            }
        }

        /// <summary>
        /// Tax records are shared by every scale of the same type, so the stamping below rewrites
        /// the shared arrays each time a scale is served. When online, the tax flags and this
        /// scale's tax queue are cleared afterwards.
        /// </summary>
        private void EnviarIVAs(ref int iClientHandle)
        {
            //IVAs
            if (oHasRegistrosIVAs[oBalanza.TipoBalanza] != null)
            {
                foreach (byte[] bRegistroIva in (List<byte[]>)oHasRegistrosIVAs[oBalanza.TipoBalanza])
                {

                    try
                    {
                        #region ENVIO REGISTRO
                        //Sobreescribimos la direccion logica por la seleccionada en la balaza (ya que esto afecta a los registros)
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(this.oBalanza.DireccionLogica), 0, bRegistroIva, 0, 2);

                        //GRUPO
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(this.oBalanza.Grupo), 0, bRegistroIva, 4, 2);

                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, bRegistroIva, this.oBalanza, DirIPPC, this.log
                                    , bRutaLogComDll, bOffline, oComunicador);

                        if (bParar) { throw new CancelarException(); }

                        #endregion
                    }
                    catch (CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: EnviarIVAs --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarIVAs --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: EnviarIVAs --> " + ex.Message, ex.StackTrace);
                    }
                    System.Threading.Thread.Sleep(10);
                }

                if (!bOffline) { DesmarcarIVAsModificados(oBalanza, Conexion, log); }
            }

        }

        /// <summary>
        /// Barcode records are keyed by scale type and shared the same way, so each scale restamps
        /// them before sending.
        /// </summary>
        private void EnviarCodBarras(ref int iClientHandle)
        {
            //Cod. de Barras
            if (oHasRegistrosCodBarras[oBalanza.TipoBalanza] != null)
            {
                foreach (byte[] bRegistroCodBarras in (List<byte[]>)oHasRegistrosCodBarras[oBalanza.TipoBalanza])
                {

                    try
                    {
                        #region ENVIO REGISTRO

                        //Sobreescribimos la direccion logica por la seleccionada en la balanza (ya que esto afecta a los registros)
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(this.oBalanza.DireccionLogica), 0, bRegistroCodBarras, 0, 2);

                        //GRUPO
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(this.oBalanza.Grupo), 0, bRegistroCodBarras, 4, 2);

                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, bRegistroCodBarras, this.oBalanza, DirIPPC, this.log
                                    , bRutaLogComDll, bOffline, oComunicador);

                        if (bParar) { throw new CancelarException(); }

                        #endregion
                    }
                    catch (CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: EnviarCodBarras --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarCodBarras --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: EnviarCodBarras --> " + ex.Message, ex.StackTrace);
                    }
                    System.Threading.Thread.Sleep(10);
                }

                if (!bOffline) { DesmarcarCodBarrasModificados(oBalanza, Conexion, log); }
            }

        }

        /// <summary>
        /// Handles two storage shapes. An entry under the scale type is a single byte[] record,
        /// sent once without a try block, a pause or per-record error handling. Otherwise
        /// EnviarTarasLista sends the list stored under empresa-tienda-balanza.
        /// </summary>
        private void EnviarTaras(ref int iClientHandle)
        {
            //Taras
            if (oHasRegistrosTaras[oBalanza.TipoBalanza] != null)
            {
                //NO era una lista de registros sino un solo registro, antes.
                byte[] bRegistroTaras = (byte[])oHasRegistrosTaras[oBalanza.TipoBalanza];

                #region ENVIO REGISTRO

                //Sobreescribimos la direccion logica por la seleccionada en la balanza (ya que esto afecta a los registros)
                Buffer.BlockCopy(Encoding.UTF8.GetBytes(this.oBalanza.DireccionLogica), 0, bRegistroTaras, 0, 2);

                //GRUPO
                Buffer.BlockCopy(Encoding.UTF8.GetBytes(this.oBalanza.Grupo), 0, bRegistroTaras, 4, 2);

                FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, bRegistroTaras, this.oBalanza, DirIPPC, this.log
                            , bRutaLogComDll, bOffline, oComunicador);

                // The flags are cleared before the stop check, so a stop requested during this
                // send still clears them.
                if (!bOffline) { DesmarcarTarasModificados(oBalanza, Conexion, log); }

                if (bParar) { throw new CancelarException(); }

                #endregion
            }
            else
            {
                // When no single record exists for the type, the per-scale list is tried. If that
                // is missing too, nothing is sent or cleared.
                this.EnviarTarasLista(ref iClientHandle);
            }
        }

        /// <summary>
        /// rediseño del funcionamiento. Se modifica para adaptarse al funcionamiento de divisas. Antes en la Lista de Taras solo metían un registro.
        /// </summary>
        /// <param name="iClientHandle"></param>
        private void EnviarTarasLista(ref int iClientHandle)
        {

            //Taras
            string sBalanzaTipoDimencionTara = oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra;
            // The key is empresa-tienda-balanza, whatever the variable name suggests. Each list
            // entry is restamped, sent and followed by a 10 ms pause.
            if (oHasRegistrosTaras[sBalanzaTipoDimencionTara] != null)
            {
                //era una lista de registros
                List<byte[]> lRegistroTaras = (List<byte[]>)oHasRegistrosTaras[sBalanzaTipoDimencionTara];

                for (int i = 0; i < lRegistroTaras.Count; i++)
                {

                    try
                    {
                        #region ENVIO REGISTRO

                        byte[] bRegistroTara = lRegistroTaras[i];


                        //Sobreescribimos la direccion logica por la seleccionada en la balaza (ya que esto afecta a los registros)
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(this.oBalanza.DireccionLogica), 0, bRegistroTara, 0, 2);

                        //GRUPO
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(this.oBalanza.Grupo), 0, bRegistroTara, 4, 2);

                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, bRegistroTara, this.oBalanza, DirIPPC, this.log
                                    , bRutaLogComDll, bOffline, oComunicador);
                        if (bParar) { throw new CancelarException(); }

                        #endregion
                    }
                    catch (CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: EnviarTaras --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarTaras --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: EnviarTaras --> " + ex.Message, ex.StackTrace);
                    }
                    System.Threading.Thread.Sleep(10);
                }

                if (!bOffline) { DesmarcarTarasModificados(oBalanza, Conexion, log); }
            }

        }

        /// <summary>
        /// Currency records are keyed by scale type and restamped per scale. When online, the
        /// currency flags are cleared afterwards.
        /// </summary>
        private void EnviarDivisas(ref int iClientHandle)
        {
            //Divisas
            if (oHasRegistrosDivisas[oBalanza.TipoBalanza] != null)
            {
                foreach (byte[] bRegistroDivisas in (List<byte[]>)oHasRegistrosDivisas[oBalanza.TipoBalanza])
                {

                    try
                    {
                        #region ENVIO REGISTRO

                        //Sobreescribimos la direccion logica por la seleccionada en la balanza (ya que esto afecta a los registros)
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(this.oBalanza.DireccionLogica), 0, bRegistroDivisas, 0, 2);

                        //GRUPO
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(this.oBalanza.Grupo), 0, bRegistroDivisas, 4, 2);

                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, bRegistroDivisas, this.oBalanza, DirIPPC, this.log
                                    , bRutaLogComDll, bOffline, oComunicador);

                        if (bParar) { throw new CancelarException(); }
                        #endregion

                    }
                    catch (CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: EnviarDivisas --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarDivisas --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: EnviarDivisas --> " + ex.Message, ex.StackTrace);
                    }
                    System.Threading.Thread.Sleep(10);
                }

                if (!bOffline) { DesmarcarDivisasModificados(oBalanza, Conexion, log); }
            }

        }

        /// <summary>
        /// Sends the logo records as stored, with no address or group stamping, between
        /// PonerIdiomaES and PonerIdiomaOriginal. The original setting is restored after the loop
        /// and before a stop or client failure is rethrown. When online, the flag clearing runs
        /// even if no logo records existed for the scale.
        /// </summary>
        private void EnviarLogos(ref int iClientHandle)
        {
            //Logos
            if (oHasRegistrosLogos[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra] != null)
            {
                Comunicador.PonerIdiomaES();
                foreach (byte[] bRegistroLogos in (List<byte[]>)oHasRegistrosLogos[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra])
                {
                    try
                    {
                        #region ENVIO REGISTRO

                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, bRegistroLogos, this.oBalanza, DirIPPC, this.log
                                    , bRutaLogComDll, bOffline, oComunicador);

                        if (bParar) { throw new CancelarException(); }
                        #endregion

                    }
                    catch (CancelarException ex)
                    {
                        Comunicador.PonerIdiomaOriginal();
                        throw ex;
                    }
                    catch (AbrirClienteExcepcion ex)
                    {
                        Comunicador.PonerIdiomaOriginal();
                        log.GuardaLog("Error Function: EnviarLogos --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarLogos --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        // A logged per-record error leaves the ES setting in place, and it is
                        // restored after the loop.
                        log.GuardaLog("Error Function: EnviarLogos --> " + ex.Message, ex.StackTrace);
                    }
                    System.Threading.Thread.Sleep(10);
                }

                Comunicador.PonerIdiomaOriginal();
            }

            if (!bOffline) { DesmarcarLogosModificados(oBalanza, Conexion, log); }

        }

        /// <summary>
        /// Sends the alphanumeric advertising records with the address and group restamped. When
        /// online, their flags are cleared afterwards.
        /// </summary>
        private void EnviarPublicidadAlfanumerica(ref int iClientHandle)
        {
            string sKeyOHash = oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra;
            if (oHasRegistrosPublicidadAlfanumerica[sKeyOHash] != null)
            {
                foreach (byte[] bRegistroPublicidadAlfanumerica in (List<byte[]>)oHasRegistrosPublicidadAlfanumerica[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra])
                {
                    try
                    {
                        #region ENVIO REGISTRO

                        //Sobreescribimos la direccion logica por la seleccionada en la balanza (ya que esto afecta a los registros)
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(this.oBalanza.DireccionLogica), 0, bRegistroPublicidadAlfanumerica, 0, 2);

                        //GRUPO
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(this.oBalanza.Grupo), 0, bRegistroPublicidadAlfanumerica, 4, 2);

                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, bRegistroPublicidadAlfanumerica, this.oBalanza, DirIPPC, this.log
                                    , bRutaLogComDll, bOffline, oComunicador);

                        if (bParar) { throw new CancelarException(); }
                        #endregion

                    }
                    catch (CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: EnviarPublicidadAlfanumerica --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarPublicidadAlfanumerica --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: EnviarPublicidadAlfanumerica --> " + ex.Message, ex.StackTrace);
                    }
                    System.Threading.Thread.Sleep(10);
                }

                if (!bOffline) { DesmarcarPublicidadAlfanumericaModificados(oBalanza, Conexion, log); }
            }

        }

        /// <summary>
        /// Sends the graphic advertising records for SERIE_L. They are restamped and, when online,
        /// their flags are cleared.
        /// </summary>
        private void EnviarPublicidadGraficaSerieL(ref int iClientHandle)
        {
            string sKeyOHash = oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra;
            if (oHasRegistrosPublicidadGraficaSerieL[sKeyOHash] != null)
            {
                foreach (byte[] bRegistroPublicidadGrafica in (List<byte[]>)oHasRegistrosPublicidadGraficaSerieL[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra])
                {
                    try
                    {
                        #region ENVIO REGISTRO

                        //Sobreescribimos la direccion logica por la balanza seleccionada en la balanza (ya que esto afecta a los registros)
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(this.oBalanza.DireccionLogica), 0, bRegistroPublicidadGrafica, 0, 2);

                        //GRUPO
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(this.oBalanza.Grupo), 0, bRegistroPublicidadGrafica, 4, 2);

                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, bRegistroPublicidadGrafica, this.oBalanza, DirIPPC, this.log
                                    , bRutaLogComDll, bOffline, oComunicador);


                        if (bParar) { throw new CancelarException(); }

                        #endregion
                    }
                    catch (CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: EnviarPublicidadGrafica --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarPublicidadGrafica --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: EnviarPublicidadGrafica --> " + ex.Message, ex.StackTrace);
                    }
                    System.Threading.Thread.Sleep(10);
                }

                if (!bOffline) { DesmarcarPublicidadGraficaSerieLModificados(oBalanza, Conexion, log); }
            }

        }

        /// <summary>
        /// These records are strings, not bytes. Each one is rebuilt as address, then characters
        /// 2-3, then group, then everything from index 6: with address 01 and group 02,
        /// "99AB77rest" becomes "01AB02rest". A string shorter than six characters throws inside
        /// the try and is logged and skipped.
        /// </summary>
        private void EnviarPublicidadGrafica500Simple(ref int iClientHandle)
        {
            string sKeyOHash = oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra;
            if (oHasRegistrosPublicidadGraficaSerie500[sKeyOHash] != null)
            {
                foreach (string registro in (List<string>)oHasRegistrosPublicidadGraficaSerie500[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra])
                {
                    try
                    {

                        string sRegistroPublicidadGrafica = Convert.ToString(registro);

                        sRegistroPublicidadGrafica = oBalanza.DireccionLogica + sRegistroPublicidadGrafica.Substring(2, 2)
                            + oBalanza.Grupo + sRegistroPublicidadGrafica.Substring(6, sRegistroPublicidadGrafica.Length - 6);


                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, sRegistroPublicidadGrafica, this.oBalanza, DirIPPC, this.log
                                    , bRutaLogComDll, bOffline, oComunicador);

                        if (bParar) { throw new CancelarException(); }

                    }
                    catch (CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: EnviarPublicidadGrafica500Simple --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarPublicidadGrafica500Simple --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: EnviarPublicidadGrafica500Simple --> " + ex.Message, ex.StackTrace);
                    }
                    System.Threading.Thread.Sleep(10);

                }

                if (!bOffline) { DesmarcarPublicidadGrafica500SimpleModificados(oBalanza, Conexion, log); }
            }

        }

        /// <summary>
        /// Loyalty-point records are keyed by scale type, restamped per scale, and their flags are
        /// cleared when the run is online.
        /// </summary>
        private void EnviarPuntosFidelidad(ref int iClientHandle)
        {
            //Puntos Fidelidad
            if (oHasRegistrosPuntosFidelidad[oBalanza.TipoBalanza] != null)
            {
                foreach (byte[] bRegistroPuntosFidelidad in (List<byte[]>)oHasRegistrosPuntosFidelidad[oBalanza.TipoBalanza])
                {
                    try
                    {
                        #region ENVIO REGISTRO

                        //Sobreescribimos la direccion logica por la seleccionada en la balanza (ya que esto afecta a los registros)
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(this.oBalanza.DireccionLogica), 0, bRegistroPuntosFidelidad, 0, 2);

                        //GRUPO
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(this.oBalanza.Grupo), 0, bRegistroPuntosFidelidad, 4, 2);

                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, bRegistroPuntosFidelidad, this.oBalanza, DirIPPC, this.log
                                    , bRutaLogComDll, bOffline, oComunicador);

                        if (bParar) { throw new CancelarException(); }
                        #endregion
                    }
                    catch (CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: EnviarPuntosFidelidad --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarPuntosFidelidad --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: EnviarPuntosFidelidad --> " + ex.Message, ex.StackTrace);
                    }
                    System.Threading.Thread.Sleep(10);
                }

                if (!bOffline) { DesmarcarPuntosFidelidadModificados(oBalanza, Conexion, log); }
            }
        }

        /// <summary>
        /// Sends the class records, restamped. When online, class and class-parameter flags are
        /// cleared.
        /// </summary>
        private void EnviarClases(ref int iClientHandle)
        {
            //Clases
            string sKeyOHash = oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra;
            if (oHasRegistrosClases[sKeyOHash] != null)
            {
                foreach (byte[] bRegistroClase in (List<byte[]>)oHasRegistrosClases[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra])
                {
                    try
                    {
                        #region ENVIO REGISTRO

                        //Sobreescribimos la direccion logica por la seleccionada en la balanza (ya que esto afecta a los registros)
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(this.oBalanza.DireccionLogica), 0, bRegistroClase, 0, 2);

                        //GRUPO
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(this.oBalanza.Grupo), 0, bRegistroClase, 4, 2);

                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, bRegistroClase, this.oBalanza, DirIPPC, this.log
                                    , bRutaLogComDll, bOffline, oComunicador); 

                        if (bParar) { throw new CancelarException(); }
                        #endregion
                    }
                    catch (CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: EnviarClases --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarClases --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: EnviarClases --> " + ex.Message, ex.StackTrace);
                    }
                    System.Threading.Thread.Sleep(10);
                }

                if (!bOffline) { DesmarcarClasesModificados(oBalanza, Conexion, log); }
            }
        }

        /// <summary>
        /// Sends the animal records, restamped. When online, associated-element flags are cleared.
        /// </summary>
        private void EnviarAnimales(ref int iClientHandle)
        {
            //Animales
            string sKeyOHash = oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra;
            if (oHasRegistrosAnimales[sKeyOHash] != null)
            {
                foreach (byte[] bRegistroAnimales in (List<byte[]>)oHasRegistrosAnimales[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra])
                {
                    try
                    {
                        #region ENVIO REGISTRO

                        //Sobreescribimos la direccion logica por la seleccionada en la balanza (ya que esto afecta a los registros)
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(this.oBalanza.DireccionLogica), 0, bRegistroAnimales, 0, 2);

                        //GRUPO
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(this.oBalanza.Grupo), 0, bRegistroAnimales, 4, 2);

                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, bRegistroAnimales, this.oBalanza, DirIPPC, this.log
                                    , bRutaLogComDll, bOffline, oComunicador);

                        if (bParar) { throw new CancelarException(); }
                        #endregion
                    }
                    catch (CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: EnviarAnimales --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarAnimales --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: EnviarAnimales --> " + ex.Message, ex.StackTrace);
                    }
                    System.Threading.Thread.Sleep(10);
                }

                if (!bOffline) { DesmarcarAnimalesModificados(oBalanza, Conexion, log); }
            }
        }

        /// <summary>
        /// Department records are keyed by scale type. Their clearing takes no scale, so it affects
        /// every department row.
        /// </summary>
        private void EnviarDepartamentos(ref int iClientHandle)
        {
            if (oHasRegistrosDepartamentos[oBalanza.TipoBalanza] != null)
            {
                foreach (byte[] bRegistroDepartamento in (List<byte[]>)oHasRegistrosDepartamentos[oBalanza.TipoBalanza])
                {
                    try
                    {
                        #region ENVIO REGISTRO

                        //Sobreescribimos la direccion logica por la seleccionada en la balanza (ya que esto afecta a los registros)
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(this.oBalanza.DireccionLogica), 0, bRegistroDepartamento, 0, 2);

                        //GRUPO
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(this.oBalanza.Grupo), 0, bRegistroDepartamento, 4, 2);

                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, bRegistroDepartamento, this.oBalanza, DirIPPC, this.log
                                    , bRutaLogComDll, bOffline, oComunicador);

                        if (bParar) { throw new CancelarException(); }
                        #endregion

                    }
                    catch (CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: EnviarDepartamentos --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarDepartamentos --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: EnviarDepartamentos --> " + ex.Message, ex.StackTrace);
                    }
                    System.Threading.Thread.Sleep(10);
                }

                if (!bOffline) { DesmarcarDepartamentosModificados(Conexion, log); }
            }
        }

        /// <summary>
        /// Sends the ticket header records, restamped. When online, header-group and ticket-header
        /// flags are cleared.
        /// </summary>
        private void EnviarCabecerasTicket(ref int iClientHandle)
        {
            //Cabeceras Ticket
            string sKeyOHash = oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra;
            if (oHasRegistrosCabereasTicket[sKeyOHash] != null)
            {
                foreach (byte[] bRegistroCabeceraTicket in (List<byte[]>)oHasRegistrosCabereasTicket[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra])
                {
                    try
                    {
                        #region ENVIO REGISTRO

                        //Sobreescribimos la direccion logica por la seleccionada en la balanza (ya que esto afecta a los registros)
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(this.oBalanza.DireccionLogica), 0, bRegistroCabeceraTicket, 0, 2);

                        //GRUPO
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(this.oBalanza.Grupo), 0, bRegistroCabeceraTicket, 4, 2);

                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, bRegistroCabeceraTicket, this.oBalanza, DirIPPC, this.log
                                    , bRutaLogComDll, bOffline, oComunicador);

                        if (bParar) { throw new CancelarException(); }
                        #endregion


                    }
                    catch (CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: EnviarCabecerasTicket --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarCabecerasTicket --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: EnviarCabecerasTicket --> " + ex.Message, ex.StackTrace);
                    }
                    System.Threading.Thread.Sleep(10);
                }

                if (!bOffline) { DesmarcarCabecerasTicketModificadas(oBalanza, Conexion, log); }
            }
        }

        /// <summary>
        /// Sends the recipe records, restamped. When online, the recipe flags are cleared.
        /// </summary>
        private void EnviarRecetas(ref int iClientHandle)
        {
            //Recetas
            string sKeyOHash = oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra;
            if (oHasRegistrosRecetas[sKeyOHash] != null)
            {
                foreach (byte[] bRegistroReceta in (List<byte[]>)oHasRegistrosRecetas[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra])
                {
                    try
                    {
                        #region ENVIO REGISTRO

                        //Sobreescribimos la direccion logica por la seleccionada en la balanza (ya que esto afecta a los registros)
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(this.oBalanza.DireccionLogica), 0, bRegistroReceta, 0, 2);

                        //GRUPO
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(this.oBalanza.Grupo), 0, bRegistroReceta, 4, 2);

                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, bRegistroReceta, this.oBalanza, DirIPPC, this.log
                                    , bRutaLogComDll, bOffline, oComunicador);

                        if (bParar) { throw new CancelarException(); }
                        #endregion


                    }
                    catch (CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: EnviarRecetas --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarRecetas --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: EnviarRecetas --> " + ex.Message, ex.StackTrace);
                    }
                    System.Threading.Thread.Sleep(10);
                }

                if (!bOffline) { DesmarcarRecetasModificadas(oBalanza, Conexion, log); }
            }
        }

        /// <summary>
        /// Only the address is stamped into macro records, and the group stays as built. Flags are
        /// cleared only under DFS and only when desmarcar is true.
        /// </summary>
        private void EnviarMacros(ref int iClientHandle, bool desmarcar)
        {
            string sKeyOHash = oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra;
            if (oHasRegistrosMacros[sKeyOHash] != null)
            {
                foreach (byte[] bRegistroMacro in (List<byte[]>)oHasRegistrosMacros[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra])
                {
                    try
                    {
                        #region ENVIO REGISTRO

                        //Sobreescribimos la direccion logica por la seleccionada en la balanza (ya que esto afecta a los registros)
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(this.oBalanza.DireccionLogica), 0, bRegistroMacro, 0, 2);

                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, bRegistroMacro, this.oBalanza, DirIPPC, this.log
                                    , bRutaLogComDll, bOffline, oComunicador);

                        if (bParar) { throw new CancelarException(); }
                        #endregion


                    }
                    catch (CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: EnviarMacros --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarMacros --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: EnviarMacros --> " + ex.Message, ex.StackTrace);
                    }
                    System.Threading.Thread.Sleep(10);
                }

                if (DatosComunes.DFS)
                {
                    if (desmarcar)
                    {
                        DesmarcarMacrosModificadas(oBalanza, Conexion, log);
                    }
                }
            }
        }

        /// <summary>
        /// Sends the nutritional question records, restamped. Flags are cleared only under DFS and
        /// online.
        /// </summary>
        private void EnviarPreguntasNutricionales(ref int iClientHandle)
        {
            string sKeyOHash = oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra;
            if (oHasRegistrosPreguntasNutricionales[sKeyOHash] != null)
            {
                foreach (byte[] bRegistroPregunta in (List<byte[]>)oHasRegistrosPreguntasNutricionales[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra])
                {
                    try
                    {
                        #region ENVIO REGISTRO

                        //Sobreescribimos la direccion logica por la seleccionada en la balanza (ya que esto afecta a los registros)
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(this.oBalanza.DireccionLogica), 0, bRegistroPregunta, 0, 2);

                        //GRUPO
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(this.oBalanza.Grupo), 0, bRegistroPregunta, 4, 2);

                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, bRegistroPregunta, this.oBalanza, DirIPPC, this.log
                                    , bRutaLogComDll, bOffline, oComunicador);

                        if (bParar) { throw new CancelarException(); }
                        #endregion
                    }
                    catch (CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: EnviarPreguntasNutricionales --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarPreguntasNutricionales --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: EnviarPreguntasNutricionales --> " + ex.Message, ex.StackTrace);
                    }
                    System.Threading.Thread.Sleep(10);
                }

                if (DatosComunes.DFS && !bOffline)
                {
                    DesmarcarPreguntasNutricionalesModificadas(oBalanza, Conexion, log);
                }
            }
        }
        
        /// <summary>
        /// Sends the temporary offer records, restamped. Flags are cleared only under DFS and
        /// online.
        /// </summary>
        private void EnviarOfertasTemporales(ref int iClientHandle)
        {
            string sKeyOHash = oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra;
            if (oHasRegistrosOfertasTemporales[sKeyOHash] != null)
            {
                foreach (byte[] bRegistroOferta in (List<byte[]>)oHasRegistrosOfertasTemporales[sKeyOHash])
                {
                    try
                    {
                        #region ENVIO REGISTRO

                        //Sobreescribimos la direccion logica por la seleccionada en la balanza (ya que esto afecta a los registros)
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(this.oBalanza.DireccionLogica), 0, bRegistroOferta, 0, 2);

                        //GRUPO
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(this.oBalanza.Grupo), 0, bRegistroOferta, 4, 2);

                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, bRegistroOferta, this.oBalanza, DirIPPC, this.log
                                    , bRutaLogComDll, bOffline, oComunicador);

                        if (bParar) { throw new CancelarException(); }
                        #endregion
                    }
                    catch (CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: EnviarOfertasTemporales --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarOfertasTemporales --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: EnviarOfertasTemporales --> " + ex.Message, ex.StackTrace);
                    }
                    System.Threading.Thread.Sleep(10);
                }

                if (DatosComunes.DFS && !bOffline)
                {
                    DesmarcarOfertasTemporalesModificadas(oBalanza, Conexion, log);
                }
            }
        }

        /// <summary>
        /// Only the address is stamped into extended-text records. Flags are cleared under DFS and
        /// online.
        /// </summary>
        private void EnviarTextosExtendido(ref int iClientHandle)
        {
            string sKeyOHash = oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra;
            if (oHasRegistrosTextosEstendido[sKeyOHash] != null)
            {
                foreach (byte[] bRegistroTextoEstendido in (List<byte[]>)oHasRegistrosTextosEstendido[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra])
                {
                    try
                    {
                        #region ENVIO REGISTRO

                        //Sobreescribimos la direccion logica por la seleccionada en la balanza (ya que esto afecta a los registros)
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(this.oBalanza.DireccionLogica), 0, bRegistroTextoEstendido, 0, 2);

                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, bRegistroTextoEstendido, this.oBalanza, DirIPPC, this.log
                                    , bRutaLogComDll, bOffline, oComunicador);

                        if (bParar) { throw new CancelarException(); }
                        #endregion
                    }
                    catch (CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: EnviarTextosExtendido --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarTextosExtendido --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: EnviarTextosExtendido --> " + ex.Message, ex.StackTrace);
                    }
                    System.Threading.Thread.Sleep(10);
                }

                if (DatosComunes.DFS && !bOffline)
                {
                    DesmarcarTextosExtendidoModificados(oBalanza, Conexion, log);
                }
            }
        }

        /// <summary>
        /// Sends the payment-mode records, restamped. Flags are cleared only under DFS and
        /// online.
        /// </summary>
        private void EnviarModosPago(ref int iClientHandle)
        {
            string sKeyOHash = oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra;
            if (oHasRegistrosModosPago[sKeyOHash] != null)
            {
                foreach (byte[] bRegistroModoPago in (List<byte[]>)oHasRegistrosModosPago[oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra])
                {
                    try
                    {
                        #region ENVIO REGISTRO

                        //Sobreescribimos la direccion logica por la seleccionada en la balanza (ya que esto afecta a los registros)
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(this.oBalanza.DireccionLogica), 0, bRegistroModoPago, 0, 2);

                        //GRUPO
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(this.oBalanza.Grupo), 0, bRegistroModoPago, 4, 2);

                        FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, bRegistroModoPago, this.oBalanza, DirIPPC, this.log
                                    , bRutaLogComDll, bOffline, oComunicador);

                        if (bParar) { throw new CancelarException(); }
                        #endregion
                    }
                    catch (CancelarException ex)
                    {
                        throw ex;
                    }
                    catch (AbrirClienteExcepcion ex)
                    {
                        log.GuardaLog("Error Function: EnviarVendedores --> " + ex.Message, ex.StackTrace);
                        throw new Exception("Error al EnviarVendedores --> " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        log.GuardaLog("Error Function: EnviarVendedores --> " + ex.Message, ex.StackTrace);
                    }
                    System.Threading.Thread.Sleep(10);
                }

                if (DatosComunes.DFS && !bOffline)
                {
                    DesmarcarModosPagoModificados(oBalanza, Conexion, log);
                }
            }
        }

        #endregion

        #region Desmarcado de Registros

        /// <summary>
        /// Clears the article queue and flags after a send bounded by id. It deletes this scale's
        /// dat_articulo_t_b rows with IdArticulo up to the given id and deletes articles flagged
        /// 'B'. It then resets every Modificado column on all articles and article groups, with no
        /// scale or id filter. For 123, this scale's queue rows with ids up to 123 are removed.
        /// With -1 nothing runs.
        /// </summary>
        private void DesmarcarArticulosModificados(int iUltimoIdArticulo)
        {
            if (iUltimoIdArticulo > -1)
            {
                StringBuilder sUpdateOrDelete = new StringBuilder();

                sUpdateOrDelete.Append("DELETE FROM dat_articulo_t_b ");
                sUpdateOrDelete.Append("WHERE dat_articulo_t_b.IdEmpresa=" + oBalanza.IdEmpresa + " ");
                sUpdateOrDelete.Append("AND dat_articulo_t_b.IdTienda=" + oBalanza.IdTienda + " ");
                sUpdateOrDelete.Append("AND dat_articulo_t_b.IdBalanza=" + oBalanza.IdBalanzaMaestra + " ");
                sUpdateOrDelete.Append("AND dat_articulo_t_b.IdArticulo<= " + iUltimoIdArticulo + ";");

                sUpdateOrDelete.Append("DELETE FROM dat_articulo WHERE Operacion='B';");
                sUpdateOrDelete.Append("UPDATE dat_articulo SET Modificado=0, ModificadoTextos=0, ModificadoEAN=0, ModificadoTextoG=0, ModificadoNutricionales=0 ;");
                sUpdateOrDelete.Append("UPDATE dat_articulo_grupos SET Modificado=0 ;");

                AccesoDatosGenerico.EjecutaNonQuery(Conexion, sUpdateOrDelete.ToString());
            }

        }

        /// <summary>
        /// Deletes this scale's segment queue rows up to the given id, plus every dat_articulo_t_b
        /// row flagged Operacion 'B' for all scales. No Modificado column is reset, and -1 does
        /// nothing.
        /// </summary>
        private void DesmarcarSegmentosModificados(int iUltimoIdArticulo)
        {
            if (iUltimoIdArticulo > -1)
            {
                StringBuilder sUpdateOrDelete = new StringBuilder();

                sUpdateOrDelete.Append("DELETE FROM dat_articulo_segmentos_t_b ");
                sUpdateOrDelete.Append("WHERE dat_articulo_segmentos_t_b.IdEmpresa=" + oBalanza.IdEmpresa + " ");
                sUpdateOrDelete.Append("AND dat_articulo_segmentos_t_b.IdTienda=" + oBalanza.IdTienda + " ");
                sUpdateOrDelete.Append("AND dat_articulo_segmentos_t_b.IdBalanza=" + oBalanza.IdBalanzaMaestra + " ");
                sUpdateOrDelete.Append("AND dat_articulo_segmentos_t_b.IdArticulo<= " + iUltimoIdArticulo + ";");

                sUpdateOrDelete.Append("DELETE FROM dat_articulo_t_b WHERE Operacion='B';");

                AccesoDatosGenerico.EjecutaNonQuery(Conexion, sUpdateOrDelete.ToString());
            }

        }

        /// <summary>
        /// Unbounded version. It removes all of this scale's article queue rows and resets the
        /// article flags on every article. Unlike the id-bounded instance method, it does not
        /// delete 'B' articles or touch article groups.
        /// </summary>
        public static void DesmarcarArticulosModificados(Balanza balanza_, IDbConnection conexion_, LogApp log_)
        {
            StringBuilder sUpdateOrDelete = new StringBuilder();

            sUpdateOrDelete.Append("DELETE FROM dat_articulo_t_b ");
            sUpdateOrDelete.Append("WHERE dat_articulo_t_b.IdEmpresa=" + balanza_.IdEmpresa + " ");
            sUpdateOrDelete.Append("AND dat_articulo_t_b.IdTienda=" + balanza_.IdTienda + " ");
            sUpdateOrDelete.Append("AND dat_articulo_t_b.IdBalanza=" + balanza_.IdBalanzaMaestra + ";");

            sUpdateOrDelete.Append("UPDATE dat_articulo SET Modificado=0, ModificadoTextos=0, ModificadoEAN=0, ModificadoTextoG=0, ModificadoNutricionales=0;");

            AccesoDatosGenerico.EjecutaNonQuery(conexion_, sUpdateOrDelete.ToString());
        }

        /// <summary>
        /// Limpa as transacciones do Art e atualiza os campos 'Modificados'.
        /// </summary>
        /// <param name="balanza_"></param>
        /// <param name="conexion_"></param>
        /// <param name="log_"></param>
        /// <param name="drDatos"></param>        
        public static void DesmarcarArticulosModificados(Balanza balanza_, IDbConnection conexion_, LogApp log_, DataRow[] drDatos)
        {
            // Null means no selection and falls back to the unbounded version. An empty array
            // builds no id list, so nothing runs.
            if (drDatos != null)
            {
                //Criamos a comparação dos Ids
                StringBuilder sbId = new StringBuilder();
                //Filtramos os IDs
                DataTable dtFiltrado = FuncionesComunes.CrearTabla(drDatos);

                foreach (DataRow drRegistros in dtFiltrado.Rows)
                {
                    if (string.IsNullOrEmpty(sbId.ToString()))
                    {
                        // Ids 5 and 9 give "IdArticulo = 5 OR IdArticulo = 9", which is wrapped in
                        // parentheses in both the delete and the update.
                        sbId.Append("IdArticulo = " + drRegistros["IdArticulo"]);
                    }
                    else
                    {
                        sbId.Append(" OR IdArticulo = " + drRegistros["IdArticulo"]);
                    }
                }

                if (!string.IsNullOrEmpty(sbId.ToString()))
                {
                    StringBuilder sUpdateOrDelete = new StringBuilder();

                    sUpdateOrDelete.Append("DELETE FROM dat_articulo_t_b ");
                    sUpdateOrDelete.Append("WHERE dat_articulo_t_b.IdEmpresa=" + balanza_.IdEmpresa + " ");
                    sUpdateOrDelete.Append("AND dat_articulo_t_b.IdTienda=" + balanza_.IdTienda + " ");
                    sUpdateOrDelete.Append("AND dat_articulo_t_b.IdBalanza=" + balanza_.IdBalanzaMaestra + " ");
                    sUpdateOrDelete.Append("AND (" + sbId.ToString() + ");");

                    sUpdateOrDelete.Append("UPDATE dat_articulo SET Modificado=0, ModificadoTextos=0, ModificadoEAN=0, ModificadoTextoG=0, ModificadoNutricionales=0 ");
                    sUpdateOrDelete.Append("WHERE (" + sbId.ToString() + ");");

                    AccesoDatosGenerico.EjecutaNonQuery(conexion_, sUpdateOrDelete.ToString());
                }
            }
            else
            {
                DesmarcarArticulosModificados(balanza_, conexion_, log_);
            }
        }

        /// <summary>
        /// Deletes every segment queue row of this scale. No flags are reset.
        /// </summary>
        public static void DesmarcarSegmentosModificados(Balanza balanza_, IDbConnection conexion_, LogApp log_)
        {

            StringBuilder sUpdateOrDelete = new StringBuilder();

            sUpdateOrDelete.Append("DELETE FROM dat_articulo_segmentos_t_b ");
            sUpdateOrDelete.Append("WHERE dat_articulo_segmentos_t_b.IdEmpresa=" + balanza_.IdEmpresa + " ");
            sUpdateOrDelete.Append("AND dat_articulo_segmentos_t_b.IdTienda=" + balanza_.IdTienda + " ");
            sUpdateOrDelete.Append("AND dat_articulo_segmentos_t_b.IdBalanza=" + balanza_.IdBalanzaMaestra + ";");

            AccesoDatosGenerico.EjecutaNonQuery(conexion_, sUpdateOrDelete.ToString());
        }

        /// <summary>
        /// Queue rows are removed only under DFS. 'B' sellers are deleted, and Modificado is reset
        /// for all sellers, in every case.
        /// </summary>
        public static void DesmarcarVendedoresModificados(Balanza balanza_, IDbConnection conexion_, LogApp log_)
        {
            StringBuilder sUpdateOrDelete = new StringBuilder();

            if (DatosComunes.DFS)
            {
                sUpdateOrDelete.Append("DELETE FROM dat_vendedor_t_b ");
                sUpdateOrDelete.Append("WHERE dat_vendedor_t_b.IdEmpresa=" + balanza_.IdEmpresa + " ");
                sUpdateOrDelete.Append("AND dat_vendedor_t_b.IdTienda=" + balanza_.IdTienda + " ");
                sUpdateOrDelete.Append("AND dat_vendedor_t_b.IdBalanza=" + balanza_.IdBalanzaMaestra + ";");
            }


            sUpdateOrDelete.Append("DELETE FROM dat_vendedor WHERE Operacion='B';UPDATE dat_vendedor SET Modificado=0;");

            AccesoDatosGenerico.EjecutaNonQuery(conexion_, sUpdateOrDelete.ToString());
        }

        /// <summary>
        /// The queue delete is limited to this scale, while the 'B' delete and the reset cover
        /// every section. Under DFS the barcode and EAN128 flags of sections are reset too.
        /// </summary>
        public static void DesmarcarSeccionesModificadas(Balanza balanza_, IDbConnection conexion_, LogApp log_)
        {
            StringBuilder sUpdateOrDelete = new StringBuilder();

            sUpdateOrDelete.Append("DELETE from dat_seccion_t_b ");
            sUpdateOrDelete.Append("WHERE dat_seccion_t_b.IdEmpresa=" + balanza_.IdEmpresa + " ");
            sUpdateOrDelete.Append("AND dat_seccion_t_b.IdTienda=" + balanza_.IdTienda + " ");
            sUpdateOrDelete.Append("AND dat_seccion_t_b.IdBalanza=" + balanza_.IdBalanzaMaestra + ";");
            sUpdateOrDelete.Append("DELETE FROM dat_seccion WHERE Operacion='B';");

            if (DatosComunes.DFS)
            {
                sUpdateOrDelete.Append("UPDATE dat_seccion SET Modificado=0, ModificadoCodBarras=0, ModificadoEAN128=0;");
            }
            else
            {
                sUpdateOrDelete.Append("UPDATE dat_seccion SET Modificado=0;");
            }

            AccesoDatosGenerico.EjecutaNonQuery(conexion_, sUpdateOrDelete.ToString());
        }

        /// <summary>
        /// Resets the template and template-PLU flags and deletes all of this scale's article queue
        /// rows. The scale ids come from the instance field, not from balanza_.
        /// </summary>
        private void DesmarcarPlantillasBraritoModificadas(Balanza balanza_, IDbConnection conexion_, LogApp log_)
        {
            StringBuilder sUpdateOrDelete = new StringBuilder();

            //Para la de CS1000 
            sUpdateOrDelete.Append("UPDATE dat_plantilla SET Modificado=0;");
            sUpdateOrDelete.Append("UPDATE dat_plantilla_plu SET Modificado=0;");

            sUpdateOrDelete.Append("DELETE FROM dat_articulo_t_b ");
            sUpdateOrDelete.Append("WHERE dat_articulo_t_b.IdEmpresa=" + oBalanza.IdEmpresa + " ");
            sUpdateOrDelete.Append("AND dat_articulo_t_b.IdTienda=" + oBalanza.IdTienda + " ");
            sUpdateOrDelete.Append("AND dat_articulo_t_b.IdBalanza=" + oBalanza.IdBalanzaMaestra + " ");

            AccesoDatosGenerico.EjecutaNonQuery(conexion_, sUpdateOrDelete.ToString());
        }

        /// <summary>
        /// Resets Modificado on every company row, with no scale filter.
        /// </summary>
        private void DesmarcarEmpresaModificadas(Balanza balanza_, IDbConnection conexion_, LogApp log_)
        {
            StringBuilder sUpdateOrDelete = new StringBuilder();

            //Para la de CS1000 
            sUpdateOrDelete.Append("UPDATE dat_empresa SET Modificado=0;");

            AccesoDatosGenerico.EjecutaNonQuery(conexion_, sUpdateOrDelete.ToString());
        }

        /// <summary>
        /// Resets Modificado on every store row, with no scale filter.
        /// </summary>
        private void DesmarcarTiendasModificadas(Balanza balanza_, IDbConnection conexion_, LogApp log_)
        {
            StringBuilder sUpdateOrDelete = new StringBuilder();

            //Para la de CS1000 
            sUpdateOrDelete.Append("UPDATE dat_tienda SET Modificado=0;");

            AccesoDatosGenerico.EjecutaNonQuery(conexion_, sUpdateOrDelete.ToString());
        }

        /// <summary>
        /// Resets Modificado on every scale row, with no filter.
        /// </summary>
        private void DesmarcarBalanzasModificadas(Balanza balanza_, IDbConnection conexion_, LogApp log_)
        {
            StringBuilder sUpdateOrDelete = new StringBuilder();

            //Para la de CS1000 
            sUpdateOrDelete.Append("UPDATE dat_balanza SET Modificado=0;");

            AccesoDatosGenerico.EjecutaNonQuery(conexion_, sUpdateOrDelete.ToString());
        }

        /// <summary>
        /// The pattern shared by most Desmarcar methods below is that the queue delete is limited
        /// to this scale's rows, but the 'B' delete and the Modificado reset cover every row of the
        /// table. Clearing one scale therefore resets the flags for all scales.
        /// </summary>
        public static void DesmarcarIVAsModificados(Balanza balanza_, IDbConnection conexion_, LogApp log_)
        {
            StringBuilder sUpdateOrDelete = new StringBuilder();

            sUpdateOrDelete.Append("DELETE FROM dat_iva_t_b ");
            sUpdateOrDelete.Append("WHERE dat_iva_t_b.IdEmpresa=" + balanza_.IdEmpresa + " ");
            sUpdateOrDelete.Append("AND dat_iva_t_b.IdTienda=" + balanza_.IdTienda + " ");
            sUpdateOrDelete.Append("AND dat_iva_t_b.IdBalanza=" + balanza_.IdBalanzaMaestra + ";");


            sUpdateOrDelete.Append("DELETE FROM dat_iva WHERE Operacion='B';");
            sUpdateOrDelete.Append("UPDATE dat_iva SET Modificado=0;");

            AccesoDatosGenerico.EjecutaNonQuery(conexion_, sUpdateOrDelete.ToString());
        }

        /// <summary>
        /// Applies the same pattern to the barcode queue and the barcode table.
        /// </summary>
        public static void DesmarcarCodBarrasModificados(Balanza balanza_, IDbConnection conexion_, LogApp log_)
        {
            StringBuilder sUpdateOrDelete = new StringBuilder();

            sUpdateOrDelete.Append("DELETE FROM dat_cod_barras_t_b ");
            sUpdateOrDelete.Append("WHERE dat_cod_barras_t_b.IdEmpresa=" + balanza_.IdEmpresa + " ");
            sUpdateOrDelete.Append("AND dat_cod_barras_t_b.IdTienda=" + balanza_.IdTienda + " ");
            sUpdateOrDelete.Append("AND dat_cod_barras_t_b.IdBalanza=" + balanza_.IdBalanzaMaestra + ";");


            sUpdateOrDelete.Append("DELETE FROM dat_cod_barras WHERE Operacion='B';");
            sUpdateOrDelete.Append("UPDATE dat_cod_barras SET Modificado=0;");

            AccesoDatosGenerico.EjecutaNonQuery(conexion_, sUpdateOrDelete.ToString());
        }

        /// <summary>
        /// Applies the same pattern to taras: this scale's queue rows go, 'B' taras are deleted and
        /// all tara flags are reset.
        /// </summary>
        public static void DesmarcarTarasModificados(Balanza balanza_, IDbConnection conexion_, LogApp log_)
        {
            StringBuilder sUpdateOrDelete = new StringBuilder();

            sUpdateOrDelete.Append("DELETE FROM dat_taras_t_b ");
            sUpdateOrDelete.Append("WHERE dat_taras_t_b.IdEmpresa=" + balanza_.IdEmpresa + " ");
            sUpdateOrDelete.Append("AND dat_taras_t_b.IdTienda=" + balanza_.IdTienda + " ");
            sUpdateOrDelete.Append("AND dat_taras_t_b.IdBalanza=" + balanza_.IdBalanzaMaestra + ";");


            sUpdateOrDelete.Append("DELETE FROM dat_taras WHERE Operacion='B';");
            sUpdateOrDelete.Append("UPDATE dat_taras SET Modificado=0;");

            AccesoDatosGenerico.EjecutaNonQuery(conexion_, sUpdateOrDelete.ToString());
        }

        
        /// <summary>
        /// Marca Como NO Modificado - registros Tara
        /// </summary>
        /// <param name="balanza_"></param>
        /// <param name="conexion_"></param>
        /// <param name="log_"></param>
        /// <param name="drDatos"></param>
        public static void DesmarcarTarasModificados(Balanza balanza_, IDbConnection conexion_, LogApp log_, DataRow[] drDatos)
        {
            // Ids are joined as "IdTara = 4 OR IdTara = 7 " and limit both the delete and the
            // update. 'B' taras are not deleted in this variant, and a null array falls back to
            // the full version.
            if (drDatos != null)
            {
                string Ids = string.Empty;
                foreach (DataRow row in FuncionesComunes.CrearTabla(drDatos).Rows)
                {
                    if (string.IsNullOrEmpty(Ids))
                    {
                        Ids = "IdTara = " + row["IdTara"] + " ";
                    }
                    else
                    {
                        Ids += "OR IdTara = " + row["IdTara"] + " ";
                    }
                }

                if (!string.IsNullOrEmpty(Ids))
                {
                    StringBuilder sUpdateOrDelete = new StringBuilder();

                    sUpdateOrDelete.Append("DELETE FROM dat_taras_t_b ");
                    sUpdateOrDelete.Append("WHERE dat_taras_t_b.IdEmpresa=" + balanza_.IdEmpresa + " ");
                    sUpdateOrDelete.Append("AND dat_taras_t_b.IdTienda=" + balanza_.IdTienda + " ");
                    sUpdateOrDelete.Append("AND dat_taras_t_b.IdBalanza=" + balanza_.IdBalanzaMaestra + " ");
                    sUpdateOrDelete.Append("AND (" + Ids + ");");

                    sUpdateOrDelete.Append("UPDATE dat_taras SET Modificado=0 ");
                    sUpdateOrDelete.Append("WHERE ( " + Ids + ");");

                    AccesoDatosGenerico.EjecutaNonQuery(conexion_, sUpdateOrDelete.ToString());
                }
            }
            else
            {
                DesmarcarTarasModificados(balanza_, conexion_, log_);
            }
        }

        /// <summary>
        /// Applies the same pattern to the currency queue and the currency table.
        /// </summary>
        public static void DesmarcarDivisasModificados(Balanza balanza_, IDbConnection conexion_, LogApp log_)
        {
            StringBuilder sUpdateOrDelete = new StringBuilder();

            sUpdateOrDelete.Append("DELETE FROM dat_divisas_t_b ");
            sUpdateOrDelete.Append("WHERE dat_divisas_t_b.IdEmpresa=" + balanza_.IdEmpresa + " ");
            sUpdateOrDelete.Append("AND dat_divisas_t_b.IdTienda=" + balanza_.IdTienda + " ");
            sUpdateOrDelete.Append("AND dat_divisas_t_b.IdBalanza=" + balanza_.IdBalanzaMaestra + ";");

            sUpdateOrDelete.Append("DELETE FROM dat_divisas WHERE Operacion='B';");
            sUpdateOrDelete.Append("UPDATE dat_divisas SET Modificado=0;");

            AccesoDatosGenerico.EjecutaNonQuery(conexion_, sUpdateOrDelete.ToString());
        }

        /// <summary>
        /// Under DFS the article-logo tables are cleared, otherwise the plain logo tables. Both
        /// branches have the same shape.
        /// </summary>
        public static void DesmarcarLogosModificados(Balanza balanza_, IDbConnection conexion_, LogApp log_)
        {
            StringBuilder sUpdateOrDelete = new StringBuilder();

            if (!DatosComunes.DFS)
            {
                sUpdateOrDelete.Append("DELETE FROM dat_logos_t_b ");
                sUpdateOrDelete.Append("WHERE dat_logos_t_b.IdEmpresa=" + balanza_.IdEmpresa + " ");
                sUpdateOrDelete.Append("AND dat_logos_t_b.IdTienda=" + balanza_.IdTienda + " ");
                sUpdateOrDelete.Append("AND dat_logos_t_b.IdBalanza=" + balanza_.IdBalanzaMaestra + ";");


                sUpdateOrDelete.Append("DELETE FROM dat_logos WHERE Operacion='B';");
                sUpdateOrDelete.Append("UPDATE dat_logos SET Modificado=0;");
            }
            else
            {
                sUpdateOrDelete.Append("DELETE FROM dat_logos_articulo_t_b ");
                sUpdateOrDelete.Append("WHERE dat_logos_articulo_t_b.IdEmpresa=" + balanza_.IdEmpresa + " ");
                sUpdateOrDelete.Append("AND dat_logos_articulo_t_b.IdTienda=" + balanza_.IdTienda + " ");
                sUpdateOrDelete.Append("AND dat_logos_articulo_t_b.IdBalanza=" + balanza_.IdBalanzaMaestra + ";");


                sUpdateOrDelete.Append("DELETE FROM dat_logos_articulo WHERE Operacion='B';");
                sUpdateOrDelete.Append("UPDATE dat_logos_articulo SET Modificado=0;");
            }

            AccesoDatosGenerico.EjecutaNonQuery(conexion_, sUpdateOrDelete.ToString());
        }

        /// <summary>
        /// Applies the same pattern to alphanumeric advertising.
        /// </summary>
        public static void DesmarcarPublicidadAlfanumericaModificados(Balanza balanza_, IDbConnection conexion_, LogApp log_)
        {
            StringBuilder sUpdateOrDelete = new StringBuilder();

            sUpdateOrDelete.Append("DELETE FROM dat_publicidad_alfanumerica_t_b ");
            sUpdateOrDelete.Append("WHERE dat_publicidad_alfanumerica_t_b.IdEmpresa=" + balanza_.IdEmpresa + " ");
            sUpdateOrDelete.Append("AND dat_publicidad_alfanumerica_t_b.IdTienda=" + balanza_.IdTienda + " ");
            sUpdateOrDelete.Append("AND dat_publicidad_alfanumerica_t_b.IdBalanza=" + balanza_.IdBalanzaMaestra + ";");


            sUpdateOrDelete.Append("DELETE FROM dat_publicidad_alfanumerica WHERE Operacion='B';");
            sUpdateOrDelete.Append("UPDATE dat_publicidad_alfanumerica SET Modificado=0;");

            AccesoDatosGenerico.EjecutaNonQuery(conexion_, sUpdateOrDelete.ToString());
        }

        /// <summary>
        /// Applies the same pattern to graphic advertising.
        /// </summary>
        public static void DesmarcarPublicidadGraficaSerieLModificados(Balanza balanza_, IDbConnection conexion_, LogApp log_)
        {
            StringBuilder sUpdateOrDelete = new StringBuilder();

            sUpdateOrDelete.Append("DELETE FROM dat_publicidad_grafica_t_b ");
            sUpdateOrDelete.Append("WHERE dat_publicidad_grafica_t_b.IdEmpresa=" + balanza_.IdEmpresa + " ");
            sUpdateOrDelete.Append("AND dat_publicidad_grafica_t_b.IdTienda=" + balanza_.IdTienda + " ");
            sUpdateOrDelete.Append("AND dat_publicidad_grafica_t_b.IdBalanza=" + balanza_.IdBalanzaMaestra + ";");


            sUpdateOrDelete.Append("DELETE FROM dat_publicidad_grafica WHERE Operacion='B';");
            sUpdateOrDelete.Append("UPDATE dat_publicidad_grafica SET Modificado=0;");

            AccesoDatosGenerico.EjecutaNonQuery(conexion_, sUpdateOrDelete.ToString());
        }

        /// <summary>
        /// Desmarca como Modificada y limpa as transacoes.
        /// </summary>
        /// <param name="balanza_"></param>
        /// <param name="conexion_"></param>
        /// <param name="log_"></param>
        public static void DesmarcarPublicidadGrafica500SimpleModificados(Balanza balanza_, IDbConnection conexion_, LogApp log_)
        {
            // Applies the same pattern to simple graphic advertising.
            StringBuilder sUpdateOrDelete = new StringBuilder();

            sUpdateOrDelete.Append("DELETE FROM dat_publicidad_grafica_simple_t_b ");
            sUpdateOrDelete.Append("WHERE dat_publicidad_grafica_simple_t_b.IdEmpresa=" + balanza_.IdEmpresa + " ");
            sUpdateOrDelete.Append("AND dat_publicidad_grafica_simple_t_b.IdTienda=" + balanza_.IdTienda + " ");
            sUpdateOrDelete.Append("AND dat_publicidad_grafica_simple_t_b.IdBalanza=" + balanza_.IdBalanzaMaestra + ";");


            sUpdateOrDelete.Append("DELETE FROM dat_publicidad_grafica_simple WHERE Operacion='B';");
            sUpdateOrDelete.Append("UPDATE dat_publicidad_grafica_simple SET Modificado=0;");

            AccesoDatosGenerico.EjecutaNonQuery(conexion_, sUpdateOrDelete.ToString());
        }

        /// <summary>
        /// Applies the same pattern to loyalty points.
        /// </summary>
        public static void DesmarcarPuntosFidelidadModificados(Balanza balanza_, IDbConnection conexion_, LogApp log_)
        {
            StringBuilder sUpdateOrDelete = new StringBuilder();

            sUpdateOrDelete.Append("DELETE FROM dat_puntos_fidelidad_t_b ");
            sUpdateOrDelete.Append("WHERE dat_puntos_fidelidad_t_b.IdEmpresa=" + balanza_.IdEmpresa + " ");
            sUpdateOrDelete.Append("AND dat_puntos_fidelidad_t_b.IdTienda=" + balanza_.IdTienda + " ");
            sUpdateOrDelete.Append("AND dat_puntos_fidelidad_t_b.IdBalanza=" + balanza_.IdBalanzaMaestra + ";");


            sUpdateOrDelete.Append("DELETE FROM dat_puntos_fidelidad WHERE Operacion='B';");
            sUpdateOrDelete.Append("UPDATE dat_puntos_fidelidad SET Modificado=0;");

            AccesoDatosGenerico.EjecutaNonQuery(conexion_, sUpdateOrDelete.ToString());
        }

        /// <summary>
        /// Desmarca do Balanza as Clases como Modificado e limpa as transacoes.
        /// </summary>
        /// <param name="balanza_"></param>
        /// <param name="conexion_"></param>
        /// <param name="log_"></param>
        public static void DesmarcarClasesModificados(Balanza balanza_, IDbConnection conexion_, LogApp log_)
        {
            // Also clears the class-parameter queue of this scale and the class-parameter table,
            // alongside the classes.
            StringBuilder sUpdateOrDelete = new StringBuilder();

            sUpdateOrDelete.Append("DELETE FROM dat_clase_t_b ");
            sUpdateOrDelete.Append("WHERE dat_clase_t_b.IdEmpresa=" + balanza_.IdEmpresa + " ");
            sUpdateOrDelete.Append("AND dat_clase_t_b.IdTienda=" + balanza_.IdTienda + " ");
            sUpdateOrDelete.Append("AND dat_clase_t_b.IdBalanza=" + balanza_.IdBalanzaMaestra + ";");
            sUpdateOrDelete.Append("DELETE FROM dat_param_clase_t_b ");
            sUpdateOrDelete.Append("WHERE IdEmpresa=" + balanza_.IdEmpresa + " ");
            sUpdateOrDelete.Append("AND IdTienda=" + balanza_.IdTienda + " ");
            sUpdateOrDelete.Append("AND IdBalanza=" + balanza_.IdBalanzaMaestra + ";");


            sUpdateOrDelete.Append("DELETE FROM dat_clase WHERE Operacion='B';");
            sUpdateOrDelete.Append("UPDATE dat_clase SET Modificado=0;");
            sUpdateOrDelete.Append("DELETE FROM dat_param_clase WHERE Operacion='B';");
            sUpdateOrDelete.Append("UPDATE dat_param_clase SET Modificado=0;");

            AccesoDatosGenerico.EjecutaNonQuery(conexion_, sUpdateOrDelete.ToString());
        }

        /// <summary>
        /// Desmarca transacao como modificado e elimina as transacoes.
        /// </summary>
        /// <param name="balanza_"></param>
        /// <param name="conexion_"></param>
        /// <param name="log_"></param>
        public static void DesmarcarAnimalesModificados(Balanza balanza_, IDbConnection conexion_, LogApp log_)
        {
            // Alongside associated elements, it also clears the additional-data and element-detail
            // tables, which have no per-scale queue here.
            StringBuilder sUpdateOrDelete = new StringBuilder();

            sUpdateOrDelete.Append("DELETE FROM dat_elem_asociado_t_b ");
            sUpdateOrDelete.Append("WHERE dat_elem_asociado_t_b.IdEmpresa=" + balanza_.IdEmpresa + " ");
            sUpdateOrDelete.Append("AND dat_elem_asociado_t_b.IdTienda=" + balanza_.IdTienda + " ");
            sUpdateOrDelete.Append("AND dat_elem_asociado_t_b.IdBalanza=" + balanza_.IdBalanzaMaestra + ";");


            sUpdateOrDelete.Append("DELETE FROM dat_elem_asociado WHERE Operacion='B';");
            sUpdateOrDelete.Append("UPDATE dat_elem_asociado SET Modificado=0;");
            sUpdateOrDelete.Append("DELETE FROM dat_datadicional WHERE Operacion='B';");
            sUpdateOrDelete.Append("UPDATE dat_datadicional SET Modificado=0;");
            sUpdateOrDelete.Append("DELETE FROM dat_detalle_elem_asociado WHERE Operacion='B';");
            sUpdateOrDelete.Append("UPDATE dat_detalle_elem_asociado SET Modificado=0;");

            AccesoDatosGenerico.EjecutaNonQuery(conexion_, sUpdateOrDelete.ToString());
        }

        /// <summary>
        /// Desmarca do Balanza os Departamentos como Modificados e limpa as transacoes.
        /// </summary>
        /// <param name="conexion_"></param>
        /// <param name="log_"></param>
        public static void DesmarcarDepartamentosModificados(IDbConnection conexion_, LogApp log_)
        {
            // There is no queue table and no scale filter: 'B' departments are deleted and all
            // department flags are reset.
            StringBuilder sUpdateOrDelete = new StringBuilder();

            sUpdateOrDelete.Append("DELETE FROM dat_departamento WHERE Operacion='B';");
            sUpdateOrDelete.Append("UPDATE dat_departamento SET Modificado=0;");

            AccesoDatosGenerico.EjecutaNonQuery(conexion_, sUpdateOrDelete.ToString());
        }

        /// <summary>
        /// Clears header groups and ticket headers. Only the group table has a per-scale queue.
        /// </summary>
        public static void DesmarcarCabecerasTicketModificadas(Balanza balanza_, IDbConnection conexion_, LogApp log_)
        {
            StringBuilder sUpdateOrDelete = new StringBuilder();

            sUpdateOrDelete.Append("DELETE FROM dat_grupo_cabeceras_t_b ");
            sUpdateOrDelete.Append("WHERE dat_grupo_cabeceras_t_b.IdEmpresa = " + balanza_.IdEmpresa + " ");
            sUpdateOrDelete.Append("AND dat_grupo_cabeceras_t_b.IdTienda = " + balanza_.IdTienda + " ");
            sUpdateOrDelete.Append("AND dat_grupo_cabeceras_t_b.IdBalanza = " + balanza_.IdBalanzaMaestra + ";");


            sUpdateOrDelete.Append("DELETE FROM dat_grupo_cabeceras WHERE Operacion='B';");
            sUpdateOrDelete.Append("UPDATE dat_grupo_cabeceras SET Modificado=0;");
            sUpdateOrDelete.Append("DELETE FROM dat_cabecera_ticket WHERE Operacion='B';");
            sUpdateOrDelete.Append("UPDATE dat_cabecera_ticket SET Modificado=0;");

            AccesoDatosGenerico.EjecutaNonQuery(conexion_, sUpdateOrDelete.ToString());
        }

        /// <summary>
        /// Applies the same pattern to recipes.
        /// </summary>
        public static void DesmarcarRecetasModificadas(Balanza balanza_, IDbConnection conexion_, LogApp log_)
        {
            StringBuilder sUpdateOrDelete = new StringBuilder();

            sUpdateOrDelete.Append("DELETE FROM dat_receta_t_b ");
            sUpdateOrDelete.Append("WHERE dat_receta_t_b.IdEmpresa = " + balanza_.IdEmpresa + " ");
            sUpdateOrDelete.Append("AND dat_receta_t_b.IdTienda = " + balanza_.IdTienda + " ");
            sUpdateOrDelete.Append("AND dat_receta_t_b.IdBalanza = " + balanza_.IdBalanzaMaestra + ";");


            sUpdateOrDelete.Append("DELETE FROM dat_receta WHERE Operacion='B';");
            sUpdateOrDelete.Append("UPDATE dat_receta SET Modificado=0;");

            AccesoDatosGenerico.EjecutaNonQuery(conexion_, sUpdateOrDelete.ToString());
        }

        /// <summary>
        /// Applies the same pattern to macros.
        /// </summary>
        public static void DesmarcarMacrosModificadas(Balanza balanza_, IDbConnection conexion_, LogApp log_)
        {
            StringBuilder sUpdateOrDelete = new StringBuilder();

            sUpdateOrDelete.Append("DELETE FROM dat_macro_t_b ");
            sUpdateOrDelete.Append("WHERE dat_macro_t_b.IdEmpresa = " + balanza_.IdEmpresa + " ");
            sUpdateOrDelete.Append("AND dat_macro_t_b.IdTienda = " + balanza_.IdTienda + " ");
            sUpdateOrDelete.Append("AND dat_macro_t_b.IdBalanza = " + balanza_.IdBalanzaMaestra + ";");

            sUpdateOrDelete.Append("DELETE FROM dat_macro WHERE Operacion='B';");
            sUpdateOrDelete.Append("UPDATE dat_macro SET Modificado=0;");

            AccesoDatosGenerico.EjecutaNonQuery(conexion_, sUpdateOrDelete.ToString());
        }

        /// <summary>
        /// Removes this scale's question queue rows and resets all question flags. No 'B' rows are
        /// deleted.
        /// </summary>
        public static void DesmarcarPreguntasNutricionalesModificadas(Balanza balanza_, IDbConnection conexion_, LogApp log_)
        {
            StringBuilder sUpdateOrDelete = new StringBuilder();

            sUpdateOrDelete.Append("DELETE FROM dat_nutricionales_preguntas_t_b ");
            sUpdateOrDelete.Append("WHERE dat_nutricionales_preguntas_t_b.IdEmpresa = " + balanza_.IdEmpresa + " ");
            sUpdateOrDelete.Append("AND dat_nutricionales_preguntas_t_b.IdTienda = " + balanza_.IdTienda + " ");
            sUpdateOrDelete.Append("AND dat_nutricionales_preguntas_t_b.IdBalanza = " + balanza_.IdBalanzaMaestra + ";");

            sUpdateOrDelete.Append("UPDATE dat_nutricionales_preguntas SET Modificado=0;");

            AccesoDatosGenerico.EjecutaNonQuery(conexion_, sUpdateOrDelete.ToString());
        }

        /// <summary>
        /// Removes this scale's offer queue rows and resets all offer flags. No 'B' rows are
        /// deleted.
        /// </summary>
        public static void DesmarcarOfertasTemporalesModificadas(Balanza balanza_, IDbConnection conexion_, LogApp log_)
        {
            StringBuilder sUpdateOrDelete = new StringBuilder();

            sUpdateOrDelete.Append("DELETE FROM dat_ofertas_temporales_t_b ");
            sUpdateOrDelete.Append("WHERE dat_ofertas_temporales_t_b.IdEmpresa = " + balanza_.IdEmpresa + " ");
            sUpdateOrDelete.Append("AND dat_ofertas_temporales_t_b.IdTienda = " + balanza_.IdTienda + " ");
            sUpdateOrDelete.Append("AND dat_ofertas_temporales_t_b.IdBalanza = " + balanza_.IdBalanzaMaestra + ";");

            sUpdateOrDelete.Append("UPDATE dat_ofertas_temporales SET Modificado=0;");

            AccesoDatosGenerico.EjecutaNonQuery(conexion_, sUpdateOrDelete.ToString());
        }
        
        public static void DesmarcarTextosExtendidoModificados(Balanza balanza_, IDbConnection conexion_, LogApp log_)
        {
            // The queue delete is limited to this scale, while the Modificado reset covers every
            // extended text. Both run through EjecutaQuery in one string.
            string query = "DELETE FROM dat_txtextendido_t_b WHERE IdEmpresa=" + balanza_.IdEmpresa + " AND IdTienda=" + balanza_.IdTienda + " AND IdBalanza=" + balanza_.IdBalanzaMaestra + ";";
            query += "UPDATE dat_txtextendido SET Modificado=0";

            AccesoDatosGenerico.EjecutaQuery(conexion_, query);
        }

        /// <summary>
        /// Builds one DELETE per id above 0. Ids that fail to parse, or are 0 or below, are
        /// skipped, and with none left the call is skipped. Modificado is not reset.
        /// </summary>
        public static void DesmarcarTextosExtendidoModificados(Balanza balanza_, DataRow[] drTextosExtendidos, IDbConnection conexion_, LogApp log_)
        {
            int id;
            string query = string.Empty;
            foreach (DataRow dr in drTextosExtendidos)
            {
                int.TryParse(Convert.ToString(dr["IdTextoExtendido"]), out id);
                if (id > 0)
                {
                    query += "DELETE FROM dat_txtextendido_t_b WHERE IdEmpresa=" + balanza_.IdEmpresa + " AND IdTienda=" + balanza_.IdTienda + " AND IdBalanza=" + balanza_.IdBalanzaMaestra + " AND IdTextoExtendido=" + id + ";";
                }
            }
            if (!string.IsNullOrEmpty(query))
            {
                AccesoDatosGenerico.EjecutaQuery(conexion_, query);
            }
        }

        /// <summary>
        /// Applies the same pattern to the payment-mode queue and table.
        /// </summary>
        public static void DesmarcarModosPagoModificados(Balanza balanza_, IDbConnection conexion_, LogApp log_)
        {
            StringBuilder sUpdateOrDelete = new StringBuilder();

            sUpdateOrDelete.Append("DELETE FROM dat_forma_pago_t_b ");
            sUpdateOrDelete.Append("WHERE dat_forma_pago_t_b.IdEmpresa=" + balanza_.IdEmpresa + " ");
            sUpdateOrDelete.Append("AND dat_forma_pago_t_b.IdTienda=" + balanza_.IdTienda + " ");
            sUpdateOrDelete.Append("AND dat_forma_pago_t_b.IdBalanza=" + balanza_.IdBalanzaMaestra + ";");


            sUpdateOrDelete.Append("DELETE FROM dat_forma_pago WHERE Operacion='B';");
            sUpdateOrDelete.Append("UPDATE dat_forma_pago SET Modificado=0;");

            AccesoDatosGenerico.EjecutaNonQuery(conexion_, sUpdateOrDelete.ToString());
        }

        #endregion

        #endregion

        #region VARIABLES PRIVATE

        /// <summary>
        /// HashTable que contendra los registro relativos a los articulos segun el PLU de balanza
        /// </summary>
        static Hashtable oHasRegistrosArticulos = new Hashtable();

        /// <summary>
        /// HashTable que contendra los registro relativos a los Segmentos segun el ID de balanza
        /// </summary>
        static Hashtable oHasRegistrosSegmentos = new Hashtable();

        /// <summary>
        /// HashTable que contendra los registro relativos a los Vendedores segun el ID de balanza
        /// </summary>
        static Hashtable oHasRegistrosVendedores = new Hashtable();

        /// <summary>
        /// HashTable que contendra los registro relativos a los Departamentos segun el ID de balanza
        /// </summary>
        static Hashtable oHasRegistrosSecciones = new Hashtable();
        /// <summary>
        /// HashTable que contendra los registro relativos a las cabeceras de ticket segun el ID de balanza
        /// </summary>
        static Hashtable oHasRegistrosCabereasTicket = new Hashtable();

        /// <summary>
        /// HashTable que contendra los registro relativos a los IVAs
        /// </summary>
        static Hashtable oHasRegistrosIVAs = new Hashtable();

        /// <summary>
        /// HashTable que contendra los registro relativos a los Cod. Barras
        /// </summary>
        static Hashtable oHasRegistrosCodBarras = new Hashtable();

        /// <summary>
        /// Filled by GenerarRegistrosComienzoDia only under DFS, and read by EnviarSecciones after
        /// the plain section records.
        /// </summary>
        static Hashtable oHasRegistrosSeccionesCodBarras = new Hashtable();

        /// <summary>
        /// HashTable que contendra los registro relativos a las Taras
        /// </summary>
        static Hashtable oHasRegistrosTaras = new Hashtable();

        /// <summary>
        /// HashTable que contendra los registro relativos a las Divisas
        /// </summary>
        static Hashtable oHasRegistrosDivisas = new Hashtable();

        /// <summary>
        /// HashTable que contendra los registro relativos a los Logos
        /// </summary>
        static Hashtable oHasRegistrosLogos = new Hashtable();

        /// <summary>
        /// HashTable que contendra los registro relativos a las Publicidad Alfanumerica
        /// </summary>
        static Hashtable oHasRegistrosPublicidadAlfanumerica = new Hashtable();

        /// <summary>
        /// HashTable que contendra los registro relativos a las Publicidad de Grafica Serie L
        /// </summary>
        static Hashtable oHasRegistrosPublicidadGraficaSerieL = new Hashtable();

        /// <summary>
        /// HashTable que contendra los registro relativos a las Publicidad de Grafica Serie 500 Simple
        /// </summary>
        static Hashtable oHasRegistrosPublicidadGraficaSerie500 = new Hashtable();

        /// <summary>
        /// HashTable que contendra los registro relativos a los Puntos Fidelidad
        /// </summary>
        static Hashtable oHasRegistrosPuntosFidelidad = new Hashtable();

        /// <summary>
        /// HashTable que contendra los registro relativos a las clases de articulos
        /// </summary>
        static Hashtable oHasRegistrosClases = new Hashtable();

        /// <summary>
        /// HashTable que contendra los registro relativos a los Animales de articulos
        /// </summary>
        static Hashtable oHasRegistrosAnimales = new Hashtable();

        /// <summary>
        /// HashTable que contendra los registro relativos a los departamentos de balanza
        /// </summary>
        static Hashtable oHasRegistrosDepartamentos = new Hashtable();

        /// <summary>
        /// HashTable que contendra los registro relativos a las recetas de Dietetica segun el Id de Balanza
        /// </summary>
        static Hashtable oHasRegistrosRecetas = new Hashtable();

        /// <summary>
        /// HashTable que contendra los registro relativos a los Macro segun el Id de Balanza
        /// </summary>
        static Hashtable oHasRegistrosMacros = new Hashtable();

        /// <summary>
        /// HashTable que contendra los registro relativos a las preguntas para recetas
        /// </summary>
        static Hashtable oHasRegistrosPreguntasNutricionales = new Hashtable();

        /// <summary>
        /// HashTable que contendra los registro relativos a las ofertas temporales
        /// </summary>
        static Hashtable oHasRegistrosOfertasTemporales = new Hashtable();
        
        /// <summary>
        /// HashTable que contendra los registro relativos a las plantillas
        /// </summary>
        static Hashtable oHasRegistrosPlantillas = new Hashtable();

        /// <summary>
        /// HashTable que contendra los registro relativos a las balanzas
        /// </summary>
        static Hashtable oHasRegistrosBalanzas = new Hashtable();

        /// <summary>
        /// HashTable que contendra los registro relativos a las empresas
        /// </summary>
        static Hashtable oHasRegistrosEmpresa = new Hashtable();

        /// <summary>
        /// HashTable que contendra los registro relativos a las tiendas
        /// </summary>
        static Hashtable oHasRegistrosTiendas = new Hashtable();

        /// <summary>
        /// HashTable que contendra los registro relativos a los textos extendidos
        /// </summary>
        static Hashtable oHasRegistrosTextosEstendido = new Hashtable();

        /// <summary>
        /// HashTable que contendra los registro relativos a las formas de pago
        /// </summary>
        static Hashtable oHasRegistrosModosPago = new Hashtable();


        /// <summary>
        /// Backing field of CrearOrdenRegeneracionPlantilla. Being static, it holds one value
        /// shared by every instance.
        /// </summary>
        static bool crearOrdenRegeneracionPlantilla = false;
        
        
        #endregion
    }
}
