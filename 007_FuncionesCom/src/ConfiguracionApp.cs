/*
 * Loads database connection settings and service options from the config file next to the
 * executable, keeps them in static objects, and writes changes back. Picker, Sender and
 * TipoOrigenDestino each read one group of keys, for either data updates or tickets, when
 * ConfiguracionApp's static fields are first initialized. They hold the values as strings and
 * parse numbers on demand. The Config property reopens the file on every access and stores the new
 * instance in a shared field, which the setters and GuardarConfig then save. Cached database
 * connections are built from the stored connection strings and released through the Resetar
 * methods.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Windows.Forms;

namespace FuncionesCom
{
    #region Clases de configuracion
    /// <summary>
    /// Holds one source database's connection settings, read from keys prefixed "U" for
    /// TIPO_TRAN.Datos or "T" for Tickets. Values stay strings as read, so numeric properties parse
    /// on each get. Any other TIPO_TRAN leaves every field null, and those getters then throw. A
    /// missing key makes Settings[...] return null, so the .Value access throws inside the
    /// constructor. Changes made through the setters stay in memory until GuardarConfig writes
    /// them.
    /// </summary>
    public class Picker
    {
        private string sServer;
        private string sPort;
        private string sTimeOut;
        private string sDataBase;
        private string sUser;
        private string sPassword;
        private string sProvider;
        private string sIntervaloTiempo;

        public Picker(ConfiguracionApp.TIPO_TRAN Tipo)
        {
            switch(Tipo)
            {
                // Each Settings lookup goes through Config, so the file is reopened once per key
                // here.
                case ConfiguracionApp.TIPO_TRAN.Datos:
                    sServer = ConfiguracionApp.Config.AppSettings.Settings["UPickerServer"].Value;
                    sDataBase = ConfiguracionApp.Config.AppSettings.Settings["UPickerDB"].Value;
                    sUser = ConfiguracionApp.Config.AppSettings.Settings["UPickerUser"].Value;
                    sPassword = ConfiguracionApp.Config.AppSettings.Settings["UPickerPassword"].Value;
                    sTimeOut = ConfiguracionApp.Config.AppSettings.Settings["UPickerConnectionTimeOut"].Value;
                    sPort = ConfiguracionApp.Config.AppSettings.Settings["UPickerPort"].Value;
                    sProvider = ConfiguracionApp.Config.AppSettings.Settings["UPickerProvider"].Value;
                    sIntervaloTiempo = ConfiguracionApp.Config.AppSettings.Settings["UPickerInterval"].Value;
                    break;
                case ConfiguracionApp.TIPO_TRAN.Tickets:
                    sServer = ConfiguracionApp.Config.AppSettings.Settings["TPickerServer"].Value;
                    sDataBase = ConfiguracionApp.Config.AppSettings.Settings["TPickerDB"].Value;
                    sUser = ConfiguracionApp.Config.AppSettings.Settings["TPickerUser"].Value;
                    sPassword = ConfiguracionApp.Config.AppSettings.Settings["TPickerPassword"].Value;
                    sTimeOut = ConfiguracionApp.Config.AppSettings.Settings["TPickerConnectionTimeOut"].Value;
                    sPort = ConfiguracionApp.Config.AppSettings.Settings["TPickerPort"].Value;
                    sProvider = ConfiguracionApp.Config.AppSettings.Settings["TPickerProvider"].Value;
                    sIntervaloTiempo = ConfiguracionApp.Config.AppSettings.Settings["TPickerInterval"].Value;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Parsed on every read, so a non-numeric stored port throws FormatException here. The
        /// setter always stores a parsable decimal string.
        /// </summary>
        public int Port
        {
            get { return int.Parse(sPort); }
            set { sPort = value.ToString(); }
        }

        public int ConnectionTimeout
        {
            get { return int.Parse(sTimeOut); }
            set { sTimeOut = value.ToString(); }
        }

        public string Database
        {
            get { return sDataBase; }
            set { sDataBase = value; }
        }

        public string UserID
        {
            get { return sUser; }
            set { sUser = value; }
        }

        public string Password
        {
            get { return sPassword; }
            set { sPassword = value; }
        }

        public string Server
        {
            get { return sServer; }
            set { sServer = value; }
        }

        public string Provider
        {
            get { return sProvider; }
            set { sProvider = value; }
        }

        /// <summary>
        /// DbConnectionStringBuilder joins the pairs as key=value separated by semicolons and
        /// quotes values that need it. For server "srv" and port "5000" the result starts
        /// "server=srv;port=5000;". The raw port and timeout strings are used, so nothing is parsed
        /// here.
        /// </summary>
        public string CadenaConexion
        {
            get 
            {
                // A new builder is made on each get, so values changed through the setters appear
                // in the next string returned.
                System.Data.Common.DbConnectionStringBuilder dcsb = new System.Data.Common.DbConnectionStringBuilder();
                dcsb.Add("server", sServer);
                dcsb.Add("port", sPort);
                dcsb.Add("database", sDataBase);
                dcsb.Add("user id", sUser);
                dcsb.Add("password", sPassword);
                dcsb.Add("provider", sProvider);
                dcsb.Add("connection timeout", sTimeOut);
                return dcsb.ConnectionString;
            }
        }

        /// <summary>
        /// Persisted by GuardarConfig under the Interval key; the unit is set by the code that
        /// reads it.
        /// </summary>
        public int IntervaloTiempo
        {
            get { return int.Parse(sIntervaloTiempo); }
            set { sIntervaloTiempo = value.ToString(); }
        }
    }
    /// <summary>
    /// Same layout as Picker for the target database, plus a retry count, read from "USender..." or
    /// "TSender..." keys. The same null and parse rules apply.
    /// </summary>
    public class Sender
    {
        private string sServer;
        private string sPort;
        private string sTimeOut;
        private string sDataBase;
        private string sUser;
        private string sPassword;
        private string sProvider;
        private string sNMaxIntentosTran;
        private string sIntervaloTiempo;

        public Sender(ConfiguracionApp.TIPO_TRAN Tipo)
        {
            switch (Tipo)
            {
                case ConfiguracionApp.TIPO_TRAN.Datos:
                    sServer = ConfiguracionApp.Config.AppSettings.Settings["USenderServer"].Value;
                    sDataBase = ConfiguracionApp.Config.AppSettings.Settings["USenderDB"].Value;
                    sUser = ConfiguracionApp.Config.AppSettings.Settings["USenderUser"].Value;
                    sPassword = ConfiguracionApp.Config.AppSettings.Settings["USenderPassword"].Value;
                    sTimeOut = ConfiguracionApp.Config.AppSettings.Settings["USenderConnectionTimeOut"].Value;
                    sPort = ConfiguracionApp.Config.AppSettings.Settings["USenderPort"].Value;
                    sProvider = ConfiguracionApp.Config.AppSettings.Settings["USenderProvider"].Value;
                    sNMaxIntentosTran = ConfiguracionApp.Config.AppSettings.Settings["USenderNIntentos"].Value;
                    sIntervaloTiempo = ConfiguracionApp.Config.AppSettings.Settings["USenderInterval"].Value;
                    break;
                case ConfiguracionApp.TIPO_TRAN.Tickets:
                    sServer = ConfiguracionApp.Config.AppSettings.Settings["TSenderServer"].Value;
                    sDataBase = ConfiguracionApp.Config.AppSettings.Settings["TSenderDB"].Value;
                    sUser = ConfiguracionApp.Config.AppSettings.Settings["TSenderUser"].Value;
                    sPassword = ConfiguracionApp.Config.AppSettings.Settings["TSenderPassword"].Value;
                    sTimeOut = ConfiguracionApp.Config.AppSettings.Settings["TSenderConnectionTimeOut"].Value;
                    sPort = ConfiguracionApp.Config.AppSettings.Settings["TSenderPort"].Value;
                    sProvider = ConfiguracionApp.Config.AppSettings.Settings["TSenderProvider"].Value;
                    sNMaxIntentosTran = ConfiguracionApp.Config.AppSettings.Settings["TSenderNIntentos"].Value;
                    sIntervaloTiempo = ConfiguracionApp.Config.AppSettings.Settings["TSenderInterval"].Value;
                    break;
                default:
                    break;
            }
        }

        public int Port
        {
            get { return int.Parse(sPort); }
            set { sPort = value.ToString(); }
        }

        public int ConnectionTimeout
        {
            get { return int.Parse(sTimeOut); }
            set { sTimeOut = value.ToString(); }
        }

        public string Database
        {
            get { return sDataBase; }
            set { sDataBase = value; }
        }

        public string UserID
        {
            get { return sUser; }
            set { sUser = value; }
        }

        public string Password
        {
            get { return sPassword; }
            set { sPassword = value; }
        }

        public string Server
        {
            get { return sServer; }
            set { sServer = value; }
        }

        public string Provider
        {
            get { return sProvider; }
            set { sProvider = value; }
        }

        /// <summary>
        /// Parsed from the NIntentos key on each read.
        /// </summary>
        public int NMaxIntentosTran
        {
            get { return int.Parse(sNMaxIntentosTran); }
            set { sNMaxIntentosTran = value.ToString(); }
        }

        public int IntervaloTiempo
        {
            get { return int.Parse(sIntervaloTiempo); }
            set { sIntervaloTiempo = value.ToString(); }
        }

        /// <summary>
        /// Built the same way as Picker.CadenaConexion; the retry count and interval are not part
        /// of the string.
        /// </summary>
        public string CadenaConexion
        {
            get
            {
                System.Data.Common.DbConnectionStringBuilder dcsb = new System.Data.Common.DbConnectionStringBuilder();
                dcsb.Add("server", sServer);
                dcsb.Add("port", sPort);
                dcsb.Add("database", sDataBase);
                dcsb.Add("user id", sUser);
                dcsb.Add("password", sPassword);
                dcsb.Add("provider", sProvider);
                dcsb.Add("connection timeout", sTimeOut);
                return dcsb.ConnectionString;
            }
        }
    }
    /// <summary>
    /// Holds the origin and destination labels for one transfer kind, read as plain text.
    /// Identidad's setter overwrites Origen in memory, and GuardarConfig persists both values.
    /// </summary>
    public class TipoOrigenDestino
    {
        private string sOrigen;
        private string sDestino;

        public TipoOrigenDestino(ConfiguracionApp.TIPO_TRAN Tipo)
        {
            switch (Tipo)
            {
                case ConfiguracionApp.TIPO_TRAN.Datos:
                    sOrigen = ConfiguracionApp.Config.AppSettings.Settings["UOrigen"].Value;
                    sDestino = ConfiguracionApp.Config.AppSettings.Settings["UDestino"].Value;
                    break;
                case ConfiguracionApp.TIPO_TRAN.Tickets:
                    sOrigen = ConfiguracionApp.Config.AppSettings.Settings["TOrigen"].Value;
                    sDestino = ConfiguracionApp.Config.AppSettings.Settings["TDestino"].Value;
                    break;
                default:
                    break;
            }
        }

        public string Origen
        {
            get { return sOrigen; }
            set { sOrigen = value; }
        }

        public string Destino
        {
            get { return sDestino; }
            set { sDestino = value; }
        }
    }
    #endregion

    /// <summary>
    /// Static hub for all settings. Field initializers run in text order: the Picker, Sender and
    /// TipoOrigenDestino objects are created first, each opening the file through Config. As a
    /// result, any missing key makes the first use of the class fail.
    /// </summary>
    public static class ConfiguracionApp
    {
        #region Enumerados

        /// <summary>
        /// None (0) doubles as the "not worked out yet" marker for Identidad.
        /// </summary>
        public enum IDENTIDAD
        { 
            None = 0, 
            Enterprise, 
            Shop, 
            Master, 
            Slave 
        }

        /// <summary>
        /// Datos is 1 and Tickets 2. Only these two are handled by the settings classes; the other
        /// values leave them empty.
        /// </summary>
        public enum TIPO_TRAN
        {
            Datos = 1,
            Tickets,
            Movimientos,
            Ordenes,
            Ficheros,
            MovimientosPendientes
        }
        #endregion

        #region Propiedades
        public static System.Configuration.Configuration Config
        {
            get
            {
                // A new Configuration object is opened on every access and stored in config, so
                // each read sees the current file. A value written through Config is then saved by
                // calling config.Save, which targets that same just-opened object.
                config = System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap
                {
                    ExeConfigFilename = Application.StartupPath + "\\ComunicacionesBalPCInterface.exe.config"
                }, ConfigurationUserLevel.None);
                return config;
            }
        }

        
        // TIPO_TRAN.Datos
        public static Picker UPDATES_PICKER_DB
        {
            get { return Updates_Pickers; }
            set { Updates_Pickers = value; }
        }

        public static Sender UPDATES_SENDER_DB
        {
            get { return Updates_Sender; }
            set { Updates_Sender = value; }
        }

        /// <summary>
        /// Created during type initialization from the file contents at that moment. Later file
        /// edits are not picked up unless these objects are replaced.
        /// </summary>
        private static Picker Updates_Pickers = new Picker(TIPO_TRAN.Datos);
        private static Sender Updates_Sender = new Sender(TIPO_TRAN.Datos);
        private static TipoOrigenDestino Updates_Tipo = new TipoOrigenDestino(TIPO_TRAN.Datos);
        private static IDbConnection conexionUPicker = null;
        /// <summary>
        /// Each get passes the cached connection and the current connection string to
        /// AccesoDatosGenerico.CreateConnection and keeps whatever it returns.
        /// </summary>
        public static IDbConnection CONEXION_UPICKER
        {
            get
            {
                conexionUPicker = AccesoDatosGenerico.CreateConnection(conexionUPicker, UPDATES_PICKER_DB.CadenaConexion, true);
                return conexionUPicker;
            }
            set
            {
                // ConnectionState.Closed is 0, so assigning null closes an open connection but
                // does not dispose it. A non-null assignment replaces the cached connection
                // without touching the old one.
                if (value == null && conexionUPicker != null && conexionUPicker.State != 0)
                    conexionUPicker.Close();
                conexionUPicker = value;
            }
        }

        //TIPO_TRAN.Tickets
        public static Picker TICKETS_PICKER_DB
        {
            get { return Tickets_Pickers; }
            set { Tickets_Pickers = value; }
        }

        public static Sender TICKETS_SENDER_DB
        {
            get { return Tickets_Sender; }
            set { Tickets_Sender = value; }
        }

        private static Picker Tickets_Pickers = new Picker(TIPO_TRAN.Tickets);
        private static Sender Tickets_Sender = new Sender(TIPO_TRAN.Tickets);
        private static TipoOrigenDestino Tickets_Tipo = new TipoOrigenDestino(TIPO_TRAN.Tickets);
        private static IDbConnection conexionTPicker = null;
        /// <summary>
        /// Has no setter, so ResetarConexionTPicker is the only way to drop this cached connection.
        /// </summary>
        public static IDbConnection CONEXION_TPICKER
        {
            get
            {
                conexionTPicker = AccesoDatosGenerico.CreateConnection(conexionTPicker, TICKETS_PICKER_DB.CadenaConexion, true);
                return conexionTPicker;
            }
        }

        public static TipoOrigenDestino UPDATES_TIPO_ORIGEN_DESTINO
        {
            get { return Updates_Tipo; }
            set { Updates_Tipo = value; }
        }

        public static TipoOrigenDestino TICKETS_TIPO_ORIGEN_DESTINO
        {
            get { return Tickets_Tipo; }
            set { Tickets_Tipo = value; }
        }

        /// <summary>
        /// Any value that is not an integer gives 1; a valid integer is returned as stored. For
        /// example, "0" gives 0 and "abc" gives 1. A missing key throws.
        /// </summary>
        public static int LOG_ACTIVADO
        {
            get
            {
                int valor = 0;
                if (!int.TryParse(Config.AppSettings.Settings["Log_Activado"].Value, out valor))
                    return 1;
                return valor;
            }
            set
            {
                // Config reopens the file and sets config, so the following Save writes this
                // change. Every setter below follows the same pattern.
                Config.AppSettings.Settings["Log_Activado"].Value = Convert.ToString(value);
                config.Save(ConfigurationSaveMode.Full);
            }
        }

        /// <summary>
        /// Returned as raw text; callers do their own parsing.
        /// </summary>
        public static string LOG_DIAS_MANTENIMIENTO_FICHEROS
        {
            get { return Config.AppSettings.Settings["Log_DiasMantenimientoFicheros"].Value; }
        }

        public static string LOG_TAMANIO_MAXIMO
        {
            get { return Config.AppSettings.Settings["Log_Tamanio_Max"].Value; }
        }

        public static string LOG_NUMERO_MAXIMO
        {
            get { return Config.AppSettings.Settings["Log_Num_Max_Logs"].Value; }
        }
        /// <summary>
        /// Convert.ToInt32 throws on non-numeric text. The value -1 marks this level as absent for
        /// ObtenerIdentidad.
        /// </summary>
        public static int ID_EMPRESA
        {
            get { return Convert.ToInt32(Config.AppSettings.Settings["IdEmpresa"].Value); }
            set
            {
                Config.AppSettings.Settings["IdEmpresa"].Value = Convert.ToString(value);
                config.Save(ConfigurationSaveMode.Full);
            }
        }

        public static int ID_TIENDA
        {
            get { return Convert.ToInt32(Config.AppSettings.Settings["IdTienda"].Value); }
            set
            {
                Config.AppSettings.Settings["IdTienda"].Value = Convert.ToString(value);
                config.Save(ConfigurationSaveMode.Full);
            }
        }

        public static int ID_MAESTRA
        {
            get { return Convert.ToInt32(Config.AppSettings.Settings["IdMaestra"].Value); }
            set
            {
                Config.AppSettings.Settings["IdMaestra"].Value = Convert.ToString(value);
                config.Save(ConfigurationSaveMode.Full);
            }
        }

        public static int ID_ESCLAVA
        {
            get { return Convert.ToInt32(Config.AppSettings.Settings["IdEsclava"].Value); }
            set
            {
                Config.AppSettings.Settings["IdEsclava"].Value = Convert.ToString(value);
                config.Save(ConfigurationSaveMode.Full);
            }
        }

        // Indica a que identidad se pertenece
        private static IDENTIDAD IdentidadActual = IDENTIDAD.None;
        /// <summary>
        /// Computed lazily from the stored IDs. Because ObtenerIdentidad can itself return None, in
        /// that case the identity is recomputed, and the file reread, on every get. The setter
        /// changes only memory, writing the enum name (for example "Shop") into both Origen values.
        /// </summary>
        public static IDENTIDAD Identidad
        {
            get
            {
                if (IdentidadActual == IDENTIDAD.None)
                    IdentidadActual = ObtenerIdentidad();
                return IdentidadActual;
            }
            set
            {
                IdentidadActual = value;
                UPDATES_TIPO_ORIGEN_DESTINO.Origen = Convert.ToString(IdentidadActual);
                TICKETS_TIPO_ORIGEN_DESTINO.Origen = Convert.ToString(IdentidadActual);
            }
        }

        public static string RUTA_TECLADO
        {
            get { return Config.AppSettings.Settings["RutaTeclado"].Value; }
        }

        public static string PASSWORD_INCIALIZACION
        {
            get { return Config.AppSettings.Settings["PasswordInitialization"].Value; }
        }

        /// <summary>
        /// Unparsable text gives 0, because TryParse sets the out value to 0 on failure. The same
        /// holds for the other TryParse getters below.
        /// </summary>
        public static int REINTENTOS_FIN_DIA
        {
            get
            {
                int resultado = 0;
                int.TryParse(Convert.ToString(Config.AppSettings.Settings["ReintentosFinDia"].Value), out resultado);
                return resultado;
            }
            set
            {
                Config.AppSettings.Settings["ReintentosFinDia"].Value = Convert.ToString(value);
                config.Save(ConfigurationSaveMode.Full);
            }
        }

        public static int REINTENTOS_COMIENZO_DIA
        {
            get
            {
                int resultado = 0;
                int.TryParse(Convert.ToString(Config.AppSettings.Settings["ReintentosComienzoDia"].Value), out resultado);
                return resultado;
            }
            set
            {
                Config.AppSettings.Settings["ReintentosComienzoDia"].Value = Convert.ToString(value);
                config.Save(ConfigurationSaveMode.Full);
            }
        }

        public static int REINTENTOS_INICIALIZACION
        {
            get
            {
                int resultado = 0;
                int.TryParse(Convert.ToString(Config.AppSettings.Settings["ReintentosInicializacion"].Value), out resultado);
                return resultado;
            }
            set
            {
                Config.AppSettings.Settings["ReintentosInicializacion"].Value = Convert.ToString(value);
                config.Save(ConfigurationSaveMode.Full);
            }
        }

        /// <summary>
        /// int.MinValue means "not read yet". The first get reads the file once and later gets
        /// return the cached number, so later edits to TIMER_LECTURA are ignored for the life of
        /// the process. A failed parse caches 0.
        /// </summary>
        static int timerLectura = int.MinValue;
        public static int TIMER_LECTURA
        {
            get
            {
                if (timerLectura == int.MinValue)
                {
                    timerLectura = 0;
                    int.TryParse(Convert.ToString(Config.AppSettings.Settings["TIMER_LECTURA"].Value), out timerLectura);
                    return timerLectura;
                }
                return timerLectura;
            }
        }

        /// <summary>
        /// Uses the same one-time caching as timerLectura, for TIMER_ESCRITURA.
        /// </summary>
        static int timerEscritura = int.MinValue;

        public static int TIMER_ESCRITURA
        {
            get
            {
                if (timerEscritura == int.MinValue)
                {
                    timerEscritura = 0;
                    int.TryParse(Convert.ToString(Config.AppSettings.Settings["TIMER_ESCRITURA"].Value), out timerEscritura);
                    return timerEscritura;
                }
                return timerEscritura;
            }
        }

        /// <summary>
        /// Unlike the two timers above, reread from the file on every get.
        /// </summary>
        public static int TIMER_CONEXION_SERVIDOR
        {
            get
            {
                int resultado = 0;
                int.TryParse(Convert.ToString(Config.AppSettings.Settings["TIMER_CONEXION_SERVIDOR"].Value), out resultado);
                return resultado;
            }
        }

        public static int TIMER_CONEXION_CLIENTE
        {
            get
            {
                int resultado = 0;
                int.TryParse(Convert.ToString(Config.AppSettings.Settings["TIMER_CONEXION_CLIENTE"].Value), out resultado);
                return resultado;
            }
        }

        /// <summary>
        /// Any nonzero integer gives true (for example, "2" is true); unparsable text gives false.
        /// The setter writes "1" or "0".
        /// </summary>
        public static bool NOTIFICAR_FIN_DIA
        {
            get
            {
                int resultado = 0;
                int.TryParse(Convert.ToString(Config.AppSettings.Settings["NotificarFinDeDia"].Value), out resultado);
                return Convert.ToBoolean(resultado);
            }
            set
            {
                Config.AppSettings.Settings["NotificarFinDeDia"].Value = Convert.ToString(Convert.ToInt32(value));
                config.Save(ConfigurationSaveMode.Full);
            }
        }

        /// <summary>
        /// The getter returns the stored text unchanged, while the setter stores the result of
        /// DatosComunes.EncriptarCadena. Reading back after a set therefore gives the transformed
        /// text, not the value passed in.
        /// </summary>
        public static string PASSWORD
        {
            get { return Convert.ToString(Config.AppSettings.Settings["Password"].Value); }
            set
            {
                Config.AppSettings.Settings["Password"].Value = DatosComunes.EncriptarCadena(value);
                config.Save(ConfigurationSaveMode.Full);
            }
        }

        /// <summary>
        /// Unlike the TryParse getters, non-numeric text throws FormatException here; any nonzero
        /// number means true.
        /// </summary>
        public static bool SHOWINTASKBAR
        {
            get { return Convert.ToBoolean(Convert.ToInt32(Config.AppSettings.Settings["ShowInTaskBar"].Value)); }
            set
            {
                Config.AppSettings.Settings["ShowInTaskBar"].Value = Convert.ToString(Convert.ToInt32(value));
                config.Save(ConfigurationSaveMode.Full);
            }
        }

        public static bool OPEN_WITH_CS1000
        {
            get { return Convert.ToBoolean(Convert.ToInt32(Config.AppSettings.Settings["Open_With_CS1000"].Value)); }
            set
            {
                Config.AppSettings.Settings["Open_With_CS1000"].Value = Convert.ToString(Convert.ToInt32(value));
                config.Save(ConfigurationSaveMode.Full);
            }
        }

        /// <summary>
        /// Both 0 and unparsable text fall back to 60, so 0 itself cannot be configured.
        /// </summary>
        public static int TIMER_MAXIMO_POR_BALANZA_REGOCIDA_VENTAS
        {
            get
            {
                int resultado = 0;
                int.TryParse(Convert.ToString(Config.AppSettings.Settings["TiempoMaximoRecogidaVentas"].Value), out resultado);
                if (resultado == 0)
                    resultado = 60;
                return resultado;
            }
        }

        /// <summary>
        /// Uses the same fallback, giving 10 threads.
        /// </summary>
        public static int NUMBER_THREADS
        {
            get
            {
                int resultado = 0;
                int.TryParse(Convert.ToString(Config.AppSettings.Settings["NumberThreads"].Value), out resultado);
                if (resultado == 0)
                    resultado = 10;
                return resultado;
            }
        }

        /// <summary>
        /// Read from the connectionStrings section, not appSettings. A missing entry gives an empty
        /// string instead of throwing.
        /// </summary>
        public static string CONNECTIONSTRING_MASTER
        {
            get
            {
                string resultado = string.Empty;
                if (Config.ConnectionStrings.ConnectionStrings["cnnStringMaster"] != null)
                    resultado = Config.ConnectionStrings.ConnectionStrings["cnnStringMaster"].ConnectionString;
                return resultado;
            }
        }

        /// <summary>
        /// ConvertFromInvariantString parses with the invariant culture, so "1.25" uses a dot
        /// whatever the machine's regional settings. Invalid or missing text throws.
        /// </summary>
        public static double CAMBIODIVISA 
        {
            get
            {
                DoubleConverter converter = new DoubleConverter();
                return (double)converter.ConvertFromInvariantString(Config.AppSettings.Settings["CambioDivisa"].Value);
            }
        }

        /// <summary>
        /// The only appSettings getter that checks for the key first, so a missing key gives 0.
        /// </summary>
        public static int TL710N
        {
            get
            {
                int valor = 0;
                if (Config.AppSettings.Settings["TL710"] != null)
                    int.TryParse(Convert.ToString(Config.AppSettings.Settings["TL710"].Value), out valor);
                return valor;
            }
        }

        /// <summary>
        /// True only when the value parses to exactly 1. The catch turns a missing key, or any
        /// other failure, into false.
        /// </summary>
        public static bool EnviaRecibe
        {
            get
            {
                bool ret = false;
                try
                {
                    int valor = 0;
                    int.TryParse(Convert.ToString(Config.AppSettings.Settings["SendGetUpdates"].Value), out valor);
                    if (valor == 1)
                        ret = true;
                }
                catch
                {
                    ret = false;
                }
                return ret;
            }
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Copies every Picker, Sender and TipoOrigenDestino value back to its key and saves the
        /// whole file once. Numeric values go through the int getters, so a non-numeric field
        /// throws before Save and nothing is written. Passwords are written as held, without the
        /// EncriptarCadena step that PASSWORD's setter uses.
        /// </summary>
        public static void GuardarConfig()
        {
            // After type initialization config is null (see its declaration), so this opens the
            // file. Otherwise the last opened instance is updated and saved.
            if (config == null)
                config = Config;
            // Picker 1
            config.AppSettings.Settings["UPickerServer"].Value = UPDATES_PICKER_DB.Server;
            config.AppSettings.Settings["UPickerDB"].Value = UPDATES_PICKER_DB.Database;
            config.AppSettings.Settings["UPickerUser"].Value = UPDATES_PICKER_DB.UserID;
            config.AppSettings.Settings["UPickerPassword"].Value = UPDATES_PICKER_DB.Password;
            config.AppSettings.Settings["UPickerConnectionTimeOut"].Value = Convert.ToString(UPDATES_PICKER_DB.ConnectionTimeout);
            config.AppSettings.Settings["UPickerPort"].Value = Convert.ToString(UPDATES_PICKER_DB.Port);
            config.AppSettings.Settings["UPickerProvider"].Value = Convert.ToString(UPDATES_PICKER_DB.Provider);
            config.AppSettings.Settings["UPickerInterval"].Value = Convert.ToString(UPDATES_PICKER_DB.IntervaloTiempo);

            // Picker 2
            config.AppSettings.Settings["TPickerServer"].Value = TICKETS_PICKER_DB.Server;
            config.AppSettings.Settings["TPickerDB"].Value = TICKETS_PICKER_DB.Database;
            config.AppSettings.Settings["TPickerUser"].Value = TICKETS_PICKER_DB.UserID;
            config.AppSettings.Settings["TPickerPassword"].Value = TICKETS_PICKER_DB.Password;
            config.AppSettings.Settings["TPickerConnectionTimeOut"].Value = Convert.ToString(TICKETS_PICKER_DB.ConnectionTimeout);
            config.AppSettings.Settings["TPickerPort"].Value = Convert.ToString(TICKETS_PICKER_DB.Port);
            config.AppSettings.Settings["TPickerProvider"].Value = Convert.ToString(TICKETS_PICKER_DB.Provider);
            config.AppSettings.Settings["TPickerInterval"].Value = Convert.ToString(TICKETS_PICKER_DB.IntervaloTiempo);

            // Sender 1
            config.AppSettings.Settings["USenderServer"].Value = UPDATES_SENDER_DB.Server;
            config.AppSettings.Settings["USenderDB"].Value = UPDATES_SENDER_DB.Database;
            config.AppSettings.Settings["USenderUser"].Value = UPDATES_SENDER_DB.UserID;
            config.AppSettings.Settings["USenderPassword"].Value = UPDATES_SENDER_DB.Password;
            config.AppSettings.Settings["USenderConnectionTimeOut"].Value = Convert.ToString(UPDATES_SENDER_DB.ConnectionTimeout);
            config.AppSettings.Settings["USenderPort"].Value = Convert.ToString(UPDATES_SENDER_DB.Port);
            config.AppSettings.Settings["USenderProvider"].Value = Convert.ToString(UPDATES_SENDER_DB.Provider);
            config.AppSettings.Settings["USenderNIntentos"].Value = Convert.ToString(UPDATES_SENDER_DB.NMaxIntentosTran);
            config.AppSettings.Settings["USenderInterval"].Value = Convert.ToString(UPDATES_SENDER_DB.IntervaloTiempo);

            // Sender 2
            config.AppSettings.Settings["TSenderServer"].Value = TICKETS_SENDER_DB.Server;
            config.AppSettings.Settings["TSenderDB"].Value = TICKETS_SENDER_DB.Database;
            config.AppSettings.Settings["TSenderUser"].Value = TICKETS_SENDER_DB.UserID;
            config.AppSettings.Settings["TSenderPassword"].Value = TICKETS_SENDER_DB.Password;
            config.AppSettings.Settings["TSenderConnectionTimeOut"].Value = Convert.ToString(TICKETS_SENDER_DB.ConnectionTimeout);
            config.AppSettings.Settings["TSenderPort"].Value = Convert.ToString(TICKETS_SENDER_DB.Port);
            config.AppSettings.Settings["TSenderProvider"].Value = Convert.ToString(TICKETS_SENDER_DB.Provider);
            config.AppSettings.Settings["TSenderNIntentos"].Value = Convert.ToString(TICKETS_SENDER_DB.NMaxIntentosTran);
            config.AppSettings.Settings["TSenderInterval"].Value = Convert.ToString(TICKETS_SENDER_DB.IntervaloTiempo);

            // TipoOrigenDestino 1
            config.AppSettings.Settings["UOrigen"].Value = UPDATES_TIPO_ORIGEN_DESTINO.Origen;
            config.AppSettings.Settings["UDestino"].Value = UPDATES_TIPO_ORIGEN_DESTINO.Destino;

            // TipoOrigenDestino 2
            config.AppSettings.Settings["TOrigen"].Value = TICKETS_TIPO_ORIGEN_DESTINO.Origen;
            config.AppSettings.Settings["TDestino"].Value = TICKETS_TIPO_ORIGEN_DESTINO.Destino;

            // Guardar las configuraciones
            config.Save(ConfigurationSaveMode.Full);
        }

        /// <summary>
        /// Walks down the hierarchy, where -1 means the level is absent. With IdEmpresa 3: IdTienda
        /// -1 gives Enterprise; IdTienda 5 with IdMaestra -1 gives Shop; IdMaestra 2 with IdEsclava
        /// -1 gives Master; IdEsclava 7 gives Slave. IdEmpresa -1, or IdEsclava 0 or below -1,
        /// gives None. Each ID read reopens the file.
        /// </summary>
        public static IDENTIDAD ObtenerIdentidad()
        {
            IDENTIDAD Identidad = IDENTIDAD.None;
            if (ID_EMPRESA != -1)
            {
                if (ID_TIENDA == -1)
                    Identidad = IDENTIDAD.Enterprise;
                else if (ID_MAESTRA == -1)
                    Identidad = IDENTIDAD.Shop;
                else if (ID_ESCLAVA == -1)
                    Identidad = IDENTIDAD.Master;
                else if (ID_ESCLAVA > 0)
                    Identidad = IDENTIDAD.Slave;
            }
            return Identidad;
        }
        #endregion

        #region Conexiones a BBDD
        static IDbConnection conexionUTransac = null;
        public static IDbConnection CONEXION_UTRANSAC
        {
            get
            {
                // When DatosComunes.DFS is true no connection is created, and the cached value is
                // returned as is; it stays null unless it was made earlier.
                if (!DatosComunes.DFS)
                    conexionUTransac = AccesoDatosGenerico.CreateConnection(conexionUTransac, UPDATES_SENDER_DB.CadenaConexion, true);
                return conexionUTransac;
            }
        }

        static IDbConnection conexionTTransac = null;
        public static IDbConnection CONEXION_TTRANSAC
        {
            get
            {
                if (!DatosComunes.DFS)
                    conexionTTransac = AccesoDatosGenerico.CreateConnection(conexionTTransac, TICKETS_SENDER_DB.CadenaConexion, true);
                return conexionTTransac;
            }
        }

        /// <summary>
        /// Built from the updates picker connection string but kept in its own field, and reset
        /// only by ResetarConexionFPicker.
        /// </summary>
        static IDbConnection conexionFicheros = null;
        public static IDbConnection CONEXION_FICHEROS
        {
            get
            {
                conexionFicheros = AccesoDatosGenerico.CreateConnection(conexionFicheros, UPDATES_PICKER_DB.CadenaConexion, true);
                return conexionFicheros;
            }
        }

        /// <summary>
        /// Declared after the Picker and Sender fields, whose constructors already set it through
        /// Config. When type initialization reaches this line it sets config back to null;
        /// GuardarConfig's null check covers that state.
        /// </summary>
        static System.Configuration.Configuration config = null;
        #endregion

        #region Metodos

        /// <summary>
        /// Releases all five cached connections, so each getter afterwards passes null to
        /// CreateConnection.
        /// </summary>
        public static void CerrarConexiones()
        {
            ResetarConexionUPicker();
            ResetarConexionUTransac();
            ResetarConexionTPicker();
            ResetarConexionTTransac();
            ResetarConexionFPicker();
        }

        /// <summary>
        /// Closes the connection only when its state is not Closed (0), disposes it, then clears
        /// the field so the next CONEXION_UPICKER get starts from null. The other Resetar methods
        /// follow the same steps for their own fields.
        /// </summary>
        public static void ResetarConexionUPicker()
        {
            if (conexionUPicker != null)
            {
                if (conexionUPicker.State != 0)
                    conexionUPicker.Close();
                conexionUPicker.Dispose();
                conexionUPicker = null;
            }
        }

        public static void ResetarConexionUTransac()
        {
            if (conexionUTransac != null)
            {
                if (conexionUTransac.State != 0)
                    conexionUTransac.Close();
                conexionUTransac.Dispose();
                conexionUTransac = null;
            }
        }

        public static void ResetarConexionTPicker()
        {
            if (conexionTPicker != null)
            {
                if (conexionTPicker.State != 0)
                    conexionTPicker.Close();
                conexionTPicker.Dispose();
                conexionTPicker = null;
            }
        }

        public static void ResetarConexionTTransac()
        {
            if (conexionTTransac != null)
            {
                if (conexionTTransac.State != 0)
                    conexionTTransac.Close();
                conexionTTransac.Dispose();
                conexionTTransac = null;
            }
        }

        public static void ResetarConexionFPicker()
        {
            if (conexionFicheros != null)
            {
                if (conexionFicheros.State != 0)
                    conexionFicheros.Close();
                conexionFicheros.Dispose();
                conexionFicheros = null;
            }
        }
        #endregion
    }
}
