/*
 * Reads a control file whose lines pair a file name with an expected record count, finds each
 * named file beside it, and sends GPO entries to template loading, TEC entries to section-item
 * loading and IMG entries to archive extraction. Each successfully processed file is renamed and
 * its counts are checked into a LogBrarito status. Record parsing runs through
 * TratamientoLineaNivel, which walks an XML document down to the configured level and hands each
 * element to TratamientoLinea. TratamientoLinea loads and validates the fields into the shared
 * ficheroDiseniosImportacion error and warning lists, and passes accepted records to
 * AddLineaFicheroLista, which sorts them into delete, delete-for-insert or dtInsertImport queues.
 * MostrarLineasError then reports what was collected. Form fields such as
 * lstFicherosIntegrarBrarito, procesadoTEC, procesadoGPO and cerrarAplicacion carry state between
 * these calls.
 */
using CommonClasses;
using ComunicacionesBalPC;
using GeneralIntegration;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace RGI
{
    public partial class FrmMain : Form
    {
        #region IMPLANTACION BRARITO
        /// <summary>
        /// Loads the whole control file into memory and reads every line as name:count. The first
        /// three letters of the name pick the handler, and the count becomes NumRegCRT for the
        /// later check in CrearLogBrarito. Example: "GPO001:25" splits into "GPO001" and "25", so
        /// gpo001 is looked for in the control file's own folder and NumRegCRT becomes 25.
        /// </summary>
        private void LeerFicheroControlBrarito(String fileName, FileConfig dl)
        {
            try
            {
                // Decodes with the ANSI code page of the current thread's culture, so accented
                // text depends on the machine's regional settings.
                System.IO.StreamReader sr = new System.IO.StreamReader(fileName, Encoding.GetEncoding(System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage));
                int cantidadRegistros = 0;
                string ruta = string.Empty;
                List<string> lines = new List<string>();
                int indiceGpo= 0;
                using (sr)
                {
                    while (!sr.EndOfStream)
                    {
                        string linea = sr.ReadLine();
                        lines.Add(linea);
                    }
                }

                // Moves a GPO line to the front so that the template file is handled before the
                // entries that follow it. If several GPO lines exist, the last one found is the
                // one swapped. When the first line is already GPO, nothing moves.
                if (!lines[0].ToUpper().StartsWith("GPO"))
                {
                    for (int i = 0; i < lines.Count; i++)
                    {
                        if (lines[i].ToUpper().StartsWith("GPO"))
                        {
                            indiceGpo = i;
                        }
                    }
                    // indiceGpo stays 0 when no GPO line exists, so the order is left as read. An
                    // empty control file makes lines[0] throw, and the catch turns that into the
                    // generic control-file error.
                    if (indiceGpo > 0)
                    {
                        string lineaAux = lines[0];
                        lines[0] = lines[indiceGpo];
                        lines[indiceGpo] = lineaAux;
                    }
                }

                for (int j = 0; j < lines.Count; j++)
                {
                    // RemoveEmptyEntries makes a line such as "TEC01:" yield a single part, so it
                    // is logged as an error below. A count that is not an integer is skipped
                    // silently, neither processed nor logged.
                    string[] numReg = lines[j].Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                    if (numReg.Length > 1)
                    {
                        if (Int32.TryParse(numReg[1], out cantidadRegistros))
                        {                           
                            // ruta is the control file's folder, lowercased and ending in a
                            // backslash. The listed file is expected in that same folder.
                            ruta = fileName.Substring(0, fileName.LastIndexOf("\\") + 1).ToLower();
                            // The file path is built lowercased, and every later lookup and
                            // existence check uses ToLower on it. This keeps it consistent with
                            // the lowercased paths held in lstFicherosIntegrarBrarito.
                            FileInfo f = new FileInfo(fileName.Substring(0, fileName.LastIndexOf("\\") + 1).ToLower() + numReg[0].ToLower());
                            // Substring(0, 3) throws for a name shorter than three characters,
                            // which ends the whole control file in the catch. The prefix
                            // comparison is case-sensitive, so only upper-case prefixes reach a
                            // handler. Other names fall through but are still shown as read.
                            switch (numReg[0].Substring(0, 3))
                            {
                                case "TEC":
                                    // If the file is not already queued or not on disk,
                                    // BuscarFicherosImportar queues the folder's files whose names
                                    // contain the text after the prefix, and the check is repeated
                                    // once. When it still fails, nothing is processed for this
                                    // entry, but the log status is still computed.
                                    LogBrarito.FicheroTEC.NumRegCRT = cantidadRegistros;
                                    if (lstFicherosIntegrarBrarito.Contains(f.FullName.ToLower()) && File.Exists(f.FullName.ToLower()))
                                    {
                                        // Procesado de ficheros .TEC
                                        ProcesarFicheroTEC(f.FullName.ToLower());
                                    }
                                    else
                                    {
                                        // Buscar fichero TEC que falta
                                        BuscarFicherosImportar(ruta, numReg[0].Substring(3));
                                        if (lstFicherosIntegrarBrarito.Contains(f.FullName.ToLower()) && File.Exists(f.FullName.ToLower()))
                                        {
                                            ProcesarFicheroTEC(f.FullName.ToLower());
                                        }
                                    }
                                    // The rename receives the upper-cased path and the file
                                    // configuration dl. The log status is computed only after it.
                                    if (procesadoTEC)
                                    {
                                        RenombrarFichero(f.FullName.ToUpper(), dl);
                                    }
                                    CrearLogBrarito(LogBrarito.FicheroTEC);                                    
                                    break;

                                case "GPO":
                                    // Same lookup, retry and rename pattern as the TEC case, using
                                    // ProcesarFicheroGPO and procesadoGPO.
                                    LogBrarito.FicheroGPO.NumRegCRT = cantidadRegistros;
                                    if (lstFicherosIntegrarBrarito.Contains(f.FullName.ToLower()) && File.Exists(f.FullName.ToLower()))
                                    {
                                        // Procesado fichero .GPO
                                        ProcesarFicheroGPO(f.FullName.ToLower());
                                    }
                                    else
                                    {
                                        // Buscar fichero GPO que falta
                                        BuscarFicherosImportar(ruta, numReg[0].Substring(3));
                                        if (lstFicherosIntegrarBrarito.Contains(f.FullName.ToLower()) && File.Exists(f.FullName.ToLower()))
                                        {
                                            ProcesarFicheroGPO(f.FullName.ToLower());
                                        }
                                    }
                                    if (procesadoGPO)
                                    {
                                        RenombrarFichero(f.FullName.ToUpper(), dl);
                                    }
                                    CrearLogBrarito(LogBrarito.FicheroGPO);
                                    break;

                                case "IMG":
                                    // Image entries are not parsed record by record;
                                    // DescomprimirFicheros extracts the archive. Only a successful
                                    // extraction renames the file and sets hayImagenesBrarito,
                                    // while a failed one is marked with NoProcesado. This case
                                    // never calls CrearLogBrarito.
                                    LogBrarito.FicheroIMG.NumRegCRT = cantidadRegistros;
                                    if (lstFicherosIntegrarBrarito.Contains(f.FullName.ToLower()) && File.Exists(f.FullName.ToLower()))
                                    {
                                        if (DescomprimirFicheros(f))
                                        {
                                            RenombrarFichero(f.FullName.ToUpper(), dl);
                                            hayImagenesBrarito = true;
                                        }
                                        else
                                        {
                                            NoProcesado(LogBrarito.FicheroIMG, f.FullName);
                                        }
                                    }
                                    else
                                    {
                                        // Buscar fichero IMG que falta
                                        BuscarFicherosImportar(ruta, numReg[0].Substring(3));
                                        if (lstFicherosIntegrarBrarito.Contains(f.FullName.ToLower()) && File.Exists(f.FullName.ToLower()))
                                        {
                                            if (DescomprimirFicheros(f))
                                            {
                                                RenombrarFichero(f.FullName.ToUpper(), dl);
                                                hayImagenesBrarito = true;
                                            }
                                            else
                                            {
                                                NoProcesado(LogBrarito.FicheroIMG, f.FullName);
                                            }
                                        }
                                    }
                                    break;
                            }
                            // Runs for every line that has a numeric count, including unrecognised
                            // prefixes. The "*" in the translated text is replaced by the line
                            // itself.
                            cambiarTextoControl(lblFichero, AccesoMensajes.ObtenerTraduccion("Reading").Replace("*", lines[j]));
                        }
                    }
                    else
                    {
                        // j is the zero-based index in the possibly reordered list. After a GPO
                        // swap, it may not match the line's position in the file.
                        FileError fileError = new FileError();
                        fileError.value = lines[j];
                        fileError.line = j;
                        ficheroDiseniosImportacion.lstError.Add(fileError);
                    }
                    // Lets the form handle pending messages, such as a close request, between
                    // entries.
                    Application.DoEvents();
                }
                sr.Close();
                sr.Dispose();
                // Reports the number of control lines read, whatever happened to the individual
                // entries.
                cambiarTextoControl(lblFichero, AccesoMensajes.ObtenerTraduccion("Readed").Replace("*", lines.Count.ToString()));
            }
            catch (Exception exe)
            {
                // A user-close exception is rethrown as it is so the import can stop. Any other
                // failure is logged with its stack trace and replaced by a generic translated
                // message, so callers never see the original exception type.
                if (exe.Message.Equals(LogApl.userClosed))
                {
                    throw exe;
                }
                LogApl.GuardaLog("(RGI-I) Error en el fichero de control:  " + Path.GetFileName(fileName), exe.StackTrace);
                throw new Exception(AccesoMensajes.ObtenerTraduccion("ErrLineaFichero") + " " + AccesoMensajes.ObtenerTraduccion("ErrorLineData"));
            }
        }
        /// <summary>
        /// Queues the lowercased full path of every file in the folder whose name contains s,
        /// ignoring case. Names containing CRT and paths already queued are skipped. Example: with
        /// s = "001", both gpo001 and tec001 match, so one search can also queue files meant for
        /// other entries. If nothing matches, the list is left unchanged.
        /// </summary>
        private void BuscarFicherosImportar(string rutaImportacion, string s)
        {
            DirectoryInfo d = new DirectoryInfo(rutaImportacion);
            foreach (var item in d.GetFiles())
            {
                if (item.Name.ToLower().Contains(s.ToLower()) &&
                    !item.Name.ToUpper().Contains("CRT") &&
                    !lstFicherosIntegrarBrarito.Contains(item.FullName.ToLower()))
                {
                    lstFicherosIntegrarBrarito.Add(item.FullName.ToLower());
                } 
            }
        }
        /// <summary>
        /// Parses the file into templates with LeerFicheroPlantillas and stores them through
        /// DataManager.ActualizarPlantillasBrarito, whose result becomes procesadoGPO. An empty
        /// result is reported instead; it also clears the list of unreachable scales, returns the
        /// import state to ESPERANDO and marks the file as not processed, leaving procesadoGPO
        /// untouched. In every case the path is removed from lstFicherosIntegrarBrarito, so a
        /// later search can queue it again.
        /// </summary>
        private void ProcesarFicheroGPO(string fileName)
        {
            List<FileConfig.Template> listaPlantillas = new List<FileConfig.Template>();

            LeerFicheroPlantillas(fileName, listaPlantillas);
            if (listaPlantillas.Count > 0)
            {
                //Grabamos los datos de las plantillas en la BD
                procesadoGPO = DataManager.ActualizarPlantillasBrarito(ConexionImportacion, listaPlantillas);
            }
            else
            {
                // The "*" placeholder in the translated text takes the bare file name.
                Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("CeroLines").Replace("*", Path.GetFileName(fileName)));
                LogApl.GuardaLog("(RGI-I) El fichero " + Path.GetFileName(fileName) + " contiene 0 líneas");
                // ListaBalanzasSinConexion can be null here, hence the check before clearing it.
                if (resulImport.ListaBalanzasSinConexion != null)
                {
                    resulImport.ListaBalanzasSinConexion.Clear();
                }
                EstadoProcesoImportacion = enumEstadoProceso.ESPERANDO;
                NoProcesado(LogBrarito.FicheroGPO, fileName);
            }
            lstFicherosIntegrarBrarito.Remove(fileName.ToLower());
        }
        /// <summary>
        /// Same flow as ProcesarFicheroGPO but for section items saved with
        /// ActualizarSeccionesArticulo. One difference: an empty file sets procesadoTEC to true, so
        /// the caller still renames it even though NoProcesado marks it.
        /// </summary>
        private void ProcesarFicheroTEC(string fileName)
        {
            List<FileConfig.Item> listaElementos = new List<FileConfig.Item>();
            LeerFicheroArticulosPlantillas(fileName, listaElementos);
            if (listaElementos.Count > 0)
            {
                procesadoTEC = DataManager.ActualizarSeccionesArticulo(ConexionImportacion, listaElementos);
            }
            else
            {
                procesadoTEC = true;
                Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("CeroLines").Replace("*", Path.GetFileName(fileName)));
                LogApl.GuardaLog("(RGI-I) El fichero " + Path.GetFileName(fileName) + " contiene 0 líneas");
                if (resulImport.ListaBalanzasSinConexion != null)
                {
                    resulImport.ListaBalanzasSinConexion.Clear();
                }
                EstadoProcesoImportacion = enumEstadoProceso.ESPERANDO;
                NoProcesado(LogBrarito.FicheroTEC, fileName);
            }
            lstFicherosIntegrarBrarito.Remove(fileName.ToLower());
        }
        /// <summary>
        /// Only refines a status that is still OK. With no processed records, it becomes
        /// NO_PROCESADO. Otherwise, a read count that differs from the control count gives
        /// ERROR_NUMERO_REGISTROS, and a read count that differs from the processed count gives
        /// CON_ERRORES. CON_ERRORES wins when both differ. Example: NumRegCRT 25, 24 read and 22
        /// processed ends as CON_ERRORES.
        /// </summary>
        private void CrearLogBrarito(EstadoFicheroBrarito fichero)
        {
            if (fichero.Estado == EstadoFicheroBrarito.ESTADO.OK)
            {
                if (fichero.NumRegProcesados > 0)
                {
                    if (fichero.NumRegLeidos != fichero.NumRegCRT)
                    {
                        fichero.Estado = EstadoFicheroBrarito.ESTADO.ERROR_NUMERO_REGISTROS;
                    }
                    if (fichero.NumRegLeidos != fichero.NumRegProcesados)
                    {
                        fichero.Estado = EstadoFicheroBrarito.ESTADO.CON_ERRORES;
                    }
                }
                else
                {
                    fichero.Estado = EstadoFicheroBrarito.ESTADO.NO_PROCESADO;
                }
            }
        }
        #endregion
        /// <summary>
        /// Walks documentElement down to dlBase.xmlLevel. Level 1 treats the element itself as one
        /// record, level 2 each child, level 3 each grandchild, and so on up to level 5. Levels
        /// outside 1 to 5 do nothing. numlinea is a value parameter, so the counting done here
        /// never reaches the caller; only cont, passed by ref, does.
        /// </summary>
        private void TratamientoLineaNivel(String linea, XmlElement documentElement, int numlinea, ref FileConfig dlBase, ref bool chequeadosModificados, ref int cont, string fileName, FileConfig.TypeDataFile tipoFichero)
        {
            try
            {
                int idLineLevel = dlBase.xmlLevel;
                if ((idLineLevel >= 1) && (idLineLevel <= 5))
                {
                    if (idLineLevel == 1)
                    {
                        this.TratamientoLinea(string.Empty, documentElement, numlinea, ref dlBase, ref chequeadosModificados, ref cont, fileName, tipoFichero);
                        Application.DoEvents();

                        // After DoEvents and a 1 ms pause, cerrarAplicacion is checked after every
                        // record. If it is set, the walk stops by throwing the userClosed message,
                        // which the catch rethrows unchanged.
                        System.Threading.Thread.Sleep(1);

                        if (cerrarAplicacion)
                        {
                            throw new Exception(LogApl.userClosed);
                        }
                        numlinea++;
                    }
                    else
                    {
                        // Descends only when the inner XML contains angle brackets, so a text-only
                        // element is skipped. foreach casts every child node to XmlElement, so
                        // mixed content such as a comment between elements fails the cast and
                        // lands in the catch as a format error.
                        if (documentElement.InnerXml.Contains("<") && documentElement.InnerXml.Contains(">"))
                        {
                            foreach (XmlElement xmlLinea in documentElement)
                            {
                                if (idLineLevel == 2)
                                {
                                    this.TratamientoLinea(string.Empty, xmlLinea, numlinea, ref dlBase, ref chequeadosModificados, ref cont, fileName, tipoFichero);
                                    Application.DoEvents();

                                    System.Threading.Thread.Sleep(1);

                                    if (cerrarAplicacion)
                                    {
                                        throw new Exception(LogApl.userClosed);
                                    }
                                    numlinea++;
                                }
                                else
                                {//Segundo Nivel
                                    // Each deeper level repeats the same check-and-descend
                                    // pattern. Elements above the configured level are never
                                    // passed to TratamientoLinea themselves.
                                    if (xmlLinea.InnerXml.Contains("<") && xmlLinea.InnerXml.Contains(">"))
                                    {
                                        foreach (XmlElement xmlLinea3 in xmlLinea)
                                        {
                                            if (idLineLevel == 3)
                                            {
                                                this.TratamientoLinea(string.Empty, xmlLinea3, numlinea, ref dlBase, ref chequeadosModificados, ref cont, fileName, tipoFichero);
                                                Application.DoEvents();

                                                System.Threading.Thread.Sleep(1);

                                                if (cerrarAplicacion)
                                                {
                                                    throw new Exception(LogApl.userClosed);
                                                }
                                                numlinea++;
                                            }
                                            else
                                            {//Tercer Nivel
                                                if (xmlLinea3.InnerXml.Contains("<") && xmlLinea3.InnerXml.Contains(">"))
                                                {
                                                    foreach (XmlElement xmlLinea4 in xmlLinea3)
                                                    {
                                                        if (idLineLevel == 4)
                                                        {
                                                            this.TratamientoLinea(string.Empty, xmlLinea4, numlinea, ref dlBase, ref chequeadosModificados, ref cont, fileName, tipoFichero);
                                                            Application.DoEvents();

                                                            System.Threading.Thread.Sleep(1);

                                                            if (cerrarAplicacion)
                                                            {
                                                                throw new Exception(LogApl.userClosed);
                                                            }
                                                            numlinea++;
                                                        }
                                                        else
                                                        {//Cuarto Nivel
                                                            if (xmlLinea4.InnerXml.Contains("<") && xmlLinea4.InnerXml.Contains(">"))
                                                            {
                                                                foreach (XmlElement xmlLinea5 in xmlLinea4)
                                                                {
                                                                    if (idLineLevel == 5)
                                                                    {
                                                                        this.TratamientoLinea(string.Empty, xmlLinea5, numlinea, ref dlBase, ref chequeadosModificados, ref cont, fileName, tipoFichero);
                                                                        Application.DoEvents();

                                                                        System.Threading.Thread.Sleep(1);

                                                                        if (cerrarAplicacion)
                                                                        {
                                                                            throw new Exception(LogApl.userClosed);
                                                                        }
                                                                        numlinea++;
                                                                    }
                                                                } //CUARTO NIVEL
                                                            }
                                                        }
                                                    } //TERCER NIVEL
                                                }
                                            }
                                        } //SEGUNDO NIVEL
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exeFichero)
            {
                if (exeFichero.Message.Equals(LogApl.userClosed))
                {
                    throw exeFichero;
                }
                // DevuelveLineaFichero converts the record counter into the line number shown to
                // the user. The message states that the file doesn't match the edited
                // configuration.
                LogApl.GuardaLog("(RGI-I) Error en el fichero LineData.xml en la línea " + dlBase.DevuelveLineaFichero(numlinea, fileName) + ". El formato del fichero no se corresponde con la configuración editada. Re-edite la configuración.", exeFichero.StackTrace); 
                throw new Exception(AccesoMensajes.ObtenerTraduccion("ErrLineaFichero") + " " + dlBase.DevuelveLineaFichero(numlinea, fileName) + ". " +  AccesoMensajes.ObtenerTraduccion("ErrorLineData"));
            }
        }

        /// <summary>
        /// Writes every error and then every warning to Report, plus one summary line to the
        /// application log. tipoFichero chooses the word used in the summary and the table prefix
        /// used to translate field names. For Articulo, the word stays empty unless the client is
        /// Tormelia.
        /// </summary>
        public static void MostrarLineasError(List<FileError> lstError, List<FileWarning> lstWarning, FileConfig.TypeDataFile tipoFichero, bool mostrarNLinea)
        {
            string mensaje = string.Empty;
            // Default table prefix for translating field names. Only the special-offer,
            // associated-element and seller types replace it.
            string tabla = "dat_articulo";
            switch (tipoFichero)
            {
                case FileConfig.TypeDataFile.INGREDIENTS:
                    mensaje = "ingredientes ";
                    break;
                case FileConfig.TypeDataFile.NUTRITIONALS:
                case FileConfig.TypeDataFile.EXTRA_INFORMATION:
                    mensaje = "nutricionales/información extra ";
                    break;
                case FileConfig.TypeDataFile.TEMPORARYOFFERS:
                    mensaje = "ofertas temporales";
                    tabla = "dat_ofertas_temporales";
                    break;
                case FileConfig.TypeDataFile.TEMPLATES:
                    mensaje = "registros";
                    break;
                case FileConfig.TypeDataFile.TARES:
                    mensaje = "taras ";
                    break;
                case FileConfig.TypeDataFile.ARTICLES:
                    if (CLIENTE_ACTUAL == Globales.Cliente.TORMELIA)
                    {
                        mensaje = "articulos ";
                    }
                    break;
                case FileConfig.TypeDataFile.TRACEABILITY:
                    mensaje = "trazabilidad";
                    tabla = "dat_elem_asociado";
                    break;
                case FileConfig.TypeDataFile.VENDORS:
                    mensaje = "vendedor";
                    tabla = "dat_vendedor";
                    break;
            }
            string resultado = string.Empty;
            //mostrar los errores
            if (lstError.Count > 0)
            {
                string lineasError = string.Empty;
                string nVinea = string.Empty;

                for (int i = 0; i < lstError.Count; i++)
                {
                    FileError fileError = lstError[i];
                    string linea = string.Empty;
                    if (i == 0)
                    {
                        // The header is written once, just before the first error.
                        linea = AccesoMensajes.ObtenerTraduccion("LineasError") + ":\t";
                        Report.AddLineaReport(linea);
                    }
                    nVinea = string.Empty;
                    if (mostrarNLinea)
                    {
                        nVinea = fileError.line.ToString("00000") + ", ";
                    }
                    if (tipoFichero == FileConfig.TypeDataFile.TEMPLATES)
                    {
                        // Scale label model errors show the record key and value rather than a
                        // translated field name.
                        linea = AccesoMensajes.ObtenerTraduccion("ErrorLinea") + ": " + nVinea + AccesoMensajes.ObtenerTraduccion("Clave") + ": " + fileError.registerKey + ", " + AccesoMensajes.ObtenerTraduccion("Valor") + ": " + fileError.value + ", " + fileError.descriptionError;
                    }
                    else
                        if (tipoFichero == FileConfig.TypeDataFile.EXTRA_INFORMATION || tipoFichero == FileConfig.TypeDataFile.NUTRITIONALS)
                        {
                            // Information texts show the raw field name, since those names carry
                            // generated suffixes rather than table columns.
                            linea = AccesoMensajes.ObtenerTraduccion("ErrorLinea") + ": " + nVinea + fileError.name + " " + fileError.value + ", " + fileError.descriptionError;
                        }
                        else if (tipoFichero == FileConfig.TypeDataFile.TRACEABILITY)
                        {
                            linea = AccesoMensajes.ObtenerTraduccion("ErrorLinea") + ": " + nVinea + fileError.name + " " + fileError.value + ", " + fileError.descriptionError;
                        }
                        else
                        {
                            // Other types translate the field name as table_field; for example, a
                            // field X on a seller file is looked up as dat_vendedor_X.
                            linea = AccesoMensajes.ObtenerTraduccion("ErrorLinea") + ": " + nVinea + AccesoMensajes.ObtenerTraduccion(tabla + "_" + fileError.name) + " " + fileError.value + ", " + fileError.descriptionError;
                        }
                    Report.AddLineaReport(linea);
                    // Every error's line number goes into the summary, regardless of
                    // mostrarNLinea.
                    lineasError = lineasError + fileError.line.ToString("00000") + ", ";
                }
                lineasError = lineasError.Substring(0, lineasError.Length - 2);
                resultado = "Importado " + mensaje + " a base de datos, error líneas: " + lineasError;
            }
            else
            {
                resultado = "Importado " + mensaje + " a base de datos Ok";
            }
            // A null lstWarning skips warnings entirely. Otherwise, warning line numbers are
            // appended to the summary after a comma, with no label of their own.
            if (lstWarning != null)
            {
                //mostrar los Warning
                if (lstWarning.Count > 0)
                {
                    string lineasWarning = string.Empty;
                    string nVinea = string.Empty;
                    for (int i = 0; i < lstWarning.Count; i++)
                    {
                        FileWarning fileWarning = lstWarning[i];
                        string linea = string.Empty;
                        if (i == 0)
                        {
                            linea = AccesoMensajes.ObtenerTraduccion("LineasAviso") + ":\t";
                            Report.AddLineaReport(linea);
                        }
                        nVinea = string.Empty;
                        if (mostrarNLinea)
                        {
                            nVinea = fileWarning.line.ToString("00000") + ", ";
                        }

                        // Warnings have no special case for scale label models or associated
                        // elements, so those types use the translated table_field name.
                        if (tipoFichero == FileConfig.TypeDataFile.EXTRA_INFORMATION || tipoFichero == FileConfig.TypeDataFile.NUTRITIONALS)
                        {
                            linea = AccesoMensajes.ObtenerTraduccion("AvisoLinea") + ": " + nVinea + fileWarning.name + " " + fileWarning.value + ", " + fileWarning.descriptionWarning;
                        }
                        else
                        {
                            linea = AccesoMensajes.ObtenerTraduccion("AvisoLinea") + ": " + nVinea + AccesoMensajes.ObtenerTraduccion(tabla + "_" + fileWarning.name) + " " + fileWarning.value + ", " + fileWarning.descriptionWarning;
                        }
                        Report.AddLineaReport(linea);

                        lineasWarning = lineasWarning + fileWarning.line.ToString("00000") + ", ";
                    }
                    lineasWarning = lineasWarning.Substring(0, lineasWarning.Length - 2);
                    resultado = resultado + ", " + lineasWarning;
                }
            }
            // The summary goes to the application log only, not to Report.
            LogApl.GuardaLog("(RGI-I) " + resultado);
        }
        /// <summary>
        /// Overload for callers without a character buffer; it passes null for clinea.
        /// </summary>
        private void TratamientoLinea(string linea, XmlElement elemLinea, int numlinea, ref FileConfig dlBase, ref bool chequeadosModificados, ref int numArticulo, string fileName, FileConfig.TypeDataFile tipoFichero)
        {
            TratamientoLinea(linea, elemLinea, numlinea, ref dlBase, ref chequeadosModificados, ref numArticulo, fileName, tipoFichero,null);
        }

        /// <summary>
        /// Turns one record, given as text, an XML element or a character buffer, into a loaded
        /// FileConfig, then validates it and queues it. Records before dlBase.initialLine are
        /// skipped without being counted. Blank text with no element or buffer is skipped too.
        /// </summary>
        private void TratamientoLinea(string linea, XmlElement elemLinea, int numlinea, ref FileConfig dlBase, ref bool chequeadosModificados, ref int numArticulo, string fileName, FileConfig.TypeDataFile tipoFichero, char[] clinea)
        {
            // linea.Trim() needs linea to be non-null even when an element or buffer is given. The
            // XML walk passes string.Empty for that reason.
            if (!string.IsNullOrEmpty(linea.Trim()) || elemLinea != null || clinea!=null)
            {
                if (numlinea >= dlBase.initialLine)
                {
                    bool error = false;
                    bool adelante = true;
                    //devuelve un diseño con los datos de línea cargados
                    FileConfig dLinea = FileConfig.CargarDatosLineaFichero(linea, elemLinea, ref dlBase, out error, numlinea, fileName, ref adelante, this.existeFlagCargarLinea, ref ficheroDiseniosImportacion, clinea);
                    // CargarDatosLineaFichero reports a load failure through error and can clear
                    // adelante to skip the record. Either one stops processing here, but the
                    // record is still counted below.
                    if (!error && adelante)
                    {
                        if (!string.IsNullOrEmpty(linea) || elemLinea != null || clinea!=null)
                        {

                            // For the Syvonia client, files whose name starts with BLS are retyped
                            // as Modelos_Balanza_BLS before validation.
                            if (CLIENTE_ACTUAL == Globales.Cliente.Syvonia && Path.GetFileName(fileName).ToUpper().StartsWith("BLS"))
                            {
                                dLinea.typeFile = FileConfig.TypeDataFile.Modelos_Balanza_BLS;
                            }
                            // Error count before validation, so that errors added by this record
                            // alone can be told apart afterwards.
                            int numErrorsInicial = ficheroDiseniosImportacion.lstError.Count;
                            // Gives the loaded line the same transformation settings configured on
                            // dlBase, for use during validation.
                            dLinea.transformationsConfig = dlBase.transformationsConfig;
                            //Comprobar error en linea 
                            if (CLIENTE_ACTUAL == Globales.Cliente.TORMELIA && tipoFichero == FileConfig.TypeDataFile.ARTICLES)
                            {
                                // Validation is routed by client and file type. Tormelia article
                                // files use their own validator, and associated-element files are
                                // retyped and use the traceability validator. Everything else also
                                // receives the client and dtSeccionesEquivalentes.
                                error = dLinea.TratarDatosLineaFicheroTormelia(ficheroDiseniosImportacion.lstError, ficheroDiseniosImportacion.lstWarning, numlinea, fileName, tipoFichero, dlBase.sectionPlusCode);
                            }
                            else if (tipoFichero == FileConfig.TypeDataFile.TRACEABILITY)
                            {
                                dLinea.typeFile = FileConfig.TypeDataFile.TRACEABILITY;
                                error = dLinea.TratarDatosLineaFicheroTrazabilidad(ficheroDiseniosImportacion.lstError, ficheroDiseniosImportacion.lstWarning, numlinea, fileName, tipoFichero, dlBase.sectionPlusCode);
                            }
                            else
                            {
                                error = dLinea.TratarDatosLineaFichero(ficheroDiseniosImportacion.lstError, ficheroDiseniosImportacion.lstWarning, numlinea, fileName, tipoFichero, dlBase.sectionPlusCode, CLIENTE_ACTUAL, dtSeccionesEquivalentes);
                            }
                            if (error)
                            {
                                adelante = false;
                            }
                            // A record is rejected either by the validator's return value or by
                            // any new entry in the error list.
                            if (ficheroDiseniosImportacion.lstError.Count > numErrorsInicial)
                            {
                                //si hay algún error se cancela la inserción.
                                adelante = false;
                                // For Syvonia, a record whose Operacion value is 'B', quotes
                                // included as loaded, goes ahead anyway. The loop stops at the
                                // first Operacion field, whatever its value.
                                if (CLIENTE_ACTUAL == Globales.Cliente.Syvonia)
                                {
                                    foreach (var item in dLinea.listFields)
                                    {
                                        if (item.name.Equals("Operacion"))
                                        {
                                            if (!item.value.Equals("'B'"))
                                            {
                                                break;
                                            }
                                            else
                                            {//Si es es fichero de Talretia ignoramos los errores porque la marca de sección no existe todavía en la balanza
                                                adelante = true;
                                                // Removes exactly the errors this record added, from
                                                // the end of the list, leaving earlier records'
                                                // errors in place. Example: 4 errors before and 6
                                                // after removes two.
                                                for (int i = ficheroDiseniosImportacion.lstError.Count; i > numErrorsInicial; i--)
                                                {
                                                    ficheroDiseniosImportacion.lstError.RemoveAt(ficheroDiseniosImportacion.lstError.Count - 1);
                                                }
                                                break;
                                            }
                                        }
                                    }
                                }
                            }

                            if (adelante)
                            {
                                //Comprobamos todos los artículos y sus plus de los seleccionados y los marcamos para que se actualicen en la balanza automáticamente,
                                //pero solo se hace la primera vez que se importa el fichero
                                if (!Globales.CS_1000)
                                {
                                    // chequeadosModificados is the caller's ref flag.
                                    // SetModificadosArticulo therefore runs only for the first
                                    // accepted article record, and never when Globales.CS_1000 is
                                    // set.
                                    if (!chequeadosModificados && tipoFichero == FileConfig.TypeDataFile.ARTICLES)
                                    {
                                        SetModificadosArticulo(dLinea);
                                        chequeadosModificados = true;
                                    }
                                }
                                AddLineaFicheroLista(dlBase, dLinea, tipoFichero, numlinea, fileName);
                            }
                        }
                    }
                    // Counted even when the record was rejected, so the progress label shows
                    // records read rather than records accepted.
                    numArticulo = numArticulo + 1;
                    cambiarTextoControl(lblFichero, AccesoMensajes.ObtenerTraduccion("Reading").Replace("*", numArticulo.ToString()));
                }
            }
        }

        /// <summary>
        /// Queues an accepted record. When the base configuration is flagged DELETE, every line
        /// goes to lstDelete unchanged. For INSERT and COMBINE, each line's own Operacion field decides
        /// where it goes.
        /// </summary>
        private void AddLineaFicheroLista(FileConfig dlBase, FileConfig dLinea, FileConfig.TypeDataFile tipoFichero, int numlinea, string fileName)
        {
            if (dlBase.operation == FileConfig.OPERATION_FLAG.DELETE)
            {
                //añadimos a la lista de deletes
                this.ficheroDiseniosImportacion.lstDelete.Add(dLinea);

            }
            else if (dlBase.operation == FileConfig.OPERATION_FLAG.INSERT || dlBase.operation == FileConfig.OPERATION_FLAG.COMBINE)
            {
                // Default operation when the line has no Operacion field, so such lines are
                // treated as modifications.
                string sOperacion = "'M'";
                bool EanScanerParte2Encontrado = false;
                string partEAN1 = string.Empty;
                string partEAN2 = string.Empty;
                // Gathers the answers of each nutritional text, keyed by IdTexto, while fields are
                // scanned. The table is handed to ChequearRespuestaNutricional after the loop.
                DataTable dtTextosNutricionales = new DataTable();
                dtTextosNutricionales.Columns.Add("IdTexto", typeof(int));
                dtTextosNutricionales.Columns.Add("Respuesta1", typeof(string));
                dtTextosNutricionales.Columns.Add("Respuesta2", typeof(string));
                dtTextosNutricionales.Columns.Add("PosRespuesta2", typeof(int));
                //Comprorbación de errores
                if (dLinea.listFields != null)
                {
                    for (int i = 0; i < dLinea.listFields.Length; i++)
                    {
                        FileConfig.Field campo = dLinea.listFields[i];
                        // Only an Operacion field without a notInsert marker sets the operation.
                        // Its value is compared later with its quotes, such as 'B'.
                        if ((campo.notInsert == null) && Convert.ToString(campo.name).Equals("Operacion"))
                        {
                            //Comprobamos si es un iserta, update o delete
                            sOperacion = Convert.ToString(campo.value);
                            // For esFicheroTalretia the loop ends at the operation field. No field
                            // is reshaped for such files anyway, since the per-type handling below
                            // is skipped for them.
                            if (esFicheroTalretia)
                            {//Si es un fichero de la marca Baarya no añadimos operaciones en la lista de insert, delete o update
                                break;
                            }
                        }
                        if (!esFicheroTalretia)
                        {
                            if (tipoFichero == FileConfig.TypeDataFile.ARTICLES)
                            {
                                // Article fields are rewritten in place in dLinea.listFields:
                                // nutritional texts are validated and tabulated, logo order
                                // numbers become logo ids, and the two EAN parts are merged into
                                // one EANScanner field.
                                if (Convert.ToString(campo.name).Contains("TextoNutricional"))
                                {
                                    AddRespuestaNutricionalTabla(ref dtTextosNutricionales, dLinea, i, numlinea, fileName);
                                }
                                else if (Convert.ToString(campo.name).Equals("OrdenLogo") || Convert.ToString(campo.name).Equals("OrdenLogoColor") || Convert.ToString(campo.name).Equals("OrdenImagenPublicidad"))
                                {
                                    ConvierteOrdenEnIdLogo(dLinea, i);//Convierte el OrdenLogo en IdLogo     
                                }
                                //Estos tres campos aparecen en el fichero como EANScanner1 y EANScanner2 por si sobrepasa los 7 numeros
                                else if (Convert.ToString(campo.name).Equals("EANScannerParte1"))
                                {
                                    // The EAN parts may come in either order.
                                    // EanScanerParte2Encontrado is set by whichever part comes
                                    // first, so the merge happens on the second part seen, always
                                    // as part1 followed by part2. Example: "1234567" and "890123"
                                    // give "1234567890123". The part seen first keeps its original
                                    // field.
                                    partEAN1 = Convert.ToString(campo.value).Replace("'", "");
                                    if (EanScanerParte2Encontrado)
                                    {
                                        string eanCompleto = partEAN1 + partEAN2;
                                        AddCampoEANScanner(dLinea, i, eanCompleto, numlinea, fileName, campo.name, Convert.ToString(campo.value));
                                    }
                                    EanScanerParte2Encontrado = true;
                                }
                                else if (Convert.ToString(campo.name).Equals("EANScannerParte2"))
                                {
                                    partEAN2 = Convert.ToString(campo.value).Replace("'", "");
                                    if (EanScanerParte2Encontrado)
                                    {
                                        string eanCompleto = partEAN1 + partEAN2;
                                        AddCampoEANScanner(dLinea, i, eanCompleto, numlinea, fileName, "EANScanner", Convert.ToString(eanCompleto));
                                    }
                                    EanScanerParte2Encontrado = true;
                                }
                            }
                            else if (tipoFichero == FileConfig.TypeDataFile.INGREDIENTS)
                            {
                                if (Convert.ToString(campo.name).Equals("CodigoIngrediente"))
                                {
                                    int aux = 0;
                                    Int32.TryParse(Convert.ToString(campo.value), out aux);
                                    // codigoIngredienteAnterior is a static field, so the last
                                    // code persists between calls. A non-numeric code parses as 0.
                                    if (aux != FileConfig.codigoIngredienteAnterior)
                                    {
                                        // borramos el ingrediente anterior si no es igual al anterior del bucle
                                        this.ficheroDiseniosImportacion.lstDeleteForInsert.Add(dLinea);
                                        Int32.TryParse(Convert.ToString(campo.value), out FileConfig.codigoIngredienteAnterior);
                                    }
                                }
                            }
                        }
                    }
                }
                if (!esFicheroTalretia && tipoFichero == FileConfig.TypeDataFile.ARTICLES)
                {
                    ChequearRespuestaNutricional(dtTextosNutricionales, dLinea, numlinea, fileName);
                }
                // Any value other than 'B', 'A' or 'M' leaves the record out of every queue.
                if (sOperacion.Equals("'B'"))
                {
                    //añadimos a la lista de deletes
                    this.ficheroDiseniosImportacion.lstDelete.Add(dLinea); 
                }
                else if (sOperacion.Equals("'A'") || sOperacion.Equals("'M'"))
                {
                    // Created on the first insert and then kept, so rows accumulate across records
                    // and files until it is cleared.
                    if (dtInsertImport == null)
                    {
                        dtInsertImport = new DataTable();
                        dtInsertImport.Columns.Add("CamposNoInsertar", typeof(string));
                        dtInsertImport.Columns.Add("LstInsert", typeof(object));
                    }
                    DataRow rInsert = dtInsertImport.NewRow();
                    // Each row keeps the fields to skip alongside the whole FileConfig, stored as
                    // an object.
                    rInsert["CamposNoInsertar"] = dLinea.sFieldsNoInsert;
                    rInsert["LstInsert"] = dLinea;
                    dtInsertImport.Rows.Add(rInsert);                

                    // Additions are also queued in lstDeleteForInsert, so an existing record with
                    // the same key can be removed before the insert.
                    if (sOperacion.Equals("'A'"))
                    {
                        this.ficheroDiseniosImportacion.lstDeleteForInsert.Add(dLinea);                    
                    }
                }
            }
        }

        /// <summary>
        /// Replaces a logo order field with the logo id it maps to, renaming the field in place.
        /// OrdenLogo becomes IdLogo from Orden500 with logoInLogos set. OrdenLogoColor becomes
        /// IdLogoColor from OrdenStar. OrdenImagenPublicidad becomes IdImagenPublicidad from
        /// OrdenStar with nuevoIdLogoEnComun set.
        /// </summary>
        private void ConvierteOrdenEnIdLogo(FileConfig dLinea, int i)
        {
            string nombreCampoBD = string.Empty;
            object valorIdLogo = dLinea.listFields[i].value;
            string tablaConsulta = string.Empty;
            bool nuevoIdLogoEnComun = false;
            bool logoInLogos = false;
            // A literal NULL value leaves the field and its name as they are.
            if (Convert.ToString(valorIdLogo) != "NULL")
            {
                int ordenLogo;
                // A value that doesn't parse is looked up as order 0.
                Int32.TryParse(Convert.ToString(valorIdLogo), out ordenLogo);
                if (dLinea.listFields[i].name.Equals("OrdenLogo"))
                {
                    nombreCampoBD = "IdLogo";
                    tablaConsulta = "Orden500";
                    logoInLogos = true;
                }
                else if (dLinea.listFields[i].name.Equals("OrdenLogoColor"))
                {
                    nombreCampoBD = "IdLogoColor";
                    tablaConsulta = "OrdenStar";
                }
                else if (dLinea.listFields[i].name.Equals("OrdenImagenPublicidad"))
                {
                    nombreCampoBD = "IdImagenPublicidad";
                    tablaConsulta = "OrdenStar";
                    nuevoIdLogoEnComun = true;
                }
                // Any other field name leaves nombreCampoBD empty, so the field is not touched.
                if (!string.IsNullOrEmpty(nombreCampoBD))
                {
                    //sacamos el IdLogo correspondiente al orden de la DataTable de logos en lugar de la BD
                    object idLogo = DataManager.ObtenerIdLogoExistente(tablaConsulta, ordenLogo, nuevoIdLogoEnComun, logoInLogos);
                    dLinea.listFields[i].name = nombreCampoBD;
                    dLinea.listFields[i].value = idLogo;
                }
            }
        }

        /// <summary>
        /// Renames field i to EANScanner and stores the validated value in single quotes, like the
        /// other loaded text values. ValidateEAN13 may adjust the value through ref. A non-empty
        /// result is warning text, recorded with the given field name and value, and the value is
        /// kept either way.
        /// </summary>
        private void AddCampoEANScanner(FileConfig dLinea, int i, string valor, int numlinea, string fileName, string nombreCampoAviso, string valorCampoAviso)
        {
            dLinea.listFields[i].name = "EANScanner";
            string descripcionAviso = Article.ValidateEAN13(ref valor, string.Empty);
            dLinea.listFields[i].value = "'" + valor + "'";
            if (!string.IsNullOrEmpty(descripcionAviso))
            {
                FileWarning fileWarning = new FileWarning();
                // The warning carries the file line from DevuelveLineaFichero, not the raw record
                // counter.
                fileWarning.line = dLinea.DevuelveLineaFichero(numlinea, fileName);
                fileWarning.name = nombreCampoAviso;
                fileWarning.value = valorCampoAviso;
                fileWarning.descriptionWarning = descripcionAviso;
                ficheroDiseniosImportacion.lstWarning.Add(fileWarning);
            }
        }

        /// <summary>
        /// Field names follow TextoNutricional followed by id, an underscore and the answer number.
        /// Example: TextoNutricional12_2 gives idTexto 12 and answer 2. If the id or answer doesn't
        /// parse to a positive number, the field is left untouched.
        /// </summary>
        private void AddRespuestaNutricionalTabla(ref DataTable dtTextosNutricionales, FileConfig dLinea, int i, int numlinea, string fileName)
        {
            FileConfig.Field campo = dLinea.listFields[i];
            string[] idTextoLinea = campo.name.Replace("TextoNutricional", string.Empty).Split('_');
            int idTexto;
            Int32.TryParse(idTextoLinea[0], out idTexto);
            if (idTexto > 0)
            {
                int respuesta;
                Int32.TryParse(idTextoLinea[1], out respuesta);
                if (respuesta > 0)
                {
                    // Quotes are stripped before validation and added back afterwards. The warning
                    // keeps the original text, not the adjusted one.
                    string original = Convert.ToString(campo.value).Replace("'", "");
                    string valor = original;
                    string descripcionAviso = GeneralIntegration.Article.ValidateTextNutritional(ref valor, idTexto, respuesta);
                    dLinea.listFields[i].value = "'" + valor + "'";
                    if (!string.IsNullOrEmpty(descripcionAviso))
                    {
                        FileWarning fileWarning = new FileWarning();
                        fileWarning.line = dLinea.DevuelveLineaFichero(numlinea, fileName);
                        fileWarning.name = "TextoNutricional" + idTexto.ToString() + "_" + respuesta.ToString();
                        fileWarning.value = Convert.ToString(original);
                        fileWarning.descriptionWarning = descripcionAviso;
                        ficheroDiseniosImportacion.lstWarning.Add(fileWarning);
                    }
                    DataRow[] rows;
                    // Keeps one row per idTexto and fills the column for the answer found: answer
                    // 1 fills Respuesta1, any other answer fills Respuesta2 and records the field
                    // index i in PosRespuesta2.
                    rows = dtTextosNutricionales.Select("IdTexto=" + idTexto);
                    if (rows.Length > 0)
                    {
                        if (respuesta == 1)
                        {
                            rows[0]["Respuesta1"] = valor;
                        }
                        else
                        {
                            rows[0]["Respuesta2"] = valor;
                            rows[0]["PosRespuesta2"] = i;
                        }

                    }
                    else
                    {
                        // The first answer seen creates the row and leaves the other answer blank.
                        // PosRespuesta2 stays 0 until a second answer arrives.
                        DataRow row = dtTextosNutricionales.NewRow();
                        row["IdTexto"] = idTexto;
                        if (respuesta == 1)
                        {
                            row["Respuesta1"] = valor;
                            row["Respuesta2"] = string.Empty;
                            row["PosRespuesta2"] = 0;
                        }
                        else
                        {
                            row["Respuesta1"] = string.Empty;
                            row["Respuesta2"] = valor;
                            row["PosRespuesta2"] = i;
                        }
                        dtTextosNutricionales.Rows.Add(row);
                    }
                }
            }
        }
    }
}
