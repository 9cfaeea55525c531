/*
 * Static helpers shared by the integration modules: they pad, truncate and scale numbers and text
 * into fixed-width fields, convert strings and bytes through the UI culture's ANSI code page,
 * validate IP addresses, ports and file names, and switch the thread's cultures. Database lookups
 * for user language, article text sizes, countries and table existence go through
 * AccesoDatosGenerico, either on its shared Connection or on a connection the caller passes in.
 * Text placed inside a quoted SQL literal is first passed through EscaparCadenaSql. Nothing is
 * kept between calls apart from the public static field values, which any caller can reassign.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CommonClasses;

using ManagementLicenses;
using TimeOutSocket = FuncionesCom.TimeOutSocket;
namespace GeneralIntegration
{
    public class FuncionesComunes
    {
        /// <summary>
        /// Result of IsValidIP: OctOutOfRange when the text does not split into exactly four
        /// dot-separated parts, StringInvalid when a part is not an integer, OutOfRange when a part
        /// falls outside 0 to 255.
        /// </summary>
        public enum IPValidationCodes
        {
            Valid,
            OutOfRange,
            StringInvalid,
            OctOutOfRange
        }
        public enum TipoIntegracion
        {
            Importacion,
            Exportacion
        }
        /// <summary>
        /// Control characters placed into exchange text; each HEX_ string below carries the same
        /// number as the CHAR_ constant with the matching suffix, so HEX_04 pairs with (char)4.
        /// These are static fields, not constants, so an assignment anywhere changes them for every
        /// caller.
        /// </summary>
        public static char CHAR_CAMBIO_LINEA = (char)4;
        public static string CAMBIO_LINEA_CRLF = "\r\n";
        public static char CHAR_NO_CENTRAR = (char)7;
        public static char CHAR_CONCATENAR = (char)8;
        public static char CHAR_NO_IMPORTAR = (char)11;
        public static char CHAR_INICIO_ALERGENOS = '[';
        public static char CHAR_FIN_ALERGENOS = ']';

		public static string HEX_CAMBIO_LINEA = "HEX_04";
		public static string HEX_NO_CENTRAR = "HEX_07";
		public static string HEX_CONCATENAR = "HEX_08";
		public static string HEX_NO_IMPORTAR = "HEX_11";

        public static string OPERACION_ALTA = "A"; 
        public static string OPERACION_MODIFICACION = "M"; 
        public static string OPERACION_BAJA = "B"; 
        public static string MODIFICAPV_NO = "0";
        public static string MODIFICAPV_SI = "1";
        /// <summary>
        /// Unlike the MODIFICAPV pair, the upload flag runs the other way: UPLOADFLAG_SI is "0" and
        /// UPLOADFLAG_NO is "1", so compare against these fields rather than assuming "1" means
        /// yes.
        /// </summary>
        public static string UPLOADFLAG_SI = "0";
        public static string UPLOADFLAG_NO = "1";
        public static string TECLADIRECTA_MANTENER = "0";
        public static string TECLADIRECTA_BORRAR ="";
        /// <summary>
        /// Type codes are strings, so they match only the exact text: "01" does not equal
        /// TIPO_PESADO.
        /// </summary>
        public static string TIPO_PESADO = "1";
        public static string TIPO_UNITARIO = "2";
        public static string TIPO_PESOFIJO = "3";
        public static string TIPO_DEVOLUCION = "4";
        public static string TIPO_TARAPORCENTUAL = "5";
        public static string TIPO_CUENTAPIEZAS = "6";
        public static string TIPO_PESOFIJOUNITARIO = "7";
        public static string TIPO_MULTIPICADOUNITARIO = "8";
        public static string TIPO_PACK = "9";
        public static string TIPOOFERTA_PESOPRECIO = "1";
        public static string TIPOOFERTA_CANTIDADGRATIS = "2";
        public static string DEFAULT = "@Default";
        ////==============================================================
        //Parámetros para poder arrastrar el formulario con el ratón
        private const int WM_SYSCOMMAND = 274;// 274 = 0x0112 en hexadecimal
        /// <summary>
        /// Sent with WM_SYSCOMMAND, 0xF012 makes Windows start moving the window as if its title
        /// bar had been dragged.
        /// </summary>
        private const int MOUSE_MOVE = 61458;// 61458 = 0xF012 en hexadecimal
        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private static extern void ReleaseCapture();
        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private static extern void SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);
        //==============================================================
        public static void MoverFormulario(IntPtr handle)
        {
            // A pressed control holds the mouse capture; releasing it first lets the system move
            // loop started by the message take over the mouse. SendMessage waits until the window
            // has handled the message, so the call returns only when the drag ends.
            ReleaseCapture();
            SendMessage(handle, WM_SYSCOMMAND, MOUSE_MOVE, 0);
        }
        //==============================================================
        public static String FormateaNumero(int numero, int NDigitos)
        {
            // Returns the number as exactly NDigitos characters: longer values keep only their
            // rightmost digits, shorter ones get leading zeros. Example: 12345 with 3 gives "345",
            // 7 with 3 gives "007". With NDigitos zero or negative the format stays empty and the
            // plain number is returned.
            String sFormato = String.Empty;
            int aux = numero;
            string sAux = Convert.ToString(aux);
            if (NDigitos > 0)
            {
                int iDigitosNumero = numero.ToString().Length;
                if (numero >= 0)
                {
                    if (iDigitosNumero > NDigitos)
                    {
                        //convierto el número a formato y lo ajusto con el formateo del texto
                        int iFrom = iDigitosNumero - NDigitos;
                        // Substring drops the leading digits: for 12345 and 3, iFrom is 2 and
                        // "345" remains, which parses back to 345 before the zero-padded format is
                        // applied.
                        aux = Convert.ToInt32(numero.ToString().Substring(iFrom));
                    }
                    sFormato = new String('0', NDigitos);
                }
                else
                {
                    if (iDigitosNumero > NDigitos)
                    {
                        //convierto el número a formato y lo ajusto con el formateo del texto
                        int iFrom = iDigitosNumero - NDigitos + 1;
                        aux = -Convert.ToInt32("0" + numero.ToString().Substring(iFrom));
                    }
                    // A negative number gets one digit fewer in the format so that, with its minus
                    // sign, it still fills NDigitos characters: -7 with 3 gives "-07".
                    sFormato = new String('0', NDigitos - 1);
                }
            }
            return aux.ToString(sFormato);
        }

        //==============================================================
        public static String FormateaNumero(Int64 numero, int NDigitos)
        {
            // Same rules as the int overload, for values beyond the Int32 range; for example
            // 9876543210 with 4 keeps its last four digits and gives "3210".
            String sFormato = String.Empty;
            Int64 aux = numero;
            string sAux = Convert.ToString(aux);
            if (NDigitos > 0)
            {
                int iDigitosNumero = numero.ToString().Length;
                if (numero >= 0)
                {
                    if (iDigitosNumero > NDigitos)
                    {
                        //convierto el número a formato y lo ajusto con el formateo del texto
                        int iFrom = iDigitosNumero - NDigitos;
                        aux = Convert.ToInt64(numero.ToString().Substring(iFrom));
                    }
                    sFormato = new String('0', NDigitos);
                }
                else
                {
                    if (iDigitosNumero > NDigitos)
                    {
                        //convierto el número a formato y lo ajusto con el formateo del texto
                        int iFrom = iDigitosNumero - NDigitos + 1;
                        aux = -Convert.ToInt64("0" + numero.ToString().Substring(iFrom));
                    }
                    sFormato = new String('0', NDigitos - 1);
                }
            }
            return aux.ToString(sFormato);
        }

        //==============================================================
        public static string FormateaFloat(string numero, int nDecimales)
        {
            decimal nume;
            // The text is parsed with en-GB rules, so "." is the decimal point and "," a group
            // separator whatever the thread culture is; "1,234.5" reads as 1234.5 and unparseable
            // text leaves 0.
            decimal.TryParse(numero, NumberStyles.Number, CultureInfo.CreateSpecificCulture("en-GB"), out nume);

            if (nDecimales == int.MinValue)
            {
                decimal numero2;
                numero2 = nume;
                int ndec = 0;
                bool continuar = true;
                do
                {
                    decimal resto = numero2 % 1;
                    if (resto != 0)
                    {
                        numero2 = numero2 * 10;
                        ndec++;
                    }
                    else
                    {
                        continuar = false;
                    }
                } while (continuar);

                return Convert.ToString((int)(Math.Round(nume, ndec, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(ndec))));
            }
            else
            {
                // Rounds half away from zero to nDecimales places and moves the decimals into the
                // integer part: "12.345" with 2 becomes 12.35, then 1235, returned as "1235". The
                // cast to int throws OverflowException when the scaled value exceeds the Int32
                // range.
                return Convert.ToString((int)(Math.Round(nume, nDecimales, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(nDecimales))));
            }
        }
        //==============================================================
        public static String FormateaTexto(String texto, int NCaracteres)
        {
            // Fits the text into a fixed-width field of NCaracteres: longer text is cut on the
            // right, shorter text gets trailing spaces, so "AB" with 4 gives "AB  ".
            String sFormato = String.Empty;
            int iLongitudTexto = texto.Length;
            if (iLongitudTexto >= NCaracteres)
            {
                sFormato = texto.Substring(0, NCaracteres);
            }
            else
            {
                int rellenaBlancos = NCaracteres - iLongitudTexto;
                String blancos = new String(' ', rellenaBlancos);
                sFormato = texto + blancos;
            }

            return sFormato;
        }

        //==============================================================
        public static String FormateaTextoConCeros(String texto, int NCaracteres)
        {
            // Same width rule as FormateaTexto, but padding goes on the left with zeros: "42" with
            // 5 gives "00042". Too-long text keeps its first characters, so "123456" with 4 gives
            // "1234", unlike FormateaNumero, which keeps the rightmost digits.
            String sFormato = String.Empty;
            int iLongitudTexto = texto.Length;
            if (iLongitudTexto >= NCaracteres)
            {
                sFormato = texto.Substring(0, NCaracteres);
            }
            else
            {
                int rellenaCeros = NCaracteres - iLongitudTexto;
                String ceros = new String('0', rellenaCeros);
                sFormato = ceros + texto;
            }

            return sFormato;
        }

        //==============================================================
        public static Boolean IsMasterDirection(String valor)
        {
            // True only for text that parses as an Int32 below 100: "42" and "-5" pass, while
            // "100", "abc", the empty string and null return false, null through the failed
            // TryParse.
            bool isMasterDirection = true;
            int añoFab = 0;
            if (Convert.ToString(valor) == string.Empty)
            {
                isMasterDirection = false;
            }
            if (isMasterDirection)
            {
                if (!Int32.TryParse(valor, out añoFab))
                    isMasterDirection = false;
            }
            if (isMasterDirection)
            {
                if (añoFab >= 100)
                    isMasterDirection = false;
            }
            return isMasterDirection;
        }

        //==============================================================
        public static Boolean IsValidIpDirection(String texto)
        {
            //Aunque la prueba de la ip sea correcta devolvemos falso si por ejemplo la
            //dirección IP termina en punto
            Boolean valido = false;
            // A null address is rejected here before IsValidIP, whose Split would throw on null.
            // "localhost" in any letter case is accepted without further checks.
            if (texto != null)
            {
                if (texto.ToLower() == "localhost")
                {
                    valido = true;
                }
                else
                {
                    IPValidationCodes valoreRetornado = IsValidIP(texto);
                    if (valoreRetornado == IPValidationCodes.Valid)
                    {
                        valido = true;
                    }
                }
            }
            return valido;
        }

        //==============================================================
        public static IPValidationCodes IsValidIP(String ip)
        {
            int i;
            //return value 
            int[] ipOctets = new int[4];
            // Split keeps empty parts, so "10.0.0.1." yields five parts and OctOutOfRange, while
            // "10..0.1" yields four parts, one of them empty, which fails int.Parse and returns
            // StringInvalid.
            string[] sipOctets = ip.Split('.');
            if (sipOctets.Length != 4)//If IP Does not contains 4 dots, and a stringformat
                return IPValidationCodes.OctOutOfRange;
            //Convertir todo los octetos a enteros
            if (sipOctets.Length == 4)
            {
                for (i = 0; i <= 3; i++)
                {
                    try
                    {
                        // int.Parse follows the current culture and accepts surrounding spaces and
                        // a leading sign, so " 10" reads as 10 and "-1" reaches the range check
                        // below.
                        ipOctets[i] = int.Parse(sipOctets[i]);
                    }
                    catch
                    {
                        return IPValidationCodes.StringInvalid;
                    }
                }
                //Verificar Rangos
                for (i = 0; i <= 3; i++)
                {
                    if (ipOctets[i] < 0 | ipOctets[i] > 255)
                        return IPValidationCodes.OutOfRange;
                }
            }
            return IPValidationCodes.Valid;
        }


        //==============================================================
        public static Boolean IsValidName(String texto)
        {
            // Rejects any text containing one of \ / : * ? " < > |, the characters Windows forbids
            // in file names; checking stops at the first one found, and the empty string passes.
            Boolean bValido = true;
            Boolean contiene = false;
            contiene = texto.Contains("\\");
            if(!contiene)
                contiene = texto.Contains("/");
            if(!contiene)
                contiene = texto.Contains(":");
            if (!contiene)
                contiene = texto.Contains("*");
            if (!contiene)
                contiene = texto.Contains("?");
            if (!contiene)
                contiene = texto.Contains("\"");
            if (!contiene)
                contiene = texto.Contains("<");
            if (!contiene)
                contiene = texto.Contains(">");
            if (!contiene)
                contiene = texto.Contains("|");

            if (contiene)
                bValido = false;

            return bValido;

        }

        //==============================================================
        public static Boolean IsValidPort(String texto)
        {
            // The result is exactly IsNumeric(texto): "8080" passes and "80a" does not.
            Boolean bEsValido = false;
            if (IsNumeric(texto))
            {
                bEsValido = true;
            }
            return bEsValido;
        }

        //==============================================================
        public static Boolean IsNumeric(String valor)
        {
            Boolean esValido = true;
            Int64 numero;
            // Int64.TryParse uses integer style in the current culture, so "12.5", the empty
            // string and null all return false.
            if (!Int64.TryParse(valor, out numero))
            {
                esValido = false;
            }
            return esValido;
        }

        //==============================================================
        public static Boolean IsDecimal(String valor)
        {
            Boolean esValido = true;
            Decimal numero;
            // Decimal.TryParse follows the thread's current culture, so whether "1,5" or "1.5" is
            // accepted depends on the culture set by SetUICulture or by the system.
            if (!Decimal.TryParse(valor, out numero))
            {
                esValido = false;
            }
            return esValido;
        }

        //==============================================================
        public static Object ObtenerIdiomaUsuario(Int32 idUsuario)
        {
            ////Si no está en la BD que cogemos el idioma del usuario
            CultureInfo ci = CultureInfo.CurrentCulture;

            // idUsuario is an int, so the text joined into the query holds only digits and an
            // optional minus sign.
            string sQuery = "select IdiomaVendedor from sys_seg_usuario where IdUsuario = " + idUsuario;
            Object obj = AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, sQuery);

            // Convert.ToString gives an empty string for both null and DBNull, so an unknown user
            // or an empty IdiomaVendedor falls back to the current culture's language: a specific
            // culture such as es-ES yields its neutral parent "es", and a neutral one is returned
            // by its own name. The result is either the raw database value or a string.
            if (string.IsNullOrEmpty(Convert.ToString(obj)))
            {
                if (ci.IsNeutralCulture)
                {
                    obj = ci.Name;
                }
                else
                {
                    obj = ci.Parent.Name;
                }
            }
            return obj;
        }

        //==================================================================
        public static CultureInfo ObtenerCulturaIdiomaUsuario(Int32 idUsuario)
        {
            ////Si no está en la BD que cogemos el idioma del usuario
            CultureInfo ci = CultureInfo.CurrentUICulture;

            string sQuery = "select IdiomaVendedor from sys_seg_usuario where IdUsuario = " + idUsuario;
            Object obj = AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, sQuery);

            // A stored name becomes a culture through GetCultureInfo, which throws
            // CultureNotFoundException for an unknown name and returns a cached read-only
            // instance; without a stored name the current UI culture is returned as it is.
            if (!string.IsNullOrEmpty(Convert.ToString(obj)))
            {
                ci = CultureInfo.GetCultureInfo(Convert.ToString(obj));
            }
            return ci;
        }

        //==============================================================
        public static void SetUICulture(CultureInfo cultura)
        {
            try
            {
                // CultureInfo does not overload !=, so this compares references and an equal but
                // distinct culture object is still assigned.
                if (cultura != Thread.CurrentThread.CurrentUICulture)
                {
                    Thread.CurrentThread.CurrentUICulture = cultura;
                }

                // Any culture name containing "ar", such as ar-SA, gets a writable copy using the
                // Gregorian calendar, set as both the format and the UI culture of the thread.
                if (cultura.Name.Contains("ar")) // para que en árabe el calendario se aclare, no sabe porque se oscurece
                {
                    CultureInfo cultureinfoCalendarAr = new CultureInfo(cultura.Name);
                    cultureinfoCalendarAr.DateTimeFormat.Calendar = new System.Globalization.GregorianCalendar();
                    Thread.CurrentThread.CurrentCulture = cultureinfoCalendarAr;
                    Thread.CurrentThread.CurrentUICulture = cultureinfoCalendarAr;
                }
                //La intención de este código es bue se muestre en la configuracion regional de Windows el nombre del mes con las
                //iniciales en mayúsculas
                CultureInfo cinfoCultureUI = new CultureInfo(Thread.CurrentThread.CurrentUICulture.TextInfo.CultureName);
                // New CultureInfo objects are built because the thread's cultures may be
                // read-only, and DateTimeFormat properties can only be assigned on a writable
                // instance.
                CultureInfo cinfoCulture = new CultureInfo(Thread.CurrentThread.CurrentCulture.Name);
                cinfoCulture.DateTimeFormat.AbbreviatedMonthGenitiveNames = cinfoCultureUI.DateTimeFormat.AbbreviatedMonthGenitiveNames;
                cinfoCulture.DateTimeFormat.AbbreviatedMonthNames = cinfoCultureUI.DateTimeFormat.AbbreviatedMonthNames;
                cinfoCulture.DateTimeFormat.MonthNames = cinfoCultureUI.DateTimeFormat.MonthNames;
                // The copy keeps the format culture's patterns but carries full, abbreviated and
                // abbreviated genitive month names from the UI language, and becomes the thread's
                // CurrentCulture.
                Thread.CurrentThread.CurrentCulture = cinfoCulture;
            }
            catch (Exception ex)
            {
                // Any failure, such as an unsupported culture name, is logged and shown to the
                // user instead of propagating; steps applied before the failure stay in effect.
                LogApl.GuardaLog(ex.Message, ex.StackTrace);
                MessageBox.Show("La configuracion local " + cultura.Name + " no esta soportada", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //==============================================================
        public static Boolean EstadoLicencia(String modulo, Boolean verFormulario)
        {
            Boolean licenciado = false;
            ModuleAccess ModuleLicence = new ModuleAccess();
            // Estado is read only after AccederModulo has run for this module on the new
            // ModuleAccess.
            ModuleLicence.AccederModulo(modulo, verFormulario);
            // Only the three Estado values 100, 101 and 102 count as licensed; any other state
            // returns false.
            if (ModuleLicence.Estado == (ModuleAccess.ESTADO)100 || ModuleLicence.Estado == (ModuleAccess.ESTADO)101 || ModuleLicence.Estado == (ModuleAccess.ESTADO)102)
            {
                licenciado = true;
            }
            return licenciado;
        }

        //==============================================================
        public static bool TestearConexion(string sIP, int iPuerto)
        {
            try
            {
                TimeOutSocket dd = new TimeOutSocket();
                // The third argument, 3000, is the timeout passed to TimeOutSocket.Connect; a null
                // client is treated as a failed connection.
                TcpClient Tc = dd.Connect(sIP, iPuerto, 3000);
                if (Tc != null)
                {
                    Tc.Close();
                    // The client is closed before returning, and the thread then pauses 100 ms, so
                    // each successful test blocks the caller at least that long.
                    Thread.Sleep(100);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (SocketException Se)
            {
                // Only socket and timeout errors become false; any other exception reaches the
                // caller.
                string sError = Se.Message;
                return false;
            }
            catch (TimeoutException Te)
            {
                return false;
            }
        }

        // Obtener datos de la BD
        //==============================================================
        //Obtener el número de carácteres para nombres, textos y texto libre de artículo
        public static void ObtenerDatosArticuloDistintoNumeroCaracteres(ref int nombres30c, ref int textos48c, ref int textoLibre3000c)
        {
            int nombres = 0;
            int textos = 0;
            int textoLibre = 0;

            string queryDatosArticuloDistinto = "select NombresArticulo30Caracteres, TextosArticulo48Caracteres, TextoLibre3000Caracteres from dat_configuracion_dfs";
            DataSet dsDatosArticuloDistinto = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, queryDatosArticuloDistinto);

            // Only the first row of dat_configuracion_dfs is read. With no rows, or with a value
            // that is NULL or not an integer, the matching output is 0, since TryParse writes 0 on
            // failure.
            if (dsDatosArticuloDistinto.Tables[0].Rows.Count > 0)
            {
                Int32.TryParse(Convert.ToString(dsDatosArticuloDistinto.Tables[0].Rows[0]["NombresArticulo30Caracteres"]), out nombres);
                Int32.TryParse(Convert.ToString(dsDatosArticuloDistinto.Tables[0].Rows[0]["TextosArticulo48Caracteres"]), out textos);
                Int32.TryParse(Convert.ToString(dsDatosArticuloDistinto.Tables[0].Rows[0]["TextoLibre3000Caracteres"]), out textoLibre);
            }

            // The ref arguments are always overwritten, so values passed in are never kept, even
            // when the table is empty.
            nombres30c = nombres;
            textos48c = textos;
            textoLibre3000c = textoLibre;
        }

        //==============================================================
        /// <summary>
        /// Obtener el fichero regular desde el fichero.xml
        /// </summary>
        /// <param name="pathFileXml">Path del fichero.xml</param>
        /// <returns>fichero regular</returns>
        public static String ObtenerFicheroRegular(String pathFileXml, string fileRegular)
        {
            // Returns the part after the last backslash of fileRegular, or of pathFileXml when
            // fileRegular is null or empty: C:\data\plu.txt gives plu.txt. A backslash found only
            // at index 0 is left in place.
            string fileRegularObtenido = fileRegular;
            if (string.IsNullOrEmpty(fileRegularObtenido))
            {
                fileRegularObtenido = pathFileXml;
            }
            int lastIndex = fileRegularObtenido.LastIndexOf('\\');
            if (lastIndex > 0)
            {
                fileRegularObtenido = fileRegularObtenido.Substring(lastIndex + 1, fileRegularObtenido.Length - lastIndex - 1);
            }

            return fileRegularObtenido;
        }

        //==============================================================
        //Convierto la cadena en Int para escribirla en la BD, si está vacía
        //devuelvo NULL
        public static Object ConvertirCadenaEnEntero(string sNumero)
        {
            // The text "NULL", not a null reference, is returned for blank input, so it reads as
            // SQL NULL when put into a statement; non-blank text that is not an integer becomes 0.
            Object oValor = "NULL";
            int iNumero = 0;
            if (!string.IsNullOrEmpty(sNumero.Trim()))
            {
                Int32.TryParse(sNumero, out iNumero);
                oValor = iNumero;
            }
            return oValor;
        }

        //==============================================================
        //Convierto la cadena en Decimal para escribirla en la BD
        public static Object ConvertirCadenaEnDecimalObject(string sCadena, int iNumeroDecimales, string sSigno, Boolean PermiteNulo)
        {
            try
            {
                // Returns the text "NULL" when nulls are allowed and 0 otherwise, unless the
                // string parses as a non-zero Int32.
                Object oValor = "NULL";
                if (!PermiteNulo)
                {
                    oValor = 0;
                }

                int iNumero;
                Int32.TryParse(sCadena, out iNumero);
                // Only whole-number input is converted: "12345" with 2 decimals and sign "0" gives
                // 123.45, while "12.5" fails Int32.TryParse and keeps the default.
                if (iNumero != 0)
                {
                    decimal dNumero = FuncionesComunes.ConvertirCadenaEnDecimal(sCadena, iNumeroDecimales, sSigno);
                    Char cSeparador = Convert.ToChar(Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                    // The culture's decimal separator is swapped for "." so the text reads as a
                    // SQL numeric literal; under a comma culture "123,45" becomes "123.45".
                    oValor = Convert.ToString(dNumero).Replace(cSeparador, '.');
                }

                return oValor;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //==============================================================
        //Convierto la cadena en Decimal para poder operar con ella
        //En rawData me llegan 5 dígitos y un identificador para saber si el
        //número es negativo o positivo
        public static decimal ConvertirCadenaEnDecimal(string sCadena, int iNumeroDecimales, string sSigno)
        {
            try
            {
                decimal dPeso;
                int iMultiplicador;
                int iPotencia;
                iMultiplicador = 1;
                // Sign "1" makes the result negative; "0" and any other value keep it positive.
                switch (sSigno)
                {
                    case "0":
                        iMultiplicador = 1;
                        break;
                    case "1":
                        iMultiplicador = -1;
                        break;
                }

                int iNumero;
                // Unparseable text leaves 0, so the result is 0.
                Int32.TryParse(sCadena, out iNumero);
                if (iNumeroDecimales >= 0)
                {
                    Int32.TryParse(
                        Convert.ToString(
                        Math.Pow(
                        Convert.ToDouble(10),
                        Convert.ToDouble(iNumeroDecimales)
                        )
                        ),
                        out iPotencia
                        );
                }
                else
                {
                    iPotencia = 0;
                }
                // Example: "12345" with 3 decimals and sign "1": 12345 / 1000 = 12.345, negated to
                // -12.345; rounding away from zero to the same 3 places leaves it unchanged.
                dPeso = (decimal)iNumero / (decimal)iPotencia;

                dPeso = (decimal)iMultiplicador * dPeso;
                dPeso = Math.Round(dPeso, iNumeroDecimales, MidpointRounding.AwayFromZero);

                return dPeso;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //==============================================================
        //Conversiones entre bytes y cadenas
        public static string ConvertirBytesEnCadena(Byte[] aBytes)
        {
            try
            {
                // Decoding uses the ANSI code page of the current UI culture, not of
                // CurrentCulture, so bytes written under one UI language may read back differently
                // under another; pair it with ConvertirCadenaEnBytes under the same UI culture.
                return Encoding.GetEncoding(Thread.CurrentThread.CurrentUICulture.TextInfo.ANSICodePage).GetString(aBytes);
            }
            catch (Exception ex)
            {
                LogApl.GuardaLog("Error Function:ConvertirBytesEnCadena --> " + ex.Message, ex.StackTrace);
                throw ex;
            }
        }

        //==============================================================
        public static Byte[] ConvertirCadenaEnBytes(string sCadena, Boolean bConCero)
        {
            try
            {
                Byte[] baBytes = Encoding.GetEncoding(Thread.CurrentThread.CurrentUICulture.TextInfo.ANSICodePage).GetBytes(sCadena);
                // The second array is one byte longer and its last byte stays zero, giving a
                // zero-terminated copy: "AB" yields two bytes, or three ending in 0 when bConCero
                // is true.
                Byte[] baBytesConCero = new Byte[baBytes.Length + 1];
                Buffer.BlockCopy(baBytes, 0, baBytesConCero, 0, baBytes.Length);
                if (bConCero)
                {
                    return baBytesConCero;
                }
                else
                {
                    return baBytes;
                }
            }
            catch (Exception ex)
            {
                LogApl.GuardaLog("Error Function:ConvertirCadenaEnBytes --> " + ex.Message, ex.StackTrace);
                throw ex;
            }
        }

        //==============================================================
        //calcular dígito de control
        //returns: string con el dígito de control
        public static string GetDigitoControl(string Cod12)
        {
            // Computes the modulo-10 check digit used by EAN-13 codes from the first 12 characters
            // of Cod12; Convert.ToInt32 throws on a non-digit, and Substring throws on a shorter
            // string.
            string digito = string.Empty;
            Boolean andar3 = false;
            int total = 0;
            int numero = 0;

            // empezamos a andar la cadena de números
            for (int i = 0; i < 12; i++)
            {
                numero = Convert.ToInt32(Cod12.Substring(i, 1));

                // Positions 0, 2, 4 and so on keep weight 1; positions 1, 3, 5 and so on are
                // multiplied by 3.
                if (andar3)
                {
                    //multiplicamos por 3 los impares
                    numero = numero * 3;
                    andar3 = false;
                }
                else
                {
                    // no multiplicamos por 3 los pares
                    andar3 = true;
                }

                total = total + numero;
            }

            // Integer division rounds total up to the next multiple of 10, always strictly above
            // it: total 89 gives 90, total 90 gives 100.
            int divisionEntera = Convert.ToInt32((total + 10) / 10) * 10;

            // The digit is the last character of the difference, which lies between 1 and 10, so a
            // difference of 10 yields "0". Example: "400638133393" has weighted sum 89, difference
            // 1, check digit "1".
            int iFrom = (divisionEntera - total).ToString().Length;
            return (divisionEntera - total).ToString().Substring(iFrom - 1, 1);
        }

        //=========================================================
        public static string ObtenerNombrePais(string sIdPais, IDbConnection _con)
        {
            string sNombrePais = string.Empty;

            Int32 iIdPais = Int32.MinValue;
            // TryParse writes 0 on failure, so the Int32.MinValue start value never survives;
            // unparseable, zero or negative ids return an empty string without a query.
            Int32.TryParse(sIdPais, out iIdPais);

            if (iIdPais > 0)
            {
                string sqlSelect = "Select NombrePais from sys_paises_trazabilidad where IdPais = " + iIdPais;

                // A missing row gives an empty name, because Convert.ToString turns null and
                // DBNull into an empty string; longer names are cut to 20 characters.
                sNombrePais = Convert.ToString(AccesoDatosGenerico.EjecutaScalar(_con, sqlSelect));
                if (sNombrePais.Length > 20)
                {
                    sNombrePais = sNombrePais.Substring(0, 20);
                }
            }
            return sNombrePais;
        }

        //=========================================================
        public static string ObtenerSexoAnimal(string idSexo)
        {
            string sSexo = string.Empty;
            Int32 iIdSexo = Int32.MinValue;
            // Unparseable text becomes 0 and is mapped like the number 0; any number outside the
            // four SexoAnimal values yields "Sin definir", the same label as Indefinido.
            Int32.TryParse(idSexo, out iIdSexo);
            switch (iIdSexo)
            {
                case (int)Eti_AgruRaza.SexoAnimal.Indefinido:
                    sSexo = "Sin definir";
                    break;
                case (int)Eti_AgruRaza.SexoAnimal.Hembra:
                    sSexo = "Hembra";
                    break;
                case (int)Eti_AgruRaza.SexoAnimal.Macho:
                    sSexo = "Macho";
                    break;
                case (int)Eti_AgruRaza.SexoAnimal.Buey:
                    sSexo = "Buey";
                    break;
                default:
                    sSexo = "Sin definir";
                    break;
            }
            return sSexo;
        }

        //=========================================================
        public static int ObtenerCodigoPais(string NombrePais, IDbConnection _con)
        {
            int iIdPais = 0;

            // Names of two characters or fewer after trimming return 0 without a query.
            if (NombrePais.Trim().Length <= 2)
            {
                return 0;
            }

            // The trimmed, escaped name is matched as a prefix with LIKE, so "Esp" matches any
            // name starting with it; when several countries share the prefix the first row
            // returned is used, and the query sets no order.
            String sqlSelect = "Select IdPais from sys_paises_trazabilidad where NombrePais LIKE '" + EscaparCadenaSql(NombrePais.Trim()) + "%'";

            DataSet ds = AccesoDatosGenerico.EjecutaQuery(_con, sqlSelect);
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count > 0)
            {
                // A non-numeric IdPais leaves 0, the same value as no match.
                Int32.TryParse(Convert.ToString(dt.Rows[0]["IdPais"]), out iIdPais);
            }
            return iIdPais;
        }

        //=========================================================
        public static int ObtenerCodigoSexoAnimal(string Sexo)
        {
            int nSexo = -1;
            // Reverse of ObtenerSexoAnimal on the trimmed label; matching is exact and
            // case-sensitive, "Hembre" is also mapped to Hembra, and any other text returns -1.
            switch (Sexo.Trim())
            {
                case "Sin definir":
                    nSexo = (int)Eti_AgruRaza.SexoAnimal.Indefinido;
                    break;
                case "Hembre":
                case "Hembra":
                    nSexo = (int)Eti_AgruRaza.SexoAnimal.Hembra;
                    break;
                case "Macho":
                    nSexo = (int)Eti_AgruRaza.SexoAnimal.Macho;
                    break;
                case "Buey":
                    nSexo = (int)Eti_AgruRaza.SexoAnimal.Buey;
                    break;
            }
            return nSexo;
        }

        //=========================================================
        /**
         * Devuelve true si existe la tabla que se le pasa como parámetro.
         * 
         * @param tabla de la base de datos.
         * @return si existe la tabla.
         */
        public static bool ExisteTabla(IDbConnection con, String tabla)
        {
            // The lookup is by table name alone, so a table of that name in any schema the
            // connection can see counts as existing.
            String sQuery = "select Table_Name from information_schema.TABLES where Table_Name='" + EscaparCadenaSql(tabla) + "';";
            DataSet ds = AccesoDatosGenerico.EjecutaQuery(con, sQuery);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        //=========================================================
        // Escapa una cadena para poder incluirla entre comillas simples en una sentencia SQL
        private static string EscaparCadenaSql(string valor)
        {
            if (valor == null)
            {
                return string.Empty;
            }
            // Backslashes are doubled because MySQL treats them as escape characters inside string
            // literals, and single quotes are doubled to stay inside the quotes: O'Brien becomes
            // O''Brien and a\b becomes a\\b.
            return valor.Replace("\\", "\\\\").Replace("'", "''");
        }

        //=========================================================
        // Devuelve el valor de la sección del cliente a partir de la sección de la balanza
        // Si la tabla dat_seccion_cliente está vacía devolverá el mismo valor que el IdSeccion de la tabla balanza (tabla que procede del GR)
        // En caso de que la tabla esté rellenada y no exista la fila en dat_seccion_cliente que cumpla el valor del IdSeccion de la balanza
        // devolverá el valor del IdSeccion de la balanza
        public static string ObtenerSeccionCliente(int idSeccion, int nDigitos, DataTable dtSeccionesEquivalentes)
        {
            int idSeccionCliente = idSeccion;
            // The filter uses DataTable expression syntax, so the table needs IdSeccion and
            // IdSeccionCliente columns; only the first matching row is used.
            DataRow[] rowSeccion = dtSeccionesEquivalentes.Select("IdSeccion = " + idSeccion);
            if (rowSeccion.Length > 0)
            {
                // TryParse overwrites the fallback: a matching row whose IdSeccionCliente is empty
                // or not an integer yields 0 rather than idSeccion.
                Int32.TryParse(Convert.ToString(rowSeccion[0]["IdSeccionCliente"]), out idSeccionCliente);
            }

            // The section is then zero-padded or cut to nDigitos by FormateaNumero, so 7 with 3
            // digits gives "007".
            return FormateaNumero(idSeccionCliente, nDigitos);
        }
    }
}
