/*
 * Polls a MySQL source database for pending changes and turns them into transaction rows for the
 * configured destination device type. PickerThread loops through these steps: it checks for
 * modifications using the statements that ObtenerSelectsTablas loads, takes the named lock
 * semaforo_integracion, waits while semaforo_rgi is in use, write-locks the tables and hands each
 * statement to FuncionesComunes.GeneraTransacciones. It then purges old orders and sleeps until
 * the interval passes, a stop signal arrives or a flag file appears. PickerInicializar reuses the
 * same parallel lists, filtered to one change table and narrowed by ids, to copy a whole
 * destination through TraspasarDatos. Both paths share the two cached connections and close them
 * when they finish.
 */
using System;
using FuncionesCom;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using ComunicacionesBalPC.ESL;

namespace ComunicacionesBalPC.ComunicacionesCS1000
{
    /// <summary>
    /// PickerThread and PickerInicializar both clear and refill the same five lists and close the
    /// same two connections, so one call's state is replaced by the next.
    /// </summary>
    public class cUpdatesPicker
    {
        /// <summary>
        /// Its InsertSql prefix is set by PreparaInsert before each batch of statements is handed
        /// over.
        /// </summary>
        private FuncionesComunes comun = new FuncionesComunes();

        //Dos maneras para bloquear el thread y comprobar si se necesita parar la aplicacion
        private bool Parar;
        /// <summary>
        /// Assign this through StopEvent before PickerThread runs, because the loop calls WaitOne
        /// on it with no null check.
        /// </summary>
        private ManualResetEvent m_EventStop;
        public ManualResetEvent StopEvent
        {
            set { m_EventStop = value; }
        }

        private LogApp log;
        /// <summary>
        /// Set only by the constructor that receives a LogApp. When it is true, errors are rethrown
        /// to the caller; when false, they are shown in a message box.
        /// </summary>
        private bool bTareaProgramada;
        private IDbConnection conexionOrigen;
        private IDbConnection conexionTransac;

        /// <summary>
        /// These five lists run in parallel: index i in each describes one row of sys_com_select,
        /// so they must always be filled and cleared together, in the same order.
        /// </summary>
        private System.Collections.ArrayList tablaPpal = new System.Collections.ArrayList();
        private System.Collections.ArrayList sentencia = new System.Collections.ArrayList();
        private System.Collections.ArrayList tablaChange = new System.Collections.ArrayList();
        private System.Collections.ArrayList tipoOrigenSelect = new System.Collections.ArrayList();
        private System.Collections.ArrayList tipoDestinoSelect = new System.Collections.ArrayList();

        /// <summary>
        /// Relative paths, so the log files land under the process's current directory.
        /// </summary>
        private const string PATH_LOG= @"Logs\UpdatesPicker_log";
        private const string PATH_LOG_INICIALIZAR = @"Logs\Inicializacion_log";


        /// <summary>
        /// Used interactively: it creates its own log and prunes earlier days' files, and it leaves
        /// bTareaProgramada false so errors reach the user as a message box.
        /// </summary>
        public cUpdatesPicker()
        {
            log = new LogApp(PATH_LOG);
            log.BorraLogsDiasAnteriores();

            if (!string.IsNullOrEmpty(ConfiguracionApp.UPDATES_SENDER_DB.CadenaConexion) &&
                !string.IsNullOrEmpty(ConfiguracionApp.UPDATES_PICKER_DB.CadenaConexion))
            {

            }

        }

        /// <summary>
        /// Used for scheduled runs: it reuses the caller's log. When both connection strings are
        /// configured, it purges old transactions straight away using the retention settings from
        /// DatosComunes.
        /// </summary>
        public cUpdatesPicker(LogApp log_)
        {
            bTareaProgramada = true;
            log = log_;
            log.BorraLogsDiasAnteriores();

            if (!string.IsNullOrEmpty(ConfiguracionApp.UPDATES_SENDER_DB.CadenaConexion) &&
                !string.IsNullOrEmpty(ConfiguracionApp.UPDATES_PICKER_DB.CadenaConexion))
            {
                // The retention length and whether failed transactions are kept both come from
                // shared settings, the same ones BorrarTransaccionesAntiguas reads on each pass.
                Int32 iNumDias = DatosComunes.ObtenerNumDiasBorradoTransacciones();
                Boolean bConservarTransaccionesErroneas = DatosComunes.ObtenerConservarTransaccionesErroneas();
                DatosComunes.BorrarTransaccionesAntiguas(iNumDias, bConservarTransaccionesErroneas, CONEXION_TRANSAC, CONEXION_ORIGEN, log);
            }

        }

        /// <summary>
        /// Each read passes the cached object and the picker connection string to
        /// AccesoDatosGenerico.CreateConnection and stores whatever it returns, so every use of the
        /// source database goes through that call.
        /// </summary>
        private IDbConnection CONEXION_ORIGEN
        {
            get
            {
                conexionOrigen = AccesoDatosGenerico.CreateConnection(conexionOrigen, ConfiguracionApp.UPDATES_PICKER_DB.CadenaConexion);
                return conexionOrigen;
            }
        }
        /// <summary>
        /// Same pattern for the sender database, where dat_transacciones is read and written.
        /// </summary>
        private IDbConnection CONEXION_TRANSAC
        {
            get
            {
                conexionTransac = AccesoDatosGenerico.CreateConnection(conexionTransac, ConfiguracionApp.UPDATES_SENDER_DB.CadenaConexion);
                return conexionTransac;
            }
        }

        /// <summary>
        /// With bUnaVuelta true, Parar is set at the top of the first iteration, so exactly one
        /// pass runs and the purge and wait at its end are skipped.
        /// </summary>
        public void PickerThread(bool bUnaVuelta)
        {

            Int32 i;
            Boolean bSemaforoBloqueado = false;
            // Counts RGI polls so that "RGI esta importando" is logged only on the first poll of a
            // wait; it is reset once the tables are locked.
            Int32 iCicloImportacionRGI = 0;
            // True on an ESL manager, which enables the matching update for dat_articulo rows
            // further down.
            bool bUuid = Herramientas.esESLManager();

            try
            {
                log.GuardaLog(Traduccion.ObtenerTraduccion("_UpdatePickerProcess").ToUpper() + " " +
                    Traduccion.ObtenerTraduccion("_inicializado").ToUpper());

                // The source schema version is read once and passed with every generated
                // transaction.
                String sVerOrigen = DatosComunes.ObtenerVersionBD(CONEXION_ORIGEN, log);

                // An empty change table loads every statement for the configured destination, plus
                // the DESTINO_NULO rows appended at the end.
                ObtenerSelectsTablas(string.Empty);

                String sTablasBloqueadas = string.Empty;
                String sTablasDesbloqueadas = string.Empty;
                // Lock statements are built only in the final branch: a master whose destination
                // is slave, shop or enterprise, a slave whose destination is master, or any other
                // identity. In the two empty branches both strings stay empty and are passed as
                // they are to the later lock and unlock calls. The destination is lowered before
                // comparing, so any casing matches.
                if (ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Master && (ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino.ToLower() != "slave"
                        && ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino.ToLower() != "shop" && ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino.ToLower() != "enterprise"))
                {
                }
                else if(ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Slave && ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino.ToLower() != "master")
                {
                }
                else
                {
                    sTablasBloqueadas = ObtenerConsultaBloqueoTablas();
                    sTablasDesbloqueadas = "UNLOCK TABLES";
                }

                // The polling loop always uses the default priority; initialization instead
                // computes one below it with ObtenerPrioridad.
                Int32 PRIORIDAD = Convert.ToInt32(FuncionesComunes.PRIORIDAD_DEFECTO);

                Parar = false;

                while (!Parar)
                {

                    if (bUnaVuelta)
                    {
                        Parar = true;
                    }
                    // The loaded statements decide whether anything is pending. When nothing is,
                    // the pass goes straight to the purge and the wait.
                    if (FuncionesComunes.ExistenModificaciones(sentencia, CONEXION_ORIGEN, log))
                    {
                        log.GuardaLog("Modificaciones encontradas");
                        Int32 iSemaforoIntegracionBloqueado;
                        Int32 iEsperaRgi = 1;

                        // get_lock waits up to 2 seconds for the named lock. Any result other than
                        // the integer 1, including a NULL that fails to parse, counts as not
                        // acquired.
                        Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(CONEXION_ORIGEN, "select get_lock('semaforo_integracion', 2)")), out iSemaforoIntegracionBloqueado);
                        // While another process holds semaforo_integracion, this pass logs and
                        // skips generation, and the next pass tries again.
                        if (iSemaforoIntegracionBloqueado == 1)
                        {
                            log.GuardaLog("Despues de bloquear semaforo. Semaforo disponible y bloqueado");
                            //Compruebo si está el semaforo del RGI bloqueado para comenzar la inserción de transacciones
                            while (iEsperaRgi > 0)
                            {
                                // is_used_lock returns the holder's connection id, or NULL when
                                // the lock is free; NULL fails to parse and leaves 0, which ends
                                // the wait. iEsperaRgi starts at 1, so at least one poll always
                                // happens.
                                Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(CONEXION_ORIGEN, "select is_used_lock('semaforo_rgi')")), out iEsperaRgi);
                                if (iEsperaRgi > 0 && iCicloImportacionRGI == 0)
                                {
                                    log.GuardaLog("RGI esta importando");
                                }
                                iCicloImportacionRGI++;
                                // DoEvents keeps the Windows Forms message pump running while the
                                // loop polls every 100 ms on this thread.
                                Application.DoEvents();
                                System.Threading.Thread.Sleep(100);
                            }
                            //Bloqueo de todas las tablas
                            AccesoDatosGenerico.EjecutaNonQuery(CONEXION_ORIGEN, sTablasBloqueadas);
                            // Records whether LOCK TABLES is currently in force, so each unlock
                            // and relock below runs only once per change of state.
                            bSemaforoBloqueado = true;
                            log.GuardaLog("Tablas bloqueadas");
                            // Resets the shared INSERT prefix before a new batch of transactions
                            // is generated.
                            PreparaInsert();
                            FuncionesComunes.IdTransaccionDatos = Int64.MinValue;
                            // iEsperaRgi is set to 1 only here, so the inner wait polls
                            // semaforo_rgi before the first table. Once it reads 0, the while
                            // condition stays false for the remaining tables of this pass.
                            iEsperaRgi = 1;
                            iCicloImportacionRGI = 0;

                            // Tables are processed in the Orden sequence from sys_com_select, with
                            // one statement row per iteration.
                            for (i = 0; i < tablaPpal.Count; i++)
                            {
                                //Compruebo si está el semaforo del RGI bloqueado
                                while (iEsperaRgi > 0)
                                {
                                    Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(CONEXION_ORIGEN, "select is_used_lock('semaforo_rgi')")), out iEsperaRgi);
                                    if (iEsperaRgi > 0)
                                    {
                                        if (iCicloImportacionRGI == 0)
                                        {
                                            log.GuardaLog("RGI esta importando");
                                        }
                                        iCicloImportacionRGI++;

                                        // While RGI imports, the tables are unlocked so that its
                                        // writes are not blocked; they are locked again before
                                        // transactions are generated.
                                        if (bSemaforoBloqueado)
                                        {
                                            AccesoDatosGenerico.EjecutaNonQuery(CONEXION_ORIGEN, sTablasDesbloqueadas);
                                            bSemaforoBloqueado = false;
                                            log.GuardaLog("Tablas desbloqueadas porque rgi está importando");
                                        }
                                        Application.DoEvents();
                                        System.Threading.Thread.Sleep(100);
                                    }
                                }
                                
                                //Comprobar la identidad del equipo actual
                                if (bUuid == true && tablaPpal[i].ToString() == "dat_articulo" && tablaChange[i].ToString() == "dat_articulo")
                                {
                                    //ESL: Si el dispositivo actual es el origen, o identidad = master, ejecutar actualización de matchings
                                    if (tipoOrigenSelect[i].ToString() == ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Origen || ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Master)
                                    {
                                        // On an ESL manager, when the row maps dat_articulo onto
                                        // itself and this device is the row's origin or a master,
                                        // linked article matchings are refreshed. A failure here
                                        // is only logged, and generation for the table still goes
                                        // ahead.
                                        try
                                        {
                                            //ESL: Actualizar matchings
                                            if (bSemaforoBloqueado)
                                            {
                                                // Under LOCK TABLES, MySQL lets a session use only
                                                // the tables it locked, so the locks are dropped
                                                // before the matching update touches other tables.
                                                AccesoDatosGenerico.EjecutaNonQuery(CONEXION_ORIGEN, sTablasDesbloqueadas);
                                                bSemaforoBloqueado = false;
                                            }
                                            Herramientas.ActualizarArticulosVinculados(CONEXION_ORIGEN);
                                        }
                                        catch (Exception ExUuid) { log.GuardaLog("Error actualización matchings:\n" + ExUuid.Message + "\n" + ExUuid.StackTrace); }
                                    }
                                }

                                // Relocks the tables if the RGI wait or the matching update
                                // released them, so that generation always runs with the tables
                                // locked.
                                if (!bSemaforoBloqueado)
                                {
                                    AccesoDatosGenerico.EjecutaNonQuery(CONEXION_ORIGEN, sTablasBloqueadas);
                                    bSemaforoBloqueado = true;
                                    log.GuardaLog("Tablas bloqueadas");
                                }

                                // The lock and unlock statements go along with both connections,
                                // so the generator can release and retake the same lock set
                                // itself.
                                comun.GeneraTransacciones(sentencia[i].ToString(), tablaPpal[i].ToString(), tablaChange[i].ToString(),
                                   FuncionesComunes.TABLA_TRANSACCIONES, tipoOrigenSelect[i].ToString(), tipoDestinoSelect[i].ToString(),
                                   PRIORIDAD,
                                   CONEXION_ORIGEN, CONEXION_TRANSAC, ConfiguracionApp.UPDATES_PICKER_DB.Database, sVerOrigen, log, sTablasBloqueadas, sTablasDesbloqueadas);

                                //Comprobar si se para el equipo
                                if (m_EventStop.WaitOne(0, true))
                                {
                                    // A stop request is checked after each table. The break skips
                                    // the remaining tables, but the unlock and lock release below
                                    // still run.
                                    Parar = true;
                                    break;
                                }
                            }

                            //Desbloqueo de tablas y liberar semáforo integracion
                            AccesoDatosGenerico.EjecutaNonQuery(CONEXION_ORIGEN, sTablasDesbloqueadas);
                            log.GuardaLog("Tablas desbloqueadas");
                            // Releasing semaforo_integracion lets the next get_lock, from this or
                            // another process, succeed without waiting out its timeout.
                            AccesoDatosGenerico.EjecutaScalar(CONEXION_ORIGEN, "select release_lock('semaforo_integracion')");
                            log.GuardaLog("Semaforo liberado");
                        }
                        else
                        {
                            log.GuardaLog("Despues de bloquear semaforo. Semaforo no disponible");
                        }
                    }

                    if (!Parar)
                    {
                        // Old orders are purged on every pass that is not stopping, whether or not
                        // changes were found.
                        BorrarTransaccionesAntiguas();
                        Application.DoEvents();
                        System.Diagnostics.Stopwatch swSeccionCriticaEsperaTiempo = new System.Diagnostics.Stopwatch();
                        swSeccionCriticaEsperaTiempo.Start();
                        // IntervaloTiempo is in seconds; for example, 30 gives roughly 300
                        // iterations of the 100 ms sleep before the next pass.
                        while (!Parar && swSeccionCriticaEsperaTiempo.Elapsed.TotalSeconds <= ConfiguracionApp.UPDATES_PICKER_DB.IntervaloTiempo)
                        {

                            if (m_EventStop.WaitOne(0, true))
                            {
                                Parar = true;
                            }
                            else
                            {
                                // The file acts as a wake-up signal: when it appears, the wait
                                // ends early, the file is deleted after a short pause, and the
                                // next pass starts at once.
                                if (System.IO.File.Exists(@"..\RGI\mod.ev"))
                                {
                                    System.Threading.Thread.Sleep(100);
                                    System.IO.File.Delete(@"..\RGI\mod.ev");
                                    break;
                                }
                            }

                            System.Threading.Thread.Sleep(100);
                            Application.DoEvents();

                        }
                        swSeccionCriticaEsperaTiempo.Stop();
                    }
                }
                return;
            }
            catch (Exception ex)
            {
                log.GuardaLog("Function: PickerThread --> " + ex.Message, ex.StackTrace);
                // Tries to free semaforo_integracion so that other processes are not left waiting
                // for it after an error part-way through a pass.
                if (CONEXION_ORIGEN != null && CONEXION_ORIGEN.State == ConnectionState.Open)
                {
                    AccesoDatosGenerico.EjecutaScalar(CONEXION_ORIGEN, "select release_lock('semaforo_integracion')");
                    log.GuardaLog("Semaforo liberado");
                }
                // Scheduled runs rethrow to the caller; interactive runs show the message and
                // return normally.
                if (bTareaProgramada)
                {
                    throw ex;
                }
                System.Windows.Forms.MessageBox.Show(ex.Message, DatosComunes.NOMBRE_APP, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on every exit, normal or not, so both connections are closed and the stop
                // is logged.
                CerrarConexiones();
                log.GuardaLog(Traduccion.ObtenerTraduccion("_UpdatePickerProcess").ToUpper() + " " +
                    Traduccion.ObtenerTraduccion("_parado").ToUpper());

            }
        }

        /// <summary>
        /// Inicialización del origen de datos en el destino
        /// </summary>
        /// <param name="sTablaChange">Tabla por la que selecciona los select en el picker</param>
        /// <param name="Ids">Identificadores necesarios para realizar la consulta según la tabla change: [empresa], [empresa,tienda], [empresa,tienda,balanza], [empresa,tienda,balanza,esclava]</param>
        public bool PickerInicializar(string sTablaChange, string[] Ids, LogApp oLog)
        {
            // With no log supplied, initialization writes to its own log file and prunes that
            // file's earlier days.
            if (oLog == null)
            {
                oLog = new LogApp(PATH_LOG_INICIALIZAR);
                oLog.BorraLogsDiasAnteriores();
            }


            Int32 i;
            Int32 iPrioridad = -1;
            Int32 iTransaccionesGeneradas = 0, iTransaccionesEsperadas = 0;
            bool bInicializado = false;
            string sTablaPpal;
            string strIds=string.Empty;

            IDbConnection conAuxiliar = null;

            try
            {
                // Joins the ids with underscores for the log text; for example, {"1","2","5"}
                // becomes "1_2_5".
                foreach (var item in Ids)
                {
                    if (string.IsNullOrEmpty(strIds))
                    {
                        strIds += item;
                    }
                    else
                    {
                        strIds += "_" + item;
                    }
                }
                oLog.GuardaLog("INICIO de Inicializacion de " + strIds + " -" + sTablaChange + "-");

                String sVerOrigen = DatosComunes.ObtenerVersionBD(CONEXION_ORIGEN, oLog);

                // Loads only the rows whose change table equals sTablaChange, with no identity
                // suffix and no DESTINO_NULO rows.
                ObtenerSelectsTablas(sTablaChange);

                // Success requires the counter that TraspasarDatos increments to equal the row
                // count plus one; for example, 4 rows must produce exactly 5.
                iTransaccionesEsperadas = tablaPpal.Count + 1;

                // Initialization uses a priority just above the highest one below the default.
                iPrioridad = ObtenerPrioridad();

                // When no modifications are reported, nothing is transferred and the method
                // returns false.
                if (FuncionesComunes.ExistenModificaciones(sentencia, CONEXION_ORIGEN, oLog))
                {
                    PreparaInsert();

                    for (i = 0; i < tablaPpal.Count; i++)
                    {
                        // Ids must hold at least 2, 3 or 4 entries for the dat_tienda, dat_balanza
                        // and dat_esclava cases. For example, dat_balanza with {"1","2","5"}
                        // appends " and dat_balanza.IdEmpresa=1 and dat_balanza.IdTienda=2 and
                        // dat_balanza.IdBalanza=5". Fewer entries throw, and the catch below
                        // handles it.
                        switch (sTablaChange)
                        {
                                case "dat_tienda":
                                    sTablaPpal = sentencia[i].ToString() + " and dat_tienda.IdEmpresa=" + Ids[0] + " and dat_tienda.IdTienda=" + Ids[1];
                                    break;
                                case "dat_balanza":
                                    sTablaPpal = sentencia[i].ToString() + " and dat_balanza.IdEmpresa=" + Ids[0] + " and dat_balanza.IdTienda=" + Ids[1] + " and dat_balanza.IdBalanza=" + Ids[2];
                                    break;
                                case "dat_esclava":
                                    sTablaPpal = sentencia[i].ToString() + " and dat_esclava.IdEmpresa=" + Ids[0] + " and dat_esclava.IdTienda=" + Ids[1] + " and dat_esclava.IdBalanza=" + Ids[2] + " and dat_esclava.IdEsclava=" + Ids[3];
                                    break;
                                default:
                                    sTablaPpal = sentencia[i].ToString();
                                    break;
                            }
                        
                        // conAuxiliar is passed by ref, and whatever connection it holds
                        // afterwards is closed in the finally block.
                        comun.TraspasarDatos(sTablaPpal, tablaPpal[i].ToString(), tablaChange[i].ToString(),
                           tipoOrigenSelect[i].ToString(), tipoDestinoSelect[i].ToString(), iPrioridad, CONEXION_ORIGEN, ConfiguracionApp.UPDATES_PICKER_DB.Database, sVerOrigen, "0",
                           oLog, ref iTransaccionesGeneradas, ref conAuxiliar);

                    }

                    if (iTransaccionesEsperadas == iTransaccionesGeneradas)
                    {
                        bInicializado = true;
                    }
                }
            }
            catch (Exception ex)
            {
                oLog.GuardaLog("Function: PickerThread --> " + ex.Message, ex.StackTrace);
                if (bTareaProgramada)
                {
                    throw ex;
                }
                System.Windows.Forms.MessageBox.Show(ex.Message, DatosComunes.NOMBRE_APP, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
                // Closes the auxiliary connection left by TraspasarDatos before the shared
                // connections.
                if (conAuxiliar != null && conAuxiliar.State != ConnectionState.Closed)
                {
                    conAuxiliar.Close();
                }
                conAuxiliar = null;
                CerrarConexiones();
                oLog.GuardaLog("FIN de Inicializacion de " + strIds + " -" + sTablaChange + "-");
            }
            return bInicializado;
        }

        /// <summary>
        /// Buscar valores de las consultas generando transacciones
        /// </summary>
        /// <param name="sTablaChange">Nombre Tabla Change</param>
        private void ObtenerSelectsTablas(string sTablaChange)
        {
            // Clearing all five lists first means each call rebuilds them from scratch, so earlier
            // rows never leak into the next run.
            tablaPpal.Clear();
            sentencia.Clear();
            tablaChange.Clear();
            tipoOrigenSelect.Clear();
            tipoDestinoSelect.Clear();
            IDataReader reader;
            IDbCommand comando;
            string strSelect = "Select NombreTablaPpal, Sentencia, NombreTablaChange, TipoOrigen, TipoDestino ";
            strSelect = strSelect + "from sys_com_select where TipoDestino = @TipoDestino";
            // The TipoOrigen filter and its parameter are added under the same condition below, so
            // the two checks must stay in step.
            if (ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino != FuncionesComunes.DESTINO_NULO)
            {
                strSelect = strSelect + " and TipoOrigen = @TipoOrigen";
            }
            // A named change table replaces the destination-specific filters entirely.
            if (!string.IsNullOrEmpty(sTablaChange))
            {
                strSelect = strSelect + " and NombreTablaChange = @TablaChange";
            }
            else
            {
                // Each filter keeps rows whose main and change table are both the destination's
                // own table, or neither of them, and drops mixed rows. Master also keeps
                // dat_balanza change rows for the two publicity tables. These comparisons use
                // exact text.
                if(ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino=="Enterprise")
                {
                    strSelect += " and ((NombreTablachange='dat_empresa' and NombreTablaPpal='dat_empresa') or (NombreTablachange!='dat_empresa' and NombreTablaPpal!='dat_empresa'))";
                }
                else if (ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == "Shop")
                {
                    strSelect += " and ((NombreTablachange='dat_tienda' and NombreTablaPpal='dat_tienda') or (NombreTablachange!='dat_tienda' and NombreTablaPpal!='dat_tienda'))";
                }
                else if (ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == "Master")
                {
                    strSelect += " and ((NombreTablachange='dat_balanza' and NombreTablaPpal='dat_balanza') or (NombreTablachange!='dat_balanza' and NombreTablaPpal!='dat_balanza') or (NombreTablachange='dat_balanza' and NombreTablaPpal='dat_publicidad_alfanumerica') or (NombreTablachange='dat_balanza' and NombreTablaPpal='dat_grupo_publicidad_grafica'))";
                }
                else if (ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == "Slave")
                {
                    strSelect += " and ((NombreTablachange='dat_esclava' and NombreTablaPpal='dat_esclava') or (NombreTablachange!='dat_esclava' and NombreTablaPpal!='dat_esclava'))";
                }

            }
            // Orden fixes the processing order for both generation and initialization.
            strSelect += " order by Orden";
            comando = AccesoDatosGenerico.CreateCommand(CONEXION_ORIGEN, strSelect);
            AgregarParametro(comando, "@TipoDestino", ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino);
            if (ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino != FuncionesComunes.DESTINO_NULO)
            {
                AgregarParametro(comando, "@TipoOrigen", ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Origen);
            }
            if (!string.IsNullOrEmpty(sTablaChange))
            {
                AgregarParametro(comando, "@TablaChange", sTablaChange);
            }
            // All three criteria are bound as parameters, so only the suffixes built from
            // configuration are concatenated into the statement text.
            reader = comando.ExecuteReader();

            while (reader.Read())
            {
                tablaPpal.Add(((ICloneable)reader[0]).Clone());
                if (!string.IsNullOrEmpty(sTablaChange))
                {
                    sentencia.Add(((ICloneable)reader[1]).Clone());
                }
                else
                {
                    // In the loop case, each statement gets a suffix that limits it to this
                    // device's own ids. For example, a TIENDA with ID_TIENDA 3 and ID_EMPRESA 1
                    // sending to MASTER gets " and dat_balanza.IdTienda=3 and
                    // dat_balanza.IdEmpresa=1".
                    string sentenciaDestino = reader[1].ToString();

                    // The destination is compared with the enum member's name as text; identity
                    // and destination pairs not listed leave the statement unchanged.
                    switch (ConfiguracionApp.Identidad)
                    {
                        //Empresa
                        case ConfiguracionApp.IDENTIDAD.Enterprise:
                            if (ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == Convert.ToString(ConfiguracionApp.IDENTIDAD.Shop))
                            {
                                sentenciaDestino = sentenciaDestino + " and dat_tienda.IdEmpresa=" + ConfiguracionApp.ID_EMPRESA;
                            }
                            else if (ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == Convert.ToString(ConfiguracionApp.IDENTIDAD.Master))
                            {
                                sentenciaDestino = sentenciaDestino + " and dat_balanza.IdEmpresa=" + ConfiguracionApp.ID_EMPRESA;
                            }
                            break;
                        //Tienda
                        case ConfiguracionApp.IDENTIDAD.Shop:
                            if (ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == Convert.ToString(ConfiguracionApp.IDENTIDAD.Master))
                            {
                                sentenciaDestino = sentenciaDestino + " and dat_balanza.IdTienda=" + ConfiguracionApp.ID_TIENDA + " and dat_balanza.IdEmpresa=" + ConfiguracionApp.ID_EMPRESA;
                            }
                            else if (ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == Convert.ToString(ConfiguracionApp.IDENTIDAD.Enterprise))
                            {
                                sentenciaDestino = sentenciaDestino + " and dat_empresa.IdEmpresa=" + ConfiguracionApp.ID_EMPRESA;
                            }
                            break;
                        //Master
                        case ConfiguracionApp.IDENTIDAD.Master:
                            if (ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == Convert.ToString(ConfiguracionApp.IDENTIDAD.Slave))
                            {
                                sentenciaDestino = sentenciaDestino + " and dat_esclava.IdBalanza=" + ConfiguracionApp.ID_MAESTRA + " and dat_esclava.IdTienda=" + ConfiguracionApp.ID_TIENDA + " and dat_esclava.IdEmpresa=" + ConfiguracionApp.ID_EMPRESA;
                            }
                            else if (ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == Convert.ToString(ConfiguracionApp.IDENTIDAD.Shop))
                            {
                                sentenciaDestino = sentenciaDestino + " and dat_tienda.IdTienda=" + ConfiguracionApp.ID_TIENDA + " and dat_tienda.IdEmpresa=" + ConfiguracionApp.ID_EMPRESA;
                            }
                            else if (ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == Convert.ToString(ConfiguracionApp.IDENTIDAD.Enterprise))
                            {
                                sentenciaDestino = sentenciaDestino + " and dat_empresa.IdEmpresa=" + ConfiguracionApp.ID_EMPRESA;
                            }
                            break;
                        //Esclava
                        case ConfiguracionApp.IDENTIDAD.Slave:
                            if (ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == Convert.ToString(ConfiguracionApp.IDENTIDAD.Master))
                            {
                                sentenciaDestino = sentenciaDestino + " and dat_balanza.IdBalanza=" + ConfiguracionApp.ID_MAESTRA + " and dat_balanza.IdTienda=" + ConfiguracionApp.ID_TIENDA + " and dat_balanza.IdEmpresa=" + ConfiguracionApp.ID_EMPRESA;
                            }

                            break;
                    }
                    sentencia.Add(sentenciaDestino);
                }
                tablaChange.Add(((ICloneable)reader[2]).Clone());
                tipoOrigenSelect.Add(((ICloneable)reader[3]).Clone());
                tipoDestinoSelect.Add(((ICloneable)reader[4]).Clone());
            }
            reader.Close();
            //Ahora se añaden las consultas sobre la tabla def_sys
            if (ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino != FuncionesComunes.DESTINO_NULO && string.IsNullOrEmpty(sTablaChange))
            {
                // Rows with destination DESTINO_NULO are appended after the destination's own
                // rows, so they run last. They get no origin filter and no identity suffix.
                strSelect = "Select NombreTablaPpal, Sentencia, NombreTablaChange, TipoOrigen, TipoDestino ";
                strSelect = strSelect + "from sys_com_select where TipoDestino = '" + FuncionesComunes.DESTINO_NULO;
                strSelect += "' order by Orden";
                reader = AccesoDatosGenerico.CreateCommand(CONEXION_ORIGEN, strSelect).ExecuteReader();
                while (reader.Read())
                {
                    tablaPpal.Add(((ICloneable)reader[0]).Clone());
                    sentencia.Add(((ICloneable)reader[1]).Clone());
                    tablaChange.Add(((ICloneable)reader[2]).Clone());
                    tipoOrigenSelect.Add(((ICloneable)reader[3]).Clone());
                    tipoDestinoSelect.Add(((ICloneable)reader[4]).Clone());
                }
                reader.Close();
            }
        }

        /// <summary>
        /// A null value is bound as an empty string, so the parameter always has a value when the
        /// command executes.
        /// </summary>
        private void AgregarParametro(IDbCommand comando, string sNombre, object oValor)
        {
            IDbDataParameter parametro = comando.CreateParameter();
            parametro.ParameterName = sNombre;
            parametro.Value = oValor ?? string.Empty;
            comando.Parameters.Add(parametro);
        }

        private string ObtenerConsultaBloqueoTablas()
        {
            // Builds one statement that write-locks every distinct main table, for example "LOCK
            // TABLES dat_articulo WRITE, dat_tienda WRITE;". Rows with an empty name are skipped.
            string strTablas = "LOCK TABLES ";
            string strSelectDestino = "select distinct(NombreTablaPpal) from sys_com_select;";
            DataSet dsSelectDestino = AccesoDatosGenerico.EjecutaQuery(CONEXION_ORIGEN, strSelectDestino);
            foreach (DataRow dr in dsSelectDestino.Tables[0].Rows)
            {
                if (!string.IsNullOrEmpty(Convert.ToString(dr["NombreTablaPpal"])))
                {
                    strTablas += Convert.ToString(dr["NombreTablaPpal"]) + " WRITE, ";
                }
            }
            // Removes the trailing ", " left by the last table entry.
            strTablas = strTablas.Substring(0, strTablas.Length - 2);
            
            // Under LOCK TABLES, every table the session uses must be listed, so sys_balanzas and
            // dat_configuracion are added when they exist; the Contains check keeps either one
            // from being listed twice.
            if (DatosComunes.Existe_sys_balanzas(CONEXION_ORIGEN) && !strTablas.Contains("sys_balanzas WRITE"))
            {
                strTablas += ", sys_balanzas WRITE";
            }

            if (DatosComunes.Existe_dat_configuracion(CONEXION_ORIGEN) && !strTablas.Contains("dat_configuracion WRITE"))
            {
                strTablas += ", dat_configuracion WRITE";
            }
            strTablas += ";";
            return strTablas;
        }

        private void PreparaInsert()
        {
            // Fixed prefix ending in VALUES that names nineteen dat_transacciones columns; the
            // order of the values must match it.
            comun.InsertSql = @"Insert into dat_transacciones (IdTransaccion, Prioridad, Tabla, Operacion, SentenciaInsert, Modificado, Enviado, Usuario, Origen, VersionBDOrigen, Destino, Dir_IPDestino, Port, BaseDatos, UserDB, PasswDB, TimeOutConnection, BalanzaTradicional, IdDALBEBEX) VALUES ";

        }

        private Int32 ObtenerPrioridad()
        {
            Int32 iPrioridad;
            // For example, a highest priority of 7 below the default gives 8. A NULL maximum fails
            // to parse and leaves 0, so the result is 1.
            string sSentencia = "select max(Prioridad) from dat_transacciones where Prioridad<" + FuncionesComunes.PRIORIDAD_DEFECTO;
            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(CONEXION_TRANSAC, sSentencia)), out iPrioridad);
            iPrioridad++;
            return iPrioridad;

        }

        private void CerrarConexiones()
        {

            // The connection objects are closed but kept, so the next read of each property passes
            // them back to CreateConnection.
            if (conexionOrigen != null && conexionOrigen.State != ConnectionState.Closed)
            {
                conexionOrigen.Close();
            }
            if (conexionTransac != null && conexionTransac.State != ConnectionState.Closed)
            {
                conexionTransac.Close();
            }
        }

        /// <summary>
        /// Borrar transacciones antiguas
        /// </summary>
        private void BorrarTransaccionesAntiguas()
        {
            // Errors are only logged, so a failed purge never stops the polling loop.
            try
            {
                Int32 iNumDias = DatosComunes.ObtenerNumDiasBorradoTransacciones();
                // For example, a retention of 15 days deletes orders older than the same time 15
                // days ago.
                DateTime dtFechaBorrado = DateTime.Now.AddDays(-iNumDias);
                Boolean bConservarTransaccionesErroneas = DatosComunes.ObtenerConservarTransaccionesErroneas();

                string sWhere = string.Empty;
                if (bConservarTransaccionesErroneas)
                {
                    // When failed orders are kept, only those both sent and completed are eligible
                    // for deletion.
                    sWhere = "Enviado=1 AND Realizado=1 AND ";
                }

                // MySQL accepts any punctuation between the parts of a datetime literal, so the
                // hyphen-separated time compares as a normal datetime.
                string sql = "delete from sys_com_ordenes where " + sWhere + "Fecha<'" + dtFechaBorrado.ToString("yyyy-MM-dd-HH-mm-ss") + "'";
                AccesoDatosGenerico.EjecutaNonQuery(CONEXION_ORIGEN, sql);
            }
            catch (Exception e)
            {
                log.GuardaLog("Function: BorrarTransaccionesAntiguas --> " + e.Message, e.StackTrace);
            }
        }
    }
}
