/*
 * General helpers of the maintenance programs: module licence state (through ManagementLicenses),
 * masks and formats of amounts and weights, the user's language and culture (FuncionesIdiomas),
 * Persian dates, the database helpers of the connection screens (list the server's databases,
 * connect or create the DFS database, load and import a dump with the MySQL client tools), the
 * price helpers that follow the shops' decimals, and the companion processes (suite programs,
 * the scheduler and the scanner wedge).
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ManagementLicenses;
using Microsoft.Win32;
using MySql.Data.MySqlClient;

namespace GarbeLor
{
    public static class FuncionesGenerales
    {
        public enum TipoMascara { PorDefecto, Importe, Importes, ImporteNeg, PrecioEuro, PrecioConIVA, Peso, PesoSN, Plu, Decimal, Decimal_3c, Entero, Letras, Imagenes }

        /// <summary>
        /// Programs of the suite that must be closed before the database is changed.
        /// </summary>
        private static readonly string[] APLICACIONES = { "RGI", "DORROREL", "DLD", "LBS", "CDA", "PRISAVIA", Globales.DORROREL_Valrorex, Globales.RGI_Valrorex, Globales.LBS_Valrorex };

        private const string PROCESO_SCHEDULER = "SchedulerComs";
        private const string PROCESO_SOFTWEDGE = "SoftWedge";

        /// <summary>
        /// Chinese edition of the PC programs (longer names, other key tables).
        /// </summary>
        public static bool PC_Chino = false;

        /// <summary>
        /// The UI language is Persian ("fa"): dates are shown in the Persian calendar.
        /// </summary>
        public static bool CulturaPersa
        {
            get { return Thread.CurrentThread.CurrentUICulture.Name.Equals("fa"); }
        }

        /// <summary>
        /// Database user and password that the import and the database screens put back into the
        /// connection (the root account of the server); the password comes from the setting
        /// "PasswordSql", else the library's default.
        /// </summary>
        public static string sUsuario_Sql
        {
            get { return "root"; }
        }

        public static string sPassword_DecryptString
        {
            get { return System.Configuration.ConfigurationManager.AppSettings["PasswordSql"] ?? AccesoDatosGenerico.PASSWORD_DEFECTO; }
        }

        /// <summary>
        /// Data access of the library under the name the import screen uses.
        /// </summary>
        public class accesoDatos : AccesoDatosGenerico
        {
        }

        #region Licencias

        /// <summary>
        /// Silent check (the lists that call it cut themselves down to one shop without it).
        /// </summary>
        public static bool EstadoLicencia(string modulo)
        {
            return EstadoLicencia(modulo, false);
        }

        /// <summary>
        /// True when the module is licensed, free or in its trial period.
        /// </summary>
        public static bool EstadoLicencia(string modulo, bool verFormulario)
        {
            ModuleAccess acceso = new ModuleAccess();
            acceso.AccederModulo(modulo, verFormulario);
            return acceso.Estado == ModuleAccess.ESTADO.PRUEBA || acceso.Estado == ModuleAccess.ESTADO.GRATIS || acceso.Estado == ModuleAccess.ESTADO.ACTIVADO;
        }

        #endregion

        #region Formatos

        /// <summary>
        /// Decimals of amounts: those of the company's shops (DecimalesPrecio holds decimals + 1,
        /// 0 means the culture's own), the largest when the shops differ.
        /// </summary>
        public static int CalculaDecimalesImporte()
        {
            object valor = AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, "SELECT MAX(DecimalesPrecio) FROM dat_tienda WHERE IdEmpresa = " + Globales.IdEmpresa);
            int decimales;
            if (!int.TryParse(Convert.ToString(valor), out decimales) || decimales == 0)
                return Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalDigits;
            return decimales - 1;
        }

        private static string Formato(string entero, int decimales)
        {
            return decimales > 0 ? entero + "." + new string('0', decimales) : entero;
        }

        /// <summary>
        /// Numeric mask (a .NET numeric format) for the editors and for ToString.
        /// </summary>
        public static string GetMascara(TipoMascara tipo)
        {
            switch (tipo)
            {
                case TipoMascara.Importe:
                case TipoMascara.PrecioConIVA:
                case TipoMascara.Imagenes:
                    return Formato("#,##0", CalculaDecimalesImporte());
                case TipoMascara.Importes:
                    return Formato("###,###,##0", CalculaDecimalesImporte());
                case TipoMascara.ImporteNeg:
                    string importe = Formato("#,##0", CalculaDecimalesImporte());
                    return importe + ";-" + importe;
                case TipoMascara.PrecioEuro:
                    return Formato("#,##0", 2);
                case TipoMascara.Peso:
                case TipoMascara.Decimal_3c:
                    return Formato("##0", 3);
                case TipoMascara.PesoSN:
                case TipoMascara.Entero:
                    return "#,##0";
                case TipoMascara.Plu:
                case TipoMascara.Letras:
                    return "#########0";
                case TipoMascara.Decimal:
                default:
                    return Formato("#,##0", 2);
            }
        }

        /// <summary>
        /// True when every row has the same DecimalesPrecio (an empty table or one without the
        /// column counts as equal).
        /// </summary>
        public static bool TodosDecimalesIguales(DataTable tabla)
        {
            if (tabla == null || !tabla.Columns.Contains("DecimalesPrecio") || tabla.Rows.Count == 0)
                return true;
            string primero = Convert.ToString(tabla.Rows[0]["DecimalesPrecio"]);
            foreach (DataRow fila in tabla.Rows)
            {
                if (Convert.ToString(fila["DecimalesPrecio"]) != primero)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// After the amount decimals change, the company's article prices are rounded to the new
        /// number of decimals when it is smaller.
        /// </summary>
        public static void CambiaTodosPrecios(int decimalesAnterior, int decimalesActual)
        {
            if (decimalesActual >= decimalesAnterior)
                return;
            IDbCommand cmd = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, AccesoDatosGenerico.AdaptarSentenciaProveedor("UPDATE dat_articulo SET PrecioConIVA = ROUND(PrecioConIVA, @decimales) WHERE IdEmpresa = @empresa"));
            AccesoDatosGenerico.AddParametro(cmd, "@decimales", decimalesActual);
            AccesoDatosGenerico.AddParametro(cmd, "@empresa", Globales.IdEmpresa);
            AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, cmd);
        }

        /// <summary>
        /// Characters that a database name may not hold: anything but ASCII letters, digits and
        /// the underscore (control keys such as backspace pass).
        /// </summary>
        public static bool EsCarEspecialesOSimbolo(char caracter)
        {
            if (char.IsControl(caracter) || caracter == '_')
                return false;
            return caracter > 127 || !char.IsLetterOrDigit(caracter);
        }

        /// <summary>
        /// IP address stored with zero padding ("192.168.001.010") as it is written
        /// ("192.168.1.10").
        /// </summary>
        public static string IPSinCeros(string ip)
        {
            string[] partes = Convert.ToString(ip).Trim().Split('.');
            for (int i = 0; i < partes.Length; i++)
            {
                int numero;
                if (int.TryParse(partes[i], out numero))
                    partes[i] = numero.ToString();
            }
            return string.Join(".", partes);
        }

        /// <summary>
        /// Text to write to the database as an integer: "NULL" for empty text, else the number (0
        /// when it does not parse).
        /// </summary>
        public static object ConvertirCadenaEnEntero(string sNumero)
        {
            object oValor = "NULL";
            int iNumero = 0;
            if (!string.IsNullOrEmpty(sNumero.Trim()))
            {
                int.TryParse(sNumero, out iNumero);
                oValor = iNumero;
            }
            return oValor;
        }

        /// <summary>
        /// Digits of a scale record (no separator) with their decimals and sign ("1" negative) as
        /// SQL text with a point; a zero or unreadable value gives "NULL" or 0.
        /// </summary>
        public static object ConvertirCadenaEnDecimalObject(string sCadena, int iNumeroDecimales, string sSigno, bool PermiteNulo)
        {
            object oValor = PermiteNulo ? (object)"NULL" : 0;
            int iNumero;
            int.TryParse(sCadena, out iNumero);
            if (iNumero != 0)
            {
                decimal dNumero = (decimal)iNumero / (decimal)Math.Pow(10, Math.Max(0, iNumeroDecimales));
                if (sSigno == "1")
                    dNumero = -dNumero;
                dNumero = Math.Round(dNumero, Math.Max(0, iNumeroDecimales), MidpointRounding.AwayFromZero);
                oValor = dNumero.ToString(CultureInfo.InvariantCulture);
            }
            return oValor;
        }

        /// <summary>
        /// Bytes of a scale record as text, in the ANSI code page of the UI language.
        /// </summary>
        public static string ConvertirBytesEnCadena(byte[] aBytes)
        {
            return Encoding.GetEncoding(Thread.CurrentThread.CurrentUICulture.TextInfo.ANSICodePage).GetString(aBytes);
        }

        public static Bitmap ObtenerImagenFondo(int x, int y, int width, int height, bool oscurecer)
        {
            return CustomMessageBox.ObtenerImagenFondo(x, y, width, height, oscurecer);
        }

        #endregion

        #region Idiomas

        public static class FuncionesIdiomas
        {
            /// <summary>
            /// Language stored for the user (sys_seg_usuario.IdiomaVendedor), else the neutral
            /// language of the current culture.
            /// </summary>
            public static object ObtenerIdiomaUsuario(int idUsuario)
            {
                CultureInfo ci = CultureInfo.CurrentCulture;
                object obj = AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, "select IdiomaVendedor from sys_seg_usuario where IdUsuario = " + idUsuario);
                if (string.IsNullOrEmpty(Convert.ToString(obj)))
                    obj = ci.IsNeutralCulture ? ci.Name : ci.Parent.Name;
                return obj;
            }

            public static CultureInfo ObtenerCulturaIdiomaUsuario(int idUsuario)
            {
                CultureInfo ci = CultureInfo.CurrentUICulture;
                object obj = AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, "select IdiomaVendedor from sys_seg_usuario where IdUsuario = " + idUsuario);
                if (!string.IsNullOrEmpty(Convert.ToString(obj)))
                    ci = CultureInfo.GetCultureInfo(Convert.ToString(obj));
                return ci;
            }

            /// <summary>
            /// Users without a language get the given one.
            /// </summary>
            public static void GuardarIdiomaUsuariosSinIdioma(string idioma)
            {
                IDbCommand cmd = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, AccesoDatosGenerico.AdaptarSentenciaProveedor("UPDATE sys_seg_usuario SET IdiomaVendedor = @idioma WHERE IdiomaVendedor IS NULL OR IdiomaVendedor = ''"));
                AccesoDatosGenerico.AddParametro(cmd, "@idioma", idioma);
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, cmd);
            }

            /// <summary>
            /// Sets the thread's UI culture; Arabic gets the Gregorian calendar, and the format
            /// culture takes the month names of the UI language.
            /// </summary>
            public static void SetUICulture(CultureInfo cultura)
            {
                try
                {
                    if (cultura != Thread.CurrentThread.CurrentUICulture)
                        Thread.CurrentThread.CurrentUICulture = cultura;

                    if (cultura.Name.Contains("ar"))
                    {
                        CultureInfo culturaAr = new CultureInfo(cultura.Name);
                        culturaAr.DateTimeFormat.Calendar = new GregorianCalendar();
                        Thread.CurrentThread.CurrentCulture = culturaAr;
                        Thread.CurrentThread.CurrentUICulture = culturaAr;
                    }
                    CultureInfo culturaUI = new CultureInfo(Thread.CurrentThread.CurrentUICulture.TextInfo.CultureName);
                    CultureInfo culturaFormato = new CultureInfo(Thread.CurrentThread.CurrentCulture.Name);
                    culturaFormato.DateTimeFormat.AbbreviatedMonthGenitiveNames = culturaUI.DateTimeFormat.AbbreviatedMonthGenitiveNames;
                    culturaFormato.DateTimeFormat.AbbreviatedMonthNames = culturaUI.DateTimeFormat.AbbreviatedMonthNames;
                    culturaFormato.DateTimeFormat.MonthNames = culturaUI.DateTimeFormat.MonthNames;
                    Thread.CurrentThread.CurrentCulture = culturaFormato;
                }
                catch (Exception ex)
                {
                    Log.EscribirError(ex.StackTrace, ex.Message);
                }
            }
        }

        #endregion

        #region Fechas persas

        public static class PersianDateTime
        {
            private static readonly PersianCalendar calendario = new PersianCalendar();

            private static int Parte(string fecha, string formato, char letra)
            {
                return Convert.ToInt16(fecha.Substring(formato.IndexOf(letra), formato.LastIndexOf(letra) - formato.IndexOf(letra) + 1));
            }

            /// <summary>
            /// Gregorian date read from text in the given format (y, M and d runs).
            /// </summary>
            public static DateTime ConvertToDateTime(string fecha, string formato)
            {
                int anio, mes, dia;
                try
                {
                    anio = Parte(fecha, formato, 'y');
                    mes = Parte(fecha, formato, 'M');
                    dia = Parte(fecha, formato, 'd');
                }
                catch
                {
                    throw new Exception("Format not valid");
                }
                return new DateTime(anio, mes, dia);
            }

            /// <summary>
            /// Gregorian date of a Persian date written yyyy/MM/dd.
            /// </summary>
            public static DateTime ConvertToGregorian(string fechaPersa)
            {
                int anio, mes, dia;
                try
                {
                    anio = Parte(fechaPersa, "yyyy/MM/dd", 'y');
                    mes = Parte(fechaPersa, "yyyy/MM/dd", 'M');
                    dia = Parte(fechaPersa, "yyyy/MM/dd", 'd');
                }
                catch
                {
                    throw new Exception("Format not valid");
                }
                try
                {
                    return new DateTime(anio, mes, dia, calendario);
                }
                catch
                {
                    throw new Exception("Date not valid");
                }
            }

            public static bool IsValidGregorianDateTime(string fecha, string formato)
            {
                try
                {
                    ConvertToDateTime(fecha, formato);
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            public static bool IsValidPersianDateTime(string fechaPersa)
            {
                try
                {
                    ConvertToGregorian(fechaPersa);
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            /// <summary>
            /// The Persian year, month and day of a date, held in a DateTime so that it can be
            /// formatted.
            /// </summary>
            public static DateTime ConvertToFarsi(DateTime fecha)
            {
                return new DateTime(calendario.GetYear(fecha), calendario.GetMonth(fecha), calendario.GetDayOfMonth(fecha), calendario.GetHour(fecha), calendario.GetMinute(fecha), calendario.GetSecond(fecha));
            }

            /// <summary>
            /// A date as text in the given format, with each run of d, M or y written as that part
            /// of its Persian date (a run of one or two y keeps the year's last two digits), so a
            /// Persian day such as 31 of month 2 is written too; the other letters format the date.
            /// </summary>
            public static string ConvertToFarsi(DateTime fecha, string formato)
            {
                return fecha.ToString(System.Text.RegularExpressions.Regex.Replace(formato, "d+|M+|y+", m => "'" + (m.Value[0] == 'd' ? calendario.GetDayOfMonth(fecha) : m.Value[0] == 'M' ? calendario.GetMonth(fecha) : calendario.GetYear(fecha) % (m.Length > 2 ? 10000 : 100)).ToString(new string('0', m.Length)) + "'"));
            }
        }

        #endregion

        #region Bases de datos

        private static string CadenaServidor(string servidor, string puerto, string baseDatos)
        {
            // The saved connection's user, password and other options, on the given server.
            MySqlConnectionStringBuilder cadena = new MySqlConnectionStringBuilder(Globales.Config.CadenaConexion.ToString());
            cadena.Remove("provider");
            cadena.Remove("database");
            cadena.Server = servidor;
            cadena.Port = Convert.ToInt32(puerto);
            cadena.ConnectionTimeout = 10;
            if (!string.IsNullOrEmpty(baseDatos))
                cadena.Database = baseDatos;
            return cadena.ToString();
        }

        /// <summary>
        /// Fills the combo with the databases of the server (the server's own schemas left out)
        /// and selects bdSeleccionada when the current database is valid. A server that does not
        /// answer leaves the combo empty and is logged.
        /// </summary>
        public static void CargarBasesDeDatosServidor(ComboBox combo, string servidor, string puerto, string bdSeleccionada, bool bdValida)
        {
            combo.Items.Clear();
            combo.Text = string.Empty;
            try
            {
                using (MySqlConnection con = new MySqlConnection(CadenaServidor(servidor, puerto, null)))
                {
                    con.Open();
                    using (MySqlCommand cmd = new MySqlCommand("SHOW DATABASES", con))
                    using (IDataReader lector = cmd.ExecuteReader())
                    {
                        while (lector.Read())
                        {
                            string nombre = lector.GetString(0);
                            if (nombre != "information_schema" && nombre != "mysql" && nombre != "performance_schema" && nombre != "sys")
                                combo.Items.Add(nombre);
                        }
                    }
                }
                if (bdValida && !string.IsNullOrEmpty(bdSeleccionada))
                {
                    int indice = combo.Items.IndexOf(bdSeleccionada.ToLower());
                    if (indice < 0) indice = combo.Items.IndexOf(bdSeleccionada);
                    combo.SelectedIndex = indice;
                }
            }
            catch (Exception ex)
            {
                Log.EscribirError(ex.StackTrace, ex.Message);
            }
        }

        /// <summary>
        /// Opens the connection string; when the database does not exist yet it is created first
        /// (empty: the schema comes from the upgrade that follows). Null when the server refuses.
        /// </summary>
        public static IDbConnection ConectarCrearBaseDatosDFS(string cadenaConexion, string servidor, string puerto, string baseDatos)
        {
            try
            {
                bool nueva;
                using (MySqlConnection con = new MySqlConnection(CadenaServidor(servidor, puerto, null)))
                {
                    con.Open();
                    MySqlCommand existe = new MySqlCommand("SELECT COUNT(*) FROM information_schema.SCHEMATA WHERE SCHEMA_NAME = @bd", con);
                    existe.Parameters.AddWithValue("@bd", baseDatos);
                    nueva = Convert.ToInt32(existe.ExecuteScalar()) == 0;
                    new MySqlCommand("CREATE DATABASE IF NOT EXISTS `" + baseDatos.Replace("`", "``") + "`", con).ExecuteNonQuery();
                }
                MySqlConnection conexion = new MySqlConnection(cadenaConexion);
                conexion.Open();
                // A new database gets the version-101 schema that UpgradeDB then takes to its version.
                string script = System.IO.Path.Combine(Application.StartupPath, "DBSQL", "SYS_DATOS_LANLAREL_V101.SQL");
                if (nueva && System.IO.File.Exists(script))
                    new MySqlScript(conexion, System.IO.File.ReadAllText(script)).Execute();
                return conexion;
            }
            catch (Exception ex)
            {
                Log.EscribirError(ex.StackTrace, ex.Message);
                return null;
            }
        }

        public static IDbConnection ConectarCrearBaseDatosLANLAREL(string cadenaConexion, string servidor, string puerto, string baseDatos)
        {
            return ConectarCrearBaseDatosDFS(cadenaConexion, servidor, puerto, baseDatos);
        }

        /// <summary>
        /// True when the server, database or port differ from the saved connection (or the current
        /// database is not valid), so that the new connection has to be made.
        /// </summary>
        public static bool ComprobarCambiosConexion(bool bdValida, string servidor, string baseDatos, string puerto, bool mostrarMensaje)
        {
            MySqlConnectionStringBuilder actual = Globales.Config.CadenaConexion;
            bool cambios = !bdValida
                || !string.Equals(actual.Server, servidor, StringComparison.OrdinalIgnoreCase)
                || !string.Equals(actual.Database, baseDatos, StringComparison.OrdinalIgnoreCase)
                || actual.Port.ToString() != Convert.ToString(puerto).Trim();
            if (!cambios && mostrarMensaje)
                CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("sinCambios"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            return cambios;
        }

        /// <summary>
        /// Installation folder of the MySQL server (its bin holds the client tools), from the
        /// registry as the installer writes it.
        /// </summary>
        public static string ObtenerRutaMySQL()
        {
            string[] claves = { "SOFTWARE\\MySQL AB\\MySQL Server 5.0\\", "SOFTWARE\\WOW6432node\\MySQL AB\\MySQL Server 5.0\\" };
            foreach (string clave in claves)
            {
                RegistryKey rk = Registry.LocalMachine.OpenSubKey(clave);
                if (rk != null && rk.GetValue("Location") != null)
                    return rk.GetValue("Location").ToString().TrimEnd('\\', '/');
            }
            // Sin la clave del registro, la carpeta de MySQL de la configuración del programa (relativa a la suya)
            if (!string.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings["RutaMySQL"]))
                return Path.Combine(Application.StartupPath, System.Configuration.ConfigurationManager.AppSettings["RutaMySQL"]).TrimEnd('\\', '/');
            return string.Empty;
        }

        /// <summary>
        /// Asks for a dump file (.sql); empty when cancelled.
        /// </summary>
        public static string CargarFicheroBaseDatosDump()
        {
            using (OpenFileDialog dialogo = new OpenFileDialog())
            {
                dialogo.Filter = AccesoMensajes.ObtenerTraduccion("FicheroSQL") + " (*.sql)|*.sql|*.*|*.*";
                dialogo.CheckFileExists = true;
                return dialogo.ShowDialog() == DialogResult.OK ? dialogo.FileName : string.Empty;
            }
        }

        /// <summary>
        /// Checks the import screen: an existing dump file, a server and a valid database name.
        /// Each fault is marked on its control.
        /// </summary>
        public static bool ValidarDatosImportar(TextBox txtOrigen, TextBox txtServidor, NumericUpDown upDownPuerto, ComboBox cboBasesDeDatos, ref ErrorProvider errorProvider)
        {
            bool valido = true;
            errorProvider.Clear();
            if (string.IsNullOrEmpty(txtOrigen.Text) || !File.Exists(txtOrigen.Text))
            {
                errorProvider.SetError(txtOrigen, AccesoMensajes.ObtenerTraduccion("FicheroNoValido"));
                valido = false;
            }
            if (string.IsNullOrEmpty(txtServidor.Text.Trim()))
            {
                errorProvider.SetError(txtServidor, AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio"));
                valido = false;
            }
            string nombre = cboBasesDeDatos.Text.Trim();
            bool nombreValido = nombre.Length > 0;
            foreach (char c in nombre)
                nombreValido &= !EsCarEspecialesOSimbolo(c);
            if (!nombreValido)
            {
                errorProvider.SetError(cboBasesDeDatos, AccesoMensajes.ObtenerTraduccion(nombre.Length == 0 ? "elCampoEsObligatorio" : "BaseDatosNoValida"));
                valido = false;
            }
            return valido;
        }

        /// <summary>
        /// Loads the dump into the database (created when missing) with the mysql client of the
        /// server's installation. Errors from the tool are thrown; mostrarMensaje shows the result.
        /// </summary>
        public static void ImportarBaseDatos(string servidor, string puerto, string baseDatos, string origen, bool mostrarMensaje)
        {
            frmEspera.MostrarReloj(AccesoMensajes.ObtenerTraduccion("ImportandoDatos"));
            try
            {
                using (MySqlConnection con = new MySqlConnection(CadenaServidor(servidor, puerto, null)))
                {
                    con.Open();
                    new MySqlCommand("CREATE DATABASE IF NOT EXISTS `" + baseDatos.Replace("`", "``") + "`", con).ExecuteNonQuery();
                }

                string ruta = ObtenerRutaMySQL();
                Process proceso = new Process();
                proceso.StartInfo.FileName = ruta + "\\bin\\mysql.exe";
                proceso.StartInfo.WorkingDirectory = Path.Combine(ruta, "bin");
                proceso.StartInfo.Arguments = "-h \"" + servidor + "\" --port=" + puerto + " -u \"" + sUsuario_Sql + "\" -p\"" + sPassword_DecryptString + "\" \"" + baseDatos + "\"";
                proceso.StartInfo.UseShellExecute = false;
                proceso.StartInfo.RedirectStandardInput = true;
                proceso.StartInfo.RedirectStandardError = true;
                proceso.StartInfo.CreateNoWindow = true;
                proceso.Start();
                System.Threading.Tasks.Task<string> errores = proceso.StandardError.ReadToEndAsync();
                using (StreamReader dump = new StreamReader(origen))
                {
                    char[] bloque = new char[65536];
                    int leidos;
                    while ((leidos = dump.Read(bloque, 0, bloque.Length)) > 0)
                        proceso.StandardInput.Write(bloque, 0, leidos);
                }
                proceso.StandardInput.Close();
                proceso.WaitForExit();
                string error = errores.Result.Trim();
                int codigo = proceso.ExitCode;
                proceso.Close();
                frmEspera.OcultarReloj();

                if (codigo != 0)
                    throw new Exception(AccesoMensajes.ObtenerTraduccion("ImportacionIncorrecta") + AccesoMensajes.ObtenerTraduccion("dosPuntos") + "\n" + error);
                if (mostrarMensaje)
                    CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("ImportacionCorrecta"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                frmEspera.OcultarReloj();
            }
        }

        #endregion

        #region Procesos

        /// <summary>
        /// True while another program of the suite is running.
        /// </summary>
        public static bool AplicacionesAbiertas()
        {
            foreach (string nombre in APLICACIONES)
            {
                if (!string.IsNullOrEmpty(nombre) && Process.GetProcessesByName(nombre).Length > 0)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Restarts the scheduler (beside this program) so that it reads the licences again; it is
        /// started only if it was running.
        /// </summary>
        public static void ReiniciarScheduler()
        {
            Process[] procesos = Process.GetProcessesByName(PROCESO_SCHEDULER);
            if (procesos.Length == 0)
                return;
            foreach (Process p in procesos)
            {
                p.Kill();
                p.WaitForExit(5000);
            }
            string ruta = Application.StartupPath + "\\" + PROCESO_SCHEDULER + ".exe";
            if (File.Exists(ruta))
                Process.Start(ruta);
        }

        /// <summary>
        /// Starts the scanner wedge beside this program when the company has the scanner on
        /// (dat_configuracion_dfs.ActivarScanner), and closes it otherwise.
        /// </summary>
        public static void IniciaProcesoSoftWedge()
        {
            object activar = AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, "SELECT ActivarScanner FROM dat_configuracion_dfs WHERE IdEmpresa = " + Globales.IdEmpresa);
            string valor = Convert.ToString(activar);
            if (valor == "1" || valor.ToLower() == "true")
            {
                string ruta = Application.StartupPath + "\\" + PROCESO_SOFTWEDGE + ".exe";
                if (Process.GetProcessesByName(PROCESO_SOFTWEDGE).Length == 0 && File.Exists(ruta))
                    Process.Start(ruta);
            }
            else
                CierraProcesoSoftWedge();
        }

        public static void CierraProcesoSoftWedge()
        {
            foreach (Process p in Process.GetProcessesByName(PROCESO_SOFTWEDGE))
            {
                p.Kill();
            }
        }

        #endregion
    }
}
