/*
 * Reads import files for the form into the shared import design object. LeerFichero and
 * LeerFicheroTrazabilidad choose a reader by file extension (Excel rows, an XML tree or text
 * records) and pass every record to the line handlers, which fill the insert, delete, error and
 * warning lists on ficheroDiseniosImportacion using the layout loaded for the import. Text reading
 * applies client-specific fixed-length records and layout adjustments, and for one client moves on
 * through further downloaded files. The traceability reader then groups rows by multi-batch id,
 * rejects inconsistent groups and removes their rows. Separate readers parse user lines and
 * fixed-width article and template lines into lists. All of them pump the message loop while
 * reading, stop with the user-closed exception when the form is closing, and turn any other
 * failure into a logged, translated error.
 */
#define DEBUG
#define TRACE
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using CommonClasses;
using GeneralIntegration;
using FuncionesCom;
using System.ServiceProcess;
using BackupConfig;
using ComunicacionesBalPC;


namespace RGI
{
    public partial class FrmMain : Form
    {
        #region METODOS PRIVADOS

        /// <summary>
        /// Reads one import file, or for one client a chain of files, with the layout named by
        /// nombreImportacion, then shows the collected errors and warnings. The extension decides
        /// the reader: any extension containing "xls" goes through the Excel table, one containing
        /// "xml" through the DOM walker, and everything else is read as text, with several
        /// fixed-length special cases. The user-closed exception leaves unchanged so the caller can
        /// tell a cancel from a format error; any other failure is logged with the line reached and
        /// rethrown with a translated message.
        /// </summary>
        private void LeerFichero(string pathFileXml, string fileName, GeneralIntegration.FileConfig.TypeDataFile tipoFichero, string nombreImportacion)
        {
            // numLine is the zero-based record index passed to the handlers and used in error
            // messages; total is raised by reference inside the handlers and shown as the count
            // read.
            int numLine = 0;
            int total = 0;
            // caracteresLeidos only accumulates the characters consumed by the fixed-length
            // branches below.
            int caracteresLeidos = 0;
            string linea = string.Empty;
            // bufferCaracteres holds the last 42-character record of the cycle-based format and is
            // handed to TratamientoLinea; for other text files it stays null.
            char[] bufferCaracteres = null;
            
            // These lists are created once per call, before the file loop, so in a chained run
            // they keep growing across files and each MostrarLineasError call also shows the
            // earlier files' entries.
            ficheroDiseniosImportacion.lstDeleteForInsert = new List<GeneralIntegration.FileConfig>();
            

            ficheroDiseniosImportacion.lstDelete = new List<GeneralIntegration.FileConfig>();
            ficheroDiseniosImportacion.lstError = new List<GeneralIntegration.FileError>();
            ficheroDiseniosImportacion.lstWarning = new List<GeneralIntegration.FileWarning>();
            // Clearing the modified flags first makes them reflect only what this file's line
            // handlers set.
            ficheroDiseniosImportacion.SetModificadoEANScanner(false);
            ficheroDiseniosImportacion.SetModificadoTextos(false);
            ficheroDiseniosImportacion.SetModificadoTextoG(false);
            ficheroDiseniosImportacion.SetModificadoNutricionales(false);

            //Obtengo la línea id que me dice como leer el fichero
            GeneralIntegration.FileConfig dlBase = ficheroDiseniosImportacion.ObtenerDatosLinea(pathFileXml, nombreImportacion);

            // A null layout means no configuration for this import; the method then reads nothing
            // and raises no error.
            if (dlBase != null)
            {
                // siguiente keeps the outer loop going; only the chained-file client path can
                // leave it true after a pass.
                bool siguiente = true;

                //Comprobamos que linea tiene FLAGCARGARLINEA = SI para saber mediante que campo va a diferenciar cada linea
                try
                {
                    // Asked once before any record is read; a failure here is reported against
                    // line numLine, which is still 0 at this point.
                    existeFlagCargarLinea = dlBase.HayFlagCargarLinea();
                }
                catch (Exception ex)
                {
                    //ESTE TIPO DE EXCEPCIÓN SE VA A DEJAR DE USAR YA QUE EL TIPO DE MENSAJE QUE SE
                    //LANZA SE UTILIZABA EN INTEGRACIONES ANTERIORES CON OTROS TIPOS DE FICHEROS:
                    if (ex.Message.Equals(LogApl.userClosed))
                    {
                        // The user-closed message passes through untouched so the caller sees a
                        // cancel rather than a layout error.
                        throw ex;
                    }
                    else
                    {
                        // The log gets the Spanish technical text with the stack trace, while the
                        // thrown exception carries only translated text; DevuelveLineaFichero
                        // supplies the line reference from numLine and the file name.
                        LogApl.GuardaLog("(RGI-I) Error en el fichero LineData.xml en la línea " + dlBase.DevuelveLineaFichero(numLine, fileName) + ". El formato del fichero no se corresponde con la configuración editada. Re-edite la configuración.", ex.StackTrace);
                        throw new Exception(AccesoMensajes.ObtenerTraduccion("ErrLineaFichero") + " " + dlBase.DevuelveLineaFichero(numLine, fileName) + ". " +
                                            AccesoMensajes.ObtenerTraduccion("ErrorLineData"));
                    }
                }



                while (siguiente)
                {
                    try
                    {
                        // Created fresh for each file pass and shared by reference with every call
                        // of the special-format handler.
                        GeneralIntegration.FileConfig _temporal = new GeneralIntegration.FileConfig();
                        // productoTemporal is threaded by reference through every handler call, so
                        // a value a handler leaves there is seen by the next call on the same
                        // file.
                        bool productoTemporal = false;

                        //INICIO - EXCEL

                        if (Path.GetExtension(fileName).ToLower().Contains("xls"))
                        {
                            // The layout gives the number of columns to take; with zero or fewer
                            // the Excel branch reads no rows and just reports the current total.
                            CommonClasses.ExcelApplication.NumColumnasExcel = dlBase.ObtenerNumeroColumnasExcelXml();
                            
                            if (CommonClasses.ExcelApplication.NumColumnasExcel > 0)
                            {
                                CommonClasses.ExcelApplication.CreateExcelTable(fileName);
                                // Rows are fetched by index with their cells joined by tabs;
                                // reading stops at the first row for which GetExcelLine returns
                                // null or empty.
                                linea = ExcelApplication.GetExcelLine(numLine, "\t");

                                while (!string.IsNullOrEmpty(linea))
                                {
                                    TratamientoLinea(linea, null, numLine, ref dlBase, ref productoTemporal, ref total, fileName, tipoFichero);
                                    // DoEvents plus a 1 ms sleep per row keeps the form repainting
                                    // and lets a close request set cerrarAplicacion, which is
                                    // checked right after.
                                    Application.DoEvents();
                                    Thread.Sleep(1);

                                    if (FrmMain.cerrarAplicacion == true)
                                    {
                                        // Throwing the user-closed message is how a cancel leaves
                                        // the loop; the catch at the end recognises it and
                                        // rethrows it unchanged.
                                        throw new Exception(LogApl.userClosed);
                                    }
                                    numLine++;

                                    linea = ExcelApplication.GetExcelLine(numLine, "\t");
                                }
                            }

                            // The translated "Readed" text has its '*' replaced by the count, so a
                            // total of 250 shows that text with 250 in place of the asterisk.
                            cambiarTextoControl(lblFichero, AccesoMensajes.ObtenerTraduccion("Readed").Replace("*", total.ToString()));
                        }
                        else if (Path.GetExtension(fileName).ToLower().Contains("xml"))
                        {
                            // The whole document is loaded into memory and TratamientoLineaNivel
                            // walks it from the root element with an empty starting prefix;
                            // numLine stays 0 in this branch.
                            XmlDocument doc = new XmlDocument();
                            doc.Load(fileName);
                            TratamientoLineaNivel(String.Empty, doc.DocumentElement, numLine, ref dlBase, ref productoTemporal, ref total, fileName, tipoFichero);

                            cambiarTextoControl(lblFichero, AccesoMensajes.ObtenerTraduccion("Readed").Replace("*", total.ToString()));
                        }
                        else
                        {
                            //El resto, pues txt
                            bool leerLinea = true;

                            StreamReader lector = null;
                            System.Globalization.CultureInfo cultureUser;

                            // The culture comes from the user language setting; its ANSI code page
                            // is the fallback encoding.
                            cultureUser = FuncionesComunes.ObtenerCulturaIdiomaUsuario(62);

                            // Left-to-right cultures may take the encoding from the layout's
                            // codePage; right-to-left cultures always use the culture's ANSI code
                            // page. Example: a codePage of "850" is used as given, while an empty
                            // or non-numeric codePage falls back to the culture's page.
                            if (!cultureUser.TextInfo.IsRightToLeft)
                            {
                                int codepage = int.MinValue;
                                
                                if (!int.TryParse(dlBase.codePage, out codepage))
                                { 
                                    codepage = cultureUser.TextInfo.ANSICodePage;
                                }

                                lector = new StreamReader(fileName, System.Text.Encoding.GetEncoding(codepage));
                            }
                            else
                                lector = new StreamReader(fileName, System.Text.Encoding.GetEncoding(cultureUser.TextInfo.ANSICodePage));


                            // countLineas counts loop passes, including passes that reuse the same
                            // line, while numLine counts only passes that consumed a new line.
                            int countLineas = 0;
                            // The shared static counter is reset before each text file so nothing
                            // from a previous file carries over.
                            GeneralIntegration.FileConfig.ultimoTextoEscrito = 0;

                            // contadorMitevia drives the six-record cycle of the fixed-length
                            // format below and must start at 0 for each file.
                            contadorMitevia = 0;

                            try
                            {
                            while (!lector.EndOfStream)
                            {
                            // For one client, files whose name starts with "ING" are read as fixed
                            // records of 868 characters, ignoring where line breaks fall.
                            if (CLIENTE_ACTUAL == CommonClasses.Globales.Cliente.BRINELIO &&
                                Path.GetFileName(fileName).ToUpper().StartsWith("ING"))
                            {
                                //Se trata del fichero de ingredientes de Brinelio. 
                                int longitudRecord = 868;
                                char[] buffer = new char[longitudRecord];

                                // Near the end of the file Read can return fewer than 868
                                // characters; the unused tail of the buffer stays '\0'.
                                lector.Read(buffer, 0, longitudRecord);

                                linea = new string(buffer);
                                // Stripping line-change characters and the '\0' padding leaves
                                // only record text, so a short last record becomes a shorter
                                // string.
                                linea = linea.Replace(FuncionesComunes.CHAR_CAMBIO_LINEA.ToString(), string.Empty).Replace("\0", string.Empty);

                                // The full 868 is added even when Read returned fewer characters.
                                caracteresLeidos += longitudRecord;
                            }
                            else if (CLIENTE_ACTUAL == CommonClasses.Globales.Cliente.PRIRONEX &&
                                     fileName.ToUpper().Contains("MSB200"))
                            {
                                //Para integrar bien el fichero MDI_MSB200, hemos de indicar que cada 6 líneas, se salta 4 caracteres. 
                                int longitudRecord = 42;

                                // For another client, files whose name contains "MSB200" are read
                                // as 42-character records with 4 extra characters after every
                                // sixth record. Trace: passes one to six read a record each; on
                                // the seventh pass the counter reaches 7, 4 characters are
                                // skipped, the counter resets to 1 and the next 42 are read, so
                                // the cycle repeats every six records.
                                contadorMitevia++;

                                if (contadorMitevia > 6)
                                {
                                    longitudRecord = 4;  //Leída la sexta línea, se saltan 4 carácteres internamente.
                                    bufferCaracteres = new char[longitudRecord];
                                    lector.Read(bufferCaracteres, 0, longitudRecord);
                                    caracteresLeidos += longitudRecord;

                                    contadorMitevia = 1;
                                }

                                // linea is not updated in this branch; the record reaches
                                // TratamientoLinea only through bufferCaracteres.
                                longitudRecord = 42;
                                bufferCaracteres = new char[longitudRecord];
                                lector.Read(bufferCaracteres, 0, longitudRecord);
                                caracteresLeidos += longitudRecord;
                            }
                            else if (leerLinea)
                            {
                                // ReadLine is skipped when the special-format handler has set
                                // leerLinea to false, so the same linea is handed to it again on
                                // the next pass.
                                linea = lector.ReadLine();
                            }

                            if (esFicheroTalretia)
                            {
                                // The special-format handler receives leerLinea by reference and
                                // can hold the reader on the current line; numLine then does not
                                // advance.
                                TratamientoLineaTalretia(linea, numLine, ref dlBase, ref productoTemporal, ref total, fileName, ref _temporal, true, true, ref leerLinea);
                            }
                            else if (esFicheroIngredientesZalreno && linea.ToUpper().StartsWith("FHEAD"))
                            {
                                // GetNumberListField returns -1 when the layout lacks the field,
                                // and each adjustment below is then skipped.
                                int indexField = GetNumberListField("TextoLibre", dlBase);
                                int indexDiasCaducidad = GetNumberListField("DiasCaducidad", dlBase);
                                // A line starting with "FHEAD" sets the field positions for the
                                // rest of the file: when characters 44 to 48 contain "V2",
                                // TextoLibre is 2880 long and DiasCaducidad starts at 2899,
                                // otherwise 480 and 499, so in both cases the start is the length
                                // plus 19. The length test of 49 keeps Substring(44, 5) in range,
                                // and the header itself is never passed to TratamientoLinea.
                                if (linea.Length >= 49 && linea.Substring(44, 5).ToUpper().Contains("V2"))
                                {
                                    // These changes are made on dlBase's own field entries, so
                                    // they hold for every later line handled with this dlBase.
                                    if (indexField >= 0) dlBase.listFields[indexField].lenght = 2880;
                                    if (indexDiasCaducidad >= 0) dlBase.listFields[indexDiasCaducidad].initialLocation = 2899;
                                }
                                else
                                {
                                    if (indexField >= 0) dlBase.listFields[indexField].lenght = 480;
                                    if (indexDiasCaducidad >= 0) dlBase.listFields[indexDiasCaducidad].initialLocation = 499;
                                }
                            }
                            else
                            {
                                // All other text lines go to the common handler; bufferCaracteres
                                // is non-null only for the cycle-based format.
                                TratamientoLinea(linea, null, numLine, ref dlBase, ref productoTemporal, ref total, fileName, tipoFichero, bufferCaracteres);
                            }

                            Application.DoEvents();

                            // The sleep runs only every FrecuenciaSleep passes, and pass 0 always
                            // sleeps; FrecuenciaSleep must be non-zero for the modulo.
                            if (countLineas % FrmMain.FrecuenciaSleep == 0)
                            {
                                Thread.Sleep(1);
                            }
                            if (cerrarAplicacion)
                            {
                                // On cancel the reader is closed before the throw so the file is
                                // released.
                                lector.Close();
                                throw new Exception(LogApl.userClosed);
                            }

                            // numLine advances only when a new line was consumed, which keeps
                            // error line references in step with the file.
                            if (leerLinea)
                            {
                                numLine++;
                            }

                            countLineas++;
                        }

                        if (esFicheroTalretia)
                        {
                            // After the last line the special-format handler is called once more,
                            // with its first flag false, the last linea and the current _temporal.
                            if (_temporal != null)
                            {
                                TratamientoLineaTalretia(linea, numLine, ref dlBase, ref productoTemporal, ref total, fileName, ref _temporal, false, true, ref leerLinea);
                            }
                        }

                        cambiarTextoControl(lblFichero, AccesoMensajes.ObtenerTraduccion("Readed").Replace("*", total.ToString()));

                        // On the normal path the reader is closed and disposed here; on cancel it
                        // is closed before the throw.
                        lector.Close();
                        lector.Dispose();
                            }
                            finally
                            {
                                lector.Dispose();
                            }
                        }
                        //FIN - TXT
                        MostrarLineasError(ficheroDiseniosImportacion.lstError, ficheroDiseniosImportacion.lstWarning, tipoFichero, true);
                        //Aqui tratamos los ficheros de error de Balanzas
                        if (CLIENTE_ACTUAL == CommonClasses.Globales.Cliente.LANNENEX)
                        {
                            // For one client, the collected errors are also handed to
                            // GenerarErrorBa3 together with the source file name.
                            GenerarErrorBa3(ficheroDiseniosImportacion.lstError, fileName);
                        }

                        if (CLIENTE_ACTUAL == CommonClasses.Globales.Cliente.BRARITO)
                        {
                            // For another client each processed file is renamed, then
                            // ExisteFichero_DescargaFtp is asked for the next file matching the
                            // layout's regularFile. A returned name restarts the loop with that
                            // file, and an empty result ends it.
                            RenombrarFichero(fileName, dlBase);
                               
                            string siguienteFileName = ExisteFichero_DescargaFtp(pathFileXml, tipoFichero, dlBase.regularFile);

                            LogApl.GuardaLog("Next file: " + siguienteFileName);

                            if (string.IsNullOrEmpty(siguienteFileName))
                            {
                                siguiente = false;
                            }
                            else
                            {
                                fileName = siguienteFileName;
                            }
                        }
                        else
                        {
                            // Every other client reads exactly one file per call.
                            siguiente = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure, a cancel included, ends the chain of files.
                        siguiente = false;
                        //ESTE TIPO DE EXCEPCIÓN SE VA A DEJAR DE USAR YA QUE EL TIPO DE MENSAJE QUE SE
                        //LANZA SE UTILIZABA EN INTEGRACIONES ANTERIORES CON OTROS TIPOS DE FICHEROS:
                        if (ex.Message.Equals(LogApl.userClosed))
                        {
                            throw ex;
                        }
                        else
                        {
                            // Reported like the layout failure above, but with the file name and
                            // the line reached when the failure happened.
                            LogApl.GuardaLog("(RGI-I) Error en el fichero " + Path.GetFileName(fileName) + " en la línea " + dlBase.DevuelveLineaFichero(numLine, fileName) + ". El formato del fichero no se corresponde con la configuración editada. Re-edite la configuración.", ex.StackTrace);
                            throw new Exception(AccesoMensajes.ObtenerTraduccion("ErrLineaFichero") + " " + dlBase.DevuelveLineaFichero(numLine, fileName) + ". " +
                                                AccesoMensajes.ObtenerTraduccion("ErrorLineData"));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the position in dlBase.listFields of the first field whose name equals
        /// nombreCampo exactly (case-sensitive), or -1. Example: names A, B, C searched for "B"
        /// stop at 1; searching for "D" lets the loop run to 3, the array length, which is then
        /// mapped to -1.
        /// </summary>
        private int GetNumberListField(String nombreCampo, GeneralIntegration.FileConfig dlBase)
        {
            int indexField = -1;

            for (indexField = 0; indexField < dlBase.listFields.Length; indexField++)
            {
                if (dlBase.listFields[indexField].name == nombreCampo)
                { 
                    break;
                }
            }
            // After a full loop without a break the index equals Length, which is not a valid
            // position.
            if (indexField >= dlBase.listFields.Length)
            {
                indexField = -1;
            }
            return indexField;
        }

        /// <summary>
        /// Reads a users text file into lstUsuarios, one User per line that has at least four
        /// integers separated by '-' or ';'. Lines with fewer than four pieces, or with a
        /// non-numeric piece among the first four, go to lstError with their 1-based line number.
        /// Example: "12;3-45;6" gives User(12, 3, 45, 6), and "7;x;1;2" is an error. Empty pieces
        /// are dropped, so "1;;2;3;4" still yields four numbers, and pieces after the fourth are
        /// ignored.
        /// </summary>
        private void LeerFicheroUsuarios(string fileName)
        {
            try
            {
                // lstUsuarios is cleared, but lstError is only emptied here, so it must already
                // exist from an earlier read.
                lstUsuarios.Clear();
                ficheroDiseniosImportacion.lstError.Clear();
                ficheroDiseniosImportacion.SetModificadoEANScanner(false);
                ficheroDiseniosImportacion.SetModificadoTextos(false);
                ficheroDiseniosImportacion.SetModificadoTextoG(false);
                ficheroDiseniosImportacion.SetModificadoNutricionales(false);

                // The encoding is the ANSI code page of the current thread's culture, not the
                // layout code page that LeerFichero uses.
                StreamReader lector = new StreamReader(fileName, System.Text.Encoding.GetEncoding(Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage));

                int contador = 0;
                while (!lector.EndOfStream)
                {
                    contador++;
                    string lin = lector.ReadLine();
                    string[] numCampos = lin.Split(new char[] { '-', ';' }, System.StringSplitOptions.RemoveEmptyEntries);

                    if (numCampos.Length > 3)
                    {
                        bool error = false;

                        int primerNumero = 0;
                        int segundoNumero = 0;
                        int tercerNumero = 0;
                        int cuartoNumero = 0;

                        //Comprobamos que se puede convertir en numero cada campo
                        if (!int.TryParse(numCampos[0], out primerNumero))
                            error = true;
                        if (!int.TryParse(numCampos[1], out segundoNumero))
                            error = true;
                        if (!int.TryParse(numCampos[2], out tercerNumero))
                            error = true;
                        if (!int.TryParse(numCampos[3], out cuartoNumero))
                            error = true;

                        if (!error)
                        {
                            GeneralIntegration.FileConfig.User nuevoUsuario = new GeneralIntegration.FileConfig.User(primerNumero, segundoNumero, tercerNumero, cuartoNumero);
                            lstUsuarios.Add(nuevoUsuario);
                            // Progress shows the raw line text in place of the '*'.
                            cambiarTextoControl(lblFichero, AccesoMensajes.ObtenerTraduccion("Reading").Replace("*", lin));
                        }
                        else
                        {
                            GeneralIntegration.FileError nuevoError = new GeneralIntegration.FileError();
                            nuevoError.value = lin;
                            nuevoError.line = contador;
                            ficheroDiseniosImportacion.lstError.Add(nuevoError);
                        }
                    }
                    else
                    {
                        GeneralIntegration.FileError nuevoError = new GeneralIntegration.FileError();
                        nuevoError.value = lin;
                        nuevoError.line = contador;
                        ficheroDiseniosImportacion.lstError.Add(nuevoError);
                    }

                    System.Windows.Forms.Application.DoEvents();
                }

                lector.Close();
                lector.Dispose();
                // The count shown covers every line read, valid or not.
                cambiarTextoControl(lblFichero, AccesoMensajes.ObtenerTraduccion("Readed").Replace("*", contador.ToString()));
            }
            catch (Exception ex)
            {
                // A cancel is rethrown unchanged; other failures are logged with the file name and
                // rethrown with a translated message that carries no line number.
                if (ex.Message.Equals(LogApl.userClosed))
                {
                    throw ex;
                }
                else
                {
                    LogApl.GuardaLog("(RGI-I) Error en el fichero de usuarios:  " + Path.GetFileName(fileName), ex.StackTrace);
                    throw new Exception(AccesoMensajes.ObtenerTraduccion("ErrLineaFichero") + AccesoMensajes.ObtenerTraduccion("ErrorLineData"));
                }
            }
        }

        /// <summary>
        /// Reads a traceability file as LeerFichero does, for a single file and without the
        /// client-specific text formats, while keeping every raw line in lstLineasFichero. It then
        /// checks the multi-batch groups in dtInsertImport and drops the rows of any group that
        /// fails. A group is one IdMultilote: a line without IdElemAsociado sets the group's own
        /// weight, and each line with one adds a batch. A group fails with more than five batches,
        /// with Peso different from PesoSuma, or with a repeated batch.
        /// </summary>
        private void LeerFicheroTrazabilidad(string pathFile, string fileName, GeneralIntegration.FileConfig.TypeDataFile tipoFichero, string nombreImportacion)
        {
            int numLine = 0;
            int total = 0;
            string linea = string.Empty;
            // lstLineasFichero keeps the raw text in file order so an error can quote a group's
            // line by its 1-based number.
            List<string> lstLineasFichero = new List<string>();

            // The lists are recreated for each call; unlike LeerFichero, this method does not
            // reset the modified flags.
            ficheroDiseniosImportacion.lstDeleteForInsert = new List<GeneralIntegration.FileConfig>();
            ficheroDiseniosImportacion.lstDelete = new List<GeneralIntegration.FileConfig>();
            ficheroDiseniosImportacion.lstError = new List<GeneralIntegration.FileError>();
            ficheroDiseniosImportacion.lstWarning = new List<GeneralIntegration.FileWarning>();

            //Obtengo la línea id que me dice como leer el fichero
            GeneralIntegration.FileConfig dlBase = ficheroDiseniosImportacion.ObtenerDatosLinea(pathFile, nombreImportacion);

            if (dlBase != null)
            {
                try
                {
                    GeneralIntegration.FileConfig _temporal = new GeneralIntegration.FileConfig();
                    bool productoTemporal = false;

                    //INICIO - EXCEL

                    if (Path.GetExtension(fileName).ToLower().Contains("xls"))
                    {
                        CommonClasses.ExcelApplication.NumColumnasExcel = dlBase.ObtenerNumeroColumnasExcelXml();

                        if (CommonClasses.ExcelApplication.NumColumnasExcel > 0)
                        {
                            CommonClasses.ExcelApplication.CreateExcelTable(fileName);
                            linea = ExcelApplication.GetExcelLine(numLine, "\t");
                            // Each Excel row is stored before it is handled, so list index k holds
                            // row k; the empty row that ends reading is stored as well.
                            lstLineasFichero.Add(linea);

                            while (!string.IsNullOrEmpty(linea))
                            {
                                TratamientoLinea(linea, null, numLine, ref dlBase, ref productoTemporal, ref total, fileName, tipoFichero);
                                Application.DoEvents();
                                Thread.Sleep(1);

                                if (FrmMain.cerrarAplicacion == true)
                                {
                                    throw new Exception(LogApl.userClosed);
                                }
                                numLine++;

                                linea = ExcelApplication.GetExcelLine(numLine, "\t");
                                lstLineasFichero.Add(linea);
                            }
                        }

                        cambiarTextoControl(lblFichero, AccesoMensajes.ObtenerTraduccion("Readed").Replace("*", total.ToString()));
                    }
                    else if (Path.GetExtension(fileName).ToLower().Contains("xml"))
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.Load(fileName);
                        // The XML branch walks the document exactly as LeerFichero does.
                        TratamientoLineaNivel(String.Empty, doc.DocumentElement, numLine, ref dlBase, ref productoTemporal, ref total, fileName, tipoFichero);

                        cambiarTextoControl(lblFichero, AccesoMensajes.ObtenerTraduccion("Readed").Replace("*", total.ToString()));
                    }
                    else
                    {
                        //El resto, pues txt
                        bool leerLinea = true;

                        StreamReader lector = null;
                        System.Globalization.CultureInfo cultureUser;

                        cultureUser = FuncionesComunes.ObtenerCulturaIdiomaUsuario(62);

                        // The encoding rule is the same as in LeerFichero: the layout's numeric
                        // codePage for left-to-right cultures, otherwise the culture's ANSI code
                        // page.
                        if (!cultureUser.TextInfo.IsRightToLeft)
                        {
                            int codepage = int.MinValue;

                            if (!int.TryParse(dlBase.codePage, out codepage))
                            {
                                codepage = cultureUser.TextInfo.ANSICodePage;
                            }

                            lector = new StreamReader(fileName, System.Text.Encoding.GetEncoding(codepage));
                        }
                        else
                            lector = new StreamReader(fileName, System.Text.Encoding.GetEncoding(cultureUser.TextInfo.ANSICodePage));

                        int countLineas = 0;
                        GeneralIntegration.FileConfig.ultimoTextoEscrito = 0;

                        try
                        {

                        while (!lector.EndOfStream)
                        {
                            // leerLinea is never changed in this method, so every pass reads and
                            // stores a new line.
                            if (leerLinea)
                            {
                                linea = lector.ReadLine();
                                lstLineasFichero.Add(linea);
                            }

                            // Every text line goes to the common handler, with no fixed-length
                            // buffer.
                            TratamientoLinea(linea, null, numLine, ref dlBase, ref productoTemporal, ref total, fileName, tipoFichero);

                            Application.DoEvents();

                            if (countLineas % FrmMain.FrecuenciaSleep == 0)
                            {
                                Thread.Sleep(1);
                            }

                            if (cerrarAplicacion)
                            {
                                lector.Close();

                                throw new Exception(LogApl.userClosed);
                            }

                            if (leerLinea)
                            {
                                numLine++;
                            }

                            countLineas++;
                        }

                        cambiarTextoControl(lblFichero, AccesoMensajes.ObtenerTraduccion("Readed").Replace("*", total.ToString()));
                        lector.Close();
                        lector.Dispose();
                        }
                        finally
                        {
                            lector.Dispose();
                        }
                    }

                    //Control relativo a multilotes.
                    if (dtInsertImport != null && dtInsertImport.Rows.Count > 0)
                    {
                        // numLineaFichero numbers the dtInsertImport rows from 1 and is also used
                        // as the file line, so rows must follow file order with one row per line
                        // for the lstLineasFichero lookups and later removals to match.
                        int numLineaFichero = 1;
                        // lstMultilote holds one entry per IdMultilote and is built in a single
                        // pass over the rows.
                        List<CommonClasses.Multilote> lstMultilote = new List<CommonClasses.Multilote>();

                        //Cargamos los multilotes existentes.
                        DataView dv = new DataView(dtInsertImport);

                        dv.ToTable(true, "CamposNoInsertar");

                        foreach (DataRow dr in dtInsertImport.Rows)
                        {
                            // Column 1 of each row holds the FileConfig with that line's parsed
                            // field values.
                            GeneralIntegration.FileConfig dl = (GeneralIntegration.FileConfig)dr[1];

                            // MinValue marks a missing id: an absent field or the text "NULL"
                            // leaves it negative, which the checks below read as "no group" or "no
                            // batch". A value that fails TryParse becomes 0 instead.
                            long idMultilote = long.MinValue;
                            long idLote = long.MinValue;
                            int peso = 0;
                            string operacion = "A";

                            for (int indicefield = 0; indicefield < dl.listFields.Length; indicefield++)
                            {
                                GeneralIntegration.FileConfig.Field campo = dl.listFields[indicefield];
                                switch (campo.name)
                                {
                                    case "IdMultilote":
                                        {
                                            if (!"NULL".Equals(campo.value.ToString()))
                                            {
                                                long.TryParse((campo.value).ToString(), out idMultilote);
                                            }
                                        }
                                        break;
                                    case "IdElemAsociado":
                                        {
                                            if (!"NULL".Equals(campo.value.ToString()))
                                            {
                                                long.TryParse((campo.value.ToString()), out idLote);
                                            }
                                        }
                                        break;
                                    case "Peso":
                                        {
                                            //Obtenemos el peso de la linea correspondiente al multilote                         
                                            string pesoString = campo.value.ToString().Replace('.', (Convert.ToChar(Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator)));
                                            // The weight is turned into an integer in thousandths.
                                            // The '.' is replaced by the culture's decimal
                                            // separator before parsing, so "1.250" becomes 1.25
                                            // and then 1250; an unparsable value gives 0, and
                                            // anything finer than thousandths is truncated, so
                                            // "0.0005" gives 0.
                                            double peso2 = 0;
                                            double.TryParse(pesoString, out peso2);
                                            peso2 *= 1000;
                                            peso = (int)peso2;
                                        }
                                        break;
                                    case "Operacion":
                                        // Operacion defaults to "A" when the line has no such
                                        // field and is only stored when a group is created.
                                        operacion = campo.value.ToString();
                                        break;
                                }
                            }

                            // Si el idMultilote != NULL, guardamos la información que nos interesa.
                            if (idMultilote >= 0)
                            {
                                //Comprobamos que la lista esté vacia. 
                                if (lstMultilote.Count == 0)
                                {
                                    // With an empty list the first group is created directly,
                                    // since there is nothing to search.
                                    CommonClasses.Multilote temp = new CommonClasses.Multilote();
                                    temp.IdMultilote = idMultilote;

                                    //Si ID Lote < 0, no existe.
                                    if (idLote < 0)
                                        temp.Peso = peso;
                                    else
                                    {
                                        // A line with a batch id assigns its weight to PesoSuma
                                        // and records the batch; a line without one sets Peso, the
                                        // group's own weight.
                                        temp.PesoSuma = peso;
                                        temp.AddLote(idLote);
                                    }
                                    // indiceLineaMultilote starts at the creating line, and
                                    // AddLineaError records each line of the group so the whole
                                    // group can be removed.
                                    temp.indiceLineaMultilote = numLineaFichero;
                                    temp.AddLineaError(numLineaFichero);
                                    temp.Operacion = operacion;
                                    lstMultilote.Add(temp);
                                }
                                else
                                {
                                    //Comprobamos que el IdMultilote ya exista.
                                    bool encontrada = false;

                                    foreach (CommonClasses.Multilote multi in lstMultilote)
                                    {
                                        // On a match, a line without a batch moves
                                        // indiceLineaMultilote to itself, so errors quote the
                                        // group's own line rather than its first batch line.
                                        if (multi.IdMultilote == idMultilote)
                                        {
                                            //Existe el IdMultilote, lo actualizamos..
                                            if (idLote < 0)
                                            {
                                                multi.Peso = peso;
                                                multi.indiceLineaMultilote = numLineaFichero;
                                            }
                                            else
                                            {
                                                multi.PesoSuma = peso;
                                                multi.AddLote(idLote);
                                            }
                                            multi.AddLineaError(numLineaFichero);
                                            // Moving the entry to the end changes the list being
                                            // enumerated, which works only because break follows
                                            // immediately; the list thus stays ordered by each
                                            // group's most recent line.
                                            lstMultilote.Remove(multi);
                                            lstMultilote.Add(multi);
                                            encontrada = true;
                                            break;
                                        }
                                    }

                                    //El IdMultilote no existe, creamos un nuevo Multilote
                                    if (!encontrada)
                                    {
                                        // A new IdMultilote gets the same setup as the first-entry
                                        // case above.
                                        CommonClasses.Multilote temp = new CommonClasses.Multilote();
                                        temp.IdMultilote = idMultilote;

                                        //Si ID Lote < 0, no existe.
                                        if (idLote < 0)
                                            temp.Peso = peso;
                                        else
                                        {
                                            temp.PesoSuma = peso;
                                            temp.AddLote(idLote);
                                        }
                                        temp.indiceLineaMultilote = numLineaFichero;
                                        temp.AddLineaError(numLineaFichero);
                                        temp.Operacion = operacion;
                                        lstMultilote.Add(temp);
                                    }
                                }

                            }

                            // Every row is counted, rows without a group included, so the counter
                            // stays aligned with row positions.
                            numLineaFichero++;
                        }

                        // Comprobamos que el multilote se integrará correctamente. Si no es así, eliminamos de la carga los registros pertinentes, y se marca en el log de errores
                        // el fallo que ha ocurrido.
                        if (lstMultilote.Count > 0)
                        {
                            // lineasAEliminar gathers the 1-based row numbers of every group that
                            // fails.
                            List<int> lineasAEliminar = new List<int>();

                            foreach (CommonClasses.Multilote auxMulti in lstMultilote)
                            {
                                lineasAEliminar.Sort();
                                // Comprobamos el límite de lotes.
                                if (auxMulti.LstLote.Count > 5)
                                {
                                    // More than five batches fails the group; the error quotes the
                                    // group's line, and continue skips the other checks, so each
                                    // group gets at most one error.
                                    GeneralIntegration.FileError newError = new GeneralIntegration.FileError();
                                    newError.value = auxMulti.indiceLineaMultilote <= lstLineasFichero.Count ? lstLineasFichero[auxMulti.indiceLineaMultilote - 1] : string.Empty;
                                    newError.line = auxMulti.indiceLineaMultilote;
                                    newError.descriptionError = CommonClasses.AccesoMensajes.ObtenerTraduccion("LimiteAlcanzado");
                                    ficheroDiseniosImportacion.lstError.Add(newError);

                                    // Almacenamos las líneas a eliminar.
                                    foreach (int indice in auxMulti.LstLineasError)
                                        lineasAEliminar.Add(indice);

                                    continue;
                                }

                                // Comprobamos que los pesos sean iguales.
                                if (auxMulti.Peso != auxMulti.PesoSuma)
                                {
                                    // Weight check: for example, Peso 1250 against a PesoSuma of
                                    // 1200 fails; how PesoSuma totals the batch weights is up to
                                    // Multilote.
                                    GeneralIntegration.FileError newError = new GeneralIntegration.FileError();
                                    newError.value = auxMulti.indiceLineaMultilote <= lstLineasFichero.Count ? lstLineasFichero[auxMulti.indiceLineaMultilote - 1] : string.Empty;
                                    newError.line = auxMulti.indiceLineaMultilote;
                                    newError.descriptionError = CommonClasses.AccesoMensajes.ObtenerTraduccion("PesosNoConcuerdan");
                                    ficheroDiseniosImportacion.lstError.Add(newError);

                                    // Almacenamos las líneas a eliminar.
                                    foreach (int indice in auxMulti.LstLineasError)
                                        lineasAEliminar.Add(indice);

                                    continue;
                                }

                                // Comprobamos que posea lotes repetidos.
                                if (tieneLoteRepetido(auxMulti.LstLote))
                                {
                                    // A group whose batches are 7, 3 and 7 fails here.
                                    GeneralIntegration.FileError newError = new GeneralIntegration.FileError();
                                    newError.value = auxMulti.indiceLineaMultilote <= lstLineasFichero.Count ? lstLineasFichero[auxMulti.indiceLineaMultilote - 1] : string.Empty;
                                    newError.line = auxMulti.indiceLineaMultilote;
                                    newError.descriptionError = CommonClasses.AccesoMensajes.ObtenerTraduccion("LotesRepetidos");
                                    ficheroDiseniosImportacion.lstError.Add(newError);

                                    // Almacenamos las líneas a eliminar.
                                    foreach (int indice in auxMulti.LstLineasError)
                                        lineasAEliminar.Add(indice);

                                    continue;
                                }

                            }

                            // The numbers are sorted ascending and removed from the highest down,
                            // so earlier removals do not shift positions still to be removed.
                            // Example: rows 2 and 5 remove index 4, then index 1. Both lists are
                            // indexed by the same row number and must stay parallel.
                            lineasAEliminar.Sort();
                            for (int i = lineasAEliminar.Count - 1; i >= 0; i--)
                            {
                                ficheroDiseniosImportacion.lstDeleteForInsert.RemoveAt(lineasAEliminar[i] - 1);
                                dtInsertImport.Rows.RemoveAt(lineasAEliminar[i] - 1);
                            }
                            // AcceptChanges commits the row removals in the table.
                            dtInsertImport.AcceptChanges();
                        }
                    }

                    // Shown after the checks so the multi-batch errors are included.
                    MostrarLineasError(ficheroDiseniosImportacion.lstError, ficheroDiseniosImportacion.lstWarning, tipoFichero, true);
                }
                catch (Exception ex)
                {
                    if (ex.Message.Equals(LogApl.userClosed))
                    {
                        throw ex;
                    }
                    else
                    {
                        LogApl.GuardaLog("(RGI-I) Error en el fichero " + Path.GetFileName(fileName) + " en la línea " + dlBase.DevuelveLineaFichero(numLine, fileName) + ". El formato del fichero no se corresponde con la configuración editada. Re-edite la configuración.", ex.StackTrace);
                        throw new Exception(AccesoMensajes.ObtenerTraduccion("ErrLineaFichero") + " " + dlBase.DevuelveLineaFichero(numLine, fileName) + ". " +
                                            AccesoMensajes.ObtenerTraduccion("ErrorLineData"));
                    }
                }
            }
        }

        /// <summary>
        /// Reports whether any value appears twice by comparing every pair; lists of zero or one
        /// item return false at once. Example: 7, 3, 7 matches positions 0 and 2 and returns true,
        /// while 1, 2, 3 checks three pairs and returns false. The number of comparisons grows with
        /// the square of the count.
        /// </summary>
        private bool tieneLoteRepetido(List<long> lstLote)
        {
            if (lstLote.Count == 0 || lstLote.Count == 1)
                return false;
            else
            {
                for (int pos1 = 0; pos1 < (lstLote.Count - 1); pos1++)
                {
                    for (int pos2 = pos1 + 1; pos2 < (lstLote.Count); pos2++)
                    {
                        if (lstLote[pos1] == lstLote[pos2])
                            return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Reads a fixed-width articles-with-templates text file into lstArticulos. Only lines of
        /// exactly 64 characters are parsed, and only operations "A" or "B" become Item objects.
        /// Every rejected non-empty line is added to the rejected-lines list with "|04|" appended,
        /// and lines of any other length also go to lstError with their 1-based number. A line that
        /// fails to parse is logged and rejected without stopping the read.
        /// </summary>
        private void LeerFicheroArticulosPlantillas(string fileName, List<GeneralIntegration.FileConfig.Item> lstArticulos)
        {
            int contador = 0;

            try
            {
                ficheroDiseniosImportacion.SetModificadoEANScanner(false);
                ficheroDiseniosImportacion.SetModificadoTextos(false);
                ficheroDiseniosImportacion.SetModificadoTextoG(false);
                ficheroDiseniosImportacion.SetModificadoNutricionales(false);

                StreamReader lector = new StreamReader(fileName, System.Text.Encoding.GetEncoding(Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage));

                while (!lector.EndOfStream)
                {
                    contador++;
                    // The read counter is raised per line and then set to contador at the end, so
                    // both give the number of lines read.
                    LogBrarito.FicheroTEC.NumRegLeidos++;

                    string lin = lector.ReadLine();
                    
                    if (lin.Length == 64)
                    {
                        try
                        {
                            string ean = string.Empty;
                            int tipoCodigo = 1;

                            //Cabecera
                            string abm = lin.Substring(0, 1);
                            short mes = Convert.ToInt16(lin.Substring(1, 2));
                            short semana = Convert.ToInt16(lin.Substring(3, 2));
                            short IdFichero = Convert.ToInt16(lin.Substring(5, 4));
                            short SignoTara = Convert.ToInt16(lin.Substring(9, 4));

                            // The code is the 14 characters starting at 13; a code not starting
                            // with "02" gets tipoCodigo 2, any other keeps 1.
                            ean = lin.Substring(13, 14);

                            if (!ean.StartsWith("02"))
                                tipoCodigo = 2;

                            // The description spans characters 27 to 41 and is trimmed; character
                            // 42 belongs to no field.
                            string descripcion = lin.Substring(27, 15);
                            descripcion = descripcion.Trim();

                            // Single quotes are doubled, which is how SQL string literals escape
                            // them.
                            if (descripcion.Contains("'"))
                            {
                                descripcion = descripcion.Replace("'", "''");
                            }

                            string plantillaTexto = lin.Substring(43, 12);
                            plantillaTexto = plantillaTexto.Trim();


                            // Characters 55 to 60; TryParse leaves 0 on failure, so a non-numeric
                            // tare counts as zero instead of rejecting the line.
                            string valorTara = lin.Substring(55,6);
                            long valorTaraLong = 0;
                            
                            long.TryParse(valorTara, out valorTaraLong);

                            // With SignoTara 0 and a tare above zero, IdFichero is replaced by 0.
                            if (SignoTara == 0 && valorTaraLong > 0)
                            { 
                                IdFichero = 0;
                            } 

                            // The last three characters; Convert.ToUInt16 throws on non-digits,
                            // which rejects the line.
                            int plantilla_sec = Convert.ToUInt16(lin.Substring(61, 3));

                            // Operations are compared case-sensitively; within "A" or "B", a zero
                            // tare combined with plantilla_sec above zero is rejected.
                            if ((abm.Equals("B") || abm.Equals("A")))
                            {
                                if (valorTaraLong == 0 && plantilla_sec > 0)
                                { 
                                    LstLineasErrorBrarito.Add(lin + "|04|");  
                                }
                                else
                                { 
                                        // The Item takes 1, then the tare, semana before mes as
                                        // strings, IdFichero, the code, description, template
                                        // text, plantilla_sec, tipoCodigo and the operation.
                                        GeneralIntegration.FileConfig.Item art = new GeneralIntegration.FileConfig.Item(1, valorTaraLong, Convert.ToString(semana), Convert.ToString(mes), Convert.ToString(IdFichero), ean, descripcion, plantillaTexto, int.Parse(Convert.ToString(plantilla_sec)), tipoCodigo, abm);
                                        lstArticulos.Add(art);
                                }
                            }
                            else
                            {
                                LstLineasErrorBrarito.Add(lin + "|04|");  
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure on one line is logged with its number and the line is
                            // rejected, while reading continues with the next.
                            LogApl.GuardaLog("(RGI-I) Error en el fichero de articulos_plantillas:  " + AccesoMensajes.ObtenerTraduccion("ErrLineaFichero") + " " + contador + " " + Path.GetFileName(fileName), ex.StackTrace);
                            LstLineasErrorBrarito.Add(lin + "|04|");  
                        }


                        // Progress is updated for every 64-character line, whether accepted or
                        // not.
                        cambiarTextoControl(lblFichero, AccesoMensajes.ObtenerTraduccion("Reading").Replace("*", lin));

                    }
                    else
                    {
                        GeneralIntegration.FileError nuevoError = new GeneralIntegration.FileError();
                        nuevoError.value = lin;
                        nuevoError.line = contador;
                        ficheroDiseniosImportacion.lstError.Add(nuevoError);

                        // Empty lines go only to lstError.
                        if(lin.Length>0)  
                            LstLineasErrorBrarito.Add(lin + "|04|");  
                        
                    }

                    System.Windows.Forms.Application.DoEvents();
                }

                lector.Close();
                lector.Dispose();
                LogBrarito.FicheroTEC.NumRegLeidos = contador;
                cambiarTextoControl(lblFichero, AccesoMensajes.ObtenerTraduccion("Readed").Replace("*", contador.ToString()));
            }
            catch (Exception ex)
            {
                // A counter is zeroed before the failure is reported; a cancel is rethrown
                // unchanged, and any other failure gives a translated message with the line count
                // reached.
                LogBrarito.FicheroGPO.NumRegProcesados = 0;

                if (ex.Message.Equals(LogApl.userClosed))
                {
                    throw ex;
                }
                else
                {
                    LogApl.GuardaLog("(RGI-I) Error en el fichero de articulos_plantillas:  " + Path.GetFileName(fileName), ex.StackTrace);
                    throw new Exception(AccesoMensajes.ObtenerTraduccion("ErrLineaFichero") + " " + contador + AccesoMensajes.ObtenerTraduccion("ErrorLineData"));
                }
            }
        }

        /// <summary>
        /// Reads a template text file into lstPlantilla. Each line shorter than 19 characters and
        /// not blank is split into a one-character header, a two-character number and the remaining
        /// text. Example: "A05PROMO" gives header "A", number 5 and text "PROMO". A number that is
        /// not a positive integer skips the line with no error, while lines of 19 characters or
        /// more, or blank lines, go to lstError.
        /// </summary>
        private void LeerFicheroPlantillas(string fileName, List<GeneralIntegration.FileConfig.Template> lstPlantilla)
        {
            try
            {
                
                StreamReader lector = new StreamReader(fileName, System.Text.Encoding.GetEncoding(Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage));

                int contador = 0;
                while (!lector.EndOfStream)
                {
                    contador++;

                    string lin = lector.ReadLine();

                    // Lines of one or two characters pass this test but fail Substring(1, 2) below
                    // and are rejected in the inner catch; "A05" is valid, with empty text.
                    if (lin.Length < 19 && !lin.Trim().Equals(""))
                    {
                        try
                        {
                            string linCabecera = lin.Substring(0, 1);
                            string numPlantilla = lin.Substring(1, 2);
                            string textoPlantilla = lin.Substring(3, lin.Length - 3);
                            if (textoPlantilla.Contains("'"))
                            {
                                textoPlantilla = textoPlantilla.Replace("'", "''");
                            }

                            int temp = 0;
                            // TryParse leaves 0 for non-numeric text, so such lines fall under the
                            // skip below.
                            Int32.TryParse(numPlantilla, out temp);
                            if (temp > 0)
                            {
                                GeneralIntegration.FileConfig.Template item = new GeneralIntegration.FileConfig.Template(1, temp, textoPlantilla, linCabecera);
                                lstPlantilla.Add(item);
                            }


                            cambiarTextoControl(lblFichero, AccesoMensajes.ObtenerTraduccion("Reading").Replace("*", lin));


                            // Counts lines parsed without an exception, skipped ones included, and
                            // is overwritten with contador once the file ends.
                            LogBrarito.FicheroGPO.NumRegLeidos++;
                        }
                        catch (Exception ex)
                        {
                            LogApl.GuardaLog("(RGI-I) Error en el fichero de articulos_plantillas:  " + AccesoMensajes.ObtenerTraduccion("ErrLineaFichero") + " " + contador + " " + Path.GetFileName(fileName), ex.StackTrace);
                            LstLineasErrorBrarito.Add(lin + "|04|");

                        }
                    }
                    else
                    {
                        GeneralIntegration.FileError nuevoError = new GeneralIntegration.FileError();
                        nuevoError.value = lin;
                        nuevoError.line = contador;
                        ficheroDiseniosImportacion.lstError.Add(nuevoError);

                        // Empty lines go only to lstError.
                        if (lin.Length > 0)
                            LstLineasErrorBrarito.Add(lin + "|04|");  
                    }

                    System.Windows.Forms.Application.DoEvents();
                }

                lector.Close();
                lector.Dispose();
                LogBrarito.FicheroGPO.NumRegLeidos = contador;
                cambiarTextoControl(lblFichero, AccesoMensajes.ObtenerTraduccion("Readed").Replace("*", contador.ToString()));
            }
            catch (Exception ex)
            {
                // A failure zeroes the read count before the error is rethrown.
                LogBrarito.FicheroGPO.NumRegLeidos = 0;

                if (ex.Message.Equals(LogApl.userClosed))
                {
                    throw ex;
                }
                else
                {
                    LogApl.GuardaLog("(RGI-I) Error en el fichero de plantillas:  " + Path.GetFileName(fileName), ex.StackTrace);
                    throw new Exception(AccesoMensajes.ObtenerTraduccion("ErrLineaFichero") + AccesoMensajes.ObtenerTraduccion("ErrorLineData"));
                }
            }
        }

        #endregion
    }
}
