/*
 * Private helpers of the main form that sit between detecting an incoming file and sending its
 * changes to the scales. IMG files are checked for store code and for a date no later than today.
 * Accepted ones are queued in lstFicherosIntegrarBrarito, and rejected ones are moved to a
 * NoProcesados folder. During a start-of-day run, EnvioModificacionesListaBalanzas loads the
 * target scales into DataManager.ListaBalanzasEnviarModificaciones, may merge in offline scales,
 * records the file type in tipoFicheroImportacion and hands off to one of three send methods. Each
 * send method builds a fresh ComunicationManager in comunicationImportacion and subscribes a
 * completion handler, and CanceloEnvioModificaciones relies on both fields; the other helpers
 * decide when to fall back to ESPERANDO, report detected files and build the selected-scales SQL
 * filter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using CommonClasses;
using ComunicacionesBalPC;
using ComunicacionesBalPC.ComunicacionesL;
using GeneralIntegration;

namespace RGI
{
    /// <summary>
    /// Formulario principal de RGI
    /// </summary>
    public partial class FrmMain : System.Windows.Forms.Form
    {
        #region === MÉTODOS PRIVADOS ===
        /// <summary>
        /// Scans the folder for names matching "IMG*.*z". Files for this store with a date not
        /// after today are queued, and files with a wrong store or an unbuildable date go to
        /// NoProcesado. LogBrarito.FicheroIMG is one shared status object, so after the loop it
        /// holds the status of the last file examined.
        /// </summary>
        private void ComprobarTiendaFechaIMG(string ruta)
        {            
            DirectoryInfo di = new DirectoryInfo(ruta);
            FileInfo[] files;
            files = di.GetFiles("IMG*.*z");

            string tienda = string.Empty;
            DateTime fechaFichero = new DateTime();
            int dia = 0; int mes = 0; int year = 0;

            // Vamos a comprobar si el fichero tiene la tienda y la fecha correcta
            for (int i = 0; i < files.Length; i++)
            {
                // Keeps only the file name after the last backslash; all the character positions
                // used below count from the start of that name.
                tienda = files[i].FullName.Substring(files[i].FullName.LastIndexOf('\\') + 1);

                // Characters 3 to 6 of the name must equal the store code; a name with any other
                // code is flagged as a wrong store and moved away.
                if (tienda.Substring(3, 4).Equals(LogBrarito.CodTienda))
                {
                    try
                    {
                        // Characters 12 to 17 hold the date as two-digit year, month and day, so
                        // "240315" gives year 2024, month 3 and day 15. A part that does not parse
                        // leaves 0, which makes the DateTime constructor below throw.
                        int.TryParse("20" + tienda.Substring(12, 2), out year);
                        int.TryParse(tienda.Substring(14, 2), out mes);
                        int.TryParse(tienda.Substring(16, 2), out dia);

                        fechaFichero = new DateTime(year, mes, dia);
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                        // Reached when the name is too short for these substrings or the parts do
                        // not form a real date; the file is flagged, moved aside, and continue
                        // skips the date check below.
                        LogBrarito.FicheroIMG.Estado = EstadoFicheroBrarito.ESTADO.ERROR_FECHA;
                        NoProcesado(LogBrarito.FicheroIMG, files[i].FullName);
                        continue;
                    }

                    // Only the date part is compared, so a file dated today is accepted whatever
                    // the current time.
                    DateTime fecha = fechaFichero.Date;
                    if (fecha.CompareTo(DateTime.Now.Date) <= 0 && year > 0 &&
                        dia <= 31 && mes <= 12 && dia > 0 && mes > 0)
                    {
                        // Paths are stored lower-cased so the same file seen again with different
                        // casing is queued once; a file already in the list leaves the status
                        // unchanged.
                        if (!lstFicherosIntegrarBrarito.Contains(files[i].FullName.ToLower()))  // Nos guardamos la ruta del fichero
                        {
                            lstFicherosIntegrarBrarito.Add(files[i].FullName.ToLower()); // Guardamos la ruta
                            LogBrarito.FicheroIMG.Estado = EstadoFicheroBrarito.ESTADO.OK;
                        }                        
                    }
                    else
                    {
                        // A future-dated file is only flagged here and not moved, so it stays in
                        // the watched folder.
                        LogBrarito.FicheroIMG.Estado = EstadoFicheroBrarito.ESTADO.ERROR_FECHA;
                    }
                }
                else
                {
                    LogBrarito.FicheroIMG.Estado = EstadoFicheroBrarito.ESTADO.ERROR_TIENDA;
                    NoProcesado(LogBrarito.FicheroIMG, files[i].FullName);
                }
            }
        }

        /// <summary>
        /// Moves a rejected file into a NoProcesados subfolder beside it. Its read and processed
        /// counts are set to zero so nothing shows as imported, and the import process returns to
        /// ESPERANDO.
        /// </summary>
        private void NoProcesado(EstadoFicheroBrarito fichero ,string fileName)
        {            
            fichero.NumRegLeidos = 0;
            fichero.NumRegProcesados = 0;

            FileInfo fileInfo = new FileInfo(fileName);            
            // The new name is the current short date and short time in the current culture with
            // "/" and ":" removed, then "_" and the original name, so C:\in\X.TXT becomes
            // C:\in\NoProcesados\<date><time>_X.TXT. Two rejections of the same name in one minute
            // give the same target.
            string rutaDestino = fileName.Substring(0, fileName.LastIndexOf('\\')) + "\\NoProcesados\\" + DateTime.Now.ToShortDateString().Replace("/", "") +
                DateTime.Now.ToShortTimeString().Replace(":", "") + "_" + fileName.Substring(fileName.LastIndexOf('\\') + 1);

            // Creates the NoProcesados folder on first use.
            DirectoryInfo directory = new DirectoryInfo(rutaDestino.Substring(0, rutaDestino.LastIndexOf('\\')));
            if (!directory.Exists)
                directory.Create();

            // Copy with overwrite followed by Delete acts as a move that replaces any earlier file
            // with the same target name; the whole target path is upper-cased.
            fileInfo.CopyTo(rutaDestino.ToUpper(), true);
            fileInfo.Delete();

            this.EstadoProcesoImportacion = enumEstadoProceso.ESPERANDO;                       
        }

        /// <summary>
        /// Método que cierra la aplicación en el caso de que el fichero control de Beltalix tenga la fila preparada para cerrarla
        /// </summary>
        private void CerrarAplicacionBeltalix(Globales.Cliente CLIENTE_ACTUAL)
        {
            // Applies only outside a start-of-day run and only for the BELTALIX client; the check
            // result is also kept in the cerrarAplicacion field.
            if (!HACER_COMIENZO_DIA && CLIENTE_ACTUAL == Globales.Cliente.BELTALIX)
            {
                cerrarAplicacion = HayCerrarFichero_TratamientoFicheroControlBeltalix();

                // Closing is signalled by throwing an exception whose message is
                // LogApl.userClosed, so nothing after this call in the caller runs.
                if (cerrarAplicacion == true)
                {
                    // Lanzamos una excepción para cerrar el formulario
                    throw new Exception(LogApl.userClosed);
                }
            }
        }

        /// <summary>
        /// Método que activa la variable que indica que se tiene que grabar el fichero control de Beltalix,
        /// en el caso de que este dentro del Comienzo de día y que sea un fichero artículos,     
        /// </summary>
        private void CompruebaSiGrabarFicheroControlBeltalix(Globales.Cliente CLIENTE_ACTUAL, string fileName)
        {
            // Outside a start-of-day run, or for another client, the flag keeps its previous
            // value. Inside one, it is reset for every file and is true only for names starting
            // with "ART" in any case.
            if (HACER_COMIENZO_DIA && CLIENTE_ACTUAL == Globales.Cliente.BELTALIX)
            {
                if (Path.GetFileName(fileName).ToUpper().StartsWith("ART"))
                {
                    ComunicationManager.GrabarFicheroControlBeltalix = true;
                }
                else
                {
                    ComunicationManager.GrabarFicheroControlBeltalix = false;
                }
            }
        }

        /// <summary>
        /// When the design parse found nothing to insert and nothing to delete, the file counts as
        /// integrated: a zero-lines line is reported and logged, the offline scales list is cleared
        /// and the process returns to ESPERANDO. Otherwise nothing changes.
        /// </summary>
        private void SiNoContieneLineasPasarAEsperando(string fileName)
        {
            // Si no tiene líneas para actualizar se da por hecho que se ha integrado el fichero correctamente
            bool contieneLineas = false;

            if (ContieneLineasInsertar || ficheroDiseniosImportacion.ContieneLineasEliminar)
            {
                contieneLineas = true;
            }

            if (!contieneLineas)
            {
                // The "*" in the translated message is replaced by the file name.
                Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("CeroLines").Replace("*", Path.GetFileName(fileName)));
                LogApl.GuardaLog("(RGI-I) El fichero " + Path.GetFileName(fileName) + " contiene 0 líneas");

                // Limpiamos la lista artículos sin conexión               
                if (resulImport.ListaBalanzasSinConexion != null)
                    resulImport.ListaBalanzasSinConexion.Clear();

                this.EstadoProcesoImportacion = enumEstadoProceso.ESPERANDO;
            }
        }

        /// <summary>
        /// Returns to waiting only outside a start-of-day run and only while the state is still
        /// IMPORTANDO; during a start-of-day run the state is left to the sending path.
        /// </summary>
        private void SiNoEnvioModificacionesPasarAEsperando()
        {
            // Si no se envían las modificaciones hacemos el paso de IMPORTANDO a ESPERANDO
            if (!HACER_COMIENZO_DIA && this.estadoProcesoImportacion == enumEstadoProceso.IMPORTANDO)          
                this.PasarAEsperando();           
        }

        /// <summary>
        /// Sets enviadoCorrectamente to true before switching to ESPERANDO through the property
        /// rather than the field.
        /// </summary>
        private void PasarAEsperando()
        {
            enviadoCorrectamente = true;
            // Habilitamos y deshabilitamos las opciones del menú
            this.EstadoProcesoImportacion = enumEstadoProceso.ESPERANDO;
        }

        /// <summary>
        /// Handles the case where no scale is selected. For a manual start of day it reports, logs,
        /// re-enables the menus and clears comienzoDiaManual so the next run is not taken as
        /// manual. For an imported file it reports with the file name and renames the file through
        /// RenombrarFichero with dl. Both paths end in ESPERANDO.
        /// </summary>
        private void MensajeNoComunicar(string fileName, FileConfig dl)
        {
            this.cambiarTextoControl(lblDescripcionEstado, AccesoMensajes.ObtenerTraduccion("noScaleSelected"));

            if (comienzoDiaManual)
            {
                Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("noScaleSelected"));
                LogApl.GuardaLog("(RGI-I) Funcion: MensajeNoComunicar, No hay balanzas seleccionadas");

                this.EstadoProcesoImportacion = enumEstadoProceso.ESPERANDO;
                HabilitarMenus(true);
                comienzoDiaManual = false;
            }
            else
            {
                Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("noScaleSelected") + " " + AccesoMensajes.ObtenerTraduccion("FileName") + ": " + fileName);
                LogApl.GuardaLog("(RGI-I) Funcion: MensajeNoComunicar, No hay balanzas seleccionadas para enviar el fichero: " + fileName);

                this.RenombrarFichero(fileName, dl);
                this.EstadoProcesoImportacion = enumEstadoProceso.ESPERANDO;
            }
        }

        /// <summary>
        /// Método que envía las modificaciones a los grupos de la lista Balanzas
        /// </summary>
        private void EnvioModificacionesListaBalanzas(System.Data.IDbConnection conexion, string sqlListaBalanzas, bool soloModificado, int tipoFicheroImportacion_)
        {
            // Both overloads do nothing unless HACER_COMIENZO_DIA is set; the ping thread is
            // stopped before the scale list is loaded and a send starts.
            if (HACER_COMIENZO_DIA)
            {
                MatarHiloPing();

                #region == Cargamos los datos para el comienzo de día ==

                // A null query keeps the scale list DataManager already holds instead of reloading
                // it; soloModificado is passed on to the load.
                if (sqlListaBalanzas != null)
                {
                    DataManager.CargarBalanzasEnviarModificaciones(conexion, sqlListaBalanzas, soloModificado);
                }

                // The send methods show their invalid-scales message only for a non-empty list, so
                // this label is the only notice when no scale is found.
                if (DataManager.ListaBalanzasEnviarModificaciones.Count == 0)
                    this.cambiarTextoControl(lblDescripcionEstado, AccesoMensajes.ObtenerTraduccion("NoSectionsAsociated"));
                else
                    this.cambiarTextoControl(lblDescripcionEstado, string.Empty);
                #endregion

                // Comprobamos si hay un error en la integración, 
                bool hayErrorProcesarIntegracion = false;
                // Any error collected while processing the design is passed on to the send as
                // hayErrorProcesarIntegracion.
                if (this.ficheroDiseniosImportacion.lstError.Count > 0)
                    hayErrorProcesarIntegracion = true;

                // The type is stored in a field because CanceloEnvioModificaciones reads it to
                // choose what to cancel. A value of 1 sends record files, 2 sends publicity
                // images, and any other value sends the full modifications with colour logos.
                tipoFicheroImportacion = tipoFicheroImportacion_;
                if (tipoFicheroImportacion == 1)
                {
                    // Ahora hay que enviar en modo ftp el csv con los registros     
                    this.EnvioFicherosRegistros(hayErrorProcesarIntegracion);
                }
                else if (tipoFicheroImportacion == 2)
                {
                    // Si es una imagen la tenemos que enviar directamente por ftp
                    // Enviamos las imagenes actualizadas
                    // Cargar la lista de los id_logos a los que enviar los datos
                    this.EnvioImagenesPublicidad(hayErrorProcesarIntegracion);
                }
                else
                {
                    this.EnvioModificaciones(conexion, true, hayErrorProcesarIntegracion);
                }
            }
        }

        /// <summary>
        /// Método que envía las modificaciones a los grupos de la lista Balanzas
        /// </summary>
        private void EnvioModificacionesListaBalanzas(System.Data.IDbConnection conexion, string sqlListaBalanzas, bool soloModificado, int tipoFicheroImportacion_,
            List<Balanza> lstBalanzasSinConexion)
        {
            // Works like the first overload, except that the scales in lstBalanzasSinConexion are
            // merged into the list before sending; that list must not be null, since foreach over
            // null throws.
            if (HACER_COMIENZO_DIA)
            {                
                MatarHiloPing();

                #region == Cargamos los datos para el comienzo de día ==

                if (sqlListaBalanzas != null)
                {                  
                    DataManager.CargarBalanzasEnviarModificaciones(conexion, sqlListaBalanzas, soloModificado);
                }

                // Antes de enviar las modificaciones agregamos a la lista de balanzas, las balanzas sin conexion que nos mandan desde 
                // el comienzo de día, esto lo hacemos para enviar el articulo a todas las balanzas, y las que no tienen conexión se 
                // guardan en el fichero .xml                
                foreach (Balanza balanzaSC in lstBalanzasSinConexion)
                {
                    // A scale counts as present when company, store and master scale ids all
                    // match, and only missing ones are appended. For example, a list holding 1/2/5
                    // with offline scales 1/2/5 and 1/2/6 grows by 1/2/6 only.
                    bool encontradoBalanzaSC = false;

                    foreach (Balanza balanza in DataManager.ListaBalanzasEnviarModificaciones)
                    {
                        if (balanzaSC.IdEmpresa == balanza.IdEmpresa && balanzaSC.IdTienda == balanza.IdTienda && balanzaSC.IdBalanzaMaestra == balanza.IdBalanzaMaestra)
                        {
                            encontradoBalanzaSC = true;
                            break;
                        }
                    }

                    if (!encontradoBalanzaSC)
                        DataManager.ListaBalanzasEnviarModificaciones.Add(balanzaSC);
                }
                // Hasta aqui lo de la balanzas sin conexion
                

                if (DataManager.ListaBalanzasEnviarModificaciones.Count == 0)
                    this.cambiarTextoControl(lblDescripcionEstado, AccesoMensajes.ObtenerTraduccion("NoSectionsAsociated"));
                else
                    this.cambiarTextoControl(lblDescripcionEstado, string.Empty);
                #endregion

                // Comprobamos si hay un error en la integración, 
                bool hayErrorProcesarIntegracion = false;
                if (this.ficheroDiseniosImportacion.lstError.Count > 0)
                    hayErrorProcesarIntegracion = true;

                tipoFicheroImportacion = tipoFicheroImportacion_;
                if (tipoFicheroImportacion == 1)
                {
                    // Ahora hay que enviar en modo ftp el csv con los registros     
                    this.EnvioFicherosRegistros(hayErrorProcesarIntegracion);
                }
                else if (tipoFicheroImportacion == 2)
                {
                    // Si es una imagen la tenemos que enviar directamente por ftp
                    // Enviamos las imagenes actualizadas
                    // Cargar la lista de los id_logos a los que enviar los datos
                    this.EnvioImagenesPublicidad(hayErrorProcesarIntegracion);
                }
                else
                {
                    this.EnvioModificaciones(conexion, true, hayErrorProcesarIntegracion);
                }
            }
        }

        private void MostrarFicheroDetectado(string pathFile, string fileName, FileConfig.TypeDataFile tipoFichero)
        {
            if (!pathFile.StartsWith("ftp://"))
            {
                string accionLog = "(RGI-I) DETECTADO EL FICHERO";
                // The article text is the default. The switch replaces it for every listed type,
                // and its default branch only adds the article suffix to the log text.
                string accion = AccesoMensajes.ObtenerTraduccion("DetectadoFicheroArticulos").ToUpper();
                switch (tipoFichero)
                {
                    case FileConfig.TypeDataFile.REGISTERS:
                        accionLog += " DE REGISTROS";
                        accion = AccesoMensajes.ObtenerTraduccion("DetectadoFicheroRegistros").ToUpper();
                        break;
                    
                    case FileConfig.TypeDataFile.INGREDIENTS:
                        accionLog += " DE INGREDIENTES";
                        accion = AccesoMensajes.ObtenerTraduccion("DetectadoFicheroIngredientes").ToUpper();
                        break;

                    case FileConfig.TypeDataFile.NUTRITIONALS:
                        accionLog += " DE NUTRICIONALES";
                        accion = AccesoMensajes.ObtenerTraduccion("DetectadoFicheroNutricionales").ToUpper();
                        break;

                    case FileConfig.TypeDataFile.EXTRA_INFORMATION:
                        accionLog += " DE INFORMACIÓN EXTRA";
                        accion = AccesoMensajes.ObtenerTraduccion("DetectadoFicheroInformacionExtra").ToUpper();
                        break;

                    case FileConfig.TypeDataFile.TEMPORARYOFFERS:
                        accionLog += " DE OFERTAS TEMPORALES";
                        accion = AccesoMensajes.ObtenerTraduccion("DetectadoFicheroOfertasTemporales").ToUpper();
                        break;

                    case FileConfig.TypeDataFile.IMAGESARTICLE:
                        accionLog = "(RGI-I) DETECTADA LA IMAGEN DE ARTÍCULO";
                        accion = AccesoMensajes.ObtenerTraduccion("DetectadaImagen").ToUpper();
                        break;

                    case FileConfig.TypeDataFile.IMAGESARTICLEADVERT:
                        accionLog = "(RGI-I) DETECTADA LA IMAGEN DE ARTÍCULO DE PUBLICIDAD";
                        accion = AccesoMensajes.ObtenerTraduccion("DetectadaImagenPublicidad").ToUpper();
                        break;

                    case FileConfig.TypeDataFile.IMAGESADVERTISING:
                        accionLog = "(RGI-I) DETECTADA LA IMAGEN DE PUBLICIDAD";
                        accion = AccesoMensajes.ObtenerTraduccion("DetectadaImagenPublicidad").ToUpper();
                        break;

                    case FileConfig.TypeDataFile.IMAGESCS1000:
                        accionLog = "(RGI-I) DETECTADA LA IMAGEN CS1100";
                        accion = AccesoMensajes.ObtenerTraduccion("DetectadaImagenCS1000").ToUpper();
                        break;

                    case FileConfig.TypeDataFile.RMS:
                        accionLog += " RMS";
                        accion = AccesoMensajes.ObtenerTraduccion("DetectadoFicheroRMS").ToUpper();
                        break;
                    
                    case FileConfig.TypeDataFile.TARES:
                        accionLog += " DE TARAS";
                        accion = AccesoMensajes.ObtenerTraduccion("DetectadoFicheroTaras").ToUpper();
                        break;

                    case FileConfig.TypeDataFile.TRACEABILITY:
                        accionLog += " DE TRAZABILIDAD";
                        accion = AccesoMensajes.ObtenerTraduccion("DetectadoFicheroTrazabilidad").ToUpper();
                        break;

                    case FileConfig.TypeDataFile.TRACEABILITY_CLASSES:
                        accionLog += " DE CLASES";
                        accion = AccesoMensajes.ObtenerTraduccion("DetectadoFicheroClases").ToUpper();
                        break;
                        
                    case FileConfig.TypeDataFile.BATCHES:
                        accionLog += " DE LOTES";
                        accion = AccesoMensajes.ObtenerTraduccion("DetectadoFicheroLotes").ToUpper();
                        break;
                        
                    case FileConfig.TypeDataFile.VENDORS:
                        accionLog += " DE VENDEDORES";
                        accion = AccesoMensajes.ObtenerTraduccion("DetectadoFicheroFichasVendedor").ToUpper();
                        break;
                        
                    default:
                        accionLog += " DE ARTICULOS";
                        break;
                }
                
                // The label is first overwritten with 100 spaces so no text from a longer previous
                // name is left before the new text is set.
                string s = new string(' ', 100);
                cambiarTextoControl(lblReadFile , s);             

                #region Modificacion para que el label nos ponga si estamos leyendo, articulos, ingredientes o tara
                // For SABECOP the label also names the kind of file, with ingredient and tare
                // files told apart and every other type shown as articles. Other clients get the
                // plain name and an explicit refresh.
                if (CLIENTE_ACTUAL == Globales.Cliente.SABECOP)
                {
                    if (tipoFichero == FileConfig.TypeDataFile.INGREDIENTS)
                    {
                        cambiarTextoControl(lblReadFile, AccesoMensajes.ObtenerTraduccion("ReadFile") + "(" + AccesoMensajes.ObtenerTraduccion("Ingredientes") + ") : " + Path.GetFileName(fileName)); 
                    }
                    else if(tipoFichero == FileConfig.TypeDataFile.TARES)
                    {
                        cambiarTextoControl(lblReadFile, AccesoMensajes.ObtenerTraduccion("ReadFile") + "(" + AccesoMensajes.ObtenerTraduccion("Taras") + ") : " + Path.GetFileName(fileName)); 
                    }
                    else
                    {
                        cambiarTextoControl(lblReadFile, AccesoMensajes.ObtenerTraduccion("ReadFile") + "(" + AccesoMensajes.ObtenerTraduccion("Articulos") + ") : " + Path.GetFileName(fileName)); 
                    }
                }
                else
                {
                    cambiarTextoControl(lblReadFile, AccesoMensajes.ObtenerTraduccion("ReadFile") + ": " + Path.GetFileName(fileName));
                    RefrescarControl(lblReadFile);
                }
                #endregion

                // Report and log use the name from fileName; pathFile is used only for the ftp
                // check.
                Report.AddLineaReport(accion + ": " + Path.GetFileName(fileName));
                LogApl.GuardaLog(accionLog + ": " + Path.GetFileName(fileName));
            }
        }

        /// <summary>
        /// Comprueba las balanzas que están seleccionadas en el DFS y retorna el sql con el porqué.
        /// Además, pone la variable comunicar a false en caso de no tener seleccionada alguna balanza.
        /// </summary>
        /// <param name="conexion"></param>
        /// <param name="comunicar"></param>
        /// <returns></returns>
        private string CargarBalanzasSeleccionadasDFS(System.Data.IDbConnection conexion, out bool comunicar)
        {
            // Returns a SQL fragment to append to a scale query that aliases the scale table as A,
            // where an empty string means no filter. The filter is built only outside CS_1000
            // mode, with a design loaded whose importSelectedScales is 1, and when the first
            // configuration row has GuardarSeleccionBalanzas equal to 1.
            string query = string.Empty;
            comunicar = true;

            query = string.Empty;

            try
            {
                // Debemos ver si en la configuración en el campo 'GuardarSeleccionBalanzas'
                // No es en modo CS1000 tb. Si esta en CS1000 tiene que saltarse los filtros porque no hay seleccion de balanzas
                if (!CommonClasses.Globales.CS_1000 && this.ficheroDiseniosImportacion != null && this.ficheroDiseniosImportacion.importSelectedScales == 1)
                {
                    // Debemos coger las balanzas seleccionadas del DFS
                    // Comprobamos quien es la ultima configuracion guardada
                    string sql = "Select * FROM dat_configuracion_dfs";
                    DataTable dtConfiguracion = AccesoDatosGenerico.EjecutaQuery(conexion, sql).Tables[0];

                    if (dtConfiguracion.Columns.Contains("GuardarSeleccionBalanzas") && dtConfiguracion.Rows.Count > 0 && Convert.ToInt32(dtConfiguracion.Rows[0]["GuardarSeleccionBalanzas"]) == 1)
                    {
                        // Only scales that are selected, active and not marked with Operacion 'B'
                        // are taken, in id order.
                        sql = "Select * FROM dat_balanza where Balanza_Seleccionada = 1 and Operacion != 'B' and ActivedScale = 1 ORDER BY IdBalanza";
                        DataTable dtBalanzas = AccesoDatosGenerico.EjecutaQuery(conexion, sql).Tables[0];

                        // comunicar becomes false only when selection saving is on but no scale is
                        // selected; in every other case it stays true.
                        if (dtBalanzas.Rows.Count == 0)
                            comunicar = false;
                        else
                        {
                            // Ids 3 and 7 give " AND (A.IdBalanza = 3 OR A.IdBalanza = 7)". Id 0
                            // is skipped, and if every id is 0 the fragment stays empty and
                            // comunicar stays true, so no filter applies.
                            foreach (DataRow row in dtBalanzas.Rows)
                            {
                                int idBalanza = Convert.ToInt32(row["IdBalanza"]);
                                if (idBalanza != 0)
                                {
                                    if (query == string.Empty)
                                        query = " AND (A.IdBalanza = " + idBalanza;
                                    else
                                        query += " OR A.IdBalanza = " + idBalanza;
                                }
                            }
                            if (query != string.Empty)
                                query += ")";
                        }                        
                    }
                }                
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown; the caller gets whatever fragment was built
                // by then.
                LogApl.GuardaLog("Error en CargarBalanzasSeleccionadasDFS " + ex.Message, ex.StackTrace);
            }

            return query;
        }

        /// <summary>
        /// Envia las modificaciones a las balanzas
        /// </summary>
        /// <param name="conexion"></param>
        /// <param name="envioLogosColor"></param>
        private void EnvioModificaciones(System.Data.IDbConnection conexion, bool envioLogosColor, bool hayErrorProcesarIntegracion)
        {
            // Starts the start-of-day send only when the scale list passes
            // ChequearDatosValidosComunicar; its end is reported through
            // Comunicador_ImportacionFinalizado.
            if (this.ChequearDatosValidosComunicar(DataManager.ListaBalanzasEnviarModificaciones))
            {              
                // Scale groups are loaded into DtGrupoArticulos before the send starts.
                DtGrupoArticulos = DataManager.CargarGruposBalanzas(conexion);

                this.enviandoDatos = true;                
                this.cambiarTextoControl(this.lblDescripcionEstado, AccesoMensajes.ObtenerTraduccion("InicioEnvioModificaciones"));
                LogApl.GuardaLog("(RGI-I) INICIO COMIENZO DE DÍA");

                // A new ComunicationManager is created for every send and kept in
                // comunicationImportacion for CanceloEnvioModificaciones. The handler is
                // subscribed before ArrancarComunicacion so the end of the run is not missed.
                this.comunicationImportacion = new ComunicationManager(this.ConexionImportacion);
                this.comunicationImportacion.Comunicador.ComienzoDiaFinalizado += new ComunicacionesBalPC.Comunicador.ComienzoDiaFinalizadoEventHandler(Comunicador_ImportacionFinalizado);
                // A start-of-day send uses no TX file list.
                this.comunicationImportacion.LstFicherosTX = null;
                this.comunicationImportacion.EnvioLogosColor = envioLogosColor;

                LogApl.GuardaLog("(RGI-I) BALANZAS A LAS QUE SE VAN A ENVIAR LAS MODIFICACIONES:");
                LogApl.GuardaLog("(RGI-I) Tienda - Id. balanza - Maestra - IP balanza");

                // Writes one log line per scale, with store, master scale, logical address and IP.
                foreach (Balanza bal in DataManager.ListaBalanzasEnviarModificaciones)
                    LogApl.GuardaLog("(RGI-I)" + bal.IdTienda + " - " + bal.IdBalanzaMaestra + " - " + bal.DireccionLogica + " - " + bal.DirIPBalanza);

                this.comunicationImportacion.ArrancarComunicacion(ComunicacionesBalPC.Comunicador.Operacion.COMIENZO_DIA, DataManager.ListaBalanzasEnviarModificaciones, false, hayErrorProcesarIntegracion);
            }
            else
            {
                // Una vez finalizado el comienzo de día pasamos al estado esperando
                if (DataManager.ListaBalanzasEnviarModificaciones.Count > 0)
                {
                    this.cambiarTextoControl(this.lblDescripcionEstado, AccesoMensajes.ObtenerTraduccion("BalanzasNoValidas"));
                    Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("BalanzasNoValidas"));
                    LogApl.GuardaLog("(RGI-I) Balanzas no válidas");
                }

                HabilitarMenus(true);
                this.EstadoProcesoImportacion = enumEstadoProceso.ESPERANDO;
            }
        }

        /// <summary>
        /// Cancels the transfer started last, chosen by tipoFicheroImportacion as set in
        /// EnvioModificacionesListaBalanzas. It needs comunicationImportacion to have been created
        /// by one of the send methods.
        /// </summary>
        private void CanceloEnvioModificaciones()
        {
            // Mostramos el estado que se canca el envío
            if (tipoFicheroImportacion == 1)
            {
                this.cambiarTextoControl(this.lblDescripcionEstado, AccesoMensajes.ObtenerTraduccion("CancelaEnvioFicheros"));
                Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("CancelaEnvioFicheros"));
                LogApl.GuardaLog("(RGI-I) Cancelo el envío del fichero de registros");
                this.comunicationImportacion.CancelarEnvioFicheroTx();
            }
            else if (tipoFicheroImportacion == 2)
            {
                this.cambiarTextoControl(this.lblDescripcionEstado, AccesoMensajes.ObtenerTraduccion("CancelaEnvioDatos"));
                Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("CancelaEnvioDatos"));
                LogApl.GuardaLog("(RGI-I) Cancelo el envío de datos");
                this.comunicationImportacion.CancelarEnvioDatos();
            }
            else
            {
                this.cambiarTextoControl(this.lblDescripcionEstado, AccesoMensajes.ObtenerTraduccion("CancelaComienzoDia"));
                Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("CancelaComienzoDia"));
                LogApl.GuardaLog("(RGI-I) Cancelo el envío de modificaciones");
                this.comunicationImportacion.CancelarComienzoDia(); 
            }
        }

        /// <summary>
        /// Envia las imagenes de publicidad a las balanzas
        /// </summary>
        private void EnvioImagenesPublicidad(bool hayErrorProcesarIntegracion) 
        {
            // Chequeamos los datos
            if (this.ChequearDatosValidosComunicar(DataManager.ListaBalanzasEnviarModificaciones))
            {               
                // Rows of dtIdLogosPublicidad, which must be loaded beforehand, are copied into a
                // DataRow array that the manager sends as DAT_LOGOS data.
                System.Collections.ArrayList logos = new System.Collections.ArrayList();

                foreach (DataRow dr in dtIdLogosPublicidad.Rows)
                    logos.Add(dr);

                drLogosPublicidad = (DataRow[])logos.ToArray(typeof(DataRow));

                this.enviandoDatos = true;
                this.cambiarTextoControl(this.lblDescripcionEstado, AccesoMensajes.ObtenerTraduccion("InicioEnvioLogos"));
                LogApl.GuardaLog("(RGI-I) INICIO ENVIO DATOS");

                this.comunicationImportacion = new ComunicationManager(this.ConexionImportacion);
                // The end of this send is reported through Comunicador_EnvioDatosFinalizado.
                this.comunicationImportacion.Comunicador.EnvioDatosFinalizado += new ComunicacionesBalPC.Comunicador.EnvioDatosFinalizadoEventHandler(Comunicador_EnvioDatosFinalizado);
                this.comunicationImportacion.LstFicherosTX = null;
                this.comunicationImportacion.Tabla = ComunicacionesBalPC.Comunicador.Tablas.Logos; 
                this.comunicationImportacion.DrDatos = drLogosPublicidad;
                this.comunicationImportacion.ArrancarComunicacion(ComunicacionesBalPC.Comunicador.Operacion.ENVIO_DATOS, DataManager.ListaBalanzasEnviarModificaciones, false, hayErrorProcesarIntegracion);
            }
            else
            {
                // Una vez finalizado el comienzo de día pasamos al estado esperando
                if (DataManager.ListaBalanzasEnviarModificaciones.Count > 0)
                {
                    this.cambiarTextoControl(this.lblDescripcionEstado, AccesoMensajes.ObtenerTraduccion("BalanzasNoValidas"));
                    Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("BalanzasNoValidas"));
                    LogApl.GuardaLog("(RGI-I) Balanzas no válidas");
                }

                HabilitarMenus(true);
                this.EstadoProcesoImportacion = enumEstadoProceso.ESPERANDO;
            }
        }

        /// <summary>
        /// Funcion que envia a las balanzas los ficheros de registros
        /// </summary>
        private void EnvioFicherosRegistros(bool hayErrorProcesarIntegracion)
        {
            // Chequeamos los datos
            if (this.ChequearDatosValidosComunicar(DataManager.ListaBalanzasEnviarModificaciones))
            {
                // Sends each file listed in lstFicherosTx as FILE_TX; the end is reported through
                // Comunicador_EnvioFicherosFinalizado.
                this.enviandoDatos = true;                
                this.cambiarTextoControl(lblDescripcionEstado,AccesoMensajes.ObtenerTraduccion("InicioEnvioFicheroPlano"));
                LogApl.GuardaLog("(RGI-I) INICIO ENVÍO FICHEROS TX");

                this.comunicationImportacion = new ComunicationManager(this.ConexionImportacion);
                this.comunicationImportacion.Comunicador.EnvioFicherosFinalizado += new ComunicacionesBalPC.Comunicador.EnvioFicherosFinalizadoEventHandler(Comunicador_EnvioFicherosFinalizado);
                this.comunicationImportacion.LstFicherosTX = this.lstFicherosTx; // Asignamos la lista que contiene los fichero que queremos enviar
                this.comunicationImportacion.ArrancarComunicacion(ComunicacionesBalPC.Comunicador.Operacion.ENVIO_FICHEROS, DataManager.ListaBalanzasEnviarModificaciones, false, hayErrorProcesarIntegracion);
            }
            else
            {
                if (DataManager.ListaBalanzasEnviarModificaciones.Count > 0)
                {
                    this.cambiarTextoControl(this.lblDescripcionEstado, AccesoMensajes.ObtenerTraduccion("BalanzasNoValidas"));
                    Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("BalanzasNoValidas"));
                    LogApl.GuardaLog("(RGI-I) Balanzas no válidas");
                }

                // Like the other two send methods, this path re-enables the menus and returns
                // the process state to ESPERANDO.
                HabilitarMenus(true);
                this.EstadoProcesoImportacion = enumEstadoProceso.ESPERANDO;
            }
        }

        /// <summary>
        /// Método que retorna el path del fichero recibido por parámetro sin comillas
        /// </summary>
        /// <param name="pathFileXml"></param>
        /// <returns></returns>
        private string ObtenerNombreFichero(string pathFileXml)
        {
            string nombreFicheroEnXml = String.Empty;

            if (pathFileXml.StartsWith("ftp://"))
            {
                string[] campos = pathFileXml.Replace("ftp://", "").Split(';');

                foreach (string campo in campos)
                {
                    // TrimStart with an empty array removes leading white space, so a field
                    // written as " File=" still matches.
                    string cp = campo.TrimStart(new char[] {});

                    if (cp.StartsWith("File="))
                    {
                        nombreFicheroEnXml = cp.Replace("File=", "");
                        break;
                    }
                }
            }
            else
                nombreFicheroEnXml = Path.GetFileName(pathFileXml);

            return nombreFicheroEnXml;
        }
        #endregion === MÉTODOS PRIVADOS === 
    }
}
