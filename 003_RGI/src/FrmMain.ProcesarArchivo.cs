/*
 * Imports one detected data file into the store database, then turns any queued send order into a
 * send to the scales. ProcesarArchivo checks that the file can be opened and sets the import state
 * to IMPORTANDO. It then opens one transaction on ConexionImportacion, builds the SQL filter of
 * target scales and dispatches on TypeDataFile to a reader and a DataManager writer. Most branches
 * commit, rename the file through RenombrarFichero, call EnvioModificacionesListaBalanzas and
 * return the state to ESPERANDO. The MySQL named lock 'semaforo_rgi', tracked by
 * semaforoRgiBloqueado, can be held across several files and is released once
 * HayImportacionesPendientesProcesar reports none left.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.IO;
using System.Globalization;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using GeneralIntegration;
using ComunicacionesBalPC;
using ComunicacionesBalPC.ComunicacionesL;
using static ComunicacionesBalPC.Comunicador;
using CommonClasses;
using System.ServiceProcess;
using BackupConfig;
using System.Linq;


using System.Data.SqlClient;
using System.Data.Common;
using System.Data.OleDb;
using ComunicacionesL = ComunicacionesBalPC.ComunicacionesL;
using TypeDataFile = GeneralIntegration.FileConfig.TypeDataFile;
using Ingrediente = GeneralIntegration.FileConfig.Ingrediente;
using Tara = GeneralIntegration.FileConfig.Tara;
namespace RGI
{
    public partial class FrmMain : System.Windows.Forms.Form
    {
        #region cod_funciones
        /// <summary>
        /// Importa el fichero que le pasamos por parametros
        /// </summary>
        /// <param name="pathFile">la ruta de donde se encuentra el fichero que ha de importar</param>
        /// <param name="nombreImportacion">El nombre de la importacion que realiza</param>
        private void ProcesarArchivo(string pathFile, string fileName, string nombreImportacion, TypeDataFile tipoFichero, FileConfig dl)
        {
            // endProcess starts true and is only ever set to true in this method. In practice,
            // whether the marker file is written in the finally block depends only on
            // HACER_COMIENZO_DIA and on no imports being pending.
            bool endProcess = true;
            // dia, mes and ano are shared by the three branches that read a date from the file
            // name. They start at 0 so that date digits that fail to parse leave a zero, and the
            // later "ano > 0 && mes > 0 && dia > 0" test then rejects the file.
            int dia = 0;
            int mes = 0;
            int ano = 0;

            // Outside the allowed hours the whole import block is skipped. The pending-order check
            // at the end of the method still runs on every call.
            if (enMargenHorario) //Si no está en operativa seguimos leyendo
            {
                bool isContinue = true;
                // Image files skip the open test and keep isContinue true. For any other named
                // file, isContinue becomes true only if the test below opens the file without an
                // exception.
                if ((!String.IsNullOrEmpty(fileName)) &&
                    (!EsFicheroImagen(tipoFichero)))
                {
                    isContinue = false;
                    #region CheckOpenedFile
                    try
                    {
                        // The reader is opened and closed at once and nothing is read; the call
                        // only tests whether the file can be opened. If another process still
                        // holds it with an exclusive share, the constructor throws and the empty
                        // catch swallows it. isContinue then stays false and the file is left for
                        // a later call.
                        StreamReader sr = new StreamReader(fileName, System.Text.Encoding.GetEncoding(Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage));
                        sr.Close();
                        sr.Dispose();
                        isContinue = true;
                    }
                    catch { }
                    #endregion
                }
                // When the open test failed, nothing is imported and the method goes straight on
                // to the pending-order check.
                if (isContinue)
                {
                    // Two guards apply here. While EstadoProcesoImportacion is IMPORTANDO, a
                    // second call does not start another import on top of the running one. The
                    // file must also still exist, because an earlier call may already have renamed
                    // it.
                    if ((estadoProcesoImportacion != enumEstadoProceso.IMPORTANDO) &&
                        (!string.IsNullOrEmpty(fileName) && (File.Exists(fileName))))
                    {
                        // The transaction is declared outside the try so that the catch can roll
                        // it back. Branches that commit without starting another transaction set
                        // it to null, so the catch never calls Rollback on a finished ADO.NET
                        // transaction, which would throw InvalidOperationException and hide the
                        // first error.
                        IDbTransaction transaction = null;
                        try
                        {
                            #region CheckFiles
                            // The import runs only if ficheroDiseniosImportacion has an import
                            // layout for this folder path. Otherwise the file is left untouched
                            // and no state changes.
                            if (ficheroDiseniosImportacion.ExisteFichero(pathFile))
                            {
                                endProcess = true;
                                #region Ordenes

                                // When either setting is 1 and the order table exists, the pending
                                // ENVIO_MODIFICACIONES order and its scale rows are deleted before
                                // the import. Any send this import triggers then starts from an
                                // empty order table.
                                if (RGI_WATCHER == 1 || START_SENDING == 1)
                                {
                                    //Comprobamos si existen ordenes en la tabla y las borramos de la tabla para generar el sql que luego nos mandaran los disparadores
                                    if (GeneralIntegration.FuncionesComunes.ExisteTabla(AccesoDatosGenerico.Connection, "sys_ordenes_rgi"))
                                    {
                                        //Borrar todas las órdenes hasta que la base de datos lo contemple en CS1000
                                        RGIComs.Server.BorrarOrden(RGIComs.Accion.ENVIO_MODIFICACIONES, AccesoDatosGenerico.Connection);
                                        RGIComs.Server.BorrarBalanzas(RGIComs.Accion.ENVIO_MODIFICACIONES, AccesoDatosGenerico.Connection);
                                    }
                                }
                                #endregion
                                // The state is set to IMPORTANDO before any reading so that the
                                // re-entry guard above holds for the whole file. Each branch below
                                // returns it to ESPERANDO, either directly or through
                                // PasarAEsperando, SiNoContieneLineasPasarAEsperando or
                                // SiNoEnvioModificacionesPasarAEsperando.
                                EstadoProcesoImportacion = enumEstadoProceso.IMPORTANDO;
                                // For this client a basic file is reclassified from its own
                                // content by the client-specific detector. The switch below then
                                // dispatches on the refined type, so such a file can reach the
                                // ingredient or retained-tare branches instead of the items
                                // branch.
                                if (CLIENTE_ACTUAL == CommonClasses.Globales.Cliente.TORMELIA && tipoFichero == TypeDataFile.ARTICLES)
                                {
                                    //Si el cliente es Tormelia solo trabajamos con ficheros ART tipo Basico
                                    tipoFichero = DeterminarTipoFicheroTormelia(fileName);
                                }
                                // Image files are shown one by one inside their processing loops
                                // further down, so only non-image files are announced here.
                                if (!EsFicheroImagen(tipoFichero))
                                {
                                    MostrarFicheroDetectado(pathFile, fileName, tipoFichero);
                                }


                                #region Process
                                // RMS files are handled entirely by TratarFicheroRMS. No
                                // transaction is opened, no rename is done here and no send is
                                // started before the state returns to ESPERANDO.
                                if (tipoFichero == TypeDataFile.RMS)
                                {
                                    TratarFicheroRMS(fileName);

                                    EstadoProcesoImportacion = enumEstadoProceso.ESPERANDO;
                                }
                                else if ((CLIENTE_ACTUAL == CommonClasses.Globales.Cliente.BELTALIX) && (Path.GetFileName(fileName).ToLower().Equals("_articus.dat")))//Si es un fichero de beltalix, _ARTICUS.DAT
                                {
                                    // This client's _articus.dat file is adapted in place and
                                    // renamed, with no transaction and no send to the scales.
                                    AdaptarFicheroBeltalix(fileName);
                                    RenombrarFichero(fileName, dl);
                                    EstadoProcesoImportacion = enumEstadoProceso.ESPERANDO;
                                }
                                else
                                {
                                    cambiarTextoControl(lblDescripcionEstado, AccesoMensajes.ObtenerTraduccion("Importing"));
                                    // bCargaBalanza stays true unless
                                    // CargarBalanzasSeleccionadasDFS clears it. With
                                    // Globales.CS_1000 set, or for types outside the list below,
                                    // it is always true.
                                    bool bCargaBalanza = true;
                                    // One transaction covers all the database work for this file.
                                    // It is opened before the scale list is imported because
                                    // ImportarListaBalanzasFichero already writes through it.
                                    transaction = ConexionImportacion.BeginTransaction();
                                    // The scale filter is reset for every file so that the
                                    // previous file's selection cannot leak into this file's
                                    // inserts and sends.
                                    sqlListaBalanzasSeleccionadasDFS = string.Empty;
                                    if (!CommonClasses.Globales.CS_1000)
                                    {
                                        switch (tipoFichero)
                                        {
                                            case (TypeDataFile.ARTICLES):
                                            case (TypeDataFile.TEMPORARYOFFERS):
                                            case (TypeDataFile.RVC):
                                            case (TypeDataFile.IMAGES):
                                            case (TypeDataFile.FicheroLogos):
                                            case (TypeDataFile.NUTRITIONALS):
                                            case (TypeDataFile.TRACEABILITY_CLASSES):
                                            case (TypeDataFile.VENDORS):
                                                // A scale list embedded in the file takes
                                                // precedence. Only when that import returns an empty
                                                // string is the stored selection loaded through
                                                // CargarBalanzasSeleccionadasDFS, which also decides
                                                // through bCargaBalanza whether the import may go
                                                // on.
                                                sqlListaBalanzasSeleccionadasDFS = ImportarListaBalanzasFichero(this.ConexionImportacion, transaction, fileName);
                                                if (sqlListaBalanzasSeleccionadasDFS == String.Empty)//Si el fichero no contiene lista de balanzas generamos una lista vacía
                                                    sqlListaBalanzasSeleccionadasDFS = CargarBalanzasSeleccionadasDFS(this.ConexionImportacion, out bCargaBalanza);
                                                break;
                                            default:
                                                break;
                                        }//fin switch
                                    }
                                    if (bCargaBalanza)
                                    {
                                        // dtInsertImport is cleared so that rows gathered for a
                                        // previous file are not reported again for this one.
                                        dtInsertImport = null;
                                        switch (tipoFichero)
                                        {
                                            case (TypeDataFile.ARTICLES):
                                                // The file name and full path are kept in fields.
                                                // The later call Result.FicheroLecturaIntegracion
                                                // reads the path back through
                                                // PathCompletoFicheroIntegracion, and
                                                // Result.TipoFichero tags the results file as an
                                                // items import.
                                                nombreFicheroIntegracion = System.IO.Path.GetFileName(fileName);
                                                pathCompletoFicheroIntegracion = fileName;

                                                Result.TipoFichero = Result.TIPO_FICHERO.ITEMS;

                                                // This sets a static flag in ComienzoDeDia. It stays
                                                // set after this file until that class clears it, so
                                                // it also affects later sends.
                                                if (HACER_COMIENZO_DIA && CLIENTE_ACTUAL == CommonClasses.Globales.Cliente.Briravia && CommonClasses.Globales.CS_1000) //Si es comienzo de día marcamos la instrucción para regenerar las plantillas si la balanza tiene la característica en el C1000(Tipo no tradi)
                                                    ComunicacionesBalPC.ComunicacionesL.ComienzoDeDia.CrearOrdenRegeneracionPlantilla = true;

                                                // Both flags are recomputed for every basic file, so
                                                // a value set by an earlier file never carries over.
                                                // The flag for names containing "talretia" is passed
                                                // straight into InsertarArticulos below.
                                                if (CLIENTE_ACTUAL == CommonClasses.Globales.Cliente.BRARITO && System.IO.Path.GetFileName(fileName).ToLower().Contains("talretia"))
                                                    esFicheroTalretia = true;
                                                else
                                                    esFicheroTalretia = false;

                                                if (CLIENTE_ACTUAL == CommonClasses.Globales.Cliente.ZALRENO && System.IO.Path.GetFileName(fileName).ToUpper().StartsWith("S"))
                                                    esFicheroIngredientesZalreno = true;
                                                else
                                                    esFicheroIngredientesZalreno = false;


                                                // These four lists are filled only by the
                                                // client-specific ART reader. For every other client
                                                // they stay empty, and only ContieneLineasInsertar
                                                // and ContieneLineasEliminar decide whether anything
                                                // is written.
                                                List<Ingrediente> lstAsociacionIngredienteAdicionales = new List<Ingrediente>();
                                                List<Ingrediente> lstAsociacionIngredientePreguntas = new List<Ingrediente>();
                                                List<Tara> lstTaraAlmacen = new List<Tara>();
                                                List<Tara> lstTaraUVPeso = new List<Tara>();

                                                if (CLIENTE_ACTUAL == CommonClasses.Globales.Cliente.TORMELIA)
                                                    LeerFicheroArtTormelia(pathFile, fileName, tipoFichero, nombreImportacion, lstAsociacionIngredienteAdicionales, lstAsociacionIngredientePreguntas, lstTaraAlmacen, lstTaraUVPeso);
                                                else
                                                    LeerFichero(pathFile, fileName, tipoFichero, nombreImportacion);

                                                // The file counts as having data when it has lines
                                                // to insert, lines to delete, or any of the four ART
                                                // lists has entries. Only then is the named lock
                                                // taken and the writers called.
                                                if (ContieneLineasInsertar
                                                    || this.ficheroDiseniosImportacion.ContieneLineasEliminar
                                                    || lstAsociacionIngredienteAdicionales.Count > 0 || lstAsociacionIngredientePreguntas.Count > 0 //Ficheros ART Tormelia
                                                    || lstTaraAlmacen.Count > 0 || lstTaraUVPeso.Count > 0 //Ficheros ART Tormelia
                                                    )
                                                {
                                                    // The lock is taken only once per batch. While
                                                    // semaforoRgiBloqueado is true, later files reuse
                                                    // the lock already held instead of asking for it
                                                    // again.
                                                    if (semaforoRgiBloqueado == false)
                                                    {
                                                        int result;
                                                        // MySQL GET_LOCK waits up to 2 seconds. It returns 1
                                                        // when the lock is granted, and anything else leaves
                                                        // result different from 1. The import then continues
                                                        // without the lock and without setting the flag, so
                                                        // nothing is released afterwards.
                                                        int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(ConexionImportacion, "select get_lock('semaforo_rgi', 2)")), out result);
                                                        if (result == 1)
                                                        {
                                                            semaforoRgiBloqueado = true;
                                                            LogApl.GuardaLog("(RGI-I) Bloqueo el semáforo rgi");
                                                        }
                                                    }

                                                    // The first writer call sends an "ING..." file down
                                                    // the ingredient path of InsertarArticulos. Every
                                                    // other basic file uses its own detected type. Both
                                                    // get the same scale filter and the flag for names
                                                    // containing "talretia".
                                                    if (CLIENTE_ACTUAL == CommonClasses.Globales.Cliente.Ixrelix && System.IO.Path.GetFileName(fileName).ToUpper().StartsWith("ING")) // si el nombre del fichero comienza por Ing
                                                        DataManager.InsertarArticulos(ConexionImportacion, transaction, this.ficheroDiseniosImportacion, this, TypeDataFile.INGREDIENTS, sqlListaBalanzasSeleccionadasDFS, esFicheroTalretia);// Uso el Ingrediente para que coma el array con el sql del balanzas
                                                    else
                                                        DataManager.InsertarArticulos(ConexionImportacion, transaction, this.ficheroDiseniosImportacion, this, tipoFichero, sqlListaBalanzasSeleccionadasDFS, esFicheroTalretia);

                                                    // After the items, the ART lists are applied.
                                                    // Ingredient lists update ingredients, then article
                                                    // associations and nutritional-question
                                                    // associations. Tare lists update tares and then
                                                    // article associations. All of this runs in the same
                                                    // transaction.
                                                    if (CLIENTE_ACTUAL == CommonClasses.Globales.Cliente.TORMELIA)
                                                    {//Para ficheros ART tormelia actualizamos los ingredientes y los detalles de artículo
                                                        if (lstAsociacionIngredienteAdicionales.Count > 0 || lstAsociacionIngredientePreguntas.Count > 0)
                                                        {
                                                            DataManagerTormelia.ActualizarIngredienteTormelia(ConexionImportacion, transaction, lstAsociacionIngredienteAdicionales, lstAsociacionIngredientePreguntas, this, this.ficheroDiseniosImportacion);
                                                            DataManager.CargarAsociacionesArticulo(ConexionImportacion, transaction, sqlListaBalanzasSeleccionadasDFS, this.ficheroDiseniosImportacion);
                                                            DataManagerTormelia.CargarAsociacionesPreguntasNutricionales(ConexionImportacion, transaction, sqlListaBalanzasSeleccionadasDFS, this.ficheroDiseniosImportacion);
                                                        }
                                                        if (lstTaraAlmacen.Count > 0 || lstTaraUVPeso.Count > 0)
                                                        {
                                                            DataManagerTormelia.ActualizarTarasTormelia(ConexionImportacion, transaction, lstTaraAlmacen, lstTaraUVPeso, this, this.ficheroDiseniosImportacion);
                                                            DataManager.CargarAsociacionesArticulo(ConexionImportacion, transaction, sqlListaBalanzasSeleccionadasDFS, this.ficheroDiseniosImportacion);
                                                        }
                                                    }
                                                    // The commit comes before the rename, so a file is
                                                    // marked as processed only after its data is stored.
                                                    // An exception before this line rolls everything
                                                    // back and leaves the file in place.
                                                    transaction.Commit();
                                                    transaction = null;
                                                    this.RenombrarFichero(fileName, dl);
                                                    // While more files are waiting, the lock stays held
                                                    // and no send is started; PasarAEsperando only
                                                    // changes the state. The lock release, the control
                                                    // file, the results file and the send to the scales
                                                    // happen once, for the last file of the batch.
                                                    if (!HayImportacionesPendientesProcesar())
                                                    {
                                                        if (semaforoRgiBloqueado)
                                                        {
                                                            semaforoRgiBloqueado = false;
                                                            AccesoDatosGenerico.EjecutaScalar(ConexionImportacion, "select release_lock('semaforo_rgi')");
                                                            LogApl.GuardaLog("(RGI-I) Semáforo rgi liberado");
                                                        }

                                                        // Whether the client's control file is written is
                                                        // decided inside
                                                        // CompruebaSiGrabarFicheroControlBeltalix from
                                                        // CLIENTE_ACTUAL and the file name, after the import
                                                        // has been committed.
                                                        CompruebaSiGrabarFicheroControlBeltalix(CLIENTE_ACTUAL, fileName);

                                                        // With TIPO_FICHERO_RESULTADOS_BD at 1, the errors
                                                        // and warnings gathered by the layout reader are
                                                        // written to the results file for this integration
                                                        // file. Any other value skips that file.
                                                        if (TIPO_FICHERO_RESULTADOS_BD == 1)
                                                        {
                                                            Result.FicheroLecturaIntegracion(ficheroDiseniosImportacion.lstError, ficheroDiseniosImportacion.lstWarning, PathCompletoFicheroIntegracion);
                                                        }

                                                        this.RenombrarFichero(fileName, dl);

                                                        // The send uses the general connection, not
                                                        // ConexionImportacion, and is limited by this file's
                                                        // scale filter. An empty filter passes no
                                                        // restriction to EnvioModificacionesListaBalanzas.
                                                        EnvioModificacionesListaBalanzas(AccesoDatosGenerico.Connection, sqlListaBalanzasSeleccionadasDFS, true, 0);

                                                    }
                                                    else
                                                    {
                                                        //si no lanzamos una señal de envio para sacar por pantalla que todavia siguen existiendo ficheros en la carpeta
                                                        this.PasarAEsperando();
                                                    }
                                                }
                                                else
                                                {//Como el fichero no contiene articulos damos por hecho que no hay que enviar nada, por ello ponemos directamente en modo operativa.
                                                    // With nothing to insert or delete, no send is
                                                    // needed. Results are still written when enabled,
                                                    // the file is renamed and the empty transaction is
                                                    // committed and set to null so the catch will not
                                                    // roll it back.
                                                    if (TIPO_FICHERO_RESULTADOS_BD == 1)
                                                    {
                                                        Result.FicheroLecturaIntegracion(ficheroDiseniosImportacion.lstError, ficheroDiseniosImportacion.lstWarning, PathCompletoFicheroIntegracion);
                                                    }
                                                    this.RenombrarFichero(fileName, dl);
                                                    transaction.Commit();
                                                    transaction = null;
                                                    this.PasarAEsperando();
                                                }

                                                // For this client, an ART file with no ingredient or
                                                // tare entries also goes through
                                                // SiNoContieneLineasPasarAEsperando. That helper
                                                // decides from the file whether the state goes back
                                                // to waiting.
                                                if ((CLIENTE_ACTUAL == CommonClasses.Globales.Cliente.TORMELIA)
                                                    && (lstAsociacionIngredienteAdicionales.Count == 0 && lstAsociacionIngredientePreguntas.Count == 0
                                                    && lstTaraAlmacen.Count == 0 && lstTaraUVPeso.Count == 0))
                                                    this.SiNoContieneLineasPasarAEsperando(fileName);

                                                // The two calls below run for every basic file,
                                                // whichever path it took. CerrarAplicacionBeltalix
                                                // decides from CLIENTE_ACTUAL whether to close, and
                                                // the last call returns to waiting if no send is
                                                // running.
                                                CerrarAplicacionBeltalix(CLIENTE_ACTUAL);
                                                this.SiNoEnvioModificacionesPasarAEsperando();
                                                break;

                                            case (TypeDataFile.INGREDIENTS):
                                                if (CLIENTE_ACTUAL == CommonClasses.Globales.Cliente.TORMELIA)
                                                {//Cargamos los ingredientes del fichero
                                                    // LeerFicheroIngTormelia fills these two lists and
                                                    // updates the in-memory ingredient and instruction
                                                    // tables as it reads. The file is renamed straight
                                                    // afterwards, whether or not anything was read.
                                                    List<Ingrediente> lstAdicionalesIngrediente = new List<Ingrediente>();
                                                    List<Ingrediente> lstIngredientePreguntas = new List<Ingrediente>();
                                                    //Al leerlo actualizamos los hastable de las ingredientes txt3 y pn3 y de las instrucciones
                                                    LeerFicheroIngTormelia(fileName, lstAdicionalesIngrediente, lstIngredientePreguntas);
                                                    this.RenombrarFichero(fileName, dl);
                                                    // When either list has entries, the ingredients are
                                                    // updated, followed by the article and
                                                    // nutritional-question associations. Once the
                                                    // transaction is committed, the changes are sent to
                                                    // the scales in the current filter.
                                                    if (lstAdicionalesIngrediente.Count > 0 || lstIngredientePreguntas.Count > 0)
                                                    {//Ingrediente con información adicional
                                                        DataManagerTormelia.ActualizarIngredienteTormelia(ConexionImportacion, transaction, lstAdicionalesIngrediente, lstIngredientePreguntas, this, this.ficheroDiseniosImportacion);
                                                        DataManager.CargarAsociacionesArticulo(ConexionImportacion, transaction, sqlListaBalanzasSeleccionadasDFS, this.ficheroDiseniosImportacion);
                                                        DataManagerTormelia.CargarAsociacionesPreguntasNutricionales(ConexionImportacion, transaction, sqlListaBalanzasSeleccionadasDFS, this.ficheroDiseniosImportacion);

                                                        transaction.Commit();
                                                        transaction = null;
                                                        //Ingredientes nuevos para las balanzas a las que están asociadas
                                                        EnvioModificacionesListaBalanzas(AccesoDatosGenerico.Connection, sqlListaBalanzasSeleccionadasDFS, true, 0);
                                                    }
                                                    else
                                                    {
                                                        // The report line comes from the "CeroLines"
                                                        // message, with "*" replaced by the bare file name.
                                                        // The unconnected-scales list is cleared so that a
                                                        // stale list from an earlier send is not shown with
                                                        // this result.
                                                        CommonClasses.Report.AddLineaReport(CommonClasses.AccesoMensajes.ObtenerTraduccion("CeroLines").Replace("*", System.IO.Path.GetFileName(fileName)));
                                                        LogApl.GuardaLog("(RGI-I) El fichero " + System.IO.Path.GetFileName(fileName) + " contiene 0 líneas");
                                                        if (resulImport.ListaBalanzasSinConexion != null)
                                                            resulImport.ListaBalanzasSinConexion.Clear();
                                                        EstadoProcesoImportacion = enumEstadoProceso.ESPERANDO;
                                                    }
                                                }
                                                else
                                                {
                                                    // For other clients, an ingredient file goes through
                                                    // the generic layout reader. Delete-only content
                                                    // still counts as a successful read, but
                                                    // ActualizarIngrediente runs only when there are
                                                    // lines to insert, and it receives
                                                    // lstDeleteForInsert.
                                                    LeerFichero(pathFile, fileName, tipoFichero, nombreImportacion);

                                                    bool bOKLectura = false;
                                                    if (ContieneLineasInsertar
                                                        || this.ficheroDiseniosImportacion.ContieneLineasEliminar)
                                                    {
                                                        bOKLectura = true;
                                                        if (ContieneLineasInsertar)
                                                        {
                                                            DataManager.ActualizarIngrediente(ConexionImportacion, transaction, this.ficheroDiseniosImportacion.lstDeleteForInsert, this);
                                                            transaction.Commit();
                                                            transaction = null;
                                                        }
                                                    }
                                                    // The rename happens whatever the read produced, so
                                                    // an ingredient file is never read twice. A
                                                    // zero-lines report is added only when there was
                                                    // nothing to insert or delete.
                                                    this.RenombrarFichero(fileName, dl);
                                                    if (!bOKLectura)
                                                    {
                                                        CommonClasses.Report.AddLineaReport(CommonClasses.AccesoMensajes.ObtenerTraduccion("CeroLines").Replace("*", System.IO.Path.GetFileName(fileName)));
                                                        LogApl.GuardaLog("(RGI-I) El fichero " + System.IO.Path.GetFileName(fileName) + " contiene 0 líneas");
                                                    }
                                                    this.PasarAEsperando();
                                                }
                                                break;
                                            case (TypeDataFile.Ingrediente_Variable):
                                                LeerFichero(pathFile, fileName, tipoFichero, nombreImportacion);

                                                bool bOKLectura2 = false;
                                                if (ContieneLineasInsertar
                                                    || this.ficheroDiseniosImportacion.ContieneLineasEliminar)
                                                {
                                                    bOKLectura2 = true;
                                                    if (ContieneLineasInsertar)
                                                    {
                                                        // The nutritional values are committed first.
                                                        // CompletarNutricionales then runs in a new
                                                        // transaction on the same connection, so it sees the
                                                        // committed rows. A failure in it rolls back only
                                                        // this second step, because transaction now refers
                                                        // to the new one.
                                                        DataManager.ActualizarNutricionales(ConexionImportacion, transaction, this.ficheroDiseniosImportacion.lstDeleteForInsert, this);
                                                        transaction.Commit();

                                                        transaction = ConexionImportacion.BeginTransaction();



                                                        DataManager.CompletarNutricionales(ConexionImportacion, transaction, this.ficheroDiseniosImportacion, this);
                                                        transaction.Commit();
                                                        transaction = null;

                                                    }
                                                }
                                                this.RenombrarFichero(fileName, dl);
                                                if (!bOKLectura2)
                                                {
                                                    CommonClasses.Report.AddLineaReport(CommonClasses.AccesoMensajes.ObtenerTraduccion("CeroLines").Replace("*", System.IO.Path.GetFileName(fileName)));
                                                    LogApl.GuardaLog("(RGI-I) El fichero " + System.IO.Path.GetFileName(fileName) + " contiene 0 líneas");
                                                }
                                                this.PasarAEsperando();
                                                break;
                                            // All three extra-information types share this code.
                                            // Only the target table changes: dat_infor_extra by
                                            // default, dat_infor_forn for the supplier type and
                                            // dat_infor_conserva for the storage-rule type. Each
                                            // is written by ActualizarInformacionExtra from
                                            // lstDeleteForInsert.
                                            case (TypeDataFile.EXTRA_INFORMATION)://Informacion extra Articulos
                                            case (TypeDataFile.PROVIDER_INFORMATION)://Informacion extra Fornecedores
                                            case (TypeDataFile.CONSERVA_INFORMATION)://Informacion extra Normas de conservacion
                                                LeerFichero(pathFile, fileName, tipoFichero, nombreImportacion);

                                                bool bOKLectura3 = false;
                                                if (ContieneLineasInsertar
                                                    || this.ficheroDiseniosImportacion.ContieneLineasEliminar)
                                                {
                                                    bOKLectura3 = true;
                                                    if (ContieneLineasInsertar)
                                                    {
                                                        string Tabla = "dat_infor_extra";//Por defecto informacion extra articulos
                                                        if (tipoFichero == TypeDataFile.PROVIDER_INFORMATION)
                                                            Tabla = "dat_infor_forn";
                                                        else if (tipoFichero == TypeDataFile.CONSERVA_INFORMATION)
                                                            Tabla = "dat_infor_conserva";

                                                        DataManager.ActualizarInformacionExtra(ConexionImportacion, transaction, this.ficheroDiseniosImportacion.lstDeleteForInsert, this, Tabla);
                                                        transaction.Commit();
                                                        transaction = null;
                                                    }
                                                }
                                                this.RenombrarFichero(fileName, dl);
                                                if (!bOKLectura3)
                                                {
                                                    CommonClasses.Report.AddLineaReport(CommonClasses.AccesoMensajes.ObtenerTraduccion("CeroLines").Replace("*", System.IO.Path.GetFileName(fileName)));
                                                    LogApl.GuardaLog("(RGI-I) El fichero " + System.IO.Path.GetFileName(fileName) + " contiene 0 líneas");
                                                }
                                                this.PasarAEsperando();
                                                break;
                                            case (TypeDataFile.TEMPORARYOFFERS):
                                                LeerFichero(pathFile, fileName, tipoFichero, nombreImportacion);
                                                // The offers file is renamed before its rows are
                                                // written. An exception in InsertarOfertasTemporales
                                                // rolls back the data, but the file has already left
                                                // the import folder under its old name.
                                                this.RenombrarFichero(fileName, dl);
                                                if (ContieneLineasInsertar
                                                    || this.ficheroDiseniosImportacion.ContieneLineasEliminar)
                                                {
                                                    // Offers are written, committed and sent to the
                                                    // selected scales. With nothing to write, the
                                                    // transaction is committed empty and set to null,
                                                    // and SiNoContieneLineasPasarAEsperando then decides
                                                    // from the file whether to return to waiting.
                                                    DataManager.InsertarOfertasTemporales(ConexionImportacion, transaction, this.ficheroDiseniosImportacion, this, tipoFichero, sqlListaBalanzasSeleccionadasDFS);
                                                    transaction.Commit();
                                                    transaction = null;

                                                    EnvioModificacionesListaBalanzas(AccesoDatosGenerico.Connection, sqlListaBalanzasSeleccionadasDFS, true, 0);
                                                }
                                                else
                                                {
                                                    transaction.Commit();
                                                    transaction = null;
                                                }
                                                this.SiNoContieneLineasPasarAEsperando(fileName);
                                                break;
                                            case (TypeDataFile.RVC)://CS100 Ficheros RVC
                                                // The transaction opened above holds nothing yet for
                                                // this type. It is committed only while its
                                                // connection is still open, and then set to null.
                                                if (transaction.Connection.State == ConnectionState.Open)
                                                    transaction.Commit();
                                                transaction = null;

                                                // With Globales.CS_1000 off, the file is not read or
                                                // renamed here. Its path is stored as the only entry
                                                // of lstFicherosTx and dl is kept in dlProcessed,
                                                // and both are handed over through these fields to
                                                // the send started below.
                                                if (!CommonClasses.Globales.CS_1000)
                                                {
                                                    if (lstFicherosTx == null)
                                                        lstFicherosTx = new List<string>();
                                                    else
                                                        lstFicherosTx.Clear();
                                                    lstFicherosTx.Add(fileName);
                                                    dlProcessed = dl;

                                                    // registersByMaster at 1 in the layout sets the
                                                    // static ComunicationManager.EnviarPorMaestra flag
                                                    // before the send. Nothing here clears it again.
                                                    if (this.ficheroDiseniosImportacion.registersByMaster == 1)
                                                    {
                                                        ComunicationManager.EnviarPorMaestra = true;
                                                    }

                                                    EnvioModificacionesListaBalanzas(oConexionImportacion, sqlListaBalanzasSeleccionadasDFS, false, 1); //LECTURA DE FICHEROS TX
                                                }
                                                else//CS1000
                                                {
                                                        // With Globales.CS_1000 on, the file is parsed into
                                                        // the database by Registers in a new transaction
                                                        // opened on the import connection, using a user
                                                        // culture and a fixed list of record marks.
                                                        transaction = ConexionImportacion.BeginTransaction();
                                                        var tx = new Registers(oConexionImportacion);
                                                    System.Globalization.CultureInfo ci = GeneralIntegration.FuncionesComunes.ObtenerCulturaIdiomaUsuario(62);
                                                    string marcas = "L2;L3;L4;X4;X5;Z0;22;33;X1;KB;KE;BZ;AP";
                                                    // esKBBorrado is cleared before parsing because
                                                    // TratarFicheroDatos receives this form and can set
                                                    // it while reading. The template-regeneration order
                                                    // is raised only when the parse left it false, and
                                                    // only for that client.
                                                    esKBBorrado = false;
                                                    tx.TratarFicheroDatos(ci, fileName, marcas, this);
                                                    // The parser's error list replaces the layout's
                                                    // error list, so later result files report this
                                                    // file's parse errors.
                                                    this.ficheroDiseniosImportacion.lstError = tx.lstError;
                                                    if ((CLIENTE_ACTUAL == CommonClasses.Globales.Cliente.Briravia && CommonClasses.Globales.CS_1000) && esKBBorrado==false)
                                                    {
                                                        ComunicacionesBalPC.ComunicacionesL.ComienzoDeDia.CrearOrdenRegeneracionPlantilla = true;
                                                    }
                                                    // Article associations are built from the parsed
                                                    // data before the commit. The rename follows the
                                                    // commit, so a parse or association failure leaves
                                                    // the file where it is.
                                                    DataManager.AsociarArticulosCS1100(oConexionImportacion, transaction, this);


                                                    if (transaction.Connection.State == ConnectionState.Open)
                                                        transaction.Commit();
                                                    transaction = null;


                                                    this.RenombrarFichero(fileName, dl);

                                                    EnvioModificacionesListaBalanzas(AccesoDatosGenerico.Connection, sqlListaBalanzasSeleccionadasDFS, true, 0);
                                                    SiNoEnvioModificacionesPasarAEsperando();
                                                }
                                                break;
                                            case (TypeDataFile.IMAGES):
                                            case (TypeDataFile.FicheroLogos):
                                            case (TypeDataFile.NUTRITIONALS):
                                            case (TypeDataFile.IMAGESCS1000):
                                                // With Globales.CS_1000 off, image, logo and
                                                // nutritional-selection files are handled one at a
                                                // time. The shared transaction is committed empty
                                                // and set to null first, because each image is
                                                // stored by ProcesarImagen.
                                                if (!CommonClasses.Globales.CS_1000 && tipoFichero != TypeDataFile.IMAGESCS1000)
                                                {
                                                    transaction.Commit();
                                                    transaction = null;

                                                    // The loop keeps going while CargarImagenesOrdenadas
                                                    // returns another file name from pathFile. Each
                                                    // iteration shows, processes and renames one file,
                                                    // and an empty string ends the loop.
                                                    while (fileName != String.Empty)
                                                    {
                                                        try
                                                        {
                                                            MostrarFicheroDetectado(pathFile, fileName, tipoFichero);
                                                            // Application.DoEvents lets the form repaint and
                                                            // handle input between images, since the whole loop
                                                            // runs on the calling thread.
                                                            Application.DoEvents();
                                                            ProcesarImagen(fileName, dl, sqlListaBalanzasSeleccionadasDFS); //PROICESAR IMAGEN
                                                            this.RenombrarFichero(fileName, dl);
                                                            if (cerrarAplicacion == true)
                                                            {
                                                                throw new Exception(LogApl.userClosed);
                                                            }
                                                        }
                                                        catch (Exception x)
                                                        {
                                                            // Only an exception whose message equals
                                                            // LogApl.memoryError moves the image aside with
                                                            // MoverImagenError. Any other failure only shows the
                                                            // "LeidaImagenErronea" text, and the loop goes on to
                                                            // the next image.
                                                            if (x.Message.Equals(LogApl.memoryError))
                                                            {
                                                                MoverImagenError(fileName, dl);
                                                            }
                                                            cambiarTextoControl(lblFichero, AccesoMensajes.ObtenerTraduccion("LeidaImagenErronea"));
                                                        }
                                                        //Vamos cargando las imagenes ordenadas por numero y seguimos leyendo
                                                        fileName = this.CargarImagenesOrdenadas(pathFile);
                                                        if (fileName == String.Empty)
                                                        {
                                                            // After the last file of a nutritional-selection
                                                            // batch, the logo ids gathered in
                                                            // sqlIdLogosPublicidad select rows from
                                                            // dat_logos_publicidad into dtIdLogosPublicidad. The
                                                            // id string is then cleared and a send is started
                                                            // with that table ready.
                                                            if (tipoFichero == TypeDataFile.NUTRITIONALS)
                                                            {
                                                                if (!string.IsNullOrEmpty(sqlIdLogosPublicidad))
                                                                {
                                                                    this.dtIdLogosPublicidad = null;
                                                                    // The query is limited to IdEmpresa 1 and to the OR
                                                                    // condition built from the gathered ids, which is
                                                                    // wrapped in brackets so that it combines correctly
                                                                    // with the preceding AND.
                                                                    string sql = "select * from dat_logos_publicidad WHERE IdEmpresa = 1 AND ";
                                                                    if (sqlIdLogosPublicidad != string.Empty)
                                                                    {
                                                                        sql += "(" + sqlIdLogosPublicidad + ")";
                                                                    }
                                                                    dtIdLogosPublicidad = AccesoDatosGenerico.EjecutaQuery(ConexionImportacion, sql).Tables[0];
                                                                    sqlIdLogosPublicidad = string.Empty;

                                                                    EnvioModificacionesListaBalanzas(ConexionImportacion, sqlListaBalanzasSeleccionadasDFS, false, 2);
                                                                }
                                                                else if (estadoProcesoImportacion == enumEstadoProceso.IMPORTANDO)
                                                                {
                                                                    this.PasarAEsperando();
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // For image and logo batches the send starts right
                                                                // after the last file, with the same scale filter.
                                                                // SiNoEnvioModificacionesPasarAEsperando then
                                                                // returns to waiting if no send is running.
                                                                EnvioModificacionesListaBalanzas(ConexionImportacion, sqlListaBalanzasSeleccionadasDFS, false, 0);
                                                            }
                                                            SiNoEnvioModificacionesPasarAEsperando();
                                                        }
                                                    }//Fin While
                                                }
                                                else if (tipoFichero == TypeDataFile.IMAGESCS1000)
                                                {//Cargar ficheros de imagenes para balanzas CS1000
                                                    #region FicheroImagenes
                                                    // nConLog counts the image files read in this batch,
                                                    // and imageError collects the keys returned by
                                                    // ProcesarImagenCS1000 for every file. Both are used
                                                    // in the log summary below.
                                                    int nConLog = 0;
                                                    Result.TipoFichero = Result.TIPO_FICHERO.IMAGES;
                                                    Hashtable imageError = new Hashtable();
                                                    while (fileName != String.Empty)
                                                    {
                                                        MostrarFicheroDetectado(pathFile, fileName, TypeDataFile.IMAGESCS1000);

                                                        Hashtable hashImgProccesed = new Hashtable();
                                                        // Every file is written through the same
                                                        // transaction, so the whole batch is committed only
                                                        // once, after the loop. An exception in any file
                                                        // rolls back all the images stored so far.
                                                        Hashtable hashTempImg = ProcesarImagenCS1000(ConexionImportacion, transaction, fileName, dl);
                                                        nConLog++;
                                                        // Hashtable.Add throws ArgumentException when a key
                                                        // is already present. A key returned for two files
                                                        // of the same batch therefore ends the batch in the
                                                        // outer catch.
                                                        foreach (object key in hashTempImg.Keys)
                                                        {
                                                            imageError.Add(key, false);
                                                        }

                                                        this.RenombrarFichero(fileName, dl);

                                                        // Once the folder has no more images and this
                                                        // installation is the master scale identity, orders
                                                        // to regenerate the templates are inserted within
                                                        // the same transaction.
                                                        fileName = this.CargarImagenesOrdenadas(pathFile);
                                                        if (fileName == String.Empty && DataManager.IdentidadBalanzaMaestra())
                                                        {
                                                            DataManager.InsertarOrdenesRegenerarPlantillas(oConexionImportacion, transaction);
                                                        }
                                                        LogApl.GuardaLog("(RGI-I) Imagen procesada");

                                                        // When the user asks to close, the images stored so
                                                        // far are committed before
                                                        // CierreControladoAplicacion runs.
                                                        if (cerrarAplicacion == true)
                                                        {
                                                            transaction.Commit();
                                                            CierreControladoAplicacion(true);
                                                        }
                                                        Thread.Sleep(1);
                                                        Application.DoEvents();
                                                    }



                                                    transaction.Commit();
                                                    transaction = null;
                                                    LogApl.GuardaLog("(RGI-I) Imagenes procesadas");
                                                    // When transactions are to be sent, any running send
                                                    // is first started and waited for.
                                                    // envioImagenesPendiente is raised while that
                                                    // happens, and only then are the file transactions
                                                    // for the images sent.
                                                    if (ENVIAR_TRANSACCIONES && CLIENTE_ACTUAL != CommonClasses.Globales.Cliente.BRARITO)//ENVIO LOGOS CS1000
                                                    {
                                                        //Primero esperamos a que termin de enviar lo que le queda
                                                        envioImagenesPendiente = true;
                                                        EnvioModificacionesListaBalanzas(AccesoDatosGenerico.Connection, string.Empty, true, 0);

                                                        // This loop waits for the send to finish and keeps
                                                        // the form responsive with Application.DoEvents. It
                                                        // ends only when enviandoDatos becomes false.
                                                        while (enviandoDatos)
                                                        {
                                                            Thread.Sleep(1);
                                                            Application.DoEvents();
                                                        }
                                                        envioImagenesPendiente = false;

                                                        LogApl.GuardaLog("(RGI-I) Se procede al envio de transacciones");
                                                        cambiarTextoControl(lblEnviados, AccesoMensajes.ObtenerTraduccion("InicioEnvioLogos"));
                                                        RefrescarControl(lblEnviados);
                                                        comunicationImportacion = new ComunicationManager(ConexionImportacion);
                                                        Hashtable hashComu = comunicationImportacion.Comunicador.EnviarTransaccionesDeFicheros();
                                                        LogApl.GuardaLog("(RGI-I) Transacciones enviadas");
                                                        cambiarTextoControl(lblEnviados, AccesoMensajes.ObtenerTraduccion("ImagenesEnviadas"));
                                                        RefrescarControl(lblEnviados);

                                                        // The result format depends on
                                                        // TIPO_FICHERO_RESULTADOS: 1 and 2 select the two
                                                        // communication result files. Any other value
                                                        // matches imageError against the send results in
                                                        // TratarResultadosEnvioImagenes.
                                                        if (TIPO_FICHERO_RESULTADOS == 1)
                                                        {
                                                            Result.FicheroComunicacionBalanzas(this.resulImport);
                                                        }
                                                        else if (TIPO_FICHERO_RESULTADOS == 2)
                                                        {
                                                            Result.FicheroComunicacionBalanzas2(this.resulImport);
                                                        }
                                                        else
                                                        {
                                                            Result.TratarResultadosEnvioImagenes(imageError, hashComu);
                                                        }
                                                        this.MostrarResultadosComunicacion(Operacion.COMIENZO_DIA, false);
                                                    }
                                                    else if (ENVIAR_TRANSACCIONES && CLIENTE_ACTUAL == CommonClasses.Globales.Cliente.BRARITO)
                                                    {
                                                        LogApl.GuardaLog("(RGI-I) Se procede al envio de transacciones");
                                                        cambiarTextoControl(lblEnviados, AccesoMensajes.ObtenerTraduccion("InicioEnvioLogos"));
                                                        RefrescarControl(lblEnviados);
                                                        comunicationImportacion = new ComunicationManager(ConexionImportacion);
                                                        Hashtable hashComu = comunicationImportacion.Comunicador.EnviarTransaccionesDeFicheros();

                                                        bool cError = false;

                                                        List<string> lstIDHashOk = new List<string>();
                                                        LogApl.GuardaLog("(RGI-I) RESULTADO ENVIO IMÁGENES");
                                                        // Each result key is split on '*' and the first part
                                                        // is the id. lstIDHashOk makes sure each id is
                                                        // logged once, using the first key seen for it. A
                                                        // value reading "false" in any letter case logs KO
                                                        // and raises cError.
                                                        foreach (object key in hashComu.Keys)
                                                        {
                                                            string[] split = Convert.ToString(key).Split(new Char[] { '*' }, StringSplitOptions.RemoveEmptyEntries);
                                                            if (!lstIDHashOk.Contains(split[0]))
                                                            {
                                                                lstIDHashOk.Add(split[0]);
                                                                string enviado = "OK";
                                                                string result = Convert.ToString(hashComu[key]);
                                                                if ("false".Equals(result.ToString().ToLower()))
                                                                {
                                                                    enviado = "KO"; cError = true;
                                                                }
                                                                LogApl.GuardaLog("(RGI-I) " + split[0] + "->" + enviado);
                                                            }
                                                        }
                                                        if (cError)
                                                        {
                                                            cambiarTextoControl(lblEnviados, AccesoMensajes.ObtenerTraduccion("ImagenesEnviadas") + " - " + AccesoMensajes.ObtenerTraduccion("ScalesNoConnection"));
                                                        }
                                                        else
                                                        {
                                                            cambiarTextoControl(lblEnviados, AccesoMensajes.ObtenerTraduccion("ImagenesEnviadas"));
                                                        }
                                                        RefrescarControl(lblEnviados);

                                                        // When TEC or GPO files were processed in this run,
                                                        // the image entry of the store log is filled.
                                                        // Example: 5 files read with 2 keys in imageError
                                                        // gives NumRegLeidos 5 and NumRegProcesados 3.
                                                        if (procesadoTEC || procesadoGPO)
                                                        {
                                                            // Si se han procesado fichers de brarito ponemos a true la variable procesadoIMG y mostramos el número de imagenes procesadas
                                                            this.procesadoIMG = true;
                                                            LogBrarito.FicheroIMG.NumRegLeidos = nConLog;
                                                            LogBrarito.FicheroIMG.NumRegProcesados = nConLog - imageError.Count;
                                                            this.CrearLogBrarito(LogBrarito.FicheroIMG);

                                                            // The appended condition " AND BalanzaTradicional =
                                                            // 0" limits this send to non-traditional scales. The
                                                            // wait loop holds the method until it finishes, and
                                                            // only then is hayImagenesBrarito cleared.
                                                            EnvioModificacionesListaBalanzas(AccesoDatosGenerico.Connection, " AND BalanzaTradicional = 0", false, 0);
                                                            while (enviandoDatos)
                                                            {
                                                                Thread.Sleep(1);
                                                                Application.DoEvents();
                                                            }
                                                            hayImagenesBrarito = false;
                                                        }
                                                    }
                                                    this.EstadoProcesoImportacion = enumEstadoProceso.ESPERANDO;
                                                    #endregion
                                                }
                                                break;
                                            case ((TypeDataFile.FicheroRetenidaTormelia)):
                                                //Cargamos los txt2 del fichero
                                                List<Tara> lstRetenidaAlmacen = new List<Tara>();
                                                List<Tara> lstRetenidaUnidentico = new List<Tara>();
                                                //Al leerlo actualizamos los hastable de las taras txt2 tormelia 
                                                LeerFicheroTarasTormelia(fileName, lstRetenidaAlmacen, lstRetenidaUnidentico);
                                                this.RenombrarFichero(fileName, dl);
                                                // With entries, the tares are updated, the article
                                                // associations are rebuilt, the transaction is
                                                // committed and the changes are sent to the scales
                                                // in the current filter. With none, a zero-lines
                                                // report is added and the state returns to waiting.
                                                if (lstRetenidaAlmacen.Count > 0 || lstRetenidaUnidentico.Count > 0)
                                                {
                                                    DataManagerTormelia.ActualizarTarasTormelia(ConexionImportacion, transaction, lstRetenidaAlmacen, lstRetenidaUnidentico, this, this.ficheroDiseniosImportacion);
                                                    DataManager.CargarAsociacionesArticulo(ConexionImportacion, transaction, sqlListaBalanzasSeleccionadasDFS, this.ficheroDiseniosImportacion);

                                                    transaction.Commit();
                                                    transaction = null;
                                                    //Taras nuevas para las balanzas a las que están asociadas
                                                    EnvioModificacionesListaBalanzas(AccesoDatosGenerico.Connection, sqlListaBalanzasSeleccionadasDFS, true, 0);
                                                }
                                                else
                                                {
                                                    CommonClasses.Report.AddLineaReport(CommonClasses.AccesoMensajes.ObtenerTraduccion("CeroLines").Replace("*", System.IO.Path.GetFileName(fileName)));
                                                    LogApl.GuardaLog("(RGI-I) El fichero " + System.IO.Path.GetFileName(fileName) + " contiene 0 líneas");
                                                    if (resulImport.ListaBalanzasSinConexion != null)
                                                        resulImport.ListaBalanzasSinConexion.Clear();
                                                    EstadoProcesoImportacion = enumEstadoProceso.ESPERANDO;
                                                }
                                                break;
                                            case (TypeDataFile.USERS)://LECTURA DE FICHEROS USUARIO
                                                nombreFicheroIntegracion = System.IO.Path.GetFileName(fileName);
                                                pathCompletoFicheroIntegracion = fileName;
                                                // User files are tagged as a TEMPLATES import for
                                                // the results output. LeerFicheroUsuarios fills
                                                // lstUsuarios, which ActualizarUsuariosBalanzas then
                                                // writes when it has entries.
                                                Result.TipoFichero = Result.TIPO_FICHERO.TEMPLATES;

                                                LeerFicheroUsuarios(fileName);

                                                this.RenombrarFichero(fileName, dl);
                                                if (lstUsuarios.Count > 0)
                                                {
                                                    DataManager.ActualizarUsuariosBalanzas(ConexionImportacion, transaction, lstUsuarios);

                                                    transaction.Commit();
                                                    transaction = null;
                                                    EnvioModificacionesListaBalanzas(AccesoDatosGenerico.Connection, sqlListaBalanzasSeleccionadasDFS, true, 0);
                                                }
                                                else
                                                {
                                                    CommonClasses.Report.AddLineaReport(CommonClasses.AccesoMensajes.ObtenerTraduccion("CeroLines").Replace("*", System.IO.Path.GetFileName(fileName)));
                                                    LogApl.GuardaLog("(RGI-I) El fichero " + System.IO.Path.GetFileName(fileName) + " contiene 0 líneas");
                                                    if (resulImport.ListaBalanzasSinConexion != null)
                                                        resulImport.ListaBalanzasSinConexion.Clear();
                                                    EstadoProcesoImportacion = enumEstadoProceso.ESPERANDO;
                                                }
                                                break;

                                            case (TypeDataFile.FicheroBrarito)://LECTURA DE FICHEROS INTEGRACION BRARITO
                                                string nombreFichero;
                                                // The bare name is taken after the last backslash.
                                                // Characters 3 to 6 must equal the store code, and
                                                // characters 12 to 17 are read as two-digit year,
                                                // month and day, with "20" put in front of the year.
                                                nombreFichero = fileName.Substring(fileName.LastIndexOf('\\') + 1);

                                                DateTime dttemp;
                                                dttemp = new DateTime();

                                                if (nombreFichero.Substring(3, 4).Equals(LogBrarito.CodTienda))//Comprobar si el fichero es de la tienda del cliente
                                                {
                                                    try
                                                    {
                                                        // A name shorter than 18 characters makes Substring
                                                        // throw ArgumentOutOfRangeException. So does new
                                                        // DateTime when a part failed to parse and stayed 0.
                                                        // Either way dttemp keeps its default value and the
                                                        // file is marked with a date error.
                                                        int.TryParse("20" + nombreFichero.Substring(12, 2), out ano);
                                                        int.TryParse(nombreFichero.Substring(14, 2), out mes);
                                                        int.TryParse(nombreFichero.Substring(16, 2), out dia);
                                                        dttemp = new DateTime(ano, mes, dia);
                                                    }
                                                    catch (ArgumentOutOfRangeException)
                                                    {
                                                        LogBrarito.FicheroTEC.Estado = EstadoFicheroBrarito.ESTADO.ERROR_FECHA;
                                                        NoProcesado(LogBrarito.FicheroTEC, fileName);
                                                    }
                                                    DateTime dt = dttemp.Date;
                                                    // The file is accepted only when its date is today
                                                    // or earlier and all three parts are in range. A
                                                    // zero year, month or day always fails here, so a
                                                    // file rejected by the catch above stays rejected.
                                                    if (dt.CompareTo(DateTime.Now.Date) <= 0 && ano > 0 && dia <= 31 && mes <= 12 && dia > 0 && mes > 0) //Comprobar si el fichero es de un día anterior a hoy
                                                    {
                                                        // Paths are stored in lower case and the test also
                                                        // uses lower case, so the same file seen again under
                                                        // different casing is queued only once. A file
                                                        // already queued keeps its earlier state.
                                                        if (!this.lstFicherosIntegrarBrarito.Contains(fileName.ToLower()))
                                                        {
                                                            this.lstFicherosIntegrarBrarito.Add(fileName.ToLower());
                                                            LogBrarito.FicheroTEC.Estado = EstadoFicheroBrarito.ESTADO.OK;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        LogBrarito.FicheroTEC.Estado = EstadoFicheroBrarito.ESTADO.ERROR_FECHA;
                                                    }
                                                }
                                                else
                                                {
                                                    LogBrarito.FicheroTEC.Estado = EstadoFicheroBrarito.ESTADO.ERROR_TIENDA;
                                                    NoProcesado(LogBrarito.FicheroTEC, fileName);
                                                }
                                                // This branch only queues the file in
                                                // lstFicherosIntegrarBrarito, or records why it was
                                                // rejected. It is not renamed here, and the state
                                                // returns to waiting right away.
                                                this.EstadoProcesoImportacion = enumEstadoProceso.ESPERANDO;
                                                break;
                                            // This header file follows the same name and date
                                            // rules as the file type above, but its result goes to
                                            // the GPO entry of the store log instead of the TEC
                                            // entry.
                                            case (TypeDataFile.FicheroBraritoCabecera)://LECTURA DE FICHEROS INTEGRACION BRARITO
                                                string nombreFicheroC;
                                                nombreFicheroC = fileName.Substring(fileName.LastIndexOf('\\') + 1);
                                                DateTime dttempC;
                                                dttempC = new DateTime();

                                                if (nombreFicheroC.Substring(3, 4).Equals(LogBrarito.CodTienda))//Comprobar si el fichero es de la tienda del cliente
                                                {
                                                    try
                                                    {
                                                        int.TryParse("20" + nombreFicheroC.Substring(12, 2), out ano);
                                                        int.TryParse(nombreFicheroC.Substring(14, 2), out mes);
                                                        int.TryParse(nombreFicheroC.Substring(16, 2), out dia);
                                                        dttempC = new DateTime(ano, mes, dia);
                                                    }
                                                    catch (ArgumentOutOfRangeException)
                                                    {
                                                        LogBrarito.FicheroGPO.Estado = EstadoFicheroBrarito.ESTADO.ERROR_FECHA;
                                                        NoProcesado(LogBrarito.FicheroGPO, fileName);
                                                    }

                                                    DateTime dtC = dttempC.Date;
                                                    if (dtC.CompareTo(DateTime.Now.Date) <= 0 && ano > 0 && dia <= 31 && mes <= 12 && dia > 0 && mes > 0) //Comprobar si el fichero es de un día anterior a hoy
                                                    {
                                                        if (!this.lstFicherosIntegrarBrarito.Contains(fileName.ToLower()))
                                                        {
                                                            this.lstFicherosIntegrarBrarito.Add(fileName.ToLower());
                                                            LogBrarito.FicheroGPO.Estado = EstadoFicheroBrarito.ESTADO.OK;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        LogBrarito.FicheroGPO.Estado = EstadoFicheroBrarito.ESTADO.ERROR_FECHA;
                                                    }
                                                }
                                                else
                                                {
                                                    LogBrarito.FicheroGPO.Estado = EstadoFicheroBrarito.ESTADO.ERROR_TIENDA;
                                                    NoProcesado(LogBrarito.FicheroGPO, fileName);
                                                }
                                                this.EstadoProcesoImportacion = enumEstadoProceso.ESPERANDO;
                                                break;
                                            case (TypeDataFile.CONTROL_LOG)://LECTURA DE FICHEROS CONTROL LESCAN
                                                // The control file needs nothing from the shared
                                                // transaction, so it is committed empty first.
                                                // ComprobarTiendaFechaIMG is then run on the folder
                                                // that holds the control file.
                                                transaction.Commit();
                                                transaction = null;
                                                this.ComprobarTiendaFechaIMG(fileName.Substring(0, fileName.LastIndexOf('\\')));
                                                nombreFichero = fileName.Substring(fileName.LastIndexOf('\\') + 1);

                                                DateTime dttempCRT;
                                                dttempCRT = new DateTime();

                                                // The control file name is checked with the same
                                                // store-code and date positions as the data files. A
                                                // control file from another store is passed to
                                                // NoProcesado with the CRT log entry.
                                                if (nombreFichero.Substring(3, 4).Equals(LogBrarito.CodTienda))//Comprobar si el fichero es de la tienda del cliente
                                                {
                                                    try
                                                    {
                                                        int.TryParse("20" + nombreFichero.Substring(12, 2), out ano);
                                                        int.TryParse(nombreFichero.Substring(14, 2), out mes);
                                                        int.TryParse(nombreFichero.Substring(16, 2), out dia);
                                                        dttempCRT = new DateTime(ano, mes, dia);
                                                    }
                                                    catch (ArgumentOutOfRangeException)
                                                    {
                                                        NoProcesado(LogBrarito.FicheroCRT, fileName);
                                                    }
                                                    DateTime dtCRT = dttempCRT.Date;
                                                    if (dtCRT.CompareTo(DateTime.Now.Date) <= 0 && ano > 0 && dia <= 31 && mes <= 12 && dia > 0 && mes > 0) //Comprobar si el fichero es de un día anterior a hoy
                                                    {
                                                        if (!this.lstFicherosCRT.Contains(fileName))
                                                        {
                                                            this.lstFicherosCRT.Add(fileName.ToLower());
                                                            // After queuing this control file, the method pauses
                                                            // two seconds and then lists every CRT* file in the
                                                            // same folder. Further files are added to the list
                                                            // only when more than one is found.
                                                            Thread.Sleep(2000);
                                                            DirectoryInfo di;
                                                            di = new DirectoryInfo(fileName.Substring(0, fileName.LastIndexOf('\\')));
                                                            if (di.GetFiles("CRT*.*").Length > 1)
                                                            {
                                                                FileInfo[] myFile = di.GetFiles("CRT*.*");

                                                                for (int i = 0; i < myFile.Length; i++)
                                                                {
                                                                    // Each candidate is queued when its name date parses
                                                                    // to a day that is today or earlier and its
                                                                    // lower-case path is not already queued.
                                                                    // OrdenarListaCRT is then applied to the list before
                                                                    // any file is read.
                                                                    nombreFichero = myFile[i].FullName.Substring(fileName.LastIndexOf('\\') + 1);
                                                                    try
                                                                    {
                                                                        int.TryParse("20" + nombreFichero.Substring(12, 2), out ano);
                                                                        int.TryParse(nombreFichero.Substring(14, 2), out mes);
                                                                        int.TryParse(nombreFichero.Substring(16, 2), out dia);
                                                                        dttempCRT = new DateTime(ano, mes, dia);
                                                                    }
                                                                    catch (ArgumentOutOfRangeException)
                                                                    {
                                                                        NoProcesado(LogBrarito.FicheroCRT, fileName);
                                                                    }
                                                                    if (!this.lstFicherosCRT.Contains(myFile[i].FullName.ToLower()))
                                                                    {
                                                                        dtCRT = dttempCRT.Date;
                                                                        if (dtCRT.CompareTo(DateTime.Now.Date) <= 0 && ano > 0 && dia > 0 && mes > 0) //Comprobar si el fichero es de un día anterior a hoy
                                                                        {
                                                                            this.lstFicherosCRT.Add(myFile[i].FullName.ToLower());
                                                                        }
                                                                    }
                                                                }
                                                                this.OrdenarListaCRT();
                                                            }
                                                        }

                                                        if (this.lstFicherosCRT.Count > 0)
                                                        {
                                                            // Each queued control file is read and renamed only
                                                            // while no image batch is pending. NombreCRT takes
                                                            // the upper-case name after the folder part, and the
                                                            // file is renamed under its upper-case path.
                                                            for (int i = 0; i < this.lstFicherosCRT.Count; i++)
                                                            {
                                                                if (!this.hayImagenesBrarito)
                                                                {
                                                                    LogBrarito.NombreCRT = this.lstFicherosCRT[i].ToUpper().Substring(fileName.LastIndexOf('\\') + 1);
                                                                    this.LeerFicheroControlBrarito(lstFicherosCRT[i], dl);
                                                                    this.RenombrarFichero(lstFicherosCRT[i].ToUpper(), dl);
                                                                }
                                                                // When TEC or GPO data was processed and no images
                                                                // are pending, the changes go to non-traditional
                                                                // scales. The continue skips the error-log write for
                                                                // that control file. The wait runs only when
                                                                // HACER_COMIENZO_DIA is set.
                                                                if (procesadoGPO || procesadoTEC)
                                                                {
                                                                    if (!hayImagenesBrarito)
                                                                    {
                                                                        EnvioModificacionesListaBalanzas(AccesoDatosGenerico.Connection, " AND BalanzaTradicional = 0", false, 0);
                                                                        while (enviandoDatos && HACER_COMIENZO_DIA)
                                                                        {
                                                                            Thread.Sleep(1);
                                                                            Application.DoEvents();
                                                                        }
                                                                        continue;
                                                                    }
                                                                }
                                                                // When no TEC, GPO or image work was done for this
                                                                // control file, the store log is written with the
                                                                // error lines gathered in LstLineasErrorBrarito.
                                                                if (!procesadoGPO && !procesadoTEC && !hayImagenesBrarito)
                                                                {
                                                                    LogBrarito.GrabarFichero(LstLineasErrorBrarito);
                                                                }

                                                            }

                                                            // The queue is emptied after the pass, so the next
                                                            // control file starts a fresh scan of the folder.
                                                            this.lstFicherosCRT.Clear();
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    NoProcesado(LogBrarito.FicheroCRT, fileName);
                                                }
                                                this.EstadoProcesoImportacion = enumEstadoProceso.ESPERANDO;
                                                break;
                                            case TypeDataFile.TRACEABILITY://Fichero de informacion de trazabilidad
                                                // Traceability files have their own reader. When
                                                // there is anything to insert or delete, the named
                                                // lock is requested here unless semaforoRgiBloqueado
                                                // shows it already held.
                                                LeerFicheroTrazabilidad(pathFile, fileName, tipoFichero, nombreImportacion);

                                                if (ContieneLineasInsertar
                                                    || this.ficheroDiseniosImportacion.ContieneLineasEliminar)
                                                {
                                                    int result = 0;
                                                    if (semaforoRgiBloqueado == false)
                                                        int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(ConexionImportacion, "select get_lock('semaforo_rgi', 2)")), out result);
                                                    if (result == 1)
                                                    {
                                                        semaforoRgiBloqueado = true;
                                                        LogApl.GuardaLog("(RGI-I) Bloqueo el semáforo rgi");
                                                    }
                                                    // InsertarLote_Multilote writes the lot data. The
                                                    // lock is released straight after the commit, and
                                                    // only then is the file renamed and sent to the
                                                    // selected scales.
                                                    DataManager.InsertarLote_Multilote(ConexionImportacion, transaction, this.ficheroDiseniosImportacion, this);
                                                    transaction.Commit();
                                                    transaction = null;

                                                    if (semaforoRgiBloqueado)
                                                    {
                                                        semaforoRgiBloqueado = false;
                                                        AccesoDatosGenerico.EjecutaScalar(ConexionImportacion, "select release_lock('semaforo_rgi')");
                                                        LogApl.GuardaLog("(RGI-I) Semáforo rgi liberado");
                                                    }

                                                    this.RenombrarFichero(fileName, dl);
                                                    EnvioModificacionesListaBalanzas(AccesoDatosGenerico.Connection, sqlListaBalanzasSeleccionadasDFS, true, 0);
                                                }
                                                else
                                                {
                                                    this.RenombrarFichero(fileName, dl);
                                                    transaction.Commit();
                                                    transaction = null;
                                                }
                                                this.SiNoEnvioModificacionesPasarAEsperando();
                                                break;
                                            case TypeDataFile.TRACEABILITY_CLASSES://<DIN_TraManejoClases>
                                                LeerFichero(pathFile, fileName, tipoFichero, nombreImportacion);

                                                // Here, and in the lot and salesperson branches
                                                // below, the file is renamed before its data is
                                                // written. A failed insert rolls back the data, but
                                                // the file is already renamed.
                                                this.RenombrarFichero(fileName, dl);
                                                if (ContieneLineasInsertar
                                                    || this.ficheroDiseniosImportacion.ContieneLineasEliminar)
                                                {
                                                    // Traceability classes are written and committed,
                                                    // then sent to the scales in the current filter. An
                                                    // empty file only commits the transaction and clears
                                                    // it to null.
                                                    DataManager.InsertarTrazabilidadClases(ConexionImportacion, transaction, this.ficheroDiseniosImportacion, this, tipoFichero, sqlListaBalanzasSeleccionadasDFS);
                                                    transaction.Commit();
                                                    transaction = null;

                                                    EnvioModificacionesListaBalanzas(AccesoDatosGenerico.Connection, sqlListaBalanzasSeleccionadasDFS, true, 0);
                                                }
                                                else
                                                {
                                                    transaction.Commit();
                                                    transaction = null;
                                                }
                                                this.SiNoContieneLineasPasarAEsperando(fileName);
                                                break;

                                            case TypeDataFile.BATCHES://Fichero Multilote
                                                LeerFichero(pathFile, fileName, tipoFichero, nombreImportacion);

                                                this.RenombrarFichero(fileName, dl);
                                                if (ContieneLineasInsertar
                                                    || this.ficheroDiseniosImportacion.ContieneLineasEliminar)
                                                {
                                                    // Lots follow the same order as the branch above:
                                                    // read, rename, write through InsertarLotes, commit,
                                                    // send. SiNoContieneLineasPasarAEsperando then
                                                    // decides from the file whether to return to
                                                    // waiting.
                                                    DataManager.InsertarLotes(ConexionImportacion, transaction, this.ficheroDiseniosImportacion, this, tipoFichero, sqlListaBalanzasSeleccionadasDFS);
                                                    transaction.Commit();
                                                    transaction = null;

                                                    EnvioModificacionesListaBalanzas(AccesoDatosGenerico.Connection, sqlListaBalanzasSeleccionadasDFS, true, 0);
                                                }
                                                else
                                                {
                                                    transaction.Commit();
                                                    transaction = null;
                                                }
                                                this.SiNoContieneLineasPasarAEsperando(fileName);
                                                break;
                                            case TypeDataFile.VENDORS://Fichero Vendedors
                                                LeerFichero(pathFile, fileName, tipoFichero, nombreImportacion);

                                                this.RenombrarFichero(fileName, dl);
                                                if (ContieneLineasInsertar
                                                    || this.ficheroDiseniosImportacion.ContieneLineasEliminar)
                                                {
                                                    // Salespeople follow the same order, written through
                                                    // InsertarVendedores. This type is also one of those
                                                    // that build the scale filter from the file itself.
                                                    DataManager.InsertarVendedores(ConexionImportacion, transaction, this.ficheroDiseniosImportacion, this, tipoFichero, sqlListaBalanzasSeleccionadasDFS);
                                                    transaction.Commit();
                                                    transaction = null;

                                                    EnvioModificacionesListaBalanzas(AccesoDatosGenerico.Connection, sqlListaBalanzasSeleccionadasDFS, true, 0);
                                                }
                                                else
                                                {
                                                    transaction.Commit();
                                                    transaction = null;
                                                }
                                                this.SiNoContieneLineasPasarAEsperando(fileName);
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        // When no scale selection could be loaded,
                                        // MensajeNoComunicar is called and nothing is written. The
                                        // transaction opened for this file is committed empty
                                        // below.
                                        MensajeNoComunicar(fileName, dl);
                                    }
                                }
                                #endregion
                            }
                            #endregion
                            // A branch with nothing to write (no valid line, this branch above)
                            // leaves the transaction open; it is committed empty, as the other
                            // branches do, or the next file's BeginTransaction on this connection
                            // fails with nested transactions.
                            if (transaction != null)
                            {
                                transaction.Commit();
                                transaction = null;
                            }
                        }
                        catch (Exception x)
                        {
                            // Any failure in the import lands here. The named lock is released
                            // first, then the current transaction is rolled back. Branches that
                            // committed and set transaction to null are not rolled back again.
                            procesandoFicheroImportaciones = false;

                            if (semaforoRgiBloqueado)
                            {
                                semaforoRgiBloqueado = false;
                                AccesoDatosGenerico.EjecutaScalar(ConexionImportacion, "select release_lock('semaforo_rgi')");
                                LogApl.GuardaLog("(RGI-I) Semáforo rgi liberado");
                            }

                            if (transaction != null)
                            {
                                transaction.Rollback();
                            }

                            #region CerrarAplicacion
                            // A close requested by the user is not reported as an error. Any other
                            // message is added to the report and logged together with its stack
                            // trace.
                            if (!x.Message.Equals(LogApl.userClosed))
                            {
                                CommonClasses.Report.AddLineaReport(x.Message);
                                LogApl.GuardaLog("(RGI-I) Funcion: ProcesarArchivo, Error: " + x.Message, x.StackTrace);
                            }

                            // While a send is running, the error is only reported and the method
                            // goes on to the order check. Otherwise a user close is rethrown to
                            // the caller, and any other error either exits the hidden application
                            // or opens the report window.
                            if (!enviandoDatos)
                            {
                                if (x.Message.Equals(LogApl.userClosed))
                                    throw x;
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
                                        // The handler is attached to the report window's
                                        // VisibleChanged event after the window is shown.
                                        // report_VisibleChanged then reacts when the window is
                                        // hidden or shown again.
                                        frmReporte.VisibleChanged += new EventHandler(report_VisibleChanged);
                                    }
                                }
                            }
                            #endregion
                        }
                        finally
                        {
                            //Si siguen quedando archivos a ejecutar no debemos de comunicar que se han ejecutado las selecciones
                            if (!HayImportacionesPendientesProcesar())
                            {
                                // The finally block releases a lock still held only when no more
                                // files are pending. This covers paths that did not release it
                                // themselves and runs whether the import succeeded or failed.
                                if (semaforoRgiBloqueado)
                                {
                                    semaforoRgiBloqueado = false;
                                    AccesoDatosGenerico.EjecutaScalar(ConexionImportacion, "select release_lock('semaforo_rgi')");
                                    LogApl.GuardaLog("(RGI-I) Semáforo rgi liberado");
                                }

                                if (endProcess && !HACER_COMIENZO_DIA)
                                {
                                    // The StreamWriter creates the empty file mod.ev in the
                                    // application folder, or truncates it if it already exists,
                                    // and then closes it straight away. Nothing is written into
                                    // it.
                                    StreamWriter sw = new StreamWriter(Application.StartupPath + "\\mod.ev");
                                    sw.Close();
                                    sw.Dispose();

                                }
                            }
                        }
                    }
                }
            }

            // During start of day, the method does not return while a send is running. It pumps
            // Windows messages so the form stays responsive until enviandoDatos becomes false.
            while (enviandoDatos && HACER_COMIENZO_DIA)
            {
                Thread.Sleep(1);
                Application.DoEvents();
            }

            try
            {
                //Si existe una acción en el GS1000 para hacer lo ejecutamos
                if (GeneralIntegration.FuncionesComunes.ExisteTabla(AccesoDatosGenerico.Connection, "sys_ordenes_rgi") && RGIComs.Server.ExisteAccionEnviar(AccesoDatosGenerico.Connection))
                {//Con la orden detectada recogemos las balanzas que tenemos que modificar y actuamos
                    EstadoProcesoImportacion = enumEstadoProceso.IMPORTANDO;
                    bool bCargaBalanza = true;
                    sqlListaBalanzasSeleccionadasDFS = string.Empty;

                    List<ComunicacionesL.Balanza> balanzasGes = new List<ComunicacionesL.Balanza>();

                    // The scales of the order are read first, and then the order and its scale
                    // rows are deleted before the send starts, so the same order is not picked up
                    // again by the next call.
                    balanzasGes = RGIComs.Server.ObtenerBalanzas(RGIComs.Accion.ENVIO_MODIFICACIONES, AccesoDatosGenerico.Connection);

                    RGIComs.Server.BorrarOrden(RGIComs.Accion.ENVIO_MODIFICACIONES, AccesoDatosGenerico.Connection);
                    RGIComs.Server.BorrarBalanzas(RGIComs.Accion.ENVIO_MODIFICACIONES, AccesoDatosGenerico.Connection);
                    
                    //Obtener los id's de balanza a tratar

                    foreach (Balanza b in balanzasGes)
                    {
                        int idBalanzaMaestra = b.IdBalanzaMaestra;

                            // Scales with IdBalanzaMaestra 0 are left out. Example: masters 3 and
                            // 7 give " AND (A.IdBalanza = 3 OR A.IdBalanza = 7)"; the closing
                            // bracket is added after the loop only when the filter is not empty.
                            if (idBalanzaMaestra != 0)
                            {
                                if (sqlListaBalanzasSeleccionadasDFS == string.Empty)
                                {
                                    sqlListaBalanzasSeleccionadasDFS = " AND (A.IdBalanza = " + idBalanzaMaestra;

                                }
                                else
                                {
                                    sqlListaBalanzasSeleccionadasDFS = sqlListaBalanzasSeleccionadasDFS + " OR A.IdBalanza = " + idBalanzaMaestra;
                                }
                            }
                    }

                    if (sqlListaBalanzasSeleccionadasDFS != string.Empty)
                    {
                        sqlListaBalanzasSeleccionadasDFS += ")";
                    }

                    // bCargaBalanza is set to true above and nothing changes it, so the send
                    // always runs. It receives both the SQL filter and the full list of scales
                    // from the order.
                    if (bCargaBalanza)
                    {
                        //Una vez procesadas las acciones recibidas comenzamos a enviar los ficheros
                        EnvioModificacionesListaBalanzas(AccesoDatosGenerico.Connection, sqlListaBalanzasSeleccionadasDFS, true, 0, balanzasGes);
                        while (enviandoDatos && HACER_COMIENZO_DIA)
                        {
                            Thread.Sleep(1);
                            Application.DoEvents();
                        }
                    }
                    // The state goes back to waiting only after the send has been started, and
                    // during start of day after the send has finished.
                    EstadoProcesoImportacion = enumEstadoProceso.ESPERANDO;
                }
            }
            catch (Exception x)
            {
                // Failures while handling the order are reported and logged with their own
                // function tag. The application then either exits, when its window is hidden, or
                // shows the report window.
                CommonClasses.Report.AddLineaReport(x.Message);
                LogApl.GuardaLog("(RGI-I) Funcion: ProcesarArchivo(ACCIONES), Error: " + x.Message, x.StackTrace);
                if (HIDE_WINDOW)
                {
                    CerrarConexiones();
                    Application.Exit();
                }
                else
                {
                    MostrarVentanaReport();
                    frmReporte.VisibleChanged += new EventHandler(report_VisibleChanged);
                }
            }
        }
        #endregion
    }
}
