/*
 * Provides helpers used across the back-office screens: window dragging and showing through
 * user32, a per-instance log writer and purger, text and number formatting, EAN13 check digits,
 * input validators that may show translated warnings, and a builder that turns grid filter text
 * into SQL conditions. Static methods read the identifiers in Globales to decide whether the
 * program acts as company, shop, master or slave scale, then load names and expiry settings for
 * that identity back into Globales and CaducidadBalanza. Sales purges delete payment rows, then
 * lines, then headers inside one transaction. Grid reports are exported through a DevExpress
 * printing system after a save dialog.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Globalization;
using GarbeLor;
using System.Runtime.InteropServices;
using System.Configuration;
using ComunicacionesBalPC;
using frmEspera = GarbeLor.frmEspera;
using System.Data.SqlClient;
using DevExpress.XtraPrinting;
using System.Drawing;
using MySql.Data.MySqlClient;


namespace SolmeZo
{
    /// <summary>
    /// Mixes static helpers with an instance part: the log methods, FormateaTexto,
    /// GetDigitoControl, ConstruirLike and IsDate need an object, and the log methods depend on the
    /// properties below being set on that same object first.
    /// </summary>
    public class FuncionesComunes
    {

        #region Métodos mover formulario

        /// <summary>
        /// Windows message number for a system command; sent below together with the move command
        /// so the system drags the window.
        /// </summary>
        private const int WM_SYSCOMMAND = 0x112;
        /// <summary>
        /// System command value passed as wParam; together with WM_SYSCOMMAND it makes the system
        /// run a mouse-driven move of the window.
        /// </summary>
        private const int MOUSE_MOVE = 0xF012;

        /// <summary>
        /// Imported from user32 so the current mouse capture can be dropped before the system move
        /// starts.
        /// </summary>
        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private static extern void ReleaseCapture();

        /// <summary>
        /// Imported from user32 with a void return, so the result of the sent message is never
        /// examined.
        /// </summary>
        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private static extern void SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Funcion para mover un formulario
        /// </summary>
        public static void MoverFormulario(IntPtr handle)
        {
            // The capture held by the control that got the mouse-down is released first; without
            // this the system cannot take over the drag and the window does not follow the mouse.
            FuncionesComunes.ReleaseCapture();
            // Asks Windows to move the window behind handle as if its title bar were dragged; the
            // call returns when the mouse button is released.
            FuncionesComunes.SendMessage(handle, WM_SYSCOMMAND,
                               MOUSE_MOVE, 0);
        }
        #endregion Métodos mover formulario

        /// <summary>
        /// Non-zero turns logging on; GuardaLog and BorraLogsDiasAnteriores both return at once
        /// while it is 0, which is its default.
        /// </summary>
        private int flgWorkingWithLogs;
        /// <summary>
        /// Age limit in days for BorraLogsDiasAnteriores; 0 (the default) disables the purge
        /// entirely.
        /// </summary>
        private int NDiasLogs;
        /// <summary>
        /// Base folder; the log folder and file names are appended to it with backslashes, so it is
        /// expected without a trailing backslash.
        /// </summary>
        private string sWorkingPath = string.Empty;
        /// <summary>
        /// Folder name relative to sWorkingPath where the log file lives and where the purge
        /// deletes old files.
        /// </summary>
        private string sLogDirectory = string.Empty;
        private string sIniFileName = string.Empty;
        /// <summary>
        /// Name of the single file GuardaLog appends to; it is never built from the date here, so
        /// whatever name the caller sets is used as is.
        /// </summary>
        private string sLogFileName = string.Empty;
        private string sSqlProvider = string.Empty;


        #region Ańadido a la v1.9.6.2 -> Gestion de Logs
        /// <summary>
        /// Método que formatea un número , incluyendo los ceros delante
        /// </summary>
        /// <param name="numero"></param>
        /// <param name="NDigitos"></param>
        /// <returns></returns>
        public static string FormateaNumero(int numero, int NDigitos)
        {
            // Builds a custom numeric format of NDigitos zeros, so every position must hold a
            // digit. For example numero 42 with NDigitos 5 gives "00042" and -42 gives "-00042". A
            // number with more digits than NDigitos is never cut: 123456 with 3 gives "123456".
            // NDigitos 0 yields an empty format, which .NET treats as the general format, so 42
            // gives "42".
            string strnumero = string.Empty;
            string ndigitos = new string('0', NDigitos);

            strnumero = numero.ToString(ndigitos);

            return strnumero;
        }

        /// <summary>
        /// Método que formatea un texto, dándole una longitud determinada rellenando con espacios a la derecha
        /// </summary>
        /// <param name="texto"></param>
        /// <param name="NCaracteres"></param>
        /// <returns></returns>
        public string FormateaTexto(string texto, int NCaracteres)
        {
            // Pads or cuts to exactly NCaracteres characters. "abc" with 5 gives "abc" plus two
            // spaces; "abcdef" with 4 gives "abcd". A null texto throws on the Length read.
            string strtexto = string.Empty;

            int ltexto = texto.Length;

            if (ltexto >= NCaracteres)
                strtexto = texto.Substring(0, NCaracteres);
            else
            {
                // Only reached when the text is shorter, so diccarac is always positive here.
                int diccarac = NCaracteres - ltexto;
                string espaciosadd = new string(' ', diccarac);
                strtexto = texto + espaciosadd;
            }

            return strtexto;
        }

        /// <summary>
        /// Metodo que te devuelve el digito de control para un código de barras EAN13- 12 primeros digitos
        /// </summary>
        /// <param name="Cod12"></param>
        /// <returns></returns>
        public string GetDigitoControl(string Cod12)
        {
            // Computes the EAN13 check digit from the first 12 characters of Cod12. Fewer than 12
            // characters throws ArgumentOutOfRangeException, and a non-digit throws
            // FormatException from Convert.ToInt32. Characters after the twelfth are ignored.
            string strdigctl = string.Empty;
            // Starts false so the first digit is weighted 1, the second 3, and so on alternately,
            // which is the left-to-right weighting for a 12-digit EAN13 body.
            bool multtres = false;
            int sumareales = 0;
            int digitoactual = 0;

            //Recorremos la cadena de 12, multiplicando alternativamente por 1 y 3.
            for (int d = 0; d < 12; d++)
            {
                //Multiplicamos el dígito
                digitoactual = Convert.ToInt32(Cod12.Substring(d, 1));
                // Flipping the flag after each digit keeps the 1,3,1,3 pattern. For "123456789012"
                // the weighted values are 1,6,3,12,5,18,7,24,9,0,1,6 and their sum is 92.
                if (multtres)
                {
                    digitoactual = digitoactual * 3;
                    multtres = false;
                }
                else
                    multtres = true;

                //acumulamos el resultado
                sumareales = sumareales + digitoactual;
            }

            //Sacamos la decena por exceso
            int decenaexceso = Convert.ToInt32(((sumareales + 10) / 10)) * 10;

            //Calculamos las unidades de diferencia
            int lstrunidifdecena = (decenaexceso - sumareales).ToString().Length;
            // Only the last character of the difference is kept so that a difference of 10 becomes
            // "0". For the sum 92 the difference is 8, so "123456789012" gets check digit "8"; for
            // a sum of 90 the difference is 10 and the result is "0".
            strdigctl = (decenaexceso - sumareales).ToString().Substring(lstrunidifdecena - 1, 1);
            return strdigctl;
        }

        /// <summary>
        /// Guarda en el log del día actual el mensaje que le pasamos
        /// </summary>
        /// <param name="Mensaje"></param>
        public void GuardaLog(string Mensaje)
        {
            // Writes nothing and raises nothing unless the file name, folder, working path and the
            // logging flag are all set, so a caller that forgets to configure the object loses its
            // messages silently.
            string cadena = string.Empty;

            //Si no nos han definido el fichero de logs, o el directorio, salimos
            if (sLogFileName == string.Empty)
                return;
            // The folder is not created here; BorraLogsDiasAnteriores creates it. If it is
            // missing, CreateText throws DirectoryNotFoundException to the caller.
            if (sLogDirectory == string.Empty)
                return;

            //Si WorkingPath no tiene ningun valor, salimos, porque no tenemos donde escribir
            if (sWorkingPath == string.Empty)
                return;

            //Si no estamos trabajando con los logs, salimos
            if (flgWorkingWithLogs == 0)
                return;

            //Comprobamos que existe el fichero
            FileInfo fFichero = new FileInfo(sWorkingPath + "\\" + sLogDirectory + "\\" + sLogFileName);
            // The writer is opened per call and closed after one line, so each message reaches the
            // file at once and no handle stays open between calls.
            StreamWriter swEscribir;

            // AppendText keeps earlier lines; CreateText is only used for the very first message
            // when the file does not exist yet.
            if (fFichero.Exists)
                swEscribir = fFichero.AppendText();
            else
                swEscribir = fFichero.CreateText();

            //Si existe entonces abrimos, y nos posicionamos al final, para meter la línea necesaria
            DateTime ahora = DateTime.Now;
            // Each line is the date, the time down to millionths of a second and the message,
            // separated by "| ", so lines written within the same second still sort by time.
            cadena = ahora.ToString("dd/MM/yyyy") + "| " + ahora.ToString("HH:mm:ss.ffffff") + "| " + Mensaje;

            swEscribir.WriteLine(cadena);
            // Close flushes and releases the file; an exception in WriteLine would skip it and
            // leave the handle to the finalizer.
            swEscribir.Close();
        }

        /// <summary>
        /// Es un metodo que te borra todos los ficheros de Logs, o los que sean con fecha anterior al parámetro, num dias restados
        /// </summary>
        public void BorraLogsDiasAnteriores()
        {
            //Si no estamo trabajando con logs, salimos
            if (flgWorkingWithLogs == 0)
                return;
            // Both the logging flag and a non-zero day count are required; with NDiasLogs at 0 no
            // file is ever deleted.
            if (NDiasLogs == 0)
                return;

            // Any error is caught and logged rather than thrown, so a failed purge never stops the
            // caller.
            try
            {

                // Cut-off is now minus NDiasLogs days, time of day included. With NDiasLogs 7, a
                // file created eight days ago is deleted while one created six days ago stays.
                DateTime dDias = DateTime.Now.AddDays(-NDiasLogs);
                // The folder is created when missing, which also prepares it for GuardaLog.
                DirectoryInfo Directorio = new DirectoryInfo(sWorkingPath + "\\" + sLogDirectory);
                if (!Directorio.Exists) Directorio.Create();
                // Every file in the folder is examined, not only those that look like logs, so
                // nothing else should be kept in this folder.
                foreach (FileInfo fichero in Directorio.GetFiles())
                {
                    // Decides by file creation time, not by the last write time or by any date in
                    // the file name.
                    if (DateTime.Compare(fichero.CreationTime, dDias) < 0)
                        fichero.Delete();
                }

            }
            catch (Exception Ex)
            {
                // The failure goes both to the shared Log and, through GuardaLog, to this object's
                // own log file when that is configured.
                Log.EscribirError(Ex.StackTrace, Ex.Message);
                GuardaLog("BorraLogsDiasAnteriores : " + Ex.Message);
            }
        }

        #endregion Ańadido a la v1.9.6.2 -> Gestion de Logs

        /// <summary>
        /// Read by GuardaLog and BorraLogsDiasAnteriores to build the log folder path; set before
        /// calling them.
        /// </summary>
        public string LogDirectory
        {
            set { this.sLogDirectory = value; }
            get { return this.sLogDirectory; }
        }

        public string WorkingPath
        {
            set { this.sWorkingPath = value; }
            get { return this.sWorkingPath; }
        }

        public string LogFileName
        {
            set { this.sLogFileName = value; }
            get { return this.sLogFileName; }
        }

        /// <summary>
        /// Mirrors flgWorkingWithLogs; any non-zero value enables logging.
        /// </summary>
        public int Ini_IsWorkingWithLogs
        {
            set { this.flgWorkingWithLogs = value; }
            get { return this.flgWorkingWithLogs; }
        }

        /// <summary>
        /// Mirrors NDiasLogs; 0 disables the purge.
        /// </summary>
        public int Ini_NumberDiasLogs
        {
            set { this.NDiasLogs = value; }
            get { return this.NDiasLogs; }
        }


        /// <summary>
        /// Método que define el formato de un número decimal
        /// Formateos diferentes de los que hacen de serie los programas, que serían por ejemplo
        /// si llega 1,4 en lugar de sacar 1,40, se saca 1,4, con este mismo dato y poniendo 3 ¿? ese dato, en lugar de formatear el 4 y sacar 4,000 al estar trabajando con el número como cadena, lo formatea y saca 1.400
        /// Tener en cuenta el caso del cero
        /// </summary>
        /// <param name="Formato"></param>
        /// <param name="NumeroDecimales"></param>
        public static void DefineFormato(out string Formato, int NumeroDecimales)
        {
            // Starts from a grouped integer pattern of seven characters; without decimals the
            // result is exactly "###,##0".
            Formato = "###,##0";

            // NumeroDecimales of 0 or less adds no decimal part.
            if (NumeroDecimales > 0)
            {
                Formato = Formato + ".";
                // Each pass appends one zero and drops the first character, so after the dot the
                // pattern always stays eight characters long. Two decimals give "#,##0.00"; three
                // give ",##0.000", which the check below turns into "##0.000".
                for (int i = 0; i < NumeroDecimales; i++)
                {
                    Formato = Formato + "0";
                    Formato = Formato.Substring(1, Formato.Length - 1);
                }
            }

            // A leading comma is stripped so the pattern never begins with a group separator.
            if (Formato.StartsWith(","))
                Formato = Formato.Substring(1, Formato.Length - 1);
        }

        /// <summary>
        /// Metodo que construye un LIKE en la base de datos correspondiente
        /// </summary>
        /// <param name="campo"></param>
        /// <param name="valorcampo"></param>
        /// <param name="tipo"></param>
        /// <returns></returns>
        public string ConstruirLike(string campo, string valorcampo, string tipo)
        {
            // Turns the filter text a user typed into an SQL condition on campo. tipo "Texto"
            // gives one or more LIKE clauses, "Numero" a comparison, and "Fecha" a date comparison
            // or range. Any other tipo returns valorcampo unchanged.
            string cadenaCorte = string.Empty;
            // Values are quoted with single quotes in the SQL text, so quotes inside the value are
            // doubled first.
            string sComilla = "'";

            if (tipo == "Texto")
            {
                // A quote in the user text becomes two quotes, so O'Neil is written as O''Neil
                // inside the literal, and a backslash four, which MySQL reads as one backslash of
                // the LIKE pattern matching itself.
                valorcampo = valorcampo.Replace("\\", "\\\\\\\\").Replace("'", "''");

                // primero siempre reemplazamos 'asterisco' por sql 'porcentaje'
                valorcampo = valorcampo.Replace("*", "%");

                //Comprobacion que no hay simbolos del tipo **
                while (valorcampo.Contains("**"))
                    valorcampo = valorcampo.Replace("**", "%");
                // Runs of % collapse to one, so "ab**cd" ends up as "ab%cd" before the splitting
                // below.
                while (valorcampo.Contains("%%"))
                    valorcampo = valorcampo.Replace("%%", "%");

                //Para cualquier tipo de LIKE, añadimos primero y último %
                if (valorcampo.Contains("%"))
                {
                    //Añadimos los % al inicio y al final, si tenemos un asterisco normal pasará a %%, tambien se lo junto al primer y último caracter
                    int num_caracter = 0;
                    // Rebuilds the value character by character: a % at the very start or end
                    // stays single, and a % in the middle is doubled. The doubled marks are the
                    // split points the next loop looks for.
                    foreach (char caracter in valorcampo)
                    {
                        // For "ab%cd" the middle % becomes "%%", giving "ab%%cd"; "%ab" and "ab%"
                        // come out unchanged.
                        if (caracter.ToString() == "%")
                        {
                            if (num_caracter == 0)
                            {
                                //Insertamos al principio ,también lo dejamos simple
                                cadenaCorte = cadenaCorte + caracter.ToString();
                            }
                            else if (num_caracter == (valorcampo.Length - 1))
                            {
                                //Insertamos al final
                                cadenaCorte = cadenaCorte + caracter.ToString();
                            }
                            else
                            {
                                //Es un % normal, lo ponemos doble
                                if (caracter.ToString() == "%")
                                    cadenaCorte = cadenaCorte + "%%";
                                else
                                    cadenaCorte = cadenaCorte + caracter.ToString();
                            }
                        }
                        else
                            cadenaCorte = cadenaCorte + caracter.ToString();

                        // Counts positions in the collapsed string, so the start and end tests
                        // refer to its first and last character.
                        num_caracter += 1;
                    }

                    // Only replaced when a % was present; plain text such as "abc" keeps its value
                    // and becomes a single LIKE 'abc', which is an exact match.
                    valorcampo = cadenaCorte;
                }

                //Ya solo nos queda formatear correctamente el LIKE
                cadenaCorte = string.Empty;
                // Holds the prefix for the next clause: the first clause starts with the field,
                // later ones are joined with AND.
                string tramolike = campo + " LIKE ";

                // Each middle wildcard splits the pattern into a clause that keeps everything up
                // to and including the first % of the pair. IndexOf must be above 0, so a pair at
                // position 0 is not split.
                while (valorcampo.IndexOf("%%") > 0)
                {
                    // Tells the first clause from later ones by whether any clause has been built
                    // yet.
                    if (string.IsNullOrEmpty(cadenaCorte))
                        tramolike = campo + " LIKE ";
                    else
                        tramolike = " AND " + campo + " LIKE ";

                    // For "ab%%cd" this adds campo LIKE 'ab%'.
                    cadenaCorte = cadenaCorte + tramolike + sComilla + valorcampo.Substring(0, (valorcampo.IndexOf("%%") + 1)) + sComilla;
                    // Removes the consumed part together with the first % of the pair, leaving
                    // "%cd" so the remainder keeps its leading wildcard.
                    valorcampo = valorcampo.Remove(0, (valorcampo.IndexOf("%%") + 1));
                }

                // The remaining text always becomes the last clause, with AND only if clauses came
                // before it.
                if (string.IsNullOrEmpty(cadenaCorte))
                    tramolike = campo + " LIKE ";
                else
                    tramolike = " AND " + campo + " LIKE ";

                // Finishing "ab%%cd" gives campo LIKE 'ab%' AND campo LIKE '%cd', so both the
                // beginning and the end of the value must match.
                cadenaCorte = cadenaCorte + tramolike + sComilla + valorcampo + sComilla;

                valorcampo = cadenaCorte;
            }
            else if (tipo == "Numero")
            {
                // The argument is a string, so the Int64 overload of IsNumeric is used: after
                // stripping > < and =, "12" passes but "1.5" fails. A failing value makes the
                // method return an empty string instead of a condition.
                if (!FuncionesComunes.IsNumeric(valorcampo.Replace(">", "").Replace("<", "").Replace("=", string.Empty)))
                {
                    valorcampo = string.Empty;
                    // An empty return means no numeric condition could be built.
                    return valorcampo;
                }

                // construimos el filtro en función de si >, < ó != me llega como variables
                if (valorcampo.Contains(">"))
                    cadenaCorte = campo + valorcampo;
                else if (valorcampo.Contains("<"))
                    cadenaCorte = campo + valorcampo;
                else
                    cadenaCorte = campo + "=" + valorcampo;

                // The collapses below tidy typed doubles: ">>5" becomes campo>5, and "=5", which
                // fell into the equality branch as campo==5, becomes campo=5.
                valorcampo = cadenaCorte;

                // eliminamos los caracteres repetidos de numeros
                while (valorcampo.Contains("<<"))
                    valorcampo = valorcampo.Replace("<<", "<");
                while (valorcampo.Contains(">>"))
                    valorcampo = valorcampo.Replace(">>", ">");
                while (valorcampo.Contains("=="))
                    valorcampo = valorcampo.Replace("==", "=");
            }
            else if (tipo == "Fecha")
            {
                //Le quitamos simbolo, para ver si es una fecha, y si lo es, lo formateamos correctamente
                string strFecha = valorcampo;
                // The comparison symbols are removed only to test and parse the date; valorcampo
                // still holds them for choosing the operator below.
                strFecha = strFecha.Replace(">", String.Empty);
                strFecha = strFecha.Replace("<", String.Empty);
                strFecha = strFecha.Replace("=", String.Empty);

                // Text that cannot be parsed as a date yields "1=1", a condition that matches
                // every row, so a bad date leaves the filter open instead of failing.
                if (!IsDate(strFecha))
                {
                    // Returned at once, so none of the building below runs.
                    valorcampo = "1=1";
                    return valorcampo;
                }

                //Datetimes con separador, comillas, toda la pesca
                string strSeparadorHora = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator;
                // Parsed with the current culture, the same way IsDate accepted it.
                DateTime dFecha = Convert.ToDateTime(strFecha);

                // A typed time, detected by the culture time separator, keeps minute precision;
                // without it the whole day is used.
                if (strFecha.Contains(strSeparadorHora))
                {
                    // In a custom format the / stands for the culture date separator, so the text
                    // sent to the database depends on the current culture.
                    strFecha = dFecha.ToString("yyyy/MM/dd HH:mm");

                    // >= and <= are tested before > and <, since a value with ">=" also contains
                    // ">".
                    if (valorcampo.Contains(">="))
                    {
                        strFecha = sComilla + strFecha + sComilla;
                        cadenaCorte = campo + ">=" + strFecha;
                    }
                    else if (valorcampo.Contains("<="))
                    {
                        strFecha = sComilla + strFecha + sComilla;
                        cadenaCorte = campo + "<=" + strFecha;
                    }
                    else if (valorcampo.Contains(">"))
                    {
                        strFecha = sComilla + strFecha + sComilla;
                        cadenaCorte = campo + ">" + strFecha;
                    }
                    else if (valorcampo.Contains("<"))
                    {
                        strFecha = sComilla + strFecha + sComilla;
                        cadenaCorte = campo + "<" + strFecha;
                    }
                    else
                        cadenaCorte = campo + ">=" + sComilla + strFecha + ":00" + sComilla + " and " + campo + "<=" + sComilla + strFecha + ":59" + sComilla;
                }
                else
                {
                    // Date without a time: the bounds are stretched to cover full days.
                    strFecha = dFecha.ToString("yyyy/MM/dd");

                    // ">=" starts at the first second of the day, and "<=" runs to its last
                    // second, so the typed day is included in both.
                    if (valorcampo.Contains(">="))
                        cadenaCorte = campo + ">=" + sComilla + strFecha + " 00:00:00" + sComilla;
                    else if (valorcampo.Contains("<="))
                        cadenaCorte = campo + "<=" + sComilla + strFecha + " 23:59:59" + sComilla;
                    else if (valorcampo.Contains(">"))
                        cadenaCorte = campo + ">" + sComilla + strFecha + " 23:59:59" + sComilla;
                    else if (valorcampo.Contains("<"))
                        cadenaCorte = campo + "<" + sComilla + strFecha + " 00:00:00" + sComilla;
                    else
                        cadenaCorte = campo + ">=" + sComilla + strFecha + " 00:00:00" + sComilla + " and " + campo + "<=" + sComilla + strFecha + " 23:59:59" + sComilla;
                }

                valorcampo = cadenaCorte;

                // eliminamos los caracteres repetidos de numeros
                while (valorcampo.Contains("<<"))
                    valorcampo = valorcampo.Replace("<<", "<");
                // Only < and > runs are collapsed here; the branches above never write "==" for
                // dates.
                while (valorcampo.Contains(">>"))
                    valorcampo = valorcampo.Replace(">>", ">");
            }

            return valorcampo;
        }

        /// <summary>
        /// Método que te valida si un valor numérico es válido (true) o no (false)
        /// </summary>
        /// <param name="Expression"></param>
        /// <returns></returns>
        public static bool IsNumeric(object Expression)
        {
            double retNum;

            // Parses with any number style and invariant culture, so "1,234.5" and " -3 " pass.
            // Only an argument typed as object reaches this overload; string arguments bind to the
            // overload below.
            return Double.TryParse(Convert.ToString(Expression), NumberStyles.Any, NumberFormatInfo.InvariantInfo, out retNum);
        }

        public static bool IsNumeric(string valor)
        {
            // Accepts only whole numbers that fit in a long: "12" and "-7" pass, "1.5", "" and
            // null fail.
            bool retval = true;
            long dTotal;
            if (!Int64.TryParse(valor, out dTotal))
            {
                retval = false;
            }
            return retval;
        }

        /// <summary>
        /// Comprueba si el texto pasado se puede convertir a un int
        /// </summary>
        /// <param name="valor"></param>
        /// <returns></returns>
        public static bool IsNumericInteger(string valor)
        {
            // Like IsNumeric(string) but limited to the int range, so "3000000000" fails here
            // though it passes IsNumeric.
            bool retval = true;
            int dTotal;
            if (!int.TryParse(valor, out dTotal))
            {
                retval = false;
            }
            return retval;
        }

        /// <summary>
        /// Comprueba si el texto pasado se puede convertir en un número positivo
        /// </summary>
        /// <param name="valor"></param>
        /// <returns></returns>
        public static bool IsNumericPositive(string valor)
        {
            // Parses with the current culture, so the decimal separator the user's settings expect
            // is accepted.
            double dValor;
            if (!double.TryParse(valor, out dValor))
            {
                return false;
            }
            // Zero counts as positive here: "0" returns true, "-0.1" returns false.
            if (dValor < 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Método que nos valida un texto, teniendo en cuenta el formato de un DNI : 8 números, la letra
        /// </summary>
        /// <param name="sDNI"></param>
        /// <returns></returns>
        public static bool IsDNI(string sDNI)
        {
            // Checks only the shape of an identity number: at least nine characters, the first
            // eight accepted by IsNumeric(string) and the last one a letter. The letter is not
            // checked against the digits, so "12345678Z" and "12345678A" both pass.
            bool Retorno = false;
            // Lower-case alphabet including ñ; the last character is lowered before being looked
            // up here.
            string Letras = "qwertyuiopñlkjhgfdsazxcvbnm";

            //Comprobamos en primer lugar la longitud
            if (sDNI.Length >= 9)
            {
                // For a value longer than nine characters, characters between the eighth and the
                // last are never examined.
                string Letra = sDNI.Substring(sDNI.Length - 1);

                //Comprobamos en primer lugar que el caracter de la letra es una letra
                //Para poder hacer esto, seguramente lo podamos hacer con Regex, pero no sé como, así que lo haremos a la fuerza, mirando en la cadena de letras, si encontramos la letra
                if (Letras.LastIndexOf(Letra.ToLower()) != -1)
                {
                    // Uses the Int64 overload, so a sign such as "-1234567Z" also passes as
                    // numeric.
                    if (FuncionesComunes.IsNumeric(sDNI.Substring(0, 8)))
                        Retorno = true;
                    else
                        Retorno = false;
                }
                else
                    Retorno = false;
            }
            else
                Retorno = false;

            return Retorno;
        }

        /// <summary>
        /// Accepts any whole number that fits in a long, so "0" and "70000" pass; a failure shows
        /// the translated portInvalid message before returning false.
        /// </summary>
        public static bool IsValidPort(string texto) {
            bool retorno = false;
            if (IsNumeric(texto))
            {
                retorno = true;
            }
            else {
                CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("portInvalid"));
            }
            return retorno;
        }

        /// <summary>
        /// Results of IsValidIP: Valid, OutOfRange when an octet lies outside 0 to 255,
        /// StringInvalid when an octet is not an integer, and OctOutOfRange when the text does not
        /// have exactly four dot-separated parts.
        /// </summary>
        public enum IPValidationCodes
        {
            Valid,
            OutOfRange,
            StringInvalid,
            OctOutOfRange
        }

        public static IPValidationCodes IsValidIP(string ip)
        {
            int i;
            int[] intArray = new int[4];
            // Splitting "10.0.0" gives three parts and "10.0.0.1." gives five, and both are
            // reported as OctOutOfRange.
            string[] split = ip.Split('.');

            if (split.Length != 4) //no tiene 4 valores separados por '.'
                return IPValidationCodes.OctOutOfRange;
            if (split.Length == 4)
            {
                for (i = 0; i <= 3; i++)
                {
                    try
                    {
                        // Int32.Parse throws on empty or non-digit parts such as "10..0.1" or
                        // "a.b.c.d", which are reported as StringInvalid.
                        intArray[i] = Int32.Parse(split[i]);
                    }
                    catch 
                    {
                        return IPValidationCodes.StringInvalid;
                    }
                }
                for (i = 0; i <= 3; i++)
                {
                    if (intArray[i] < 0 || intArray[i] > 255)
                        return IPValidationCodes.OutOfRange;
                }
            }
            return IPValidationCodes.Valid;
        }

        /// <summary>
        /// Comprueba si la direccion IP es correcta y muestra un mensaje si no lo es
        /// </summary>
        /// <param name="texto"></param>
        /// <returns></returns>
        public static bool IsValidIpDirection(string texto) {
            // Shows the warning on failure.
            return IsValidIpDirection(texto, true);
        }

        /// <summary>
        /// Comprueba si la direccion IP es correcta y muestra un mensaje si se lo indicas
        /// </summary>
        /// <param name="texto"></param>
        /// <param name="mostrarError"></param>
        /// <returns></returns>

        public static bool IsValidIpDirection(string texto, bool mostrarError)
        {
            bool retorno = false;
            // "localhost" in any letter case is accepted without further checks.
            if (texto.ToLower() == "localhost")
            {
                retorno = true;
            }
            else
            {
                // All three failure codes show the same direccionNoValida warning, so the user
                // cannot tell them apart; the method returns false for each.
                switch (IsValidIP(texto))
                {
                    case IPValidationCodes.Valid:
                        retorno = true;
                        break;
                    case IPValidationCodes.OutOfRange:
                        if (mostrarError)
                        {
                            CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("direccionNoValida"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        break;
                    case IPValidationCodes.StringInvalid:
                        if (mostrarError)
                        {
                            CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("direccionNoValida"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        break;
                    case IPValidationCodes.OctOutOfRange:
                        if (mostrarError)
                        {
                            CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("direccionNoValida"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        break;
                }
            }

            return retorno;
        }

        /// <summary>
        /// Comprueba si el el nombre es válido
        /// </summary>
        /// <param name="texto"></param>
        /// <returns></returns>
        public static bool IsValidName(string texto) 
        {
            // Rejects any name holding one of the characters Windows forbids in file names, shows
            // the translated nameCaracterInvalid message and returns false. A null texto throws on
            // the first Contains.
            bool retorno = true;
            bool contieneCaracterInvalido = false;
            contieneCaracterInvalido = texto.Contains("\\");
            if (!contieneCaracterInvalido) contieneCaracterInvalido = texto.Contains("/");
            if (!contieneCaracterInvalido) contieneCaracterInvalido = texto.Contains(":");
            if (!contieneCaracterInvalido) contieneCaracterInvalido = texto.Contains("*");
            if (!contieneCaracterInvalido) contieneCaracterInvalido = texto.Contains("?");
            if (!contieneCaracterInvalido) contieneCaracterInvalido = texto.Contains("\"");
            if (!contieneCaracterInvalido) contieneCaracterInvalido = texto.Contains("<");
            if (!contieneCaracterInvalido) contieneCaracterInvalido = texto.Contains(">");
            if (!contieneCaracterInvalido) contieneCaracterInvalido = texto.Contains("|");
            if (contieneCaracterInvalido) {
                retorno = false;
                CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("nameCaracterInvalid"));
            }

            return retorno;
        }

        /// <summary>
        /// Comprueba si la direccion maestra es válida y muestra un mensaje si no lo es
        /// </summary>
        /// <param name="valor"></param>
        /// <returns></returns>
        public static bool IsMasterDirection(string valor) 
        {
            // Accepts integers below 100. Empty text fails at once, and null or non-integer text
            // fails at TryParse. "99" passes, "100" fails, and a negative number such as "-5"
            // passes because only the upper bound is tested.
            bool retorno = true;
            int numero = 0;
            if (Convert.ToString(valor) == string.Empty) {
                retorno = false;
            }

            if (retorno && !int.TryParse(valor, out numero)) {
                retorno = false;
            }

            if (retorno && numero >= 100) {
                retorno = false;
            }

            // Every failure shows the same translated warning before returning false.
            if (!retorno)
            {
                CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("direccionMaestraNoValida"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return retorno;
        }

        #region Format Fields

        /// <summary>
        /// Aplica un límite máximo de caracteres al texto
        /// </summary>
        /// <param name="texto"></param>
        /// <param name="max"></param>
        /// <returns></returns>
        public static string MaxLength(string texto, int max)
        {
            // Cuts only when the text is longer than max: "abcdef" with 4 gives "abcd", and "abcd"
            // with 4 is returned unchanged.
            if (texto.Length >= max + 1)
            {
                texto = texto.Substring(0, max);
            }
            return texto;
        }
        #endregion Format Fields

        /// <summary>
        /// Metodo que valida un texto , teniendo en cuenta el formato de una fecha valida
        /// </summary>
        /// <param name="fecha"></param>
        /// <returns></returns>
        public bool IsDate(string fecha)
        {
            try
            {
                // Parses with the current culture; ConstruirLike depends on this same rule so its
                // own Convert.ToDateTime call never fails after this check passes.
                DateTime dt = DateTime.Parse(fecha);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Función para obtener la identidad de la BalanzaPC que arranca
        /// </summary>
        /// <returns></returns>
        public static FuncionesComunes.TipoIdentidad ObtenerIdentidadBalanzaPC()
        {
            // Globales uses -1 to mean that a level is not set, and the tests go from the
            // outermost level inward.
            FuncionesComunes.TipoIdentidad identidad = FuncionesComunes.TipoIdentidad.NONE;

            // No shop means the program runs at company level, whatever the scale ids hold.
            if (Globales.IdTienda == -1)
            {
                identidad = FuncionesComunes.TipoIdentidad.ENTERPRISE;
            }
            else if (Globales.IdBalanzaMaestra == -1)
            {
                identidad = FuncionesComunes.TipoIdentidad.SHOP;
            }
            else if (Globales.IdBalanzaEsclava == -1)
            {
                identidad = FuncionesComunes.TipoIdentidad.MASTER;
            }
            else
            {
                identidad = FuncionesComunes.TipoIdentidad.SLAVE;
            }

            return identidad;
        }


        /// <summary>
        /// Función para obtener la identidad del programa de comunicaciones
        /// </summary>
        /// <returns></returns>
        public static FuncionesComunes.TipoIdentidad ObtenerIdentidadComunicaciones()
        {
            // Opens the communications program's own configuration file, whose path comes from
            // Globales.Config, instead of this program's configuration.
            ExeConfigurationFileMap map = new ExeConfigurationFileMap();
            map.ExeConfigFilename = GarbeLor.Globales.Config.RutaConfigComunicaciones;
            Configuration ficheroConfiguracion = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);


            FuncionesComunes.TipoIdentidad identidad = FuncionesComunes.TipoIdentidad.NONE;

            int idEmpresa = 0;
            int idTienda = 0;
            int idBalanzaMaestra = 0;
            int idBalanzaEsclava = 0;

            // A key missing from the file makes the indexer return null and the Value read throws.
            // A value that does not parse leaves 0, which is not the -1 sentinel.
            int.TryParse(ficheroConfiguracion.AppSettings.Settings["IdEmpresa"].Value, out idEmpresa);
            int.TryParse(ficheroConfiguracion.AppSettings.Settings["IdTienda"].Value, out idTienda);
            int.TryParse(ficheroConfiguracion.AppSettings.Settings["IdMaestra"].Value, out idBalanzaMaestra);
            int.TryParse(ficheroConfiguracion.AppSettings.Settings["IdEsclava"].Value, out idBalanzaEsclava);


            // Company -1 in the file means no identity at all; shop -1 in the file means company
            // level.
            if (idEmpresa == -1)
            {
                identidad = FuncionesComunes.TipoIdentidad.NONE;
            }
            else if (idTienda == -1)
            {
                identidad = FuncionesComunes.TipoIdentidad.ENTERPRISE;
            }
            else if (idBalanzaMaestra == -1)
            {
                identidad = FuncionesComunes.TipoIdentidad.SHOP;
            }
            else if (idBalanzaEsclava == -1)
            {
                identidad = FuncionesComunes.TipoIdentidad.MASTER;
            }
            else
            {
                identidad = FuncionesComunes.TipoIdentidad.SLAVE;
            }

            return identidad;
        }


        /// <summary>
        /// Función para obtener los datos de destino dependiendo del origen
        /// </summary>
        /// <param name="sOrigen"></param>
        /// <param name="sDestino"></param>
        /// <returns></returns>
        public static DataSet ObtenerDestinos(string sOrigen, string sDestino)
        {
            // Lists the rows one level below the given origin as Id and Nombre for a selector. Id
            // is the chain of keys joined by '-', for example IdEmpresa-IdTienda-IdBalanza for a
            // scale.
            string strSQL = string.Empty;

            switch (sOrigen) 
            { 
                // From company level the destination picks shops or master scales of the current
                // company; any other destination leaves the query empty.
                case "Enterprise":
                    if(sDestino == "Shop")
                    {
                        // Rows marked with Operacion 'B' are left out of every list here.
                        strSQL = "select concat(IdEmpresa, '-', IdTienda) as Id, Nombre from dat_tienda where Operacion != 'B' and IdEmpresa=" + GarbeLor.Globales.IdEmpresa;
                    }
                    else if(sDestino == "Master")
                    {
                        // Master scales across all shops of the company, excluding those flagged
                        // BalanzaTradicional.
                        strSQL = "select concat(IdEmpresa, '-', IdTienda, '-', IdBalanza) as Id, Nombre from dat_balanza where Operacion != 'B' and IdEmpresa=" + GarbeLor.Globales.IdEmpresa + " and BalanzaTradicional=0";
                    }
                    break;
                case "Shop":
                    //Solo las balanzas de la tienda que no sean balanza tradicional
                    strSQL = "select concat(IdEmpresa, '-', IdTienda, '-', IdBalanza) as Id, Nombre from dat_balanza where Operacion != 'B' and IdEmpresa=" + GarbeLor.Globales.IdEmpresa + " and IdTienda=" + Globales.IdTienda + " and BalanzaTradicional=0";
                    break;
                case "Master":
                    // Slave scales of the current master only, narrowed by the company, shop and
                    // master ids in Globales.
                    strSQL = "select concat(IdEmpresa, '-', IdTienda, '-', IdBalanza, '-', IdEsclava) as Id, Nombre from dat_esclava where Operacion != 'B' and IdEmpresa=" + GarbeLor.Globales.IdEmpresa + " and IdTienda=" + Globales.IdTienda + " and IdBalanza=" + Globales.IdBalanzaMaestra;
                    break;
            }

            // An origin other than the three cases reaches this call with an empty query string.
            return AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, strSQL);
        }


        /// <summary>
        /// Función para redondear un decimal indicando los decimales y numero de redondeo
        /// </summary>
        /// <param name="decEntrada"></param>
        /// <param name="numDecimales"></param>
        /// <param name="redondeo"></param>
        /// <returns></returns>
        public static decimal RedondearDecimal(decimal decEntrada, int numDecimales, int redondeo)
        {
            // Scales the value to whole units of the last decimal: 12.37 with two decimals gives
            // 1237. Further decimals are rounded half away from zero, as the result below, so
            // 12.375 becomes 1238.
            long lngEntradaFormateada = (long)Math.Round(decEntrada * (decimal)(Math.Pow(10, numDecimales)), MidpointRounding.AwayFromZero);
            long lngResiduo = 0;
            // Without a rounding step above 1 the scaled value is returned unchanged, only
            // converted back.
            long lngDecimalRedondeado = lngEntradaFormateada;
            if (redondeo > 1)
            {
                // The remainder is taken from the absolute value so both signs measure their
                // distance from the lower multiple in the same way.
                lngResiduo = (Math.Abs(lngEntradaFormateada) % redondeo);
                if (lngEntradaFormateada >= 0)
                {
                    // Positive values: a remainder up to half the step rounds down, larger rounds
                    // up. With step 5, 1237 has remainder 2 and gives 1235; 1238 has remainder 3
                    // and gives 1240, that is 12.35 and 12.40.
                    if ((decimal)lngResiduo <= ((decimal)redondeo / 2))
                    {
                        lngDecimalRedondeado = (lngEntradaFormateada - lngResiduo);
                    }
                    else 
                    {
                        lngDecimalRedondeado = (lngEntradaFormateada + redondeo - lngResiduo);
                    }
                }
                else 
                {
                    // Negative values mirror it with a strict comparison: -1237 gives -1235 and
                    // -1238 gives -1240. An exact half goes toward zero for positives but away
                    // from zero for negatives: with step 4, 1242 gives 1240 while -1242 gives
                    // -1244.
                    if ((decimal)lngResiduo < ((decimal)redondeo / 2))
                    {
                        lngDecimalRedondeado = (lngEntradaFormateada + lngResiduo);
                    }
                    else 
                    {
                        lngDecimalRedondeado = (lngEntradaFormateada - redondeo + lngResiduo);
                    }
                    
                }


            }
            // Divides back by the same power of ten; the final Round only settles the scale of the
            // decimal, since the value already has at most numDecimales places.
            decimal decSalida = Math.Round((decimal)lngDecimalRedondeado / (decimal)(Math.Pow(10, numDecimales)), numDecimales, MidpointRounding.AwayFromZero);

            return decSalida;
        }

        /// <summary>
        /// Enumerado para definir la identidad del programa
        /// </summary>
        public enum TipoIdentidad
        {
            /// <summary>
            /// ENTERPRISE to SLAVE go from the widest level to the narrowest; NONE is the starting
            /// value and the result when no company is configured.
            /// </summary>
            ENTERPRISE,
            SHOP,
            MASTER,
            SLAVE,
            NONE
        }

        public enum WindowShowStyle : uint
        {
            /// <summary>Hides the window and activates another window.</summary>
            /// <remarks>See SW_HIDE</remarks>
            Hide = 0,
            /// <summary>Activates and displays a window. If the window is minimized or 
            /// maximized, the system restores it to its original size and position.
            /// An application should specify this flag when displaying the window 
            /// for the first time.</summary>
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
            /// <summary>Displays a window in its most recent size and position. This value 
            /// is similar to <see cref="ShowNormal"/>, except 
            /// the window is not activated.</summary>
            /// <remarks>See SW_SHOWNOACTIVATE</remarks>
            ShowNormalNoActivate = 4,
            /// <summary>Activates the window and displays it in its current size and position.</summary>
            /// <remarks>See SW_SHOW</remarks>
            Show = 5,
            /// <summary>Minimizes the specified window and activates the next top-level 
            /// window in the Z order.</summary>
            /// <remarks>See SW_MINIMIZE</remarks>
            Minimize = 6,
            /// <summary>Displays the window as a minimized window. This value is similar to
            /// <see cref="ShowMinimized"/>, except the 
            /// window is not activated.</summary>
            /// <remarks>See SW_SHOWMINNOACTIVE</remarks>
            ShowMinNoActivate = 7,
            /// <summary>Displays the window in its current size and position. This value is 
            /// similar to <see cref="Show"/>, except the 
            /// window is not activated.</summary>
            /// <remarks>See SW_SHOWNA</remarks>
            ShowNoActivate = 8,
            /// <summary>Activates and displays the window. If the window is minimized or 
            /// maximized, the system restores it to its original size and position. 
            /// An application should specify this flag when restoring a minimized window.</summary>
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

        /// <summary>
        /// Función que te modifica la propiedad de visibilidad de la ventana a la que te hayas queido referenciando.
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="nCmdShow"></param>
        /// <returns></returns>

        [DllImport("user32.dll")]
        static extern bool ShowWindow(IntPtr hWnd, WindowShowStyle nCmdShow);

        /// <summary>
        /// Passes the show command straight to Windows; the Boolean returned by ShowWindow, which
        /// tells whether the window was visible before, is discarded.
        /// </summary>
        public static void CambiarVisibilidadVentana(IntPtr hWnd, WindowShowStyle nCmdShow) {
            ShowWindow(hWnd, nCmdShow);
        }

        /// <summary>
        /// Fills Globales and CaducidadBalanza for every level whose id is not -1, one query per
        /// level, taking only the first returned row. The order matters: the slave block runs last,
        /// so its stock-label flag and expiry settings overwrite those of the master when both ids
        /// are set.
        /// </summary>
        public static void ObtenerDatos()
        {
            try
            {
                #region Datos tienda
                // Company-level runs skip the shop block and keep their previous shop values.
                if (Globales.IdTienda != -1)
                {
                    // Accepts rows never modified, or modified but not marked with Operacion 'B'.
                    string consultaTienda = "select Nombre, IdAlmacen, GestionStock from dat_tienda where IdTienda = " + Globales.IdTienda + " and IdEmpresa = " + Globales.IdEmpresa + " and (Modificado = 0 or (Modificado = 1 and Operacion <> 'B'))";
                    DataSet dstEntidad = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, consultaTienda);

                    if (dstEntidad.Tables[0].Rows.Count > 0)
                    {
                        Globales.NombreTienda = Convert.ToString(dstEntidad.Tables[0].Rows[0]["Nombre"]);
                        // A null or non-numeric IdAlmacen leaves 0 in IdAlmacenTienda.
                        int.TryParse(Convert.ToString(dstEntidad.Tables[0].Rows[0]["IdAlmacen"]), out Globales.IdAlmacenTienda);
                        // GestionStock is expected to be 0 or 1; a null value becomes an empty
                        // string and Convert.ToInt32 throws on it.
                        Globales.GestionStock = Convert.ToBoolean(Convert.ToInt32(Convert.ToString(dstEntidad.Tables[0].Rows[0]["GestionStock"])));
                    }
                    else
                    {
                        // A missing shop row only clears the name; the warehouse and stock
                        // settings keep whatever values they had.
                        Globales.NombreTienda = string.Empty;
                    }
                }
                #endregion Datos tienda

                #region Datos balanza maestra
                if (Globales.IdBalanzaMaestra != -1)
                {
                    string consultaBalanza = "select Nombre, EtiquetasGestionStock, CaducidadGlobal, FechaActivada, FechaCaducidad, Dias, Horas from dat_balanza where IdBalanza = " + Globales.IdBalanzaMaestra + " and IdTienda = " + Globales.IdTienda + " and IdEmpresa = " + Globales.IdEmpresa + " and (Modificado = 0 or (Modificado = 1 and Operacion <> 'B'))";
                    DataSet dstEntidad = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, consultaBalanza);

                    if (dstEntidad.Tables[0].Rows.Count > 0)
                    {
                        // The expiry settings go into the static CaducidadBalanza fields that
                        // other code reads.
                        Globales.NombreBalanzaMaestra = Convert.ToString(dstEntidad.Tables[0].Rows[0]["Nombre"]);
                        Globales.IncluirEtiquetasGestionStock = Convert.ToBoolean(Convert.ToInt32(dstEntidad.Tables[0].Rows[0]["EtiquetasGestionStock"]));
                        CaducidadBalanza.activada = Convert.ToBoolean(Convert.ToInt16(dstEntidad.Tables[0].Rows[0]["CaducidadGlobal"]));
                        CaducidadBalanza.fechaActivada = Convert.ToBoolean(Convert.ToInt16(dstEntidad.Tables[0].Rows[0]["FechaActivada"]));
                        // A date that does not parse leaves DateTime.MinValue in
                        // CaducidadBalanza.fecha; unparsable days or hours leave 0.
                        DateTime.TryParse(Convert.ToString(dstEntidad.Tables[0].Rows[0]["FechaCaducidad"]), out CaducidadBalanza.fecha);
                        int.TryParse(Convert.ToString(dstEntidad.Tables[0].Rows[0]["Dias"]), out CaducidadBalanza.dias);
                        int.TryParse(Convert.ToString(dstEntidad.Tables[0].Rows[0]["Horas"]), out CaducidadBalanza.horas);
                    }
                    else
                    {
                        // A missing master row clears the name and turns the stock labels off but
                        // leaves the CaducidadBalanza fields as they were.
                        Globales.NombreBalanzaMaestra = string.Empty;
                        Globales.IncluirEtiquetasGestionStock = false;
                    }
                }
                #endregion Datos balanza maestra

                #region Datos balanza esclava
                if (Globales.IdBalanzaEsclava != -1)
                {
                    // The slave is identified by the whole key chain: slave, master, shop and
                    // company.
                    string consultaEsclava = "select Nombre, EtiquetasGestionStock, CaducidadGlobal, FechaActivada, FechaCaducidad, Dias, Horas from dat_esclava where IdEsclava = " + Globales.IdBalanzaEsclava + " and IdBalanza = " + Globales.IdBalanzaMaestra + " and IdTienda = " + Globales.IdTienda + " and IdEmpresa = " + Globales.IdEmpresa + " and (Modificado = 0 or (Modificado = 1 and Operacion <> 'B'))";
                    DataSet dstEntidad = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, consultaEsclava);

                    if (dstEntidad.Tables[0].Rows.Count > 0)
                    {
                        Globales.NombreBalanzaEsclava = Convert.ToString(dstEntidad.Tables[0].Rows[0]["Nombre"]);
                        // Overwrites the master's values that were loaded just above.
                        Globales.IncluirEtiquetasGestionStock = Convert.ToBoolean(Convert.ToInt32(dstEntidad.Tables[0].Rows[0]["EtiquetasGestionStock"]));
                        CaducidadBalanza.activada = Convert.ToBoolean(Convert.ToInt16(dstEntidad.Tables[0].Rows[0]["CaducidadGlobal"]));
                        CaducidadBalanza.fechaActivada = Convert.ToBoolean(Convert.ToInt16(dstEntidad.Tables[0].Rows[0]["FechaActivada"]));
                        DateTime.TryParse(Convert.ToString(dstEntidad.Tables[0].Rows[0]["FechaCaducidad"]), out CaducidadBalanza.fecha);
                        int.TryParse(Convert.ToString(dstEntidad.Tables[0].Rows[0]["Dias"]), out CaducidadBalanza.dias);
                        int.TryParse(Convert.ToString(dstEntidad.Tables[0].Rows[0]["Horas"]), out CaducidadBalanza.horas);
                    }
                    else
                    {
                        // A missing slave row also switches the stock labels off, even if the
                        // master row turned them on.
                        Globales.NombreBalanzaEsclava = string.Empty;
                        Globales.IncluirEtiquetasGestionStock = false;
                    }
                }
                #endregion Datos balanza esclava
            }
            catch (AbrirConexionException ex)
            {
                // Only connection-open failures are caught, and they are thrown again; any other
                // exception also leaves the method.
                throw ex;
            }
        }

        /// <summary>
        /// Returns the name of the delivery-note design for a customer, falling back from the
        /// customer to the current shop and then to the company. An empty string means no level had
        /// a design or the design row was not found.
        /// </summary>
        public static string ObtenerFormatoAlbaranCliente(int iIdCliente) 
        {
            try
            {
                string strFormatoAlbaran = string.Empty;
                // int.MinValue marks that no level supplied a design number.
                int formatoAlbaran = int.MinValue;
                
                // A customer with a non-empty FormatoAlbaran wins; a row that is missing or has a
                // null or empty value moves the search to the shop.
                DataSet dstDatos = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, "SELECT FormatoAlbaran FROM dat_cliente WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdCliente=" + iIdCliente);
                if (dstDatos.Tables[0].Rows.Count > 0 && !string.IsNullOrEmpty(Convert.ToString(dstDatos.Tables[0].Rows[0]["FormatoAlbaran"])))
                    int.TryParse(Convert.ToString(dstDatos.Tables[0].Rows[0]["FormatoAlbaran"]), out formatoAlbaran);
                else 
                { 
                    dstDatos = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, "SELECT FormatoAlbaran FROM dat_tienda WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdTienda=" + Globales.IdTienda);
                    if (dstDatos.Tables[0].Rows.Count > 0 && !string.IsNullOrEmpty(Convert.ToString(dstDatos.Tables[0].Rows[0]["FormatoAlbaran"])))
                        int.TryParse(Convert.ToString(dstDatos.Tables[0].Rows[0]["FormatoAlbaran"]), out formatoAlbaran);
                    else
                    {
                        // Last fallback: the company value; if it is empty too, formatoAlbaran
                        // stays at int.MinValue.
                        dstDatos = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, "SELECT FormatoAlbaran FROM dat_empresa WHERE IdEmpresa=" + Globales.IdEmpresa);
                        if (dstDatos.Tables[0].Rows.Count > 0 && !string.IsNullOrEmpty(Convert.ToString(dstDatos.Tables[0].Rows[0]["FormatoAlbaran"])))
                            int.TryParse(Convert.ToString(dstDatos.Tables[0].Rows[0]["FormatoAlbaran"]), out formatoAlbaran);
                    }
                }

                if (formatoAlbaran != int.MinValue)
                {
                    // The design is taken only if it belongs to the company and is not marked as
                    // deleted.
                    string strSqlFormato = "select NombreDisenio from dat_disenios_facturacion where IdEmpresa = " + Globales.IdEmpresa + " and IdDisenio = " + formatoAlbaran + " and (Modificado = 0 or (Modificado = 1 and Operacion <> 'B'))";

                    // Convert.ToString turns a null or DBNull scalar into an empty string, so a
                    // missing design returns empty.
                    strFormatoAlbaran = Convert.ToString(GarbeLor.AccesoDatosGenerico.EjecutaScalar(GarbeLor.AccesoDatosGenerico.Connection, strSqlFormato));
                }

                return strFormatoAlbaran;
            }
            catch(Exception ex) 
            {
                throw ex;
            }
        }

        /// <summary>
        /// Función que devuelve el objeto imagen pasado por parámetro nuevo independiente del original,
        /// de esta manera no nos devuelve la clave de la memoria cuando queremos reutilizar la imagen.
        /// </summary>
        /// <param name="pathImagen"></param>
        /// <returns></returns>
        public static System.Drawing.Image ObtenerDuplicadoImagen(string pathImagen) 
        {
            // Image.FromFile keeps the file locked until the image is disposed; copying into a new
            // Bitmap and disposing the original frees the file while the copy stays usable.
            System.Drawing.Image imagen = System.Drawing.Image.FromFile(pathImagen);
            System.Drawing.Bitmap imagenResultado = new Bitmap(imagen);
            imagen.Dispose();
            // The caller owns the returned bitmap and must dispose it.
            return imagenResultado;
        }

        /// <summary>
        /// Añade un parámetro con su valor al comando
        /// </summary>
        /// <param name="command"></param>
        /// <param name="nombre"></param>
        /// <param name="valor"></param>
        private static void AgregarParametro(IDbCommand command, string nombre, object valor)
        {
            // Uses the command's own factory so the parameter fits whatever database provider
            // created the command.
            IDbDataParameter parametro = command.CreateParameter();
            parametro.ParameterName = nombre;
            parametro.Value = valor;
            command.Parameters.Add(parametro);
        }

        /// <summary>
        /// Función que borra las ventas entre dos dias, la fecha de inicio y la de fin son obligatorias.
        /// </summary>
        /// <param name="fechaInicio"></param>
        /// <param name="fechaFin"></param>
        /// <returns></returns>
        public static bool BorrarEntreDias(string fechaInicio, string fechaFin) 
        {
            // Deletes every sale whose header date falls between the start of fechaInicio and the
            // end of fechaFin, both days included. Both texts are used as given, so they must be
            // dates the database can compare once a time is appended.
            bool resultado = false;
            IDbConnection cnn = null;
            IDbTransaction trx = null;

            try
            {
                frmEspera.MostrarReloj(AccesoMensajes.ObtenerTraduccion("borrandoVentas") + "...");
                // The connection comes from AccesoDatosGenerico and the three deletes share one
                // transaction, so either all of them are committed or none.
                cnn = GarbeLor.AccesoDatosGenerico.CreateConnection(cnn);
                trx = cnn.BeginTransaction();

                string strSQL = string.Empty;

                //dat_ticket_cabecera

                //Eliminamos primero las formas de pago porque están en el otro lado de la relacion
                strSQL = "DELETE tfp " +
                         "FROM dat_ticket_cabecera AS tc  " +
                         "INNER JOIN dat_ticket_forma_pago AS tfp  " +
                         "ON (tc.IdTicket = tfp.IdTicket and tc.IdEmpresa = tfp.IdEmpresa and tc.IdTienda = tfp.IdTienda and tc.IdBalanzaMaestra = tfp.IdBalanzaMaestra and tc.IdBalanzaEsclava = tfp.IdBalanzaEsclava)  " +
                         "WHERE tc.Fecha >= @fechaInicio AND tc.Fecha <= @fechaFin;";

                IDbCommand command = AccesoDatosGenerico.CreateCommand(cnn, strSQL);
                // " 0:0:0" and " 23:59:59" stretch the two days to their first and last second.
                AgregarParametro(command, "@fechaInicio", fechaInicio + " 0:0:0");
                AgregarParametro(command, "@fechaFin", fechaFin + " 23:59:59");
                // Every command must be enlisted in the transaction, otherwise it would run
                // outside it on the same connection.
                command.Transaction = trx;
                command.ExecuteNonQuery();

                //Eliminamos las lineas, y todos los lotes y seriales asociados
                strSQL = "DELETE tl " +
                         "FROM dat_ticket_cabecera AS tc  " +
                         "INNER JOIN dat_ticket_linea AS tl " +
                         "ON (tc.IdTicket = tl.IdTicket and tc.IdEmpresa = tl.IdEmpresa and tc.IdTienda = tl.IdTienda and tc.IdBalanzaMaestra = tl.IdBalanzaMaestra and tc.IdBalanzaEsclava = tl.IdBalanzaEsclava) " +
                         "WHERE tc.Fecha >= @fechaInicio AND tc.Fecha <= @fechaFin;";
                command = AccesoDatosGenerico.CreateCommand(cnn, strSQL);
                AgregarParametro(command, "@fechaInicio", fechaInicio + " 0:0:0");
                AgregarParametro(command, "@fechaFin", fechaFin + " 23:59:59");
                command.Transaction = trx;
                command.ExecuteNonQuery();

                //Eliminamos las cabeceras
                strSQL = "DELETE tc " +
                         "FROM dat_ticket_cabecera AS tc  " +
                         "WHERE tc.Fecha >= @fechaInicio AND tc.Fecha <= @fechaFin;";
                command = AccesoDatosGenerico.CreateCommand(cnn, strSQL);
                AgregarParametro(command, "@fechaInicio", fechaInicio + " 0:0:0");
                AgregarParametro(command, "@fechaFin", fechaFin + " 23:59:59");
                command.Transaction = trx;
                command.ExecuteNonQuery();

                // The commit is reached only after all three deletes succeed; afterwards the wait
                // clock is hidden.
                trx.Commit();
                frmEspera.OcultarReloj();

                resultado = true;
            }
            catch(Exception ex) 
            {
                // The wait clock is hidden before the error is passed on to the caller, and the
                // deletes already made are undone.
                frmEspera.OcultarReloj();
                if (trx != null) trx.Rollback();
                throw ex;
            }
            finally
            {
                if (cnn != null) cnn.Close();
            }

            return resultado;
        }


        /// <summary>
        /// Función que borra las ventas anteriores a la fecha pasada por parámetro.
        /// </summary>
        /// <param name="fechaLimite"></param>
        /// <returns></returns>
        public static bool BorrarAnterioresA(string fechaLimite)
        {
            // Deletes every sale whose header date is strictly earlier than fechaLimite, in the
            // same order and single transaction as BorrarEntreDias. An empty or null limit does
            // nothing and returns false.
            bool resultado = false;
            IDbConnection cnn = null;
            IDbTransaction trx = null;

            try
            {
                if (!string.IsNullOrEmpty(fechaLimite))
                {
                    frmEspera.MostrarReloj(AccesoMensajes.ObtenerTraduccion("borrandoVentas") + "...");
                    cnn = GarbeLor.AccesoDatosGenerico.CreateConnection(cnn);
                    trx = cnn.BeginTransaction();

                    string strSQL = string.Empty;

                    //dat_ticket_cabecera

                    //Eliminamos primero las formas de pago porque están en el otro lado de la relacion
                    strSQL = "DELETE tfp " +
                             "FROM dat_ticket_cabecera AS tc  " +
                             "INNER JOIN dat_ticket_forma_pago AS tfp  " +
                             "ON (tc.IdTicket = tfp.IdTicket and tc.IdEmpresa = tfp.IdEmpresa and tc.IdTienda = tfp.IdTienda and tc.IdBalanzaMaestra = tfp.IdBalanzaMaestra and tc.IdBalanzaEsclava = tfp.IdBalanzaEsclava)  " +
                             "WHERE tc.Fecha < @fechaLimite;";

                    IDbCommand command = AccesoDatosGenerico.CreateCommand(cnn, strSQL);
                    // fechaLimite goes to the database as given, with no time appended, so a bare
                    // date means before midnight of that day.
                    AgregarParametro(command, "@fechaLimite", fechaLimite);
                    command.Transaction = trx;
                    command.ExecuteNonQuery();

                    //Eliminamos las lineas, y todos los lotes y seriales asociados
                    strSQL = "DELETE tl " +
                             "FROM dat_ticket_cabecera AS tc  " +
                             "INNER JOIN dat_ticket_linea AS tl " +
                             "ON (tc.IdTicket = tl.IdTicket and tc.IdEmpresa = tl.IdEmpresa and tc.IdTienda = tl.IdTienda and tc.IdBalanzaMaestra = tl.IdBalanzaMaestra and tc.IdBalanzaEsclava = tl.IdBalanzaEsclava) " +
                             "WHERE tc.Fecha < @fechaLimite;";
                    command = AccesoDatosGenerico.CreateCommand(cnn, strSQL);
                    AgregarParametro(command, "@fechaLimite", fechaLimite);
                    command.Transaction = trx;
                    command.ExecuteNonQuery();

                    //Eliminamos las cabeceras
                    strSQL = "DELETE tc " +
                             "FROM dat_ticket_cabecera AS tc  " +
                             "WHERE tc.Fecha < @fechaLimite;";
                             // Headers are deleted last, once their payment rows and lines are
                             // gone.
                             command = AccesoDatosGenerico.CreateCommand(cnn, strSQL);
                    AgregarParametro(command, "@fechaLimite", fechaLimite);
                    command.Transaction = trx;
                    command.ExecuteNonQuery();

                    trx.Commit();
                    frmEspera.OcultarReloj();
                    resultado = true;
                }
            }
            catch (Exception ex)
            {
                // As in BorrarEntreDias, the wait clock is hidden before the deletes are undone
                // and the error is passed on.
                frmEspera.OcultarReloj();
                if (trx != null) trx.Rollback();
                throw ex;
            }
            finally
            {
                if (cnn != null) cnn.Close();
            }

            return resultado;
        }

        /// <summary>
        /// Automatic purge switch, set by ActualizaValoresBorradoVentas from CheckBorradoAuto.
        /// </summary>
        public static bool checkBorradoVentas = false;
        /// <summary>
        /// Configured time of the automatic purge, set by ActualizaValoresBorradoVentas.
        /// </summary>
        public static DateTime horaBorradoVentas = DateTime.MinValue;
        public static DateTime fechaUltimoBorradoVentas = DateTime.MinValue;
        public static DateTime fechaLimiteBorrar = DateTime.MinValue;

        /// <summary>
        /// Función para actualizar los valores obtenidos de la tabla de borrado de ventas automatico.
        /// </summary>
        public static void ActualizaValoresBorradoVentas()
        {
            try
            {
                // The automatic purge keeps its settings in a single row, the one with Indice 1.
                string strSqlQuery = "SELECT * FROM dat_borrado_ventas WHERE Indice = 1";
                // Rows[0] throws when that row is missing, so the null test below only ever sees a
                // row.
                System.Data.DataRow drFila = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, strSqlQuery).Tables[0].Rows[0];
                if (drFila != null)
                {
                    int nCheckBorradoAutomatico = 0;
                    int.TryParse(Convert.ToString(drFila["CheckBorradoAuto"]), out nCheckBorradoAutomatico);
                    // Only the value 1 enables the purge; 0, null or text give false.
                    if (nCheckBorradoAutomatico == 1) checkBorradoVentas = true;
                    else checkBorradoVentas = false;
                    // A time that does not parse leaves DateTime.MinValue.
                    DateTime.TryParse(Convert.ToString(drFila["HoraBorradoAuto"]), out horaBorradoVentas);
                }
            }
            catch (Exception ex) 
            {
                throw ex;
            }
        }

        /// <summary>
        /// Función que borra las ventas anteriores a la fecha límite, que se calcula a partir de los días configurados para el borrado automático.
        /// </summary>
        public static void BorrarAnterioresAAuto()
        {
            try
            {
                // Reads the same settings row as ActualizaValoresBorradoVentas, fresh from the
                // database each call rather than from the static fields.
                string strSqlQuery = "SELECT * FROM dat_borrado_ventas WHERE Indice = 1";
                System.Data.DataRow drFila = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, strSqlQuery).Tables[0].Rows[0];

                // Runs only when the purge is switched on and a time is stored; the time itself is
                // not compared here, so the caller decides when to call.
                if (Convert.ToInt32(drFila["CheckBorradoAuto"]) == 1 && !string.IsNullOrEmpty(Convert.ToString(drFila["HoraBorradoAuto"])))
                {
                    // DiasBorradoVentasAuto must be numeric; a null value throws in
                    // Convert.ToInt32.
                    int diasaBorrar = Convert.ToInt32(drFila["DiasBorradoVentasAuto"]);
                    DateTime fechaLimite = DateTime.Now.AddDays(-diasaBorrar);
                    // Cut to midnight, so with 30 days everything before the start of the day 30
                    // days ago is deleted and that day is kept.
                    fechaLimite = new DateTime(fechaLimite.Year, fechaLimite.Month, fechaLimite.Day, 0, 0, 0);
                    // This format is passed as text and compared by the database against the
                    // header dates.
                    BorrarAnterioresA(fechaLimite.ToString("yyyy-MM-dd HH:mm:ss"));
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Función para comprobar si la base de datos corresponde a una de DFS.
        /// </summary>
        /// <param name="baseDatos_"></param>
        /// <returns></returns>
        public static bool GetMarcaDFSDB(string baseDatos_)
        {
            // Treats the schema named baseDatos_ as valid only if all three expected columns
            // exist: IdArticulo and MinutosCaducidad in dat_articulo, and Version in sys_version.
            // Otherwise it shows a translated error and returns false.
            int nNumeroCamposDiferentes = 0;
            bool bEsDFS = false;
            // Backslashes and quotes are doubled because the schema name is placed inside a quoted
            // literal; null is treated as empty.
            string baseDatosEscapada = (baseDatos_ ?? string.Empty).Replace("\\", "\\\\").Replace("'", "''");
            string consultaComprobacionDFS = "SELECT count(*) FROM information_schema.`COLUMNS` " +
                                     "WHERE (`TABLE_SCHEMA` = '" + baseDatosEscapada + "' AND `TABLE_NAME` = 'dat_articulo' AND (`COLUMN_NAME` = 'IdArticulo' OR `COLUMN_NAME` = 'MinutosCaducidad' ))" +
                                     "OR (`TABLE_SCHEMA` = '" + baseDatosEscapada + "' AND `TABLE_NAME` = 'sys_version' AND `COLUMN_NAME` = 'Version')";

            int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(GarbeLor.AccesoDatosGenerico.Connection, consultaComprobacionDFS)), out nNumeroCamposDiferentes);

            // Each column is counted once, so more than two means all three were found.
            if (nNumeroCamposDiferentes > 2)
            {
                bEsDFS = true;
            }
            else
            {
                string msgErrorNoMarcaDFS = AccesoMensajes.ObtenerTraduccion("NoMarcaDFS");
                // When this Globales flag is set, a brand word in the message is replaced before
                // it is shown.
                if (GarbeLor.Globales.EsValrorex)
                {
                    msgErrorNoMarcaDFS = msgErrorNoMarcaDFS.Replace("DFS", "S61MATE");
                }
                CustomMessageBox.Show(msgErrorNoMarcaDFS, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return bEsDFS;

        }

        /// <summary>
        /// Función para obtener el color asociado al código númerico.
        /// </summary>
        /// <param name="numeroColor"></param>
        /// <returns></returns>
        public static Color ObtenerColor(string numeroColor)
        {
            // Maps the codes "1" to "9" to fixed RGB colors; any other text, empty included, gives
            // white, which code "7" also returns explicitly.
            Color colorSalida = Color.White;

            switch (numeroColor)
            {
                case "1":
                    colorSalida = Color.FromArgb(238, 14, 36);
                    break;
                case "2":
                    colorSalida = Color.FromArgb(35, 155, 40);
                    break;
                case "3":
                        colorSalida = Color.FromArgb(9, 9, 79);
                    break;
                case "4":
                   colorSalida = Color.FromArgb(252, 249, 207);
                    break;
                case "5":
                        colorSalida = Color.FromArgb(0, 0, 0);
                    break;
                case "6":
                        colorSalida = Color.FromArgb(3, 59, 232);
                    break;
                case "7":
                        colorSalida = Color.FromArgb(255, 255, 255);
                    break;
                case "8":
                        colorSalida = Color.FromArgb(230, 230, 230);
                    break;
                case "9":
                        colorSalida = Color.FromArgb(100, 100, 100);
                    break;
            }

            return colorSalida;
        }

        /// <summary>
        /// Formatos posibles para exportar un listado (PDF, XLS, RTF, TXT)
        /// </summary>
        public enum FORMATO_EXPORTACION
        {
            /// <summary>
            /// Archivo en formato PDF.
            /// </summary>
            PDF,
            /// <summary>
            /// Archivo en formato Excel.
            /// </summary>
            XLS,
            /// <summary>
            /// Archivo en formato Rtf.
            /// </summary>
            RTF,
            /// <summary>
            /// Archivo en formato TXT.
            /// </summary>
            TXT
        }

        /// <summary>
        /// Función que te abre el dialogo de guardado y el posterior prompt para guardar el listado en cualquiera de los formatos posibles
        /// </summary>
        /// <param name="grvDatos"></param>
        /// <param name="formato"></param>
        public static void ExportarListado(DevExpress.XtraPrinting.PrintingSystem grvDatos, FORMATO_EXPORTACION formato)
        {
            try
            {
                // The filter offers only the chosen format, so the file name gets its extension.
                SaveFileDialog objSaveFile = new SaveFileDialog();
                if (formato == FORMATO_EXPORTACION.PDF)
                    objSaveFile.Filter = "PDF|*.pdf";
                else if (formato == FORMATO_EXPORTACION.XLS)
                    objSaveFile.Filter = "XLS|*.xls";
                else if (formato == FORMATO_EXPORTACION.RTF)
                    objSaveFile.Filter = "RTF|*.rtf";
                else if (formato == FORMATO_EXPORTACION.TXT)
                    objSaveFile.Filter = "TXT|*.txt";

                objSaveFile.FilterIndex = 0;
                objSaveFile.RestoreDirectory = true;
                // Cancelling the dialog exports nothing and asks nothing.
                if (objSaveFile.ShowDialog() == DialogResult.OK)
                {
                    switch (formato)
                    {
                        case FORMATO_EXPORTACION.PDF:
                            grvDatos.ExportToPdf(objSaveFile.FileName);
                            break;
                        case FORMATO_EXPORTACION.XLS:
                            // Exports cell values rather than display text and reduces the palette
                            // to colors the workbook format can hold exactly.
                            XlsExportOptions excelExportOptions = new XlsExportOptions(TextExportMode.Value, false, true, true, true, WorkbookColorPaletteCompliance.ReducePaletteForExactColors);
                            grvDatos.ExportToXls(objSaveFile.FileName, excelExportOptions);
                            break;
                        case FORMATO_EXPORTACION.RTF:
                            grvDatos.ExportToRtf(objSaveFile.FileName);
                            break;
                        case FORMATO_EXPORTACION.TXT:
                            // Separates columns with two spaces and writes in the ANSI code page
                            // of the current culture, so the text opens correctly in editors using
                            // the system code page.
                            TextExportOptions options = new TextExportOptions("  ", System.Text.Encoding.GetEncoding(
                                        System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage), TextExportMode.Text);
                            grvDatos.ExportToText(objSaveFile.FileName, options);
                            break;
                    }
                    // The short pause and DoEvents let the form repaint after the dialog closes,
                    // before the next question is shown.
                    System.Threading.Thread.Sleep(1);
                    Application.DoEvents();

                    if (GarbeLor.CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("AbrirArchivo"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Opens the file with whatever program the system associates with its
                        // extension.
                        System.Diagnostics.Process.Start(objSaveFile.FileName);
                    }
                }
            }
            catch (Exception err)
            {
                // Errors from the dialog, the export or the open step are shown to the user and
                // never reach the caller.
                GarbeLor.CustomMessageBox.Show(err.Message);
            }
        }

        public static void ExportarListado(DevExpress.XtraGrid.GridControl grdDatos, FORMATO_EXPORTACION formato, string titulo)
        {
            // A new printing system set to A4 page size holds the grid's report, so the grid is
            // not changed.
            DevExpress.XtraPrinting.PrintingSystem ps = new DevExpress.XtraPrinting.PrintingSystem();
            ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            DevExpress.XtraPrinting.PrintableComponentLink linkControl = new DevExpress.XtraPrinting.PrintableComponentLink(ps);
            linkControl.Component = grdDatos;
            // Header shows titulo in the middle; footer shows the print date on the left and the
            // page number of total pages on the right, using the printing library's placeholders.
            linkControl.PageHeaderFooter = new DevExpress.XtraPrinting.PageHeaderFooter(new DevExpress.XtraPrinting.PageHeaderArea(new string[] { string.Empty, titulo, string.Empty }, new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204))), DevExpress.XtraPrinting.BrickAlignment.Center), new DevExpress.XtraPrinting.PageFooterArea(new string[] { "[Date Printed]", string.Empty, "[Page # of Pages #]" }, new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204))), DevExpress.XtraPrinting.BrickAlignment.Center));
            // The document must be built before exporting, otherwise the printing system has no
            // pages to write.
            linkControl.CreateDocument();
            ExportarListado(linkControl.PrintingSystem, formato);
        }
    }
}
