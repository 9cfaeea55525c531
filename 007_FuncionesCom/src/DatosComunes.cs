using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;
using System.Threading;

using System.Net.Sockets;
using System.Net;
using System.Net.NetworkInformation;


using System.Runtime.InteropServices;
using MySql.Data.MySqlClient;
using Microsoft.Win32;
using System.Diagnostics;
using System.Security.Cryptography;

namespace FuncionesCom
{
    public static class DatosComunes
    {
        #region Const, Enum y Delegados

        public const string USUARIO = "Comunicaciones";

        public const string OPERACION_ALTA = "A";
        public const string OPERACION_MODIFICACION = "M";
        public const string OPERACION_BAJA = "B";

        private const string PATH_TICKETS = "Sales_Files\\Tickets\\";
        private const string PATH_TICKETS_TMP = "Sales_Files\\Tickets_tmp\\";
        private const string PATH_LATEST = "Sales_Files\\Latest\\";
        private const string PATH_TICKETS_PROCESADOS = "Sales_Files\\Tickets_procesados\\";
        private const string PATH_TICKETS_ERR = "Sales_Files\\Tickets_err\\";

        static private bool grabarFicheroControlBeltalix = false;
        static private string pathFicheroControlBeltalix = String.Empty;
        static private string pathFicheroResultRGI = String.Empty;
        static private string nombreFicheroIntegracion = String.Empty;

        static private bool bDFS = false;

        static private int iNumDecimalesImporte = -1;
        static private int iNumDecimalesPeso = -1;
        static private string sDivisa = string.Empty;

        static private bool bPcChino = false;

        #endregion

        #region Estructuras

        static private DataTable dtLC = null;
        static private DataTable dtSysTipo = null;

        //GuardaDatArticuosEanScaner
        static bool bDatArticuloEanScannerBuscado = false;
        static bool bExisteDatArticuloEanScanner = false;

        //GuardaDatTarifa
        static bool bDatTarifaBuscado = false;
        static bool bExisteDatTarifa = false;

        //GuardaDatPublicidadAlfanumerica
        static bool bDatPublicidadAlfanumericaBuscado = false;
        static bool bExisteDatPublicidadAlfanumerica = false;

        //GuardaDatPublicidadGrafica
        static bool bDatPublicidadGraficaBuscado = false;
        static bool bExisteDatPublicidadGrafica = false;

        //GuardaDatPublicidadGraficaSimple
        static bool bDatPublicidadGraficaSimpleBuscado = false;
        static bool bExisteDatPublicidadGraficaSimple = false;

        //GuardaDatTaras
        static bool bDatTarasBuscado = false;
        static bool bExisteDatTaras = false;

        //GuardaDatLogos
        static bool bDatLogosBuscado = false;
        static bool bExisteDatLogos = false;

        //GuardaDatLogosArticulo
        static bool bDatLogosColorBuscado = false;
        static bool bExisteDatLogosColor = false;

        //GuardaDatPuntosFidelidad
        static bool bDatPuntosFidelidadBuscado = false;
        static bool bExisteDatPuntosFidelidad = false;

        //GuardaDatTipo
        static bool bDatTipoBuscado = false;
        static bool bExisteDatTipo = false;

        //GuardaSysBalanza
        static bool bSysBalanzaBuscado = false;
        static bool bExisteSysBalanza = false;

        //GuardaDatOrdenes
        static bool bSysComOrdenesBuscado = false;
        static bool bExisteSysComOrdenes = false;

        //GuardaDatFamilia
        static bool bDatFamiliaBuscado = false;
        static bool bExisteDatFamilia = false;

        //GuardaDatSubFamilia
        static bool bDatSubFamiliaBuscado = false;
        static bool bExisteDatSubFamilia = false;

        //GuardaDatDepartamento
        static bool bDatDepartamentoBuscado = false;
        static bool bExisteDatDepartamento = false;

        //GuardaDatConfiguracion
        static bool bDatConfiguracionBuscado = false;
        static bool bExisteDatConfiguracion = false;

        //GuardaUnicodeToLC
        static bool bSysUnicodeToLCBuscado = false;
        static bool bExisteSysUnicodeToLC = false;

        //GuardaDatBalanzasSecciones
        static bool bDatBalanzasSeccionesBuscado = false;
        static bool bExisteDatBalanzasSecciones = false;
        //GuardaDatGrupoCabeceras
        static bool bDatGrupoCabecerasBuscado = false;
        static bool bExisteDatGrupoCabeceras = false;

        //GuardaDatAvisosEmail
        static bool bDatAvisosEmailBuscado = false;
        static bool bExisteDatAvisosEmail = false;

        //GuardaDatArticulosTeclasDirectas
        static bool bDatArticulosTeclasDirectasBuscado = false;
        static bool bExisteDatArticulosTeclasDirectas = false;

        //GuardaDatBalanzasGruposVendedores
        static bool bDatBalanzasGruposVendedoresBuscado = false;
        static bool bExisteDatBalanzasGruposVendedores = false;

        //GuardaDatReceta
        static bool bDatRecetaBuscado = false;
        static bool bExisteDatReceta = false;

        //GuardaDatMacro
        static bool bDatMacroBuscado = false;
        static bool bExisteDatMacro = false;

        //GuardaDatNutricionalesPreguntas
        static bool bDatNutricionalesPreguntasBuscado = false;
        static bool bExisteDatNutricionalesPregunta = false;

        //GuardaDatNumeroTicket
        static bool bDatNumeroTicketBuscado = false;
        static bool bExisteDatNumeroTicket = false;

        //GuardaDatBalanzasLotes
        static bool bDatBalanzasLotesBuscado = false;
        static bool bExisteDatBalanzasLotes = false;

        //GuardaDatBalanzasClientes
        static bool bDatBalanzasClientesBuscado = false;
        static bool bExisteDatBalanzasClientes = false;

        //GuardaDatOfertasTemporales
        static bool bDatOfertasTemporalesBuscado = false;
        static bool bExisteDatOfertasTemporales = false;

        //GuardaDatPlantilla
        static bool bExisteDatPlantilla = false;
        static bool bDatPlantilla = false;

        //GuardaDatBalanza
        static bool bExisteDatBalanza = false;
        static bool bDatBalanza = false;

        //GuardaDatEmpresa
        static bool bExisteDatEmpresa = false;
        static bool bDatEmpresa = false;

        //GuardaDatTienda
        static bool bExisteDatTienda = false;
        static bool bDatTienda = false;

        //GuardaDatTextoExtendido
        static bool bExisteDatTextoExtendido = false;
        static bool bDatTextoExtendido = false;

        //GuardaDatTablaAlergenos
        static bool bExisteDatTablaAlergenos = false;
        static bool bDatTablaAlergenosBuscado = false;

        static IDbConnection conConsulta = null;
        #endregion

        public static bool DFS
        {
            get { return bDFS; }
            set { bDFS = value; }
        }

        /// <summary>
        /// Set by the programs of the LANLAREL flavour: sales logs and inventory files per ticket.
        /// </summary>
        public static bool LANLAREL { get; set; }

        /// <summary>
        /// Decimals of the unit weight read from a sale line.
        /// </summary>
        public enum DecimalesPesadoUnitario { DECIMALES_0 = 0 }

        public static bool CulturaPersa
        {
            get
            {
                if (Thread.CurrentThread.CurrentUICulture.Name.Equals("fa"))
                    return true;
                else
                    return false;
            }
        }

        public static int NumeroDecimalesImporte
        {
            get
            {
                if (iNumDecimalesImporte == -1)
                    iNumDecimalesImporte = ObtenerDecimalesImporte();

                return iNumDecimalesImporte;
            }
        }

        public static int NumeroDecimalesPeso
        {
            get
            {
                if (iNumDecimalesPeso == -1)
                    iNumDecimalesPeso = ObtenerDecimalesPeso();

                return iNumDecimalesPeso;
            }
        }

        public static string Divisa
        {
            get
            {
                if (string.IsNullOrEmpty(sDivisa))
                    sDivisa = ObtenerDivisa();

                return sDivisa;
            }
        }

        public static string NOMBRE_APP
        {
            get
            {
                return Traduccion.ObtenerTraduccion("_comunicaciones");
            }
        }

        public static bool PC_CHINO
        {
            get { return bPcChino; }
            set { bPcChino = value; }
        }

        public static DataTable DtLC
        {
            get
            {
                if (dtLC == null)
                    dtLC = AccesoDatosGenerico.EjecutaQuery(ConfiguracionApp.CONEXION_UPICKER, "SELECT Unicode, LC FROM sys_UnicodeToLC").Tables[0];

                return dtLC;
            }
        }

        public static DataTable DtSysTipo
        {
            get
            {
                if (dtSysTipo == null)
                    dtSysTipo = AccesoDatosGenerico.EjecutaQuery(ConfiguracionApp.CONEXION_UPICKER, "SELECT IdTipo, Valor FROM sys_tipo").Tables[0];

                return dtSysTipo;
            }
        }

        static public string PathFicheroControlBeltalix
        {
            get { return DatosComunes.pathFicheroControlBeltalix; }
            set { DatosComunes.pathFicheroControlBeltalix = value; }
        }

        static public bool GrabarFicheroControlBeltalix
        {
            get { return DatosComunes.grabarFicheroControlBeltalix; }
            set { DatosComunes.grabarFicheroControlBeltalix = value; }
        }

        public static string Path_Tickets
        {
            get
            {
                return ObtenerRutaPadre() + PATH_TICKETS;
            }
        }

        public static string Path_Tickets_tmp
        {
            get
            {
                return ObtenerRutaPadre() + PATH_TICKETS_TMP;
            }
        }

        public static string Path_Latest
        {
            get
            {
                return ObtenerRutaPadre() + PATH_LATEST;
            }
        }
        public static string Path_Tickets_Procesados
        {
            get
            {
                return ObtenerRutaPadre() + PATH_TICKETS_PROCESADOS;
            }
        }

        public static string Path_Tickets_Err
        {
            get
            {
                return ObtenerRutaPadre() + PATH_TICKETS_ERR;
            }
        }

        #region Privados

        private static int ObtenerDecimalesImporte()
        {
            int iNumDecimales = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalDigits;
            if (!DFS)
            {
                string path;
                string fichero = String.Empty;
                RegistryKey localMachineView = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\POSfor.NET\ControlAssemblies\");
                if (localMachineView != null)
                {
                    object keyValObj = localMachineView.GetValue("DIBALPOSforNET");
                    if (keyValObj != null)
                        path = Convert.ToString(keyValObj);
                    else
                        path = String.Empty;

                    localMachineView.Close();
                    if (!string.IsNullOrEmpty(path) && path[path.Length - 1] != '\\')
                        path += @"\";
                    path += "DALBEBEX.POSforNETDevices.dll.config";

                    if (File.Exists(path))
                    {
                        fichero = ObtenerParametroXML("pathTestAjuste", "configuration/appSettings", path);
                        fichero += @"\protectedscale.xml";
                        if (File.Exists(fichero))
                        {
                            path = ObtenerParametroXML("numberdecimalprice", "Parameters/Device[@key=\"Weight\"]", fichero);
                            if (!string.IsNullOrEmpty(path))
                            {
                                iNumDecimales = Convert.ToInt16(path);
                            }
                        }
                    }
                }
            }
            return iNumDecimales;
        }

        private static int ObtenerDecimalesPeso()
        {
            int iNumDecimales = 3;
            if (!DFS)
            {
                string path;
                string fichero = String.Empty;
                RegistryKey localMachineView = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\POSfor.NET\ControlAssemblies\");
                if (localMachineView != null)
                {

                    object keyValObj = localMachineView.GetValue("DIBALPOSforNET");
                    if (keyValObj != null)
                        path = Convert.ToString(keyValObj);
                    else
                        path = String.Empty;

                    localMachineView.Close();
                    if (!string.IsNullOrEmpty(path) && path[path.Length - 1] != '\\')
                        path += @"\";
                    path += "DALBEBEX.POSforNETDevices.dll.config";

                    if (File.Exists(path))
                    {
                        fichero = ObtenerParametroXML("pathTestAjuste", "configuration/appSettings", path);
                        fichero += @"\protectedscale.xml";
                        if (File.Exists(fichero))
                        {
                            path = ObtenerParametroXML("decimalshow", "Parameters/Device[@key=\"Weight\"]", fichero);
                            if (!string.IsNullOrEmpty(path))
                            {
                                iNumDecimales = Convert.ToInt16(path);
                            }
                        }
                    }
                }
            }
            return iNumDecimales;
        }

        private static string ObtenerDivisa()
        {
            string sDivisa = CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol;

            string path;
            string fichero = String.Empty;
            RegistryKey localMachineView = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\POSfor.NET\ControlAssemblies\");
            if (localMachineView != null)
            {

                object keyValObj = localMachineView.GetValue("DIBALPOSforNET");
                if (keyValObj != null)
                    path = Convert.ToString(keyValObj);
                else
                    path = String.Empty;

                localMachineView.Close();
                if (!string.IsNullOrEmpty(path) && path[path.Length - 1] != '\\')
                    path += @"\";
                path += "DALBEBEX.POSforNETDevices.dll.config";

                if (File.Exists(path))
                {
                    fichero = ObtenerParametroXML("pathTestAjuste", "configuration/appSettings", path);
                    fichero += @"\protectedscale.xml";
                    if (File.Exists(fichero))
                    {
                        path = ObtenerParametroXML("currency", "Parameters/Device[@key=\"Weight\"]", fichero);
                        if (!string.IsNullOrEmpty(path))
                        {
                            sDivisa = path;
                        }
                    }
                }
            }

            return sDivisa;
        }

        private static string ObtenerParametroXML(string nombre, string espacioNombre, string path)
        {
            string value = string.Empty;

            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.Load(path);
            XmlNode nodep = xmlDocument.SelectSingleNode(espacioNombre + "/add[@key=\"" + nombre + "\"]");
            if (nodep != null)
            {
                value = nodep.Attributes["value"].InnerText;
            }

            return value;
        }

        private static string ObtenerRutaPadre()
        {
            string ruta = Application.StartupPath;

            string[] carpetas = ruta.Split('\\', '/');
            ruta = string.Empty;
            for (int i = 0; i < carpetas.Length - 1; i++)
            {
                ruta += carpetas[i] + @"\";
            }

            return ruta;
        }

        private static string EscaparCadenaSql(string valor)
        {
            if (valor == null)
                return valor;

            return valor.Replace("\\", "\\\\").Replace("'", "''");
        }

        #endregion

        public static string ObtenerVersionBD(IDbConnection conexion, LogApp log)
        {
            try
            {
                string query = "select Version from sys_version";
                return Convert.ToString(AccesoDatosGenerico.EjecutaScalar(conexion, query));
            }
            catch (Exception ex)
            {
                log.GuardaLog("Function: ObtenerVersionBD --> " + ex.Message, ex.StackTrace);
                return String.Empty;
            }
        }

        public static bool IsValidIP(string ip)
        {
            int cont;
            var dir = new Int32[4];
            var split = ip.Split('.');

            // If ip address does not have 4 values seperated by '.'  
            if (split.Length != 4)
            {
                return false;
            }

            // check if parts of ip addresses are numeric 
            if (split.Length == 4)
            {
                for (cont = 0; cont <= 3; cont++)
                {
                    try
                    {
                        dir[cont] = int.Parse(split[cont]);
                    }
                    catch
                    {
                        return false;
                    }
                }

                //Check that parts are in range 0--255

                for (cont = 0; cont <= 3; cont++)
                {
                    if ((dir[cont] < 0) || (dir[cont] > 255))
                    {
                        return false;
                    }
                }
            }

            //Otherwise 
            return true;
        }

        public static void QuitarImagenesTreeNode(TreeNode oNodo)
        {
            oNodo.ImageIndex = 0;
            oNodo.SelectedImageIndex = 0;
            if (oNodo.Text.Contains(Traduccion.ObtenerTraduccion("_noConexion")))
            {
                oNodo.Text = oNodo.Text.Replace(" (" + Traduccion.ObtenerTraduccion("_noConexion") + ")", string.Empty);
            }

            IEnumerator oListaNodos = oNodo.Nodes.GetEnumerator();
            while (oListaNodos.MoveNext())
            {
                QuitarImagenesTreeNode((TreeNode)oListaNodos.Current);
            }
        }

        /// <summary>
        /// Comprueba si ambas bases de datos son la misma para evitar ciclo infinito
        /// </summary>
        /// <param name="sConnectionStringOrigen">Cadena de conexión origen</param>
        /// <param name="sConnectionStringDestino">Cadena de conexión destino</param>
        /// <returns></returns>
        public static bool MismoDestino(string sConnectionStringOrigen, string sConnectionStringDestino)
        {
            CadenaConexion cOrigen = new CadenaConexion(sConnectionStringOrigen);
            CadenaConexion cDestino = new CadenaConexion(sConnectionStringDestino);

            //Obtener mi IP
            IPAddress[] addrs = Dns.GetHostAddresses(Dns.GetHostName());
            string ipLocal = string.Empty;
            for (int i = 0; i < addrs.Length; i++)
            {
                if (IsValidIP(addrs[i].ToString()))
                {
                    ipLocal = addrs[i].ToString();
                    break;
                }
            }

            string ipOrigen;
            if (cOrigen.Servidor.ToLower() == "localhost" && !string.IsNullOrEmpty(ipLocal))
                ipOrigen = ipLocal;
            else
                ipOrigen = cOrigen.Servidor;

            string ipDestino;
            if (cDestino.Servidor.ToLower() == "localhost" && !string.IsNullOrEmpty(ipLocal))
                ipDestino = ipLocal;
            else
                ipDestino = cDestino.Servidor;

            bool bMismoDestino = false;
            if (ipOrigen.Trim() == ipDestino.Trim() && cOrigen.BaseDatos.ToLower() == cDestino.BaseDatos.ToLower() && cOrigen.Puerto == cDestino.Puerto)
                bMismoDestino = true;

            return bMismoDestino;
        }

        public static ConfiguracionApp.IDENTIDAD ConvertirStringEnIdentidad(string sIdentidad)
        {
            ConfiguracionApp.IDENTIDAD eIdentidad;
            switch (sIdentidad)
            {
                case "Enterprise":
                    eIdentidad = ConfiguracionApp.IDENTIDAD.Enterprise;
                    break;
                case "Shop":
                    eIdentidad = ConfiguracionApp.IDENTIDAD.Shop;
                    break;
                case "Master":
                    eIdentidad = ConfiguracionApp.IDENTIDAD.Master;
                    break;
                case "Slave":
                    eIdentidad = ConfiguracionApp.IDENTIDAD.Slave;
                    break;
                default:
                    eIdentidad = ConfiguracionApp.IDENTIDAD.None;
                    break;
            }
            return eIdentidad;
        }

        [DllImport("user32.dll")]
        private static extern bool ShowWindow(IntPtr hWnd, WindowShowStyle nCmdShow);

        /// <summary>
        /// Enumeration of the different ways of showing a window using
        /// ShowWindow
        /// </summary>
        public enum WindowShowStyle : uint
        {
            /// <summary>Hides the window and activates another window.</summary>
            /// <remarks>See SW_HIDE</remarks>
            Hide = 0,
            /// <summary>Activates and displays a window. If the window is minimized
            /// or maximized, the system restores it to its original size and
            /// position. An application should specify this flag when displaying
            /// the window for the first time.</summary>
            /// <remarks>See SW_SHOWNORMAL</remarks>
            ShowNormal = 1,
            /// <summary>Activates the window and displays it as a minimized window.</summary>
            /// <remarks>See SW_SHOWMINIMIZED</remarks>
            ShowMinimized = 2,
            /// <summary>Activates the window and displays it as a maximized window.</summary>
            /// <remarks>See SW_SHOWMAXIMIZED</remarks>
            ShowMaximized = 3,
            /// <summary>Maximizes the specified window.</summary>
            /// <remarks>See SW_MAXIMIZE</remarks>
            Maximize = 3,
            /// <summary>Displays a window in its most recent size and position.
            /// This value is similar to "ShowNormal", except the window is not
            /// actived.</summary>
            /// <remarks>See SW_SHOWNOACTIVATE</remarks>
            ShowNormalNoActivate = 4,
            /// <summary>Activates the window and displays it in its current size
            /// and position.</summary>
            /// <remarks>See SW_SHOW</remarks>
            Show = 5,
            /// <summary>Minimizes the specified window and activates the next
            /// top-level window in the Z order.</summary>
            /// <remarks>See SW_MINIMIZE</remarks>
            Minimize = 6,
            /// <summary>Displays the window as a minimized window. This value is
            /// similar to "ShowMinimized", except the window is not activated.</summary>
            /// <remarks>See SW_SHOWMINNOACTIVE</remarks>
            ShowMinNoActivate = 7,
            /// <summary>Displays the window in its current size and position. This
            /// value is similar to "Show", except the window is not activated.</summary>
            /// <remarks>See SW_SHOWNA</remarks>
            ShowNoActivate = 8,
            /// <summary>Activates and displays the window. If the window is
            /// minimized or maximized, the system restores it to its original size
            /// and position. An application should specify this flag when restoring
            /// a minimized window.</summary>
            /// <remarks>See SW_RESTORE</remarks>
            Restore = 9,
            /// <summary>Sets the show state based on the SW_* value specified in the
            /// STARTUPINFO structure passed to the CreateProcess function by the
            /// program that started the application.</summary>
            /// <remarks>See SW_SHOWDEFAULT</remarks>
            ShowDefault = 10,
            /// <summary>Windows 2000/XP: Minimizes a window, even if the thread
            /// that owns the window is hung. This flag should only be used when
            /// minimizing windows from a different thread.</summary>
            /// <remarks>See SW_FORCEMINIMIZE</remarks>
            ForceMinimized = 11
        }

        public static void CambiarVisibilidadVentana(IntPtr hWnd, WindowShowStyle nCmdShow)
        {
            ShowWindow(hWnd, nCmdShow);
        }

        public static void AbrirTeclado()
        {
            string ruta = ConfiguracionApp.RUTA_TECLADO;
            FileInfo fileTeclado = new FileInfo(ruta);

            if (fileTeclado.Exists)
            {
                if (Path.GetFileNameWithoutExtension(fileTeclado.Name).Equals("TouchScreenKeyboard"))
                {
                    Process[] tmpProcess = Process.GetProcessesByName("TouchScreenKeyboard");
                    if (tmpProcess != null)
                    {
                        foreach (Process p in tmpProcess)
                        {
                            p.Kill();
                        }
                    }
                    Process.Start(ruta);
                    return;
                }
                
                Process[] procesosOsk = Process.GetProcessesByName(Path.GetFileNameWithoutExtension(fileTeclado.Name));
                if (procesosOsk.Length > 0)
                {
                    CambiarVisibilidadVentana(procesosOsk[0].MainWindowHandle, WindowShowStyle.Restore);
                }
                else
                {
                    Process p = Process.Start(ruta);
                    if (p.ProcessName.Equals("OskDalbebex"))
                    {
                        while (p.MainWindowTitle.Equals(string.Empty))
                        {
                            p.Refresh();
                            System.Threading.Thread.Sleep(1);

                            if (p.HasExited)
                                break;
                        }
                        CambiarVisibilidadVentana(p.MainWindowHandle, WindowShowStyle.Restore);
                    }
                }
            }
        }

        public static bool TestearConexion(string sIP)
        {
            bool respuesta = true;
            try
            {
                Ping p = new Ping();

                if (p.Send(sIP, 2000).Status != IPStatus.Success && p.Send(sIP, 2000).Status != IPStatus.Success)
                    respuesta = false;
            }
            catch (SocketException ex)
            {
                respuesta = false;
            }
            catch (TimeoutException ex)
            {
                respuesta = false;
            }
            catch (Exception ex)
            {
                respuesta = false;
            }
            return respuesta;
        }

        public static bool TestearConexion(string sIP, int iPuerto)
        {
            bool respuesta = TestearConexion(sIP);
            if (respuesta && iPuerto > 0)
            {
                try
                {
                    TimeOutSocket tos = new TimeOutSocket();
                    TcpClient tc = tos.Connect(sIP, iPuerto, 3000);
                    if (tc == null)
                    {
                        respuesta = false;
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(100);
                        tc.Close();
                        respuesta = true;
                    }
                }
                catch (SocketException ex)
                {
                    respuesta = false;
                }
                catch (TimeoutException ex)
                {
                    respuesta = false;
                }
                catch (Exception ex)
                {
                    respuesta = false;
                }
            }
            return respuesta;
        }

        public static string EncriptarCadena(string sCadenaOriginal)
        {
            string textoEncriptado = string.Empty;
            if (!string.IsNullOrEmpty(sCadenaOriginal))
            {
                // Set encryption settings
                var bVectorInicializacion = Encoding.ASCII.GetBytes("1234567890123456");
                var bSalt = Encoding.ASCII.GetBytes("123456789");
                var bTextoClaro = Encoding.UTF8.GetBytes(sCadenaOriginal);

                // Generate password, make sure you use the same settings as when encrypting!
                var passwordDeriveBytes = new PasswordDeriveBytes("123456789", bSalt, "SHA1", 5);
                var bClaveEncriptacion = passwordDeriveBytes.GetBytes(32);
                var symmetricManagerAes = new RijndaelManaged { Mode = CipherMode.CBC };
                var transform = symmetricManagerAes.CreateEncryptor(bClaveEncriptacion, bVectorInicializacion);
                var ms = new MemoryStream();
                var cs = new CryptoStream(ms, transform, CryptoStreamMode.Write);
                cs.Write(bTextoClaro, 0, bTextoClaro.Length);
                cs.FlushFinalBlock();

                var textoEncriptadoBytes = ms.ToArray();
                ms.Close();
                cs.Close();

                textoEncriptado = Convert.ToBase64String(textoEncriptadoBytes);
            }

            return textoEncriptado;
        }

        public static string DesencriptarCadena(string sCadenaEncriptada)
        {
            string textoDesencriptado = string.Empty;
            if (!string.IsNullOrEmpty(sCadenaEncriptada))
            {
                // Set encryption settings, make sure you to use the same settings as when encrypting!
                var bVectorInicializacion = Encoding.ASCII.GetBytes("1234567890123456");
                var bSalt = Encoding.ASCII.GetBytes("123456789");
                var bTextoEncriptado = Convert.FromBase64String(sCadenaEncriptada);

                // Generate password
                var passwordDeriveBytes = new PasswordDeriveBytes("123456789", bSalt, "SHA1", 5);
                var bClaveEncriptacion = passwordDeriveBytes.GetBytes(32);
                var symmetricManagerAes = new RijndaelManaged { Mode = CipherMode.CBC };
                var transform = symmetricManagerAes.CreateDecryptor(bClaveEncriptacion, bVectorInicializacion);
                var ms = new MemoryStream(bTextoEncriptado);
                var cs = new CryptoStream(ms, transform, CryptoStreamMode.Read);
                var textoEncriptoByte = new byte[bTextoEncriptado.Length];
                var lengthDecripted = cs.Read(textoEncriptoByte, 0, textoEncriptoByte.Length);
                ms.Close();
                cs.Close();

                textoDesencriptado = Encoding.UTF8.GetString(textoEncriptoByte, 0, lengthDecripted);
            }

            return textoDesencriptado;
        }

        public static bool ObtenerConservarTransaccionesErroneas()
        {
            bool bConserva = true;
            try
            {
                string configPath = Application.StartupPath + @"\config\config.xml";

                if (File.Exists(configPath))
                {
                    ConfigAplicacion config = ConfigAplicacion.Cargar(configPath);

                    bConserva = config.ConservarTransaccionesErroneas;
                }
            }
            catch { }

            return bConserva;
        }

        public static int ObtenerNumDiasBorradoTransacciones()
        {
            int NumDiasBorrarTransacciones = 2;

            try
            {
                string configPath = Application.StartupPath + @"\config\config.xml";

                if (File.Exists(configPath))
                {
                    ConfigAplicacion config = ConfigAplicacion.Cargar(configPath);
                    if (config.NumDiasBorrarTransacciones == null)
                        NumDiasBorrarTransacciones = 2;
                    else
                        int.TryParse(config.NumDiasBorrarTransacciones, out NumDiasBorrarTransacciones);
                }
            }
            catch (Exception ex)
            {
            }

            return NumDiasBorrarTransacciones;
        }

        public static void BorrarTransaccionesAntiguas(int iNumDias, bool conservarErroneas, IDbConnection oConexionTransacciones, IDbConnection oConexionDatos, LogApp oLog)
        {
            DateTime FechaBorrado = DateTime.Now.AddDays(-iNumDias);

            //Borrar Transacciones
            string query = string.Empty;
            if (conservarErroneas)
                query = "Enviado = 1 and ";

            query = "delete from dat_transacciones where " + query + "Fecha<'" + FechaBorrado.ToString("yyyy-MM-dd-HH-mm-ss") + "'";
            object result = AccesoDatosGenerico.EjecutaNonQuery(oConexionTransacciones, query);

            //Borrar Ticket Transacciones
            query = string.Empty;
            if (conservarErroneas)
                query = "Enviado = 1 and ";

            query = "delete from dat_tick_transacciones where " + query + "Fecha<'" + FechaBorrado.ToString("yyyy-MM-dd-HH-mm-ss") + "'";
            result = AccesoDatosGenerico.EjecutaNonQuery(oConexionTransacciones, query);

            //Borrar Ordenes
            query = string.Empty;
            if (conservarErroneas)
                query = "Enviado=1 and Realizado=1 and ";

            query = "delete from sys_com_ordenes where " + query + "Fecha<'" + FechaBorrado.ToString("yyyy-MM-dd-HH-mm-ss") + "'";
            result = AccesoDatosGenerico.EjecutaNonQuery(oConexionDatos, query);

            //Borrar Ficheros
            query = string.Empty;
            if (conservarErroneas)
                query = "Enviado=1 and Creado=1 and ";

            query = "delete from sys_com_ficheros where " + query + "Fecha<'" + FechaBorrado.ToString("yyyy-MM-dd-HH-mm-ss") + "'";
            result = AccesoDatosGenerico.EjecutaNonQuery(oConexionDatos, query);
        }

        public enum TipoEAN { EAN8, EAN13 };

        public static string ObtenerCodigoControlEAN(TipoEAN tipo, string CodigoEAN)
        {
            int Cont = 0;
            int Suma = 0;
            string Codigo = "";

            switch (tipo)
            {
                case TipoEAN.EAN8: Cont = 3;
                    break;
                case TipoEAN.EAN13: Cont = 1;
                    break;
            }
            for (int i = 0; i < CodigoEAN.Length - 1; i++)
            {
                Codigo = CodigoEAN.Substring(i, 1);

                Suma += Cont * Convert.ToInt32(Codigo);
                if (Cont == 1)
                    Cont = 3;
                else
                    Cont = 1;
            }

            Suma = Suma % 10;

            if (Suma != 0)
                Suma = 10 - Suma;

            return CodigoEAN.Substring(0, CodigoEAN.Length - 1) + Suma.ToString();
        }

        public static long ObtenerTeclaDirectaArticulo(int idarticulo, long tecladirectaArticulo, int idempresa, int idtienda, int idbalanza, IDbConnection conexion)
        {
            long tecladirecta = long.MinValue;

            if (Existe_dat_articulos_teclas_directas(conexion))
            {
                if (idbalanza != -1)
                {
                    #region TratarConflictosTeclaDirecta

                    //Obtener el teclado de la balanza
                    string query = "SELECT IdTeclado FROM dat_balanza WHERE IdEmpresa=" + idempresa + " AND IdTienda=" + idtienda + " AND IdBalanza=" + idbalanza;
                    object result = AccesoDatosGenerico.EjecutaScalar(conexion, query);
                    if (!string.IsNullOrEmpty(Convert.ToString(result)))
                    {
                        // Coger la tecla directa del artículo en la balanza
                        query = "SELECT TeclaDirecta FROM dat_articulos_teclas_directas WHERE IdEmpresa=" + idempresa + " AND IdTeclado=" + result + " AND IdArticulo=" + idarticulo + " AND Operacion!='B'";
                        
                        if (!long.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(conexion, query)), out tecladirecta))
                        {
                            if (tecladirectaArticulo > 0)
                            {
                                query = "SELECT COUNT(*) FROM dat_articulos_teclas_directas WHERE IdEmpresa=" + idempresa + " AND IdTeclado=" + result + " AND TeclaDirecta=" + tecladirectaArticulo + " AND Operacion!='B'";
                                int iCont = 0;
                                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(conexion, query)), out iCont);
                                if (iCont > 0)
                                    tecladirecta = 0;
                                else
                                    tecladirecta = long.MinValue;
                            }
                            else
                                tecladirecta = long.MinValue;
                        }
                    }

                    #endregion
                }

                // Si no se ha obtenido tecla directa de la balanza se coge el generico de funcioncomune
                if (tecladirecta == long.MinValue)
                {
                    tecladirecta = tecladirectaArticulo;
                }
            }
            else
            {
                tecladirecta = tecladirectaArticulo;
            }

            return tecladirecta;
        }

        public static bool Existe_dat_articulo_eanscanner(IDbConnection con)
        {
            if (bDatArticuloEanScannerBuscado == false)
            {
                int existetabla;
                string query = "SELECT count(table_name) FROM Information_Schema.Tables where Table_Type = 'BASE TABLE' and Table_Schema = '" + ConfiguracionApp.CONEXION_UPICKER.Database + "' and table_name='dat_articulo_eanscanner'";
                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con, query)), out existetabla);
                if (existetabla > 0)
                {
                    bExisteDatArticuloEanScanner = true;
                }
                else
                    bExisteDatArticuloEanScanner = false;
                bDatArticuloEanScannerBuscado = true;
            }
            return bExisteDatArticuloEanScanner;
        }

        public static bool Existe_dat_tarifa(IDbConnection con)
        {
            if (bDatTarifaBuscado == false)
            {
                int existetabla;
                string query = "SELECT count(table_name) FROM Information_Schema.Tables where Table_Type = 'BASE TABLE' and Table_Schema = '" + ConfiguracionApp.CONEXION_UPICKER.Database + "' and table_name='dat_tarifa'";
                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con, query)), out existetabla);
                if (existetabla > 0)
                {
                    bExisteDatTarifa = true;
                }
                else
                    bExisteDatTarifa = false;
                bDatTarifaBuscado = true;
            }
            return bExisteDatTarifa;
        }

        public static bool Existe_dat_publicidad_alfanumerica(IDbConnection con)
        {
            if (bDatPublicidadAlfanumericaBuscado == false)
            {
                int existetabla;
                string query = "SELECT count(table_name) FROM Information_Schema.Tables where Table_Type = 'BASE TABLE' and Table_Schema = '" + ConfiguracionApp.CONEXION_UPICKER.Database + "' and table_name='dat_publicidad_alfanumerica'";
                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con, query)), out existetabla);
                if (existetabla > 0)
                {
                    bExisteDatPublicidadAlfanumerica = true;
                }
                else
                    bExisteDatPublicidadAlfanumerica = false;
                bDatPublicidadAlfanumericaBuscado = true;
            }
            return bExisteDatPublicidadAlfanumerica;
        }

        public static bool Existe_dat_publicidad_grafica(IDbConnection con)
        {
            if (bDatPublicidadGraficaBuscado == false)
            {
                int existetabla;
                string query = "SELECT count(table_name) FROM Information_Schema.Tables where Table_Type = 'BASE TABLE' and Table_Schema = '" + ConfiguracionApp.CONEXION_UPICKER.Database + "' and table_name='dat_publicidad_grafica'";
                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con, query)), out existetabla);
                if (existetabla > 0)
                {
                    bExisteDatPublicidadGrafica = true;
                }
                else
                    bExisteDatPublicidadGrafica = false;
                bDatPublicidadGraficaBuscado = true;
            }
            return bExisteDatPublicidadGrafica;
        }

        public static bool Existe_dat_publicidad_grafica_simple(IDbConnection con)
        {
            if (bDatPublicidadGraficaSimpleBuscado == false)
            {
                int existetabla;
                string query = "SELECT count(table_name) FROM Information_Schema.Tables where Table_Type = 'BASE TABLE' and Table_Schema = '" + ConfiguracionApp.CONEXION_UPICKER.Database + "' and table_name='dat_publicidad_grafica_simple'";
                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con, query)), out existetabla);
                if (existetabla > 0)
                {
                    bExisteDatPublicidadGraficaSimple = true;
                }
                else
                    bExisteDatPublicidadGraficaSimple = false;
                bDatPublicidadGraficaSimpleBuscado = true;
            }
            return bExisteDatPublicidadGraficaSimple;
        }

        public static bool Existe_dat_taras(IDbConnection con)
        {
            if (bDatTarasBuscado == false)
            {
                int existetabla;
                string query = "SELECT count(table_name) FROM Information_Schema.Tables where Table_Type = 'BASE TABLE' and Table_Schema = '" + ConfiguracionApp.CONEXION_UPICKER.Database + "' and table_name='dat_taras'";
                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con, query)), out existetabla);
                if (existetabla > 0)
                {
                    bExisteDatTaras = true;
                }
                else
                    bExisteDatTaras = false;
                bDatTarasBuscado = true;
            }
            return bExisteDatTaras;
        }

        public static bool Existe_dat_logos(IDbConnection con)
        {
            if (bDatLogosBuscado == false)
            {
                int existetabla;
                string query = "SELECT count(table_name) FROM Information_Schema.Tables where Table_Type = 'BASE TABLE' and Table_Schema = '" + ConfiguracionApp.CONEXION_UPICKER.Database + "' and table_name='dat_logos'";
                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con, query)), out existetabla);
                if (existetabla > 0)
                {
                    bExisteDatLogos = true;
                }
                else
                    bExisteDatLogos = false;
                bDatLogosBuscado = true;
            }
            return bExisteDatLogos;
        }

        public static bool Existe_dat_logos_articulo(IDbConnection con)
        {
            if (bDatLogosColorBuscado == false)
            {
                int existetabla;
                string query = "SELECT count(table_name) FROM Information_Schema.Tables where Table_Type = 'BASE TABLE' and Table_Schema = '" + ConfiguracionApp.CONEXION_UPICKER.Database + "' and table_name='dat_logos_articulo'";
                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con, query)), out existetabla);
                if (existetabla > 0)
                {
                    bExisteDatLogosColor = true;
                }
                else
                    bExisteDatLogosColor = false;
                bDatLogosColorBuscado = true;
            }
            return bExisteDatLogosColor;
        }

        public static bool Existe_dat_puntos_fidelidad(IDbConnection con)
        {
            if (bDatPuntosFidelidadBuscado == false)
            {
                int existetabla;
                string query = "SELECT count(table_name) FROM Information_Schema.Tables where Table_Type = 'BASE TABLE' and Table_Schema = '" + ConfiguracionApp.CONEXION_UPICKER.Database + "' and table_name='dat_puntos_fidelidad'";
                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con, query)), out existetabla);
                if (existetabla > 0)
                {
                    bExisteDatPuntosFidelidad = true;
                }
                else
                    bExisteDatPuntosFidelidad = false;
                bDatPuntosFidelidadBuscado = true;
            }
            return bExisteDatPuntosFidelidad;
        }

        public static bool Existe_dat_tipo(IDbConnection con)
        {
            if (bDatTipoBuscado == false)
            {
                int existetabla;
                string query = "SELECT count(table_name) FROM Information_Schema.Tables where Table_Type = 'BASE TABLE' and Table_Schema = '" + ConfiguracionApp.CONEXION_UPICKER.Database + "' and table_name='dat_tipo'";
                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con, query)), out existetabla);
                if (existetabla > 0)
                {
                    bExisteDatTipo = true;
                }
                else
                    bExisteDatTipo = false;
                bDatTipoBuscado = true;
            }
            return bExisteDatTipo;
        }

        public static bool Existe_sys_balanzas(IDbConnection con)
        {
            if (bSysBalanzaBuscado == false)
            {
                int existetabla;
                string query = "SELECT count(table_name) FROM Information_Schema.Tables where Table_Type = 'BASE TABLE' and Table_Schema = '" + ConfiguracionApp.CONEXION_UPICKER.Database + "' and table_name='sys_balanzas'";
                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con, query)), out existetabla);
                if (existetabla > 0)
                {
                    bExisteSysBalanza = true;
                }
                else
                    bExisteSysBalanza = false;
                bSysBalanzaBuscado = true;
            }
            return bExisteSysBalanza;
        }

        public static bool Existe_dat_familia(IDbConnection con)
        {
            if (bDatFamiliaBuscado == false)
            {
                int existetabla;
                string query = "SELECT count(table_name) FROM Information_Schema.Tables where Table_Type = 'BASE TABLE' and Table_Schema = '" + ConfiguracionApp.CONEXION_UPICKER.Database + "' and table_name='dat_familia'";
                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con, query)), out existetabla);
                if (existetabla > 0)
                {
                    bExisteDatFamilia = true;
                }
                else
                    bExisteDatFamilia = false;
                bDatFamiliaBuscado = true;
            }
            return bExisteDatFamilia;
        }

        public static bool Existe_dat_subfamilia(IDbConnection con)
        {
            if (bDatSubFamiliaBuscado == false)
            {
                int existetabla;
                string query = "SELECT count(table_name) FROM Information_Schema.Tables where Table_Type = 'BASE TABLE' and Table_Schema = '" + ConfiguracionApp.CONEXION_UPICKER.Database + "' and table_name='dat_subfamilia'";
                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con, query)), out existetabla);
                if (existetabla > 0)
                {
                    bExisteDatSubFamilia = true;
                }
                else
                    bExisteDatSubFamilia = false;
                bDatSubFamiliaBuscado = true;
            }
            return bExisteDatSubFamilia;
        }

        public static bool Existe_dat_departamento(IDbConnection con)
        {
            if (bDatDepartamentoBuscado == false)
            {
                int existetabla;
                string query = "SELECT count(table_name) FROM Information_Schema.Tables where Table_Type = 'BASE TABLE' and Table_Schema = '" + ConfiguracionApp.CONEXION_UPICKER.Database + "' and table_name='dat_departamento'";
                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con, query)), out existetabla);
                if (existetabla > 0)
                {
                    bExisteDatDepartamento = true;
                }
                else
                    bExisteDatDepartamento = false;
                bDatDepartamentoBuscado = true;
            }
            return bExisteDatDepartamento;
        }

        public static bool Existe_sys_com_ordenes(IDbConnection con)
        {
            if (bSysComOrdenesBuscado == false)
            {
                int existetabla;
                string query = "SELECT count(table_name) FROM Information_Schema.Tables where Table_Type = 'BASE TABLE' and Table_Schema = '" + ConfiguracionApp.CONEXION_UPICKER.Database + "' and table_name='sys_com_ordenes'";
                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con, query)), out existetabla);
                if (existetabla > 0)
                {
                    bExisteSysComOrdenes = true;
                }
                else
                    bExisteSysComOrdenes = false;
                bSysComOrdenesBuscado = true;
            }
            return bExisteSysComOrdenes;
        }

        public static bool Existe_dat_configuracion(IDbConnection con)
        {
            if (bDatConfiguracionBuscado == false)
            {
                int existetabla;
                string query = "SELECT count(table_name) FROM Information_Schema.Tables where Table_Type = 'BASE TABLE' and Table_Schema = '" + ConfiguracionApp.CONEXION_UPICKER.Database + "' and table_name='dat_configuracion'";
                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con, query)), out existetabla);
                if (existetabla > 0)
                {
                    bExisteDatConfiguracion = true;
                }
                else
                    bExisteDatConfiguracion = false;
                bDatConfiguracionBuscado = true;
            }
            return bExisteDatConfiguracion;
        }

        public static bool Existe_sys_UnicodeToLC(IDbConnection con)
        {
            if (bSysUnicodeToLCBuscado == false)
            {
                int existetabla;
                string query = "SELECT count(table_name) FROM Information_Schema.Tables where Table_Type = 'BASE TABLE' and Table_Schema = '" + ConfiguracionApp.CONEXION_UPICKER.Database + "' and table_name='sys_UnicodeToLC'";
                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con, query)), out existetabla);
                if (existetabla > 0)
                {
                    bExisteSysUnicodeToLC = true;
                }
                else
                    bExisteSysUnicodeToLC = false;
                bSysUnicodeToLCBuscado = true;
            }
            return bExisteSysUnicodeToLC;
        }

        public static bool Existe_dat_plantilla(IDbConnection con)
        {
            if (bDatPlantilla == false)
            {
                int existetabla;
                string query = "SELECT count(table_name) FROM Information_Schema.Tables where Table_Type = 'BASE TABLE' and Table_Schema = '" + ConfiguracionApp.CONEXION_UPICKER.Database + "' and table_name='dat_plantilla'";
                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con, query)), out existetabla);
                if (existetabla > 0)
                {
                    bExisteDatPlantilla = true;
                }
                else
                    bExisteDatPlantilla = false;
                bDatPlantilla = true;
            }
            return bExisteDatPlantilla;
        }

        public static bool Existe_dat_balanza(IDbConnection con)
        {
            if (bDatBalanza == false)
            {
                int existetabla;
                string query = "SELECT count(table_name) FROM Information_Schema.Tables where Table_Type = 'BASE TABLE' and Table_Schema = '" + ConfiguracionApp.CONEXION_UPICKER.Database + "' and table_name='dat_balanza'";
                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con, query)), out existetabla);
                if (existetabla > 0)
                {
                    bExisteDatBalanza = true;
                }
                else
                    bExisteDatBalanza = false;
                bDatBalanza = true;
            }
            return bExisteDatBalanza;
        }

        public static bool Existe_dat_empresa(IDbConnection con)
        {
            if (bDatEmpresa == false)
            {
                int existetabla;
                string query = "SELECT count(table_name) FROM Information_Schema.Tables where Table_Type = 'BASE TABLE' and Table_Schema = '" + ConfiguracionApp.CONEXION_UPICKER.Database + "' and table_name='dat_empresa'";
                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con, query)), out existetabla);
                if (existetabla > 0)
                {
                    bExisteDatEmpresa = true;
                }
                else
                    bExisteDatEmpresa = false;
                bDatEmpresa = true;
            }
            return bExisteDatEmpresa;
        }

        public static bool Existe_dat_tienda(IDbConnection con)
        {
            if (bDatTienda == false)
            {
                int existetabla;
                string query = "SELECT count(table_name) FROM Information_Schema.Tables where Table_Type = 'BASE TABLE' and Table_Schema = '" + ConfiguracionApp.CONEXION_UPICKER.Database + "' and table_name='dat_tienda'";
                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con, query)), out existetabla);
                if (existetabla > 0)
                {
                    bExisteDatTienda = true;
                }
                else
                    bExisteDatTienda = false;
                bDatTienda = true;
            }
            return bExisteDatTienda;
        }

        public static bool Existe_dat_balanzas_secciones(IDbConnection con)
        {
            if (bDatBalanzasSeccionesBuscado == false)
            {
                int existetabla;
                string query = "SELECT count(table_name) FROM Information_Schema.Tables where Table_Type = 'BASE TABLE' and Table_Schema = '" + ConfiguracionApp.CONEXION_UPICKER.Database + "' and table_name='dat_balanzas_secciones'";
                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con, query)), out existetabla);
                if (existetabla > 0)
                {
                    bExisteDatBalanzasSecciones = true;
                }
                else
                    bExisteDatBalanzasSecciones = false;
                bDatBalanzasSeccionesBuscado = true;
            }
            return bExisteDatBalanzasSecciones;
        }

        public static bool Existe_dat_balanzas_lotes(IDbConnection con)
        {
            if (bDatBalanzasLotesBuscado == false)
            {
                int existetabla;
                string query = "SELECT count(table_name) FROM Information_Schema.Tables where Table_Type = 'BASE TABLE' and Table_Schema = '" + ConfiguracionApp.CONEXION_UPICKER.Database + "' and table_name='dat_balanzas_lotes'";
                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con, query)), out existetabla);
                if (existetabla > 0)
                {
                    bExisteDatBalanzasLotes = true;
                }
                else
                    bExisteDatBalanzasLotes = false;
                bDatBalanzasLotesBuscado = true;
            }
            return bExisteDatBalanzasLotes;
        }

        public static bool Existe_dat_balanzas_clientes(IDbConnection con)
        {
            if (bDatBalanzasClientesBuscado == false)
            {
                int existetabla;
                string query = "SELECT count(table_name) FROM Information_Schema.Tables where Table_Type = 'BASE TABLE' and Table_Schema = '" + ConfiguracionApp.CONEXION_UPICKER.Database + "' and table_name='dat_balanzas_clientes'";
                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con, query)), out existetabla);
                if (existetabla > 0)
                {
                    bExisteDatBalanzasClientes = true;
                }
                else
                    bExisteDatBalanzasClientes = false;
                bDatBalanzasClientesBuscado = true;
            }
            return bExisteDatBalanzasClientes;
        }

        public static bool Existe_dat_grupo_cabeceras(IDbConnection con)
        {
            if (bDatGrupoCabecerasBuscado == false)
            {
                int existetabla;
                string query = "SELECT count(table_name) FROM Information_Schema.Tables where Table_Type = 'BASE TABLE' and Table_Schema = '" + ConfiguracionApp.CONEXION_UPICKER.Database + "' and table_name='dat_grupo_cabeceras'";
                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con, query)), out existetabla);
                if (existetabla > 0)
                {
                    bExisteDatGrupoCabeceras = true;
                }
                else
                    bExisteDatGrupoCabeceras = false;
                bDatGrupoCabecerasBuscado = true;
            }
            return bExisteDatGrupoCabeceras;
        }

        public static bool Existe_dat_avisos_email(IDbConnection con)
        {
            if (bDatAvisosEmailBuscado == false)
            {
                int existetabla;
                string query = "SELECT count(table_name) FROM Information_Schema.Tables where Table_Type = 'BASE TABLE' and Table_Schema = '" + ConfiguracionApp.CONEXION_UPICKER.Database + "' and table_name='dat_avisos_email'";
                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con, query)), out existetabla);
                if (existetabla > 0)
                {
                    bExisteDatAvisosEmail = true;
                }
                else
                    bExisteDatAvisosEmail = false;
                bDatAvisosEmailBuscado = true;
            }
            return bExisteDatAvisosEmail;
        }

        public static bool Existe_dat_articulos_teclas_directas(IDbConnection con)
        {
            if (bDatArticulosTeclasDirectasBuscado == false)
            {
                int existetabla;
                string query = "SELECT count(table_name) FROM Information_Schema.Tables where Table_Type = 'BASE TABLE' and Table_Schema = '" + ConfiguracionApp.CONEXION_UPICKER.Database + "' and table_name='dat_articulos_teclas_directas'";
                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con, query)), out existetabla);
                if (existetabla > 0)
                {
                    bExisteDatArticulosTeclasDirectas = true;
                }
                else
                    bExisteDatArticulosTeclasDirectas = false;
                bDatArticulosTeclasDirectasBuscado = true;
            }
            return bExisteDatArticulosTeclasDirectas;
        }

        public static bool Existe_dat_balanzas_grupos_vendedores(IDbConnection con)
        {
            if (bDatBalanzasGruposVendedoresBuscado == false)
            {
                int existetabla;
                string query = "SELECT count(table_name) FROM Information_Schema.Tables where Table_Type = 'BASE TABLE' and Table_Schema = '" + ConfiguracionApp.CONEXION_UPICKER.Database + "' and table_name='dat_balanzas_grupos_vendedores'";
                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con, query)), out existetabla);
                if (existetabla > 0)
                {
                    bExisteDatBalanzasGruposVendedores = true;
                }
                else
                    bExisteDatBalanzasGruposVendedores = false;
                bDatBalanzasGruposVendedoresBuscado = true;
            }
            return bExisteDatBalanzasGruposVendedores;
        }

        public static bool Existe_dat_receta(IDbConnection con)
        {
            if (bDatRecetaBuscado == false)
            {
                int existetabla;
                string query = "SELECT count(table_name) FROM Information_Schema.Tables where Table_Type = 'BASE TABLE' and Table_Schema = '" + ConfiguracionApp.CONEXION_UPICKER.Database + "' and table_name='dat_receta'";
                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con, query)), out existetabla);
                if (existetabla > 0)
                {
                    bExisteDatReceta = true;
                }
                else
                    bExisteDatReceta = false;
                bDatRecetaBuscado = true;
            }
            return bExisteDatReceta;
        }

        public static bool Existe_dat_macro(IDbConnection con)
        {
            if (bDatMacroBuscado == false)
            {
                int existetabla;
                string query = "SELECT count(table_name) FROM Information_Schema.Tables where Table_Type = 'BASE TABLE' and Table_Schema = '" + ConfiguracionApp.CONEXION_UPICKER.Database + "' and table_name='dat_macro'";
                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con, query)), out existetabla);
                if (existetabla > 0)
                {
                    bExisteDatMacro = true;
                }
                else
                    bExisteDatMacro = false;
                bDatMacroBuscado = true;
            }
            return bExisteDatMacro;
        }

        public static bool Existe_dat_nutricionales_preguntas(IDbConnection con)
        {
            if (bDatNutricionalesPreguntasBuscado == false)
            {
                int existetabla;
                string query = "SELECT count(table_name) FROM Information_Schema.Tables where Table_Type = 'BASE TABLE' and Table_Schema = '" + ConfiguracionApp.CONEXION_UPICKER.Database + "' and table_name='dat_nutricionales_preguntas'";
                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con, query)), out existetabla);
                if (existetabla > 0)
                {
                    bExisteDatNutricionalesPregunta = true;
                }
                else
                    bExisteDatNutricionalesPregunta = false;
                bDatNutricionalesPreguntasBuscado = true;
            }
            return bExisteDatNutricionalesPregunta;
        }

        public static bool Existe_dat_ofertas_temporales(IDbConnection con)
        {
            if (bDatOfertasTemporalesBuscado == false)
            {
                int existetabla;
                string query = "SELECT count(table_name) FROM Information_Schema.Tables where Table_Type = 'BASE TABLE' and Table_Schema = '" + ConfiguracionApp.CONEXION_UPICKER.Database + "' and table_name='dat_ofertas_temporales'";
                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con, query)), out existetabla);
                if (existetabla > 0)
                {
                    bExisteDatOfertasTemporales = true;
                }
                else
                    bExisteDatOfertasTemporales = false;
                bDatOfertasTemporalesBuscado = true;
            }
            return bExisteDatOfertasTemporales;
        }

        public static bool Existe_dat_numero_ticket(IDbConnection con)
        {
            if (bDatNumeroTicketBuscado == false)
            {
                int existetabla;
                string query = "SELECT count(table_name) FROM Information_Schema.Tables where Table_Type = 'BASE TABLE' and Table_Schema = '" + ConfiguracionApp.CONEXION_UPICKER.Database + "' and table_name= 'dat_numero_ticket'";
                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con, query)), out existetabla);
                if (existetabla > 0)
                {
                    bExisteDatNumeroTicket = true;
                }
                else
                    bExisteDatNumeroTicket = false;
                bDatNumeroTicketBuscado = true;
            }
            return bExisteDatNumeroTicket;
        }

        public static bool Existe_dat_txtextendido(IDbConnection con)
        {
            if (bDatTextoExtendido == false)
            {
                int existetabla;
                string query = "SELECT count(table_name) FROM Information_Schema.Tables where Table_Type = 'BASE TABLE' and Table_Schema = '" + ConfiguracionApp.CONEXION_UPICKER.Database + "' and table_name='dat_txtextendido'";
                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con, query)), out existetabla);
                if (existetabla > 0)
                {
                    bExisteDatTextoExtendido = true;
                }
                else
                    bExisteDatTextoExtendido = false;
                bDatTextoExtendido = true;
            }
            return bExisteDatTextoExtendido;
        }

        public static bool Existe_dat_tabla_alergenos(IDbConnection con)
        {
            if (bDatTablaAlergenosBuscado == false)
            {
                int existetabla;
                string query = "SELECT count(table_name) FROM Information_Schema.Tables where Table_Type = 'BASE TABLE' and Table_Schema = '" + ConfiguracionApp.CONEXION_UPICKER.Database + "' and table_name='dat_tabla_alergenos'";
                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con, query)), out existetabla);
                if (existetabla > 0)
                {
                    bExisteDatTablaAlergenos = true;
                }
                else
                    bExisteDatTablaAlergenos = false;
                bDatTablaAlergenosBuscado = true;
            }
            return bExisteDatTablaAlergenos;
        }

        public static bool Existe_campo_tabla(string nombreCampo, string nombreTabla, IDbConnection con)
        {
            string query = "SELECT COUNT(*) FROM information_schema.columns WHERE TABLE_SCHEMA='" + EscaparCadenaSql(con.Database) + "' AND TABLE_NAME='" + EscaparCadenaSql(nombreTabla) + "' AND COLUMN_NAME='" + EscaparCadenaSql(nombreCampo) + "'";
            int iCont = 0;
            int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con, query)), out iCont);
            if (iCont > 0)
                return true;
            else
                return false;
        }

        public static string ObtenerRutaDataCompany()
        {
            string path;
            string fichero = string.Empty;

            RegistryKey localMachineView = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\POSfor.NET\ControlAssemblies\");
            if (localMachineView != null)
            {

                object keyValObj = localMachineView.GetValue("DIBALPOSforNET");
                if (keyValObj != null)
                    path = Convert.ToString(keyValObj);
                else
                    path = string.Empty;

                localMachineView.Close();
                if (!string.IsNullOrEmpty(path) && path[path.Length - 1] != '\\')
                    path += @"\";
                path += "DALBEBEX.POSforNETDevices.dll.config";

                if (File.Exists(path))
                {
                    fichero = ObtenerParametroXML("pathTestAjuste", "configuration/appSettings", path);
                    fichero += @"\CurrentConfig\DataCompany.xml";
                }
            }

            return fichero;
        }

        public static int NumeroDecimalesImporteTienda(int idTienda, IDbConnection con)
        {
            int iDecimales = int.MinValue;
            if (Existe_campo_tabla("DecimalesPrecio", "dat_tienda", con))
            {
                string query = "SELECT DecimalesPrecio FROM dat_tienda WHERE IdTienda = " + idTienda + ";";
                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con, query)), out iDecimales);
                if (iDecimales > 0)
                    return iDecimales-1;
                if (iDecimales == 0)
                    return Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalDigits;
                return iDecimales;
            }

            return NumeroDecimalesImporte;
        }

        public static int NumeroDecimalesImporteEmpresa(int idEmpresa, IDbConnection con)
        {
            int iDecimales = int.MinValue;
            if (Existe_campo_tabla("DecimalesPrecio", "dat_tienda", con))
            {
                string query = "SELECT DecimalesPrecio FROM dat_tienda WHERE IdEmpresa = " + idEmpresa + ";";
                DataTable dt = AccesoDatosGenerico.EjecutaQuery(con, query).Tables[0];
                //Iniciar valor del max
                if (dt.Rows.Count > 0)
                    iDecimales = Convert.ToInt16(Convert.ToString(dt.Rows[0]["DecimalesPrecio"]));
                // Comparar el valor cogido con el del resto de valores
                foreach (DataRow dRow in dt.Rows)
                {
                    if (iDecimales < Convert.ToInt16(Convert.ToString(dRow["DecimalesPrecio"])))
                        iDecimales = Convert.ToInt16(Convert.ToString(dRow["DecimalesPrecio"]));

                }
            }

            if (iDecimales > 0)
                return iDecimales-1;
            if (iDecimales == 0)
                return Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalDigits;

            return NumeroDecimalesImporte;
        }

        public static int NumeroDecimalesImporteGrupo(int idGrupo, int idEmpresa, IDbConnection con)
        {
            int iDecimales = int.MinValue;
            if (Existe_campo_tabla("DecimalesPrecio", "dat_tienda", con))
            {
                string query = "SELECT DecimalesPrecio FROM dat_tienda T INNER JOIN dat_balanza as B ON T.IdTienda=B.IdTienda WHERE B.IdGrupoArticulos = " + idGrupo + ";";
                DataTable dt = AccesoDatosGenerico.EjecutaQuery(con, query).Tables[0];
                if (dt.Rows.Count > 0)
                    int.TryParse(Convert.ToString(dt.Rows[0]["DecimalesPrecio"]), out iDecimales);
                else
                    return NumeroDecimalesImporteEmpresa(idEmpresa, con);

            }

            if (iDecimales > 0)
                return iDecimales-1;
            if (iDecimales == 0)
                return Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalDigits;
            return NumeroDecimalesImporte;
        }

        public static int NumeroDecimalesPesoBalanza(int idBalanza, int idTienda, int idEmpresa, IDbConnection con)
        {
            int iDecimales = int.MinValue;

            if (Existe_campo_tabla("DecimalesPeso", "dat_balanza", con))
            {
                string query = "SELECT DecimalesPeso from dat_balanza where IdEmpresa = " + idEmpresa + " and IdTienda = " + idTienda + " and IdBalanza = " + idBalanza + ";";
                if (int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con, query)), out iDecimales))
                    return iDecimales;
                else
                    return 3;
            }
            return NumeroDecimalesPeso;

        }

        public static void escribirFicheroControl(string nombre)
        {
            try
            {
                if (!Directory.Exists(Application.StartupPath + @"\tmp"))
                    Directory.CreateDirectory(Application.StartupPath + @"\tmp");

                System.IO.StreamWriter f = new System.IO.StreamWriter(nombre);
                f.WriteLine(System.DateTime.Now.ToString());
                f.Close();
                f.Dispose();
            }
            catch (Exception ex)
            {
            }
        }

        public static void eliminarFicheroControl(string nombre)
        {
            try 
	        {
                if (File.Exists(nombre))
                    File.Delete(nombre);
	        }
	        catch (Exception ex)
	        {
	        }
        }

        public static DataTable ObtenerTablaTipos(IDbConnection con)
        {
            DataTable dtTipos = new DataTable();
            string query = "SELECT * FROM sys_tipo";
            if (Existe_dat_tipo(con))
            {
                query = "SELECT * FROM dat_tipo";
            }
            dtTipos = AccesoDatosGenerico.EjecutaQuery(con, query).Tables[0];

            return dtTipos;
        }
    }
}
