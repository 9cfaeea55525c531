/*
 * Produces the end-of-day sales output and moves finished ticket files towards FTP sites.
 * EsHoraFinDia decides when a scheduled or file-requested end of day is due, ProcesoFinDia loads
 * the scales, and InicioFinDia starts the scale communication. Shared flags such as
 * llamadaIniciarFinDia, iniciadoFinDia and cancelandoFinDia let SiExportandoCancelarFinDia wait
 * for that run or cancel it. GenerarFicheroB03, ObtenerMensajes, the header builder and
 * AddLineaFicheroHex build hex text and write it through the shared exportWriter.
 * PasarTicketCompletoCarpetaFtp fills the completed-ticket folders and raises avisoSubirFtp;
 * SubirFicherosFtp then uploads those files or queues them in a not-uploaded folder that it
 * retries on later passes, and the two coordinate through the accediendoFicheroTicket flag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonClasses;
using GeneralIntegration;
using ComunicacionesBalPC;
using System.IO;
using System.Threading;
using System.Text;
using System.Data;
using System.ServiceProcess;
using System.Globalization;
using System.ComponentModel;
using MySql.Data.MySqlClient;

namespace RGI
{
    public partial class FrmMain : System.Windows.Forms.Form
    {
        #region " Informes "

        /// <summary>
        /// Writes one hex-text line per row of ObtenerTablaB03(idFinDia) through the shared
        /// exportWriter, into one file per store named ficheroFinDiaMitevia + "_B03_" + store code
        /// under pathTicketsH. A new file starts whenever IdTienda differs from the previous row's,
        /// so the rows of one store must come one after another; a store that came back later would
        /// have its file reopened in append mode. Each line is a fixed sequence of fields, most
        /// hex-encoded character by character, with the numeric ones written as plain digit strings
        /// followed by a C or F marker.
        /// </summary>
        private void GenerarFicheroB03(int idFinDia, string pathTicketsH)
        {
            int iTienda = 0;
            // Starts at 0, so the first row opens a file only when its IdTienda is not 0; TryParse
            // also turns an empty or unparsable IdTienda into 0.
            int iTiendaAnterior = 0;
            string sTienda = string.Empty;
            string fichero = string.Empty;
            foreach (DataRow dr in ObtenerTablaB03(idFinDia).Rows)
            {
                int.TryParse(Convert.ToString(dr["IdTienda"]), out iTienda);
                if (iTienda != iTiendaAnterior)
                {
                    // Closes the previous store's file before switching; the writer below is
                    // created only when exportWriter is null at this point.
                    CerrarFichero();
                    sTienda = FuncionesComunes.FormateaNumero(iTienda, 2);
                    string fileName = pathTicketsH + '\\' + ficheroFinDiaMitevia + "_B03_" + sTienda;
                    if (exportWriter == null)
                    {
                        // Opens in append mode (second argument true) using the ANSI code page of
                        // the current thread's culture, so a rerun for the same store adds lines
                        // after the existing ones instead of replacing them.
                        exportWriter = new StreamWriter(fileName, true, Encoding.GetEncoding(Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage));
                    }
                    iTiendaAnterior = iTienda;
                }
                // Record tag, hex-encoded: each character becomes its character code in uppercase
                // hex, so B03 becomes 423033.
                fichero = TransformarValorMiteviaAHexadecimal(string.Empty, "B03");
                fichero += TransformarValorMiteviaAHexadecimal(string.Empty, sTienda);
                // The date field uses the current run time formatted as day, month and two-digit
                // year, not a date from the row; hh holds that text.
                DateTime dtAhora = DateTime.Now;
                string hh = dtAhora.ToString("ddMMyy");
                fichero += TransformarValorMiteviaAHexadecimal(string.Empty, hh);
                fichero += TransformarValorMiteviaAHexadecimal(string.Empty, sTienda);
                // Constant zero fields are encoded like text, so 0000 becomes 30303030.
                fichero += TransformarValorMiteviaAHexadecimal(string.Empty, "0000");
                int iValor = 0;
                int.TryParse(Convert.ToString(dr["Grupo"]), out iValor);
                string sValor = FuncionesComunes.FormateaNumero(iValor, 2);
                // Only the second character of the width-2 group text is written: if the group
                // text is 12, only 2 is written. A group text shorter than two characters would
                // make Substring throw.
                fichero += TransformarValorMiteviaAHexadecimal(string.Empty, sValor.Substring(1, 1));
                // A DBNull description becomes an empty string through Convert.ToString before
                // FormateaTexto fits it with length 20.
                string grupo = FuncionesComunes.FormateaTexto(Convert.ToString(dr["Descripcion"]), 20);
                fichero += TransformarValorMiteviaAHexadecimal(string.Empty, grupo);
                int idSeccion = 0;
                string sSeccionCliente = string.Empty;
                int.TryParse(Convert.ToString(dr["IdSeccion"]), out idSeccion);
                // Maps the internal section id to the client's section code through
                // dtSeccionesEquivalentes, with 3 as the width argument; an unparsable IdSeccion
                // is looked up as 0.
                sSeccionCliente = FuncionesComunes.ObtenerSeccionCliente(idSeccion, 3, dtSeccionesEquivalentes);
                fichero += TransformarValorMiteviaAHexadecimal(string.Empty, sSeccionCliente);
                fichero += TransformarValorMiteviaAHexadecimal(string.Empty, "000");
                fichero += TransformarValorMiteviaAHexadecimal(string.Empty, "0000");
                int iArticulo = 0;
                int.TryParse(Convert.ToString(dr["IdArticulo"]), out iArticulo);
                // An unparsable article id becomes 0, and that number is turned into text and
                // passed to FormateaTextoConCeros with length 5.
                string sArticulo = FuncionesComunes.FormateaTextoConCeros(Convert.ToString(iArticulo), 5);
                fichero += TransformarValorMiteviaAHexadecimal(string.Empty, sArticulo);
                decimal deciValor = 0;
                // Convert.ToString and decimal.TryParse both use the current culture, so the
                // decimal separator must match it; a null or unparsable price gives 0.
                decimal.TryParse(Convert.ToString(dr["Precio"]), out deciValor);
                // Price in hundredths: 3.45 times 100 is 345. Convert.ToInt32 rounds to the
                // nearest integer (halves to even) and FormateaNumero formats the result at width
                // 7. The F branch then appends F to the plain digits instead of hex-encoding them,
                // and the sign is kept, unlike in the C fields.
                string sPrecio = FuncionesComunes.FormateaNumero(Convert.ToInt32(deciValor * Convert.ToDecimal(Math.Pow(10, 2))), 7);
                fichero += TransformarValorMiteviaAHexadecimal("F", sPrecio);
                deciValor = 0;
                decimal.TryParse(Convert.ToString(dr["PesoUnitarioEntreMilParaUnitarios"]), out deciValor);
                // Weights are in thousandths and made positive: 0.250 becomes 250 and -1.5 becomes
                // 1500, formatted at width 9 with a C marker.
                string sPesoUnidades = FuncionesComunes.FormateaNumero(Math.Abs(Convert.ToInt32(deciValor * Convert.ToDecimal(Math.Pow(10, 3)))), 9);
                fichero += TransformarValorMiteviaAHexadecimal("C", sPesoUnidades);
                deciValor = 0;
                decimal.TryParse(Convert.ToString(dr["PesoUnitarioEntreMilParaPesados"]), out deciValor);
                // Same scaling and sign removal as the previous weight, at width 11.
                string sPesoEntero = FuncionesComunes.FormateaNumero(Math.Abs(Convert.ToInt32(deciValor * Convert.ToDecimal(Math.Pow(10, 3)))), 11);
                fichero += TransformarValorMiteviaAHexadecimal("C", sPesoEntero);
                deciValor = 0;
                decimal.TryParse(Convert.ToString(dr["Importe"]), out deciValor);
                // Amount in hundredths with the sign dropped: -12.30 becomes 1230, formatted at
                // width 9 with C appended. A scaled value beyond the Int32 range makes
                // Convert.ToInt32 throw OverflowException, which is not caught in this method.
                string sImportes = FuncionesComunes.FormateaNumero(Math.Abs(Convert.ToInt32(deciValor * Convert.ToDecimal(Math.Pow(10, 2)))), 9);
                fichero += TransformarValorMiteviaAHexadecimal("C", sImportes);
                deciValor = 0;
                decimal.TryParse(Convert.ToString(dr["TaraFija"]), out deciValor);
                // Fixed tare in thousandths at width 5 with an F marker; like the price, it keeps
                // its sign.
                string sTaraFija = FuncionesComunes.FormateaNumero(Convert.ToInt32(deciValor * Convert.ToDecimal(Math.Pow(10, 3))), 5);
                fichero += TransformarValorMiteviaAHexadecimal("F", sTaraFija);
                fichero += TransformarValorMiteviaAHexadecimal(string.Empty, "000");
                // The finished line is written as hex text followed by a line break; it is not
                // turned into bytes here.
                exportWriter.WriteLine(fichero);
            }
            // Closes the last store's file; with no rows, no writer is opened and only
            // CerrarFichero runs.
            CerrarFichero();
        }
        /// <summary>
        /// Either keeps the value as plain text with a C or F marker appended (tipoCampo C or F in
        /// any case), or, for any other tipoCampo including empty, replaces it with the uppercase
        /// hex codes of its characters. For example, (F, 0000345) gives 0000345F, while (empty, 12)
        /// gives 3132. Each character produces as many hex digits as its code needs.
        /// </summary>
        private string TransformarValorMiteviaAHexadecimal(string tipoCampo, string valorCampo)
        {
            string Resultado = valorCampo;
            // When text built this way is read back two digits at a time, as AddLineaFicheroHex
            // does, the digit strings of C and F fields become packed bytes holding two decimal
            // digits each, while encoded text becomes its original characters.
            if (tipoCampo.ToUpper() == "C")
            {
                Resultado += "C";
            }
            else if (tipoCampo.ToUpper() == "F")
            {
                Resultado += "F";
            }
            else
            {
                Resultado = string.Empty;
                for (int i = 0; i < valorCampo.Length; i++)
                {
                    int num = Convert.ToInt32(valorCampo[i]);
                    Resultado += string.Format("{0:X}", num);
                }
            }
            return Resultado;
        }
        /// <summary>
        /// Deletes the B01 to B05 files of each listed store from pathFicheroHex\carpetaTicketsHex.
        /// tiendas is split on '-' and the last piece is always skipped, so the list is expected to
        /// end with a dash: 01-07- deletes the files of stores 01 and 07. Pieces that are not
        /// exactly two characters long are ignored, and files that do not exist are skipped.
        /// </summary>
        private void EliminarFicherosHex(string tiendas)
        {
            string carpetaHex = pathFicheroHex + '\\' + carpetaTicketsHex;
            string[] arrTiendas = tiendas.Split('-');
            for (int i = 0; i < arrTiendas.Length - 1; i++)
            {
                if (arrTiendas[i].Length == 2)
                {
                    string fileNameB01 = carpetaHex + '\\' + ficheroFinDiaMitevia + "_B01_" + arrTiendas[i];
                    if (File.Exists(fileNameB01))
                    {
                        File.Delete(fileNameB01);
                    }
                    string fileNameB02 = carpetaHex + '\\' + ficheroFinDiaMitevia + "_B02_" + arrTiendas[i];
                    if (File.Exists(fileNameB02))
                    {
                        File.Delete(fileNameB02);
                    }
                    string fileNameB03 = carpetaHex + '\\' + ficheroFinDiaMitevia + "_B03_" + arrTiendas[i];
                    if (File.Exists(fileNameB03))
                    {
                        File.Delete(fileNameB03);
                    }
                    string fileNameB04 = carpetaHex + '\\' + ficheroFinDiaMitevia + "_B04_" + arrTiendas[i];
                    if (File.Exists(fileNameB04))
                    {
                        File.Delete(fileNameB04);
                    }
                    string fileNameB05 = carpetaHex + '\\' + ficheroFinDiaMitevia + "_B05_" + arrTiendas[i];
                    if (File.Exists(fileNameB05))
                    {
                        File.Delete(fileNameB05);
                    }
                }
            }
        }
        /// <summary>
        /// The end of day counts as done only while enddayok.txt exists in the application folder;
        /// its contents are not read.
        /// </summary>
        private bool FinDiaRealizado()
        {
            bool realizado = false;
            if (File.Exists(Application.StartupPath + "\\enddayok.txt"))
            {
                realizado = true;
            }
            return realizado;
        }
        /// <summary>
        /// Joins the lines of fileName into blocks of numElementos lines and pads each block to 512
        /// characters of hex text. The first line of a block is kept whole and later lines lose
        /// their first 10 characters, so a block carries its first line's leading 10 characters
        /// only once. Returns an empty string when the file does not exist.
        /// </summary>
        private string ObtenerMensajes(string fileName, char[] cvalor7f, int numElementos)
        {
            string sMensaje = string.Empty;
            string linea = string.Empty;
            int valor7f = 0;
            string numLinea = string.Empty;
            int nLinea = 0;
            if (File.Exists(fileName))
            {
                StreamReader reader = new StreamReader(fileName, Encoding.GetEncoding(Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage));
                while (!reader.EndOfStream)
                {
                    numLinea = reader.ReadLine();
                    nLinea++;
                    // nLinea goes back to 0 after each full block, so this branch starts the next
                    // block from the first 10 characters of its first line; any line shorter than
                    // 10 characters makes Substring throw.
                    if (nLinea == 1)
                    {
                        linea = numLinea.Substring(0, 10);
                    }
                    linea += numLinea.Substring(10);
                    if (nLinea == numElementos)
                    {
                        // The padding count is half the missing length because each padding
                        // character is expected to encode to two hex digits. A 160-character block
                        // gets (512 - 160) / 2 = 176 characters, which add 352 digits to reach
                        // 512. An odd length rounds down and ends one short, and a block longer
                        // than 512 gives a negative count, which makes the string constructor
                        // throw.
                        valor7f = (512 - linea.Length) / 2;
                        linea += TransformaAHexadecimal(new string(cvalor7f[0], valor7f));
                        sMensaje += linea;
                        nLinea = 0;
                    }
                }
                // Pads and appends the last block when the file ends part-way through one; if the
                // line count is a multiple of numElementos, nLinea is already 0 and nothing is
                // added.
                if (nLinea != 0 && nLinea <= numElementos)
                {
                    valor7f = (512 - linea.Length) / 2;
                    linea += TransformaAHexadecimal(new string(cvalor7f[0], valor7f));
                    sMensaje += linea;
                }
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                    reader = null;
                }
            }
            return sMensaje;
        }
        /// <summary>
        /// Builds the hex header of the end-of-day file. Text parts are hex-encoded, the 1F and
        /// 001F pieces are inserted as raw hex digits, the store number goes through FormateaNumero
        /// at width 2, and fechaVenta is encoded as given. The header ends with 230 copies of the
        /// first character of cvalor7f, encoded like the rest.
        /// </summary>
        private string ObtenerCabeceraFicheroFinDiaMitevia(int idTienda, string fechaVenta, char[] cvalor7f)
        {
            string Resultado = TransformaAHexadecimal("H@B001") + "1F" + TransformaAHexadecimal("000") +
                TransformaAHexadecimal(FuncionesComunes.FormateaNumero(idTienda, 2)) + TransformaAHexadecimal("  ");
            Resultado += TransformaAHexadecimal(fechaVenta) + "001F" + TransformaAHexadecimal("   E") + TransformaAHexadecimal(new string(cvalor7f[0], 230));
            return Resultado;
        }
        /// <summary>
        /// Encodes every character as its code in uppercase hex with no separator, the same rule as
        /// the default branch of TransformarValorMiteviaAHexadecimal; for example, 001 gives
        /// 303031.
        /// </summary>
        private string TransformaAHexadecimal(string valorCampo)
        {
            string Resultado = string.Empty;
            foreach (char c in Convert.ToString(valorCampo).ToCharArray())
            {
                int num = Convert.ToInt32(c);
                Resultado += string.Format("{0:X}", num);
            }
            return Resultado;
        }
        /// <summary>
        /// Turns hex text back into characters and writes them, with no line break, to the shared
        /// exportWriter; if no writer is open, it first opens the export file through
        /// CrearFicheroExport with pathFicheroHex and ficheroFinDiaMitevia. Any failure is recorded
        /// in lstError with the file path, the original hex text and the exception message, and the
        /// method returns false instead of rethrowing.
        /// </summary>
        public bool AddLineaFicheroHex(List<FileErrorExport> lstError, string mensaje)
        {
            bool correcto = true;
            try
            {
                // Reads two hex digits per byte, so 4142 gives bytes 0x41 and 0x42. With an odd
                // length the last digit is ignored, and a pair that is not hex makes byte.Parse
                // throw, which lands in the catch.
                int numSP = mensaje.Length / 2;
                byte[] decBytes = new byte[numSP];
                string aux = string.Empty;
                for (int i = 0; i < numSP; i++)
                {
                    aux = mensaje.Substring(i * 2, 2);
                    decBytes[i] = byte.Parse(aux, System.Globalization.NumberStyles.AllowHexSpecifier);
                }
                // Decodes the bytes with Encoding.Default, the system ANSI code page; the writer
                // then encodes the characters with its own encoding.
                char[] decChars = Encoding.Default.GetChars(decBytes);
                if (exportWriter == null)
                {
                    CrearFicheroExport(pathFicheroHex, ficheroFinDiaMitevia, 0);
                }
                exportWriter.Write(decChars);
            }
            catch (Exception ex)
            {
                FileErrorExport fee = new FileErrorExport();
                fee.valueNumTicket = pathFicheroHex + '\\' + ficheroFinDiaMitevia;
                fee.name = string.Empty;
                fee.value = mensaje;
                fee.descriptionError = ex.Message;
                lstError.Add(fee);
                correcto = false;
            }
            return correcto;
        }
        /// <summary>
        /// Loads every section id with its client section code from dat_seccion over the shared
        /// connection and returns the first table of the result, unfiltered.
        /// </summary>
        private DataTable CargarSeccionesEquivalentes()
        {
            string sSql =
                "SELECT IdSeccion, IdSeccionCliente " +
                "FROM   dat_seccion";
            return AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sSql).Tables[0];
        }
        #endregion
        /// <summary>
        /// Decides whether the end of day should run now. After the configured endDayTime, with
        /// hayFinDia set, it returns true once per day: it stamps fechaUltimoFinDia with today's
        /// date and the configured time and saves it before returning. Later calls that day, and
        /// calls after the saved value is read back by CargarFechaUltimoFinDia, then return false.
        /// </summary>
        private bool EsHoraFinDia()
        {
            bool esHora = false;
            DateTime ahora = DateTime.Now;
            DateTime hora = ficheroExportacion.endDayTime;
            TimeSpan span = hora.TimeOfDay;
            TimeSpan ts = ahora.TimeOfDay;
            // CompareTo greater than 0 means strictly after the configured time of day, so at
            // exactly that instant the scheduled branch is not taken.
            if ((ts.CompareTo(span) > 0) && hayFinDia)
            {
                // Runs again if nothing has been saved yet (MinValue), the saved date is another
                // day, or the saved time differs from the configured one. With endDayTime 22:00,
                // at 22:05 with the previous day's 22:00 saved, it returns true and saves today at
                // 22:00; at 22:10 both day and time match, so it returns false. Changing the
                // configured time to 23:00 allows a second run that day after 23:00.
                if (fechaUltimoFinDia.Equals(DateTime.MinValue) || 
                    ((!fechaUltimoFinDia.Day.Equals(ahora.Day) || 
                    !fechaUltimoFinDia.Month.Equals(ahora.Month) ||
                    !fechaUltimoFinDia.Year.Equals(ahora.Year)) ||
                    (fechaUltimoFinDia.TimeOfDay.CompareTo(span) != 0)))
                {
                    fechaUltimoFinDia = new DateTime(ahora.Year, ahora.Month, ahora.Day, hora.Hour, hora.Minute, hora.Second, 0);
                    GuardarFechaUltimoFinDia(fechaUltimoFinDia);
                    esHora = true;
                }
            }
            else
            {
                // Before the configured time, or when hayFinDia is off, a findia.ord file in the
                // application folder requests the end of day; the file is not checked once the
                // scheduled branch has been entered. The file is not deleted here; InicioFinDia
                // deletes it when it starts the communication.
                if (File.Exists(Application.StartupPath + "\\findia.ord"))
                {
                    esHora = true;
                }
            }
            return esHora;
        }
        /// <summary>
        /// Overwrites endday.txt with the date in invariant form, so CargarFechaUltimoFinDia can
        /// read it whatever the current culture; errors are only logged, which leaves the in-memory
        /// value and the file out of step.
        /// </summary>
        private void GuardarFechaUltimoFinDia(DateTime hora)
        {
            string fecha = Application.StartupPath + "\\endday.txt";
            try
            {
                StreamWriter sw = new StreamWriter(fecha, false, Encoding.GetEncoding(Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage));
                DateTimeConverter DTconverter = new DateTimeConverter();
                sw.Write(DTconverter.ConvertToInvariantString(hora));
                sw.Close();
                sw.Dispose();
            }
            catch (Exception e)
            {
                CommonClasses.LogApl.GuardaLog(e.Message);
            }
        }
        /// <summary>
        /// Reads endday.txt back into the fechaUltimoFinDia field; the local variable of the same
        /// name hides the field until the last line. A missing file, an unparsable value or any
        /// exception leaves MinValue, which EsHoraFinDia treats as never run.
        /// </summary>
        private void CargarFechaUltimoFinDia()
        {
            DateTime fechaUltimoFinDia = DateTime.MinValue;
            string fechaFinDia = Application.StartupPath + "\\endday.txt";
            try
            {
                if (File.Exists(fechaFinDia))
                {
                    StreamReader sr = new StreamReader(fechaFinDia, Encoding.GetEncoding(Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage));
                    string sPeso = sr.ReadToEnd();
                    sr.Close();
                    sr.Dispose();
                    DateTimeConverter DTconverter = new DateTimeConverter();
                    // ConvertFromInvariantString returns a boxed DateTime; Convert.ToString
                    // formats it in the current culture, and TryParse reads it back in that same
                    // culture.
                    if (!DateTime.TryParse(Convert.ToString(DTconverter.ConvertFromInvariantString(sPeso)), out fechaUltimoFinDia))
                    {
                        fechaUltimoFinDia = DateTime.MinValue;
                    }
                }
            }
            catch (Exception e)
            {
                CommonClasses.LogApl.GuardaLog(e.Message);
            }
            this.fechaUltimoFinDia = fechaUltimoFinDia;
        }

        /// <summary>
        /// Si el proceso de exportacion esta activo y nos llega la llamada de iniciar el fin de dia
        /// Esperamos a que se inicie el proceso de finDia
        /// </summary>
        #region " Proceso Fin Dia "
        private void SiExportandoCancelarFinDia()
        {
            // Acts only while the export process is running. When sales collection is enabled and
            // an end-of-day start has been requested but has not begun, it waits until sales
            // collection for the end of day starts, then cancels the end of day if it has still
            // not begun.
            if (estadoProcesoExportacion.Equals(enumEstadoProceso.EXPORTANDO))
            {
                if (RECOGER_VENTAS && llamadaIniciarFinDia && !iniciadoFinDia)
                {
                    if (!iniciadaRecogidaVentasFinDia)
                    {
                        // Busy-waits on flags that other code sets; Application.DoEvents keeps
                        // processing window messages so the handlers that change these flags can
                        // run.
                        while (!iniciadaRecogidaVentasFinDia)
                        {
                            Application.DoEvents();
                            Thread.Sleep(1);
                        }
                    }
                    if (!iniciadoFinDia)
                    {
                        CanceloFinDia();
                    }
                }
                // Keeps waiting, still pumping messages, until llamadaIniciarFinDia is cleared;
                // InicioFinDia sets it to true when it starts the end of day.
                while (llamadaIniciarFinDia)
                {
                    Application.DoEvents();
                    Thread.Sleep(1);
                }
            }
        }
        /// <summary>
        /// Starts the end of day. A fresh run loads the scales to collect sales from, refuses to
        /// start while an import is active, and returns to ESPERANDO when there are no scales. With
        /// reanudandoFinDia, it skips loading and checking and restarts on the scale list
        /// DataManager already holds. Neither path does anything when RECOGER_VENTAS is false.
        /// </summary>
        private void ProcesoFinDia(bool reanudandoFinDia)
        {
            try
            {
                if (!reanudandoFinDia)
                {
                    if (RECOGER_VENTAS)
                    {
                        finDiaAutomatico = true;
                        EstadoProcesoExportacion = enumEstadoProceso.EXPORTANDO;
                        cambiarTextoControl(lblDescripcionEstadoExport, CommonClasses.AccesoMensajes.ObtenerTraduccion("CargaBalanzasFinDia"));
                        RefrescarControl(panelVentas);
                        int numBalanzasImportar = 0;
                        // A findia.ord request loads the scales through the end-of-day-file
                        // variant of the loader; otherwise the normal loader is used. Both return
                        // the number of scales to import.
                        if (File.Exists(Application.StartupPath + "\\findia.ord"))
                        {
                            numBalanzasImportar =
                                DataManager.CargarBalanzasRecibirVentasFicheroFinDia(ConexionFinDia);
                        }
                        else
                        {
                            numBalanzasImportar =
                                DataManager.CargarBalanzasRecibirVentas(ConexionFinDia);
                        }
                        if (HayBalanzasRecibirVentas(numBalanzasImportar, "ProcesoFinDia", true))
                        {
                            // An import in progress blocks the end of day: cancelandoFinDia is
                            // set, a log line is written, and the export state is left at
                            // EXPORTANDO.
                            if (estadoProcesoImportacion == enumEstadoProceso.IMPORTANDO)
                            {
                                cancelandoFinDia = true;
                                CommonClasses.LogApl.GuardaLog("(RGI-E) Proceso de importación activo, no inicio el fin de día");
                            }
                            else
                            {
                                InicioFinDia();
                            }
                        }
                        else
                        {
                            EstadoProcesoExportacion = enumEstadoProceso.ESPERANDO;
                        }
                    }
                }
                else
                {
                    if (RECOGER_VENTAS)
                    {
                        finDiaAutomatico = true;
                        EstadoProcesoExportacion = enumEstadoProceso.EXPORTANDO;
                        InicioFinDia();
                        // Runs after InicioFinDia, so when the scale list is valid it resets the
                        // results of the ComunicationManager that InicioFinDia has just created.
                        comunicationExportacion.Comunicador.InicializarResultados();
                    }
                }
            }
            catch (Exception e)
            {
                CommonClasses.Report.AddLineaReport(e.Message);
                CommonClasses.LogApl.GuardaLog("(RGI-E) " + e.Message);
                // A user-closed message, or any error in a hidden-window run, closes the
                // connections and exits the application; otherwise the report window is shown and
                // its VisibleChanged event is handled by report_VisibleChanged.
                if (e.Message.Equals(CommonClasses.LogApl.userClosed))
                {
                    CerrarConexiones();
                    Application.Exit();
                }
                else
                {
                    if (HIDE_WINDOW)
                    {
                        CerrarConexiones();
                        Application.Exit();
                    }
                    else
                    {
                        MostrarVentanaReport();
                        this.frmReporte.VisibleChanged += new EventHandler(this.report_VisibleChanged);
                    }
                }
            }
        }
        /// <summary>
        /// Starts end-of-day communication with the scales in
        /// DataManager.ListaBalanzasRecibirVentas when ChequearDatosValidosComunicar accepts them.
        /// It resets the flags that SiExportandoCancelarFinDia waits on, creates a new
        /// ComunicationManager on ConexionFinDia, subscribes Comunicador_FinDiaFinalizado for
        /// completion, and then launches the FinDia operation. Exceptions are logged with their
        /// stack trace and not rethrown, so ProcesoFinDia's handler never sees them.
        /// </summary>
        private void InicioFinDia()
        {
            try
            {
                if (ChequearDatosValidosComunicar(DataManager.ListaBalanzasRecibirVentas))
                {
                    // Removes the scale status files first. The flags below are set before
                    // ArrancarComunicacion so waiters see a fresh start: requested, sales
                    // collection not started, end of day not begun, not cancelling.
                    BorrarFicherosEstadoBalanzas();
                    cancelandoFinDia = false;
                    llamadaIniciarFinDia = true;
                    iniciadaRecogidaVentasFinDia = false;
                    iniciadoFinDia = false;
                    // Sets the UI culture to the user's language from ObtenerIdiomaUsuario before
                    // any message below is translated.
                    FuncionesComunes.SetUICulture(new CultureInfo(Convert.ToString(FuncionesComunes.ObtenerIdiomaUsuario(59))));
                    cambiarTextoControl(lblDescripcionEstadoExport, CommonClasses.AccesoMensajes.ObtenerTraduccion("InicioFinDia"));
                    CommonClasses.Report.AddLineaReport(CommonClasses.AccesoMensajes.ObtenerTraduccion("InicioFinDia"));
                    CommonClasses.LogApl.GuardaLog("(RGI-E) INICIO FIN DE DÍA");
                    // A new manager is created on every start, and the FinDiaFinalizado handler is
                    // attached to this new instance only; LstFicherosTX is cleared before the run.
                    comunicationExportacion = new ComunicationManager(ConexionFinDia);
                    comunicationExportacion.Comunicador.FinDiaFinalizado += new Comunicador.FinDiaFinalizadoEventHandler(Comunicador_FinDiaFinalizado);
                    comunicationExportacion.LstFicherosTX = null;
                    // Consumes the findia.ord request before communication starts, so a manual
                    // request triggers only one end of day even if ArrancarComunicacion fails.
                    if (File.Exists(Application.StartupPath + "\\findia.ord"))
                    {
                        File.Delete(Application.StartupPath + "\\findia.ord");
                    }
                    comunicationExportacion.ArrancarComunicacion(Comunicador.Operacion.FIN_DIA, DataManager.ListaBalanzasRecibirVentas, false, false);
                }
                else
                {
                    // An invalid list that has scales is reported to the label, the report and the
                    // log; an empty list produces no message.
                    if (DataManager.ListaBalanzasRecibirVentas.Count > 0)
                    {
                        cambiarTextoControl(lblDescripcionEstadoExport, CommonClasses.AccesoMensajes.ObtenerTraduccion("BalanzasNoValidas"));
                        CommonClasses.Report.AddLineaReport(CommonClasses.AccesoMensajes.ObtenerTraduccion("BalanzasNoValidas"));
                        CommonClasses.LogApl.GuardaLog("(RGI-E) Balanzas no válidas");
                    }
                }
            }
            catch (Exception e)
            {
                CommonClasses.LogApl.GuardaLog("(RGI-E) Error InicioFinDia: " + e.Message + " " + e.StackTrace);
            }
        }
        /// <summary>
        /// Marks the end of day as cancelling and, when a communication manager exists, asks its
        /// Comunicador to cancel the FinDia operation; without one, only the flag and the messages
        /// change.
        /// </summary>
        private void CanceloFinDia()
        {
            System.Globalization.CultureInfo ci = Thread.CurrentThread.CurrentUICulture;
            cambiarTextoControl(lblDescripcionEstadoExport, CommonClasses.AccesoMensajes.ObtenerTraduccion("CancelaFinDia"));
            CommonClasses.LogApl.GuardaLog("(RGI-E) Cancelo el fin de día");
            cancelandoFinDia = true;
            if (comunicationExportacion != null)
            {
                comunicationExportacion.Comunicador.CancelarOperacion(Comunicador.Operacion.FIN_DIA);
            }
        }
        #endregion
        
        #region " Exportación a Ftp "
        private string ObtenerServidorFtp(string pathFile)
        {
            string sServidor = string.Empty;
            if (pathFile.StartsWith("ftp://"))
            {
                //ftp://Server=***;Port=***;User=***;Pass=***;Folder=***
                string[] ssAux = pathFile.Replace("ftp://", "").Split(';');
                for (int i = 0; i < ssAux.Length; i++)
                {
                    string ssAux2 = ssAux[i].TrimStart();
                    if (ssAux2.StartsWith("Server="))
                    {
                        sServidor = ssAux2.Replace("Server=", "");
                        break;
                    }
                }
            }
            return sServidor;
        }
        private bool HayExportacionFtp()
        {
            bool hayFtp = false;
            for (int i = 0; i < ficheroExportacion.lstFileConfigExport.Count; i++)
            {
                if (ficheroExportacion.lstFileConfigExport[i].PATH_FILE.StartsWith("ftp://"))
                {
                    hayFtp = true;
                    break;
                }
            }
            return hayFtp;
        }
        /// <summary>
        /// Finds the FTP site configured for a numbered local folder in dtSitiosFtpExport and
        /// initialises a new Ftp object from the first matching row; returns null when the folder
        /// has no site. The filter is built from an int, so it needs no quoting.
        /// </summary>
        private Ftp ObtenerSitioFtpExport(int idCarpetaLocal)
        {
            Ftp sitioFtp = null;
            DataRow[] drs = dtSitiosFtpExport.Select("IdCarpetaLocal=" + idCarpetaLocal);
            if (drs.Length > 0)
            {
                sitioFtp = new Ftp();
                sitioFtp.IniciarSitioFtp(drs[0], true);
            }
            return sitioFtp;
        }
        /// <summary>
        /// Upload loop that runs until esTiempoSubirFtp is cleared. Each pass first retries the
        /// files queued in pathFtpExportNoSubido and then, when avisoSubirFtp is set, uploads the
        /// completed tickets in pathFtpExportTicketCompleto. Both folders hold one subfolder per
        /// local folder id, and that id selects the FTP site through ObtenerSitioFtpExport. A
        /// successful upload copies the file into a BCK subfolder and deletes it, and a failed
        /// upload marks the site inactive.
        /// </summary>
        private void SubirFicherosFtp()
        {
            while (esTiempoSubirFtp)
            {
                try
                {
                    ChequeaCancelarSubirFtp();
                    int ftpActivo;
                    if (Directory.Exists(pathFtpExportNoSubido))
                    {
                        bool direccionAccesible = true;
                        DirectoryInfo di = new DirectoryInfo(pathFtpExportNoSubido);
                        foreach (DirectoryInfo di2 in di.GetDirectories())
                        {
                            // Once any site has failed, this check at the next subfolder ends the
                            // whole retry pass, so one unreachable site also holds back the other
                            // sites' queued files until the next pass.
                            if (!direccionAccesible)
                            {
                                Application.DoEvents();
                                Thread.Sleep(1);
                                break;
                            }
                            int idCarpetaLocal = 0;
                            int.TryParse(di2.Name, out idCarpetaLocal);
                            // Subfolders whose names are not positive numbers, and folders with no
                            // configured site, are skipped.
                            if (idCarpetaLocal > 0)
                            {
                                Ftp sitioFTp = ObtenerSitioFtpExport(idCarpetaLocal);
                                if (sitioFTp != null)
                                {
                                    ftpActivo = TesteaFtpActivo(sitioFTp.IdFtp, false);
                                    if (ftpActivo == 1)
                                    {
                                        string fichero = string.Empty;
                                        foreach (FileInfo fi in di2.GetFiles())
                                        {
                                            ChequeaCancelarSubirFtp();
                                            fichero = fi.FullName;
                                            sitioFTp.FileFtp = fi.Name;
                                            if (File.Exists(fichero))
                                            {
                                                // Tests the site's state again before each file; a
                                                // result other than 1 ends the pass without marking
                                                // the site inactive.
                                                ftpActivo = TesteaFtpActivo(sitioFTp.IdFtp, false);
                                                if (ftpActivo == 1)
                                                {
                                                    if (sitioFTp.SubirFicheroFtp(fichero, true))
                                                    {
                                                        if (File.Exists(fichero))
                                                        {
                                                            // Keeps a copy of the uploaded file under BCK with
                                                            // the name held in FileFtp, then removes it from the
                                                            // queue.
                                                            RenombrarFicheroSubido(fichero, sitioFTp.FileFtp);
                                                            File.Delete(fichero);
                                                        }
                                                        contadorTicketsFtp = IncrementaContadorTickets(contadorTicketsFtp);
                                                        cambiarTextoControl(lblFicheroExportacionFtp, contadorTicketsFtp.ToString());
                                                    }
                                                    else
                                                    {
                                                        ftpActivo = 0;
                                                        SetSitioFtpNoActivo(sitioFTp.IdFtp, sitioFTp.NombreFtp, false);
                                                        direccionAccesible = false;
                                                        break;
                                                    }
                                                }
                                                else
                                                {
                                                    direccionAccesible = false;
                                                    break;
                                                }
                                            }
                                            Application.DoEvents();
                                            Thread.Sleep(1);
                                        }
                                    }
                                    else
                                    {
                                        direccionAccesible = false;
                                        break;
                                    }
                                }
                            }
                            Application.DoEvents();
                            Thread.Sleep(1);
                        }
                    }
                    // This phase runs only after avisoSubirFtp has been raised, as
                    // PasarTicketCompletoCarpetaFtp does; the flag is cleared first, so a request
                    // that arrives during the pass triggers another one.
                    if (avisoSubirFtp)
                    {
                        avisoSubirFtp = false;
                        if (Directory.Exists(pathFtpExportTicketCompleto))
                        {
                            DirectoryInfo di = new DirectoryInfo(pathFtpExportTicketCompleto);
                            foreach (DirectoryInfo di2 in di.GetDirectories())
                            {
                                int idCarpetaLocal = 0;
                                string nombreCarpeta = di2.Name;
                                int.TryParse(nombreCarpeta, out idCarpetaLocal);
                                if (idCarpetaLocal > 0)
                                {
                                    Ftp sitioFTp = ObtenerSitioFtpExport(idCarpetaLocal);
                                    if (sitioFTp != null)
                                    {
                                        string fichero = string.Empty;
                                        string fichero2 = string.Empty;
                                        string fichero3 = string.Empty;
                                        foreach (FileInfo fi in di2.GetFiles())
                                        {
                                            fichero = fi.FullName;
                                            sitioFTp.FileFtp = fi.Name;
                                            if (File.Exists(fichero))
                                            {
                                                fichero2 = fichero + "_copia";
                                                // accediendoFicheroTicket is the flag shared with
                                                // PasarTicketCompletoCarpetaFtp; while it is set,
                                                // the file is left alone and avisoSubirFtp is raised
                                                // again so the next pass retries it.
                                                if (!accediendoFicheroTicket)
                                                {
                                                    accediendoFicheroTicket = true;
                                                    // Moves the ticket's contents into a _copia file,
                                                    // appending and then deleting the original, so later
                                                    // appends to the original name start a new file
                                                    // while the copy is uploaded.
                                                    try
                                                    {
                                                        CopiaContenidoFichero(fichero, fichero2, true);
                                                    }
                                                    finally
                                                    {
                                                        accediendoFicheroTicket = false;
                                                    }
                                                    ftpActivo = TesteaFtpActivo(sitioFTp.IdFtp, false);
                                                    if (ftpActivo == 1)
                                                    {
                                                        if (sitioFTp.SubirFicheroFtp(fichero2, false))
                                                        {
                                                            if (File.Exists(fichero2))
                                                            {
                                                                RenombrarFicheroSubido(fichero2, sitioFTp.FileFtp);
                                                                File.Delete(fichero2);
                                                            }
                                                            contadorTicketsFtp = IncrementaContadorTickets(contadorTicketsFtp);
                                                            cambiarTextoControl(lblFicheroExportacionFtp, contadorTicketsFtp.ToString());
                                                        }
                                                        else
                                                        {
                                                            ftpActivo = 0;
                                                            SetSitioFtpNoActivo(sitioFTp.IdFtp, sitioFTp.NombreFtp, false);
                                                        }
                                                    }
                                                    // An inactive site or a failed upload moves the copy
                                                    // into the matching pathFtpExportNoSubido subfolder,
                                                    // appending to any queued file of the same name,
                                                    // where the first phase retries it. The counter
                                                    // still goes up, and the label adds a NoSubido note.
                                                    if (ftpActivo == 0)
                                                    {
                                                        if (!Directory.Exists(pathFtpExportNoSubido + '\\' + nombreCarpeta))
                                                        {
                                                            Directory.CreateDirectory(pathFtpExportNoSubido + '\\' + nombreCarpeta);
                                                        }
                                                        fichero3 = pathFtpExportNoSubido + '\\' + nombreCarpeta + '\\' + fi.Name;
                                                        CopiaContenidoFichero(fichero2, fichero3, true);
                                                        CommonClasses.LogApl.GuardaLog("(RGI-E) ------Fichero copiado a la carpeta de no subidos al ftp " + fichero3.Replace(Application.StartupPath, ""));
                                                        contadorTicketsFtp = IncrementaContadorTickets(contadorTicketsFtp);
                                                        cambiarTextoControl(lblFicheroExportacionFtp, contadorTicketsFtp.ToString() + " (" + CommonClasses.AccesoMensajes.ObtenerTraduccion("NoSubido") + ")");
                                                    }
                                                }
                                                else
                                                {
                                                    avisoSubirFtp = true;
                                                }
                                            }
                                        }
                                    }
                                    Application.DoEvents();
                                    Thread.Sleep(1);
                                }
                            }
                        }
                    }
                    ChequeaCancelarSubirFtp();
                    Application.DoEvents();
                    Thread.Sleep(1);
                }
                catch (Exception e)
                {
                    // Only the finExportacion message from ChequeaCancelarSubirFtp ends the loop;
                    // any other exception is swallowed and the next pass starts.
                    if (e.Message.Equals(CommonClasses.LogApl.finExportacion))
                    {
                        esTiempoSubirFtp = false;
                    }
                }
            }
            // Clears hiloSubirFtp once the loop has ended.
            hiloSubirFtp = null;
        }
        /// <summary>
        /// Copies an uploaded file into a BCK subfolder of its own folder under nombreFicheo,
        /// replacing any earlier backup of the same name; the caller deletes the source afterwards.
        /// For example, ...\3\T1_copia with nombreFicheo T1 is copied to ...\3\BCK\T1.
        /// </summary>
        private void RenombrarFicheroSubido(string ficheroOrigen, string nombreFicheo)
        {
            string bck = Path.GetDirectoryName(ficheroOrigen) + "\\BCK";
            if (!Directory.Exists(bck))
            {
                Directory.CreateDirectory(bck);
            }
            if (File.Exists(bck + '\\' + nombreFicheo))
            {
                File.Delete(bck + '\\' + nombreFicheo);
            }
            File.Copy(ficheroOrigen, bck + '\\' + nombreFicheo);
        }
        /// <summary>
        /// Throws an exception carrying the finExportacion message when the application is closing
        /// or sales export is being cancelled, unless a sales collection start has been requested
        /// or it is export time. SubirFicherosFtp relies on this throw to leave its nested loops;
        /// otherwise the method returns true.
        /// </summary>
        private bool ChequeaCancelarSubirFtp()
        {
            bool mostrar = true;
            if (cerrarAplicacion || cancelandoExportacionVentas)
            {
                if (!llamadaIniciarRecogidaVentas && !esTiempoExportacion)
                {
                    mostrar = false;
                    throw new Exception(CommonClasses.LogApl.finExportacion);
                }
            }
            return mostrar;
        }
        /// <summary>
        /// Moves per-ticket files from pathFtpExportLinea\&lt;id&gt; into
        /// pathFtpExportTicketCompleto\&lt;id&gt;, appending each to a file of the same name, and
        /// sets avisoSubirFtp so SubirFicherosFtp uploads them; it does nothing unless FTP sites
        /// are configured. Each file passes through a name_copia step: its contents are first moved
        /// to the _copia file, then appended into the completed folder. When the uploader holds
        /// accediendoFicheroTicket, the _copia stays behind and avisoCopiarFicheroTicket is set for
        /// a later call.
        /// </summary>
        private void PasarTicketCompletoCarpetaFtp()
        {
            int idCarpetaLocal;
            string nombreCarpeta;
            string fichero2 = string.Empty;
            string fichero3 = string.Empty;
            string fichero4 = string.Empty;
            bool error = false;
            // Remembers whether a retry was pending on entry, so the catch can keep it.
            bool ficheroOcupado = avisoCopiarFicheroTicket;
            try
            {
                if (dtSitiosFtpExport != null && dtSitiosFtpExport.Rows.Count > 0)
                {
                    DirectoryInfo di = new DirectoryInfo(pathFtpExportLinea);
                    if (di.Exists)
                    {
                        foreach (DirectoryInfo di2 in di.GetDirectories())
                        {
                            // TryParse yields 0 for non-numeric names, so such folders are
                            // skipped.
                            int.TryParse(di2.Name, out idCarpetaLocal);
                            if (idCarpetaLocal > 0)
                            {
                                foreach (FileInfo fi in di2.GetFiles())
                                {
                                    if (!Directory.Exists(pathFtpExportTicketCompleto))
                                    {
                                        Directory.CreateDirectory(pathFtpExportTicketCompleto);
                                    }
                                    if (!Directory.Exists(pathFtpExportTicketCompleto + '\\' + idCarpetaLocal.ToString()))
                                    {
                                        Directory.CreateDirectory(pathFtpExportTicketCompleto + '\\' + idCarpetaLocal.ToString());
                                    }
                                    nombreCarpeta = fi.Name;
                                    if (!nombreCarpeta.EndsWith("_copia"))
                                    {
                                        fichero2 = fi.FullName;
                                        fichero3 = fichero2 + "_copia";
                                        fichero4 = pathFtpExportTicketCompleto + '\\' + idCarpetaLocal.ToString() + '\\' + nombreCarpeta;
                                        CopiaContenidoFichero(fichero2, fichero3, true);
                                    }
                                    else
                                    {
                                        fichero3 = fi.FullName;
                                        // A leftover _copia from an earlier blocked call is sent
                                        // straight on; removing its six-character suffix gives the
                                        // original ticket name, so T1_copia becomes T1.
                                        string nombreFichero = nombreCarpeta.Substring(0, nombreCarpeta.Length - 6);
                                        fichero4 = pathFtpExportTicketCompleto + '\\' + idCarpetaLocal.ToString() + '\\' + nombreFichero;
                                    }
                                    // Skips the move while the uploader holds the file flag; error
                                    // then stays set for the rest of the call, even if later files
                                    // go through.
                                    if (!accediendoFicheroTicket)
                                    {
                                        accediendoFicheroTicket = true;
                                        CopiaContenidoFichero(fichero3, fichero4, true);
                                        avisoSubirFtp = true;
                                        accediendoFicheroTicket = false;
                                    }
                                    else
                                    {
                                        error = true;
                                    }
                                }
                            }
                        }
                    }
                    // Stored only after every folder has been processed; it is true when any file
                    // was left behind.
                    avisoCopiarFicheroTicket = error;
                }
            }
            catch (Exception e)
            {
                accediendoFicheroTicket = false;
                // A pending retry survives an exception if one was pending on entry or this call
                // had already left a file behind; the exception is then logged and rethrown. A
                // missing pathFtpExportLinea folder makes GetDirectories throw and also ends up
                // here.
                if (ficheroOcupado || error)
                {
                    avisoCopiarFicheroTicket = true;
                }
                CommonClasses.LogApl.GuardaLog("(RGI-E) Pasar ticket completo a carpeta Ftp. Error: " + e.Message);
                throw e;
            }
        }
        /// <summary>
        /// Moves a file's contents, deleting the source after the copy in both modes. With append,
        /// the text is read and written in the current culture's ANSI code page and added to the
        /// end of the destination, which is created if needed; without append, File.Copy is used,
        /// which throws if the destination already exists. A missing source does nothing and raises
        /// no error, and failures are logged with both paths and rethrown.
        /// </summary>
        private void CopiaContenidoFichero(string ficheroOrigen, string ficheroDestino, bool append)
        {
            StreamReader s = null;
            bool errorControlado = true;
            try
            {
                if (append)
                {
                    if (File.Exists(ficheroOrigen))
                    {
                        s = new StreamReader(ficheroOrigen, Encoding.GetEncoding(Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage));
                        // errorControlado is false only while the reader is open, which tells the
                        // catch to close it.
                        errorControlado = false;
                        File.AppendAllText(ficheroDestino, s.ReadToEnd(), Encoding.GetEncoding(Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage));
                        s.Close();
                        s.Dispose();
                    }
                    errorControlado = true;
                    if (File.Exists(ficheroOrigen))
                    {
                        File.Delete(ficheroOrigen);
                    }
                }
                else
                {
                    if (File.Exists(ficheroOrigen))
                    {
                        File.Copy(ficheroOrigen, ficheroDestino);
                    }
                    if (File.Exists(ficheroOrigen))
                    {
                        File.Delete(ficheroOrigen);
                    }
                }
            }
            catch (Exception e)
            {
                if (!errorControlado)
                {
                    s.Close();
                    s.Dispose();
                }
                CommonClasses.LogApl.GuardaLog("(RGI-E) De " + ficheroOrigen + " a " + ficheroDestino + ". Error: " + e.Message);
                throw e;
            }
        }
        #endregion
        /// <summary>
        /// Disables the end-of-day toolbar button and asks DataManager to load the scales for sales
        /// collection on ConexionFinDia; the button is enabled again here only if that call throws.
        /// </summary>
        private void endOfDay_Click(object sender, EventArgs e)
        {
            try
            {
                cambiarEstadoToolStrip(endOfDay, false);
                DataManager.CargarBalanzasRecibirVentas(ConexionFinDia, false, true);
            }
            catch (Exception)
            {
                cambiarEstadoToolStrip(endOfDay, true);
            }
        }

        /// <summary>
        /// Disposes the designer components when called from Dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
