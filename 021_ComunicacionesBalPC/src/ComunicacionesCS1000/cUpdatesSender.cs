using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using MySql.Data.MySqlClient;
using MySql.Data;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using System.Security.Cryptography;
using System.Threading;
using System.Runtime.InteropServices;
using ComunicacionesBalPC.ComunicacionesL;
using FuncionesCom;

namespace ComunicacionesBalPC.ComunicacionesCS1000
{
    /// <summary>
    /// One instance runs one sender loop. The constructor chosen decides whether failures end in a
    /// rethrow (scheduled task) or a message box (interactive run), and whether a Comunicador is
    /// passed to socket sends. Instance fields such as the result lists and hilosLibresEnvio are
    /// shared between SenderThread's thread and the workers it starts, while listaDestinos, dirIPPC
    /// and the mutex are static and so shared across instances.
    /// </summary>
    public class cUpdatesSender
    {
        /// <summary>Path para guardar Logs.</summary>
        private const string PATH_LOG = @"Logs\UpdatesSender_log";

        private FuncionesComunes comun = new FuncionesComunes();

        // Lista de destinos de las transacciones.
        public static List<string> listaDestinos = new List<string>();

        // Lista de conexiones abiertas con los destinos.
        private List<Conexion> lstConexiones = new List<Conexion>();

        // Flag para lanzar error por excepcion forzada debido a bloqueo en update de memoria.
        private bool flgArrancado;

        // Evento stop del Thread
        private ManualResetEvent m_EventStop;

        // Log propio
        private LogApp log;

        // Thread que carga los registros de dat_transacciones
        private Thread ThreadPicker;

        // Thread que envia los registros de dat_transacciones
        private Thread ThreadSender;

        // Conexion a la BD
        private IDbConnection conexionOrigen;

        // Conexion a la BD
        private IDbConnection conexionTransac;

        /// <summary>
        /// True only when the object is built through a LogApp constructor. SenderThread then
        /// rethrows any exception to its caller after logging it; when false, the error is shown in
        /// a message box and the method returns normally.
        /// </summary>
        private bool bTareaProgramada;

        /// <summary>
        /// Set in EnviarTransaccionesThread when DatosComunes.DFS is off and the first dat_empresa
        /// row has EnviarConfiguracionTradicional = 1. Worker threads read it when the block-start
        /// record goes out, and then add the configuration records of EnviarConfiguracionBalanza
        /// for every scale whose BalanzaTradicional is not 60.
        /// </summary>
        private bool enviarConfTradicional;

        /// <summary>Semáforo para controlar los threads balanza-ThreadSender.</summary>
        private static Mutex mutexBalanzaFinalizadas = new Mutex();
        /// <summary>
        /// Static, so every instance and every worker thread sees the same value. It is refreshed
        /// from the origin database at the start of each transaction round, before any worker
        /// starts, and is passed to AbrirConexionCliente and to every record sent to a traditional
        /// scale.
        /// </summary>
        private static string dirIPPC;
        /// <summary>Indicador que señala el número de ciclos libres para envio de balanzas.</summary>
        private int hilosLibresEnvio;
        /// <summary>Hashtable que guarda los datos de las balanzas tradicionales.</summary>
        private Hashtable oBalanzasTradicionales = new Hashtable();
        /// <summary>Hashtable que guarda las cabeceras de los inserts por tabla.</summary>
        private Hashtable cabeceraInserts = new Hashtable();
        /// <summary>Hashtable que guarda las clausulas ON DUPLICATE KEY por tabla.</summary>
        private Hashtable onDuplicateInserts = new Hashtable();
        /// <summary>Hashtable que guarda las cabeceras de los deletes por tabla.</summary>
        private Hashtable cabeceraDeletes = new Hashtable();

        /// <summary>Path con fichero de log.</summary>
        private string sPathLogCommL = Application.StartupPath + @"\Logs\UpdatesSender_log\" + DateTime.Now.ToString("yyyyMMdd") + "_commL.log";
        /// <summary>Lista de balanzas a las que se enviaran los datos.</summary>
        private List<DestinoTrans> lstBalanzasAEnviar = new List<DestinoTrans>();
        /// <summary>Lista de balanzas a las que se han enviado correctamente.</summary>
        private List<DestinoTrans> lstBalanzasCorrectas = new List<DestinoTrans>();
        /// <summary>Lista de balanzas a las que se han enviado erroneamente.</summary>
        private List<DestinoTrans> lstBalanzasErroneas = new List<DestinoTrans>();
        /// <summary>Lista de balanzas a las que se han realizado reintentos.</summary>
        private List<DestinoTrans> lstBalanzasAReintentar = new List<DestinoTrans>();
        /// <summary>Lista de balanzas a las que se han cancelado los envios.</summary>
        private List<DestinoTrans> lstBalanzasCanceladas = new List<DestinoTrans>();

        /// <summary>
        /// Handed to every EnviarRegistroABalanza call. The two constructors that do not take one
        /// leave it null, and that null is passed on unchanged.
        /// </summary>
        private Comunicador oComunicador;

        /// <summary>
        /// Interactive constructor: bTareaProgramada stays false, so SenderThread reports failures
        /// in a message box. Assigning the ref parameters to fields copies the Thread references;
        /// EnviarOrdenes later passes these fields by ref to Ordenes.Inicializar, so anything that
        /// call assigns lands in the fields, not in the caller's variables.
        /// </summary>
        public cUpdatesSender(ref Thread threadPicker_, ref Thread threadSender_)
        {
            ThreadPicker = threadPicker_;
            ThreadSender = threadSender_;
            // Inicializo el log
            log = new LogApp(PATH_LOG);
            // Runs before any other logging of this instance, on the log just created for
            // PATH_LOG.
            log.BorraLogsDiasAnteriores();

            if (string.IsNullOrEmpty(ConfiguracionApp.UPDATES_SENDER_DB.CadenaConexion))
            {
            }
        }

        /// <summary>
        /// Same as the constructor above, with a Comunicador that is forwarded to every send to a
        /// traditional scale.
        /// </summary>
        public cUpdatesSender(ref Thread threadPicker_, ref Thread threadSender_, Comunicador oComunicador_)
        {
            ThreadPicker = threadPicker_;
            ThreadSender = threadSender_;
            // Inicializo el log
            log = new LogApp(PATH_LOG);
            log.BorraLogsDiasAnteriores();

            oComunicador = oComunicador_;

            if (string.IsNullOrEmpty(ConfiguracionApp.UPDATES_SENDER_DB.CadenaConexion))
            {
            }
        }

        /// <summary>
        /// Scheduled-task constructor: it shares the caller's log and sets bTareaProgramada, so
        /// SenderThread rethrows instead of opening dialogs. ThreadPicker and ThreadSender remain
        /// null and are passed as null to Ordenes.Inicializar.
        /// </summary>
        public cUpdatesSender(LogApp log_)
        {
            this.bTareaProgramada = true;
            // Inicializo el log
            log = log_;
            log.BorraLogsDiasAnteriores();

            if (string.IsNullOrEmpty(ConfiguracionApp.UPDATES_SENDER_DB.CadenaConexion))
            {
            }
        }

        /// <summary>
        /// Scheduled-task variant that also keeps a Comunicador for sends to traditional scales.
        /// </summary>
        public cUpdatesSender(LogApp log_, Comunicador oComunicador_)
        {
            this.bTareaProgramada = true;
            // Inicializo el log
            log = log_;
            log.BorraLogsDiasAnteriores();

            oComunicador = oComunicador_;

            if (string.IsNullOrEmpty(ConfiguracionApp.UPDATES_SENDER_DB.CadenaConexion))
            {
            }
        }

        /// <summary>
        /// Propiedad que devuelve la conexion a la BD.
        /// </summary>
        private IDbConnection CONEXION_ORIGEN
        {
            // Each read passes the current field to AccesoDatosGenerico.CreateConnection together
            // with the picker database's connection string and keeps what it returns, so all
            // origin queries go through the one object held in conexionOrigen. It is read from
            // SenderThread's thread and, inside the header locks, from worker threads in
            // ObtenerInsert and ObtenerDelete; CerrarConexiones closes it when the loop ends.
            get
            {
                conexionOrigen = AccesoDatosGenerico.CreateConnection(conexionOrigen, ConfiguracionApp.UPDATES_PICKER_DB.CadenaConexion);
                return conexionOrigen;
            }
        }

        /// <summary>
        /// Propiedad que devuelve la conexion a la BD.
        /// </summary>
        private IDbConnection CONEXION_TRANSAC
        {
            // Same pattern for the transactions database named by UPDATES_SENDER_DB. Worker
            // threads do not read this property; EnviarTransaccionesBalanza opens its own
            // connection from the same connection string, so concurrent workers never share this
            // object.
            get
            {
                conexionTransac = AccesoDatosGenerico.CreateConnection(conexionTransac, ConfiguracionApp.UPDATES_SENDER_DB.CadenaConexion);
                return conexionTransac;
            }
        }

        /// <summary>
        /// Must be assigned before SenderThread reaches the end of its first pass, because the
        /// interval wait there calls m_EventStop with no null check; the per-row checks in the
        /// other methods test it for null first. Setting the event makes every loop stop at its
        /// next check.
        /// </summary>
        public ManualResetEvent StopEvent
        {
            set
            {
                this.m_EventStop = value;
            }
        }

        /// <summary>
        /// Inicializa el proceso updateSender
        /// </summary>
        public void SenderThread(bool bUnaVuelta)
        {
            // Main polling loop. Each pass sends pending transactions; then, if the orders table
            // exists, it sends orders, closes finished initialisations and forwards notices; then
            // it queues template regeneration, deletes expired rows and sleeps IntervaloTiempo
            // seconds. With bUnaVuelta the loop is bounded by NMaxIntentosTran passes; otherwise
            // it runs until the stop event fires or an exception escapes, and the finally block
            // then closes every connection.
            this.flgArrancado = true;
            // Pass counter, used only when bUnaVuelta is true. Example with NMaxIntentosTran = 3:
            // passes run with 1, 2 and 3. At 3 flgArrancado is cleared at the top, the pass still
            // does its work but skips cleanup, wait and increment, and the while ends.
            // NMaxIntentosTran = 0 gives a single pass.
            int intentosController = 1;
            try
            {
                // Añadimos la opción del fichero.
                DatosComunes.GrabarFicheroControlBeltalix = Comunicador.HayGrabarFicheroControlBeltalix();
                // Relative path, resolved against the process's current directory, where the
                // control file goes when the option read just above is on.
                DatosComunes.PathFicheroControlBeltalix = @"..\RGI";

                log.GuardaLog(Traduccion.ObtenerTraduccion("_UpdateSenderProcess").ToUpper() + " " + Traduccion.ObtenerTraduccion("_inicializado").ToUpper());
                // flgArrancado is cleared by the bUnaVuelta limit, by the timed wait when the stop
                // event fires, or by EnviarOrdenes and EnviarAvisos when they see the stop event
                // between rows.
                while (flgArrancado)
                {
                    if (bUnaVuelta)
                        if (intentosController == ConfiguracionApp.UPDATES_SENDER_DB.NMaxIntentosTran
                            || ConfiguracionApp.UPDATES_SENDER_DB.NMaxIntentosTran == 0)
                            this.flgArrancado = false;

                    // Comienzo con el envio de transacciones!!
                    String sql;
                    // Existence probe: LIMIT 0,1 returns at most one row, holding 1.
                    // NMaxIntentosTran = 0 means no retry cap, so rows qualify whatever their
                    // NIntentos; otherwise a row drops out once NIntentos reaches the cap.
                    if (ConfiguracionApp.UPDATES_SENDER_DB.NMaxIntentosTran == 0)
                        sql = "select 1 from dat_transacciones where Modificado = 1 and enviado = 0 limit 0,1";
                    else
                        sql = "select 1 from dat_transacciones where Modificado = 1 and enviado = 0 and NIntentos < "
                            + Convert.ToString(ConfiguracionApp.UPDATES_SENDER_DB.NMaxIntentosTran) + " limit 0,1";

                    int iNumRegistroActualizar = -1;
                    // When no row exists the scalar is null and converts to an empty string, so
                    // TryParse fails and writes 0; the -1 start never survives. The result is 1
                    // when work exists and 0 otherwise.
                    Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(CONEXION_TRANSAC, sql)), out iNumRegistroActualizar);

                    // Miramos si hay registros de articulo pendientes de envio.
                    sql = "SELECT count(*) as numTransaccionesArticulo FROM dat_transacciones WHERE Tabla = 'dat_articulo' and Enviado = 0";
                    // Both counts ignore Modificado and NIntentos, so they include every unsent
                    // dat_articulo row, even rows past the retry cap.
                    long numTransaccionesArticulo = 0;
                    Int64.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(CONEXION_TRANSAC, sql)), out numTransaccionesArticulo);
                    // Rows written by user 'Stock' are subtracted below, so stock-only article
                    // changes never trigger template regeneration. Example: 12 pending article
                    // rows of which 12 are Stock gives 0 and no orders; 12 with 9 Stock gives 3.
                    sql = "SELECT count(*) as numTransaccionesArticulo FROM dat_transacciones where Tabla = 'dat_articulo' and Enviado = 0 and Usuario = 'Stock'";
                    long numTransaccioneStockArticulo = 0;
                    Int64.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(CONEXION_TRANSAC, sql)), out numTransaccioneStockArticulo);

                    // Transactions go first, so the workers have already filled listaDestinos and
                    // marked their rows sent by the time the template step later in this pass
                    // checks for pending data.
                    if (iNumRegistroActualizar > 0)
                    {
                        // Returns only once every destination has ended as correct, erroneous or
                        // cancelled.
                        EnviarTransaccionesThread();
                    }

                    #region comprobación tablas

                    // The whole order block is skipped when the origin database has no
                    // sys_com_ordenes table.
                    if (DatosComunes.Existe_sys_com_ordenes(CONEXION_ORIGEN))
                    {
                        // Unlike the select in EnviarOrdenes, this probe does not filter on
                        // Modificado.
                        if (ConfiguracionApp.UPDATES_SENDER_DB.NMaxIntentosTran == 0)
                            sql = "select 1 from sys_com_ordenes where enviado = 0 limit 0,1";
                        else
                            sql = "select 1 from sys_com_ordenes where enviado = 0 and NIntentos < "
                                + Convert.ToString(ConfiguracionApp.UPDATES_SENDER_DB.NMaxIntentosTran) + " limit 0,1";

                        int iNumOrdenesActualizar = -1;
                        // Same null-to-0 conversion as for the transaction probe.
                        Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(CONEXION_ORIGEN, sql)), out iNumOrdenesActualizar);

                        if (iNumOrdenesActualizar > 0)
                        {
                            EnviarOrdenes();
                        }

                        // Runs after EnviarOrdenes and before the notice probe. Child
                        // initialisation rows it closes get Enviado = 0, Realizado = 1, and the
                        // notice query just below picks them up in the same pass.
                        ComprobarInicializacion();

                        // Avisos!!
                        if (ConfiguracionApp.UPDATES_SENDER_DB.NMaxIntentosTran == 0)
                            sql = "select 1 from sys_com_ordenes where Enviado = 0 and Realizado =1 limit 0,1";
                        else
                            sql = "select 1 from sys_com_ordenes where Enviado = 0 and Realizado =1 and NIntentos < "
                                + Convert.ToString(ConfiguracionApp.UPDATES_SENDER_DB.NMaxIntentosTran) + " limit 0,1";

                        // Notices are orders already carried out (Realizado = 1) but not yet
                        // reported (Enviado = 0); EnviarAvisos adds the Modificado = 1 filter when
                        // it selects them.
                        int iNumAvisosActualizar = -1;
                        Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(CONEXION_ORIGEN, sql)), out iNumAvisosActualizar);

                        if (iNumAvisosActualizar > 0)
                        {
                            EnviarAvisos();
                        }
                    }
                    // Comprobacion tablas
                    #endregion

                    if ((numTransaccionesArticulo - numTransaccioneStockArticulo) > 0
                        && ((ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Master && ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino != "None")
                        || (ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Slave && ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == "Master"))
                    )
                    {
                        // Template orders are created only when non-stock article changes are
                        // pending and this node forwards to another level: a Master with any
                        // destination other than 'None', or a Slave whose destination is 'Master'.
                        // Workers apply the same test before adding to listaDestinos. The lock
                        // matches the one they take on that static list, because the method called
                        // here enumerates it and removes entries.
                        lock (listaDestinos)
                        {
                            CrearOrdenesGeneracionPlantillas();
                        }
                    }

                    // False on the last bUnaVuelta pass or after a stop seen inside the pass; old
                    // rows are then not purged and no wait happens.
                    if (flgArrancado)
                    {
                        // Borramos las transacciones antiguas.
                        BorrarTransaccionesAntiguas();
                        // Keeps the message pump of a hosting form running before the possibly
                        // long wait.
                        Application.DoEvents();
                        // Sleeps IntervaloTiempo seconds (30 gives 30000 ms) but returns true at
                        // once if the stop event is set, which ends the loop after this pass.
                        if (m_EventStop.WaitOne(ConfiguracionApp.UPDATES_SENDER_DB.IntervaloTiempo * 1000, true))
                        {
                            this.flgArrancado = false;
                        }
                        // Incremented only on passes that waited, so the bUnaVuelta comparison
                        // counts completed passes.
                        intentosController++;
                    }
                }
            }
            catch (MySqlException mySqlEx)
            {
                // Se hace log de la excepción
                log.GuardaLog("Function: SenderThread --> " + mySqlEx.Number + " " + mySqlEx.Message, mySqlEx.StackTrace);
                // Scheduled runs pass the error up to their caller; interactive runs show it and
                // let the thread end. In both cases the finally block still closes connections.
                if (bTareaProgramada)
                    throw mySqlEx;
                else
                    MessageBox.Show(mySqlEx.Message, DatosComunes.NOMBRE_APP, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // Se hace log de la excepción
                log.GuardaLog("Function: SenderThread --> " + ex.Message, ex.StackTrace);
                if (bTareaProgramada)
                    throw ex;
                else
                    MessageBox.Show(ex.Message, DatosComunes.NOMBRE_APP, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs however the loop ended, closing both database connections, any tracked
                // destination connections and the cached scale sockets.
                CerrarConexiones();

                log.GuardaLog(Traduccion.ObtenerTraduccion("_UpdateSenderProcess").ToUpper() + " " + Traduccion.ObtenerTraduccion("_parado").ToUpper());
            }
        }

        /// <summary>
        /// Llama a las ordenes de avisos.
        /// </summary>
        private void EnviarAvisos()
        {
            // Se obtienen ordenes ordenadas por IdOrden
            String sql;
            // Forwards completion notices upward. For each finished, unreported order that has a
            // parent, the parent row in the parent level's database is reset to Enviado = 0,
            // Realizado = 1, so the parent's own sender reports it in turn; only then is the local
            // row marked Enviado = 1. Rows with no parent are just marked done. There is no
            // per-row catch: an exception ends the method, reaches SenderThread's handler, and
            // leaves the current row unsent for the next pass.
            if (ConfiguracionApp.UPDATES_SENDER_DB.NMaxIntentosTran == 0)
                sql = "Select * from sys_com_ordenes where Modificado = 1 and enviado = 0 and realizado = 1  order by IDOrden";
            else
                sql = "Select * from sys_com_ordenes where Modificado = 1 and enviado = 0 and realizado = 1 and NIntentos < "
                    + Convert.ToString(ConfiguracionApp.UPDATES_SENDER_DB.NMaxIntentosTran) + " order by IDOrden";

            // The DataSet is fully loaded before the loop, so updates made inside it do not change
            // the rows being walked. Rows come in IdOrden order.
            foreach (DataRow dr in AccesoDatosGenerico.EjecutaQuery(this.CONEXION_ORIGEN, sql).Tables[0].Rows)
            {
                #region Pasos intermedios

                // An empty IdOrdenPadre, including DBNull whose ToString is empty, marks an order
                // that began at this level.
                if (!string.IsNullOrEmpty(dr["IdOrdenPadre"].ToString()))
                {
                    CadenaConexion oConexionPadre;

                    // Parent level: a Slave whose parent row is of type Master talks straight to
                    // the Master; every other case uses the identity one numeric step below this
                    // one. The '-'-separated IdDestino parts go to Ordenes.CrearCadenaConexion in
                    // both cases.
                    if (ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Slave
                        && dr["TipoPadre"].ToString() == Convert.ToString(ConfiguracionApp.IDENTIDAD.Master))
                    {
                        oConexionPadre = Ordenes.CrearCadenaConexion(ConfiguracionApp.IDENTIDAD.Master, dr["IdDestino"].ToString().Split(new char[] { '-' }), false);
                    }
                    else
                    {
                        // The enum's numeric value minus one is the reverse of the plus-one that
                        // EnviarOrdenes uses to forward orders downward.
                        oConexionPadre = Ordenes.CrearCadenaConexion((ConfiguracionApp.IDENTIDAD)((int)ConfiguracionApp.Identidad - 1),
                            dr["IdDestino"].ToString().Split(new char[] { '-' }), false);
                    }

                    // When no parent connection string comes back, nothing is updated and the
                    // local row stays pending, so it is tried again on the next pass.
                    if (oConexionPadre != null)
                    {
                        IDbConnection _conexionpadre = AccesoDatosGenerico.CreateConnection(null, oConexionPadre.ConnectionString);

                        // The parent is updated before the local row, so a failure here leaves the
                        // local row pending instead of reported while the parent never heard of
                        // it.
                        try
                        {
                            // Si el origen es el padre.
                            // Aqui enviariamos la orden al padre.
                            AccesoDatosGenerico.EjecutaNonQuery(_conexionpadre
                                , "update sys_com_ordenes set Enviado=0, Realizado = 1 where IdOrden=" + dr["IdOrdenPadre"].ToString());
                        }
                        finally
                        {
                            // The parent connection belongs to this row alone and is closed and
                            // disposed even when the update throws.
                            if (_conexionpadre != null && _conexionpadre.State != ConnectionState.Closed)
                                _conexionpadre.Close();
                            if (_conexionpadre != null)
                                _conexionpadre.Dispose();
                        }

                        // The local row is closed only after the parent update succeeded.
                        AccesoDatosGenerico.EjecutaNonQuery(CONEXION_ORIGEN
                        , "update sys_com_ordenes set Enviado=1, Realizado = 1 where IdOrden=" + dr["IdOrden"].ToString());
                    }
                }
                else
                {
                    // Si no hay padre enviamos motrar aviso como ok en origen.
                    AccesoDatosGenerico.EjecutaNonQuery(CONEXION_ORIGEN
                        , "update sys_com_ordenes set Enviado=1, Realizado = 1 where IdOrden=" + dr["IdOrden"].ToString());
                }
                #endregion

                // Stop check between rows: clears flgArrancado so SenderThread leaves its loop,
                // and drops the remaining rows until a later run.
                if (m_EventStop != null
                        && m_EventStop.WaitOne(0, true))
                {
                    flgArrancado = false;
                    return;
                }
            }
        }

        /// <summary>
        /// Llama a las ordenes del sistema
        /// </summary>
        private void EnviarOrdenes()
        {
            // Dispatches pending orders by TipoOrden. IdDestino is split on '-': three parts
            // address a scale (empresa-tienda-balanza) and four a slave, as ObtenerIpYPuerto
            // shows. Most types either act locally at the level that owns the target or forward
            // the row to the next level with EnviarUnaOrden, which marks it sent or raises
            // NIntentos. Each row has its own catch, so one failing order is counted and logged
            // while the rest go on; unknown types and other part counts leave the row untouched,
            // and it is read again next pass.
            String sql;
            // Same retry cap as in SenderThread, with the Modificado = 1 filter added here.
            if (ConfiguracionApp.UPDATES_SENDER_DB.NMaxIntentosTran == 0)
                sql = "Select * from sys_com_ordenes where Modificado = 1 and enviado = 0 order by IDOrden";
            else
                sql = "Select * from sys_com_ordenes where Modificado = 1 and enviado = 0 and NIntentos < "
                    + Convert.ToString(ConfiguracionApp.UPDATES_SENDER_DB.NMaxIntentosTran) + " order by IDOrden";

            foreach (DataRow dr in AccesoDatosGenerico.EjecutaQuery(this.CONEXION_ORIGEN, sql).Tables[0].Rows)
            {
                try
                {
                    string[] sIdDestino = dr["IdDestino"].ToString().Split(new char[] { '-' });
                    string sTipoOrden = dr["TipoOrden"].ToString();

                    switch (sTipoOrden)
                    {
                        // INICIALIZACION: a Slave runs the initialisation itself through
                        // Ordenes.Inicializar and hands over the picker and sender thread fields;
                        // identity values above Slave do nothing; lower ones forward to the next
                        // level.
                        case "INICIALIZACION":
                            switch (sIdDestino.Length)
                            {
                                // Three-part target, a scale.
                                case 3:
                                    // Realizado may come back as 1 or as a boolean, whose string
                                    // form is 'True'; either form counts as already done, and the
                                    // row is skipped with no update.
                                    if (Convert.ToString(dr["Realizado"]) == "1" || Convert.ToString(dr["Realizado"]).ToLower() == "true")
                                        break;
                                    // Identity tests use the enum's numeric order: values at or
                                    // above Slave stop here, and a level below Slave forwards to
                                    // the value one higher, so a level numbered n sends to n+1.
                                    if (ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Slave)
                                    {
                                        // This method writes nothing to the row after Inicializar;
                                        // ComprobarInicializacion only looks at initialisation
                                        // rows that already have Enviado = 1.
                                        Ordenes.Inicializar(dr["IdOrden"].ToString(), dr["IdDestino"].ToString(), ref ThreadPicker, ref ThreadSender, dr["Destino"].ToString(), CONEXION_ORIGEN, null, false);
                                        break;
                                    }
                                    else if (Convert.ToInt32(ConfiguracionApp.Identidad) >= Convert.ToInt32(ConfiguracionApp.IDENTIDAD.Slave))
                                        break;
                                    //ANIADIDO
                                    EnviarUnaOrden(Ordenes.TIPO_ORDENES.INICIALIZACION, (ConfiguracionApp.IDENTIDAD)(Convert.ToInt32(ConfiguracionApp.Identidad) + 1), dr);
                                    break;
                                // Four-part target, a slave. It adds one route: a Master
                                // configured with destination Slave sends straight to the Slave
                                // level instead of the next numeric level.
                                case 4:
                                    if (Convert.ToString(dr["Realizado"]) == "1" || Convert.ToString(dr["Realizado"]).ToLower() == "true")
                                        break;
                                    if (ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Slave)
                                    {
                                        Ordenes.Inicializar(dr["IdOrden"].ToString(), dr["IdDestino"].ToString(), ref ThreadPicker, ref ThreadSender, dr["Destino"].ToString(), CONEXION_ORIGEN, null, false);
                                        break;
                                    }
                                    else if (Convert.ToInt32(ConfiguracionApp.Identidad) >= Convert.ToInt32(ConfiguracionApp.IDENTIDAD.Slave))
                                        break;
                                    else if (ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Master
                                        && ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == Convert.ToString(ConfiguracionApp.IDENTIDAD.Slave))
                                    {
                                        //ANIADIDO para el paso directo de master-slave
                                        EnviarUnaOrden(Ordenes.TIPO_ORDENES.INICIALIZACION, ConfiguracionApp.IDENTIDAD.Slave, dr);
                                        break;
                                    }
                                    //ANIADIDO
                                    EnviarUnaOrden(Ordenes.TIPO_ORDENES.INICIALIZACION, (ConfiguracionApp.IDENTIDAD)(Convert.ToInt32(ConfiguracionApp.Identidad) + 1), dr);
                                    break;
                                default:
                                    break;
                            }

                            break;

                        // FIN_DIA follows INICIALIZACION's routing, except that at Slave level
                        // Ordenes.FinDia runs and the row is marked here.
                        case "FIN_DIA":
                            switch (sIdDestino.Length)
                            {
                                case 3:
                                    if (Convert.ToString(dr["Realizado"]) == "1" || Convert.ToString(dr["Realizado"]).ToLower() == "true")
                                        break;
                                    if (ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Slave)
                                    {
                                        // After the local end-of-day run, an order created here is
                                        // closed outright, while one that came from a parent is
                                        // left Enviado = 0, Realizado = 1, so EnviarAvisos reports
                                        // it upward later in this same pass.
                                        Ordenes.FinDia(dr["IdDestino"].ToString());
                                        // si es el origen.
                                        if (string.IsNullOrEmpty(dr["IdOrdenPadre"].ToString()))
                                        {
                                            AccesoDatosGenerico.EjecutaNonQuery(CONEXION_ORIGEN
                                            , "update sys_com_ordenes set Enviado=1, Realizado = 1 where IdOrden=" + dr["IdOrden"].ToString());
                                        }
                                        //Aqui en la orden padre lo marcamos como realizado para Total
                                        else
                                        {
                                            // En slave no mandamos el aviso!!
                                            AccesoDatosGenerico.EjecutaNonQuery(CONEXION_ORIGEN
                                            , "update sys_com_ordenes set Enviado=0, Realizado = 1 where IdOrden=" + dr["IdOrden"].ToString());
                                        }
                                        break;
                                    }
                                    else if (Convert.ToInt32(ConfiguracionApp.Identidad) >= Convert.ToInt32(ConfiguracionApp.IDENTIDAD.Slave))
                                        break;
                                    //ANIADIDO
                                    EnviarUnaOrden(Ordenes.TIPO_ORDENES.FIN_DIA, (ConfiguracionApp.IDENTIDAD)(Convert.ToInt32(ConfiguracionApp.Identidad) + 1), dr);
                                    break;
                                // Four-part FIN_DIA: same local handling at Slave level, plus the
                                // direct Master-to-Slave route.
                                case 4:
                                    if (Convert.ToString(dr["Realizado"]) == "1" || Convert.ToString(dr["Realizado"]).ToLower() == "true")
                                        break;
                                    if (ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Slave)
                                    {
                                        Ordenes.FinDia(dr["IdDestino"].ToString());
                                        // si es el origen.
                                        if (string.IsNullOrEmpty(dr["IdOrdenPadre"].ToString()))
                                        {
                                            AccesoDatosGenerico.EjecutaNonQuery(CONEXION_ORIGEN
                                            , "update sys_com_ordenes set Enviado=1, Realizado = 1 where IdOrden=" + dr["IdOrden"].ToString());
                                        }
                                        //Aqui en la orden padre lo marcamos como realizado para Total
                                        else
                                        {
                                            // En slave no mandamos el aviso!!
                                            AccesoDatosGenerico.EjecutaNonQuery(CONEXION_ORIGEN
                                            , "update sys_com_ordenes set Enviado=0, Realizado = 1 where IdOrden=" + dr["IdOrden"].ToString());
                                        }
                                        break;
                                    }
                                    else if (Convert.ToInt32(ConfiguracionApp.Identidad) >= Convert.ToInt32(ConfiguracionApp.IDENTIDAD.Slave))
                                        break;
                                    else if (ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Master
                                        && ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == Convert.ToString(ConfiguracionApp.IDENTIDAD.Slave))
                                    {
                                        //ANIADIDO
                                        EnviarUnaOrden(Ordenes.TIPO_ORDENES.FIN_DIA, ConfiguracionApp.IDENTIDAD.Slave, dr);
                                        break;
                                    }
                                    //ANIADIDO
                                    EnviarUnaOrden(Ordenes.TIPO_ORDENES.FIN_DIA, (ConfiguracionApp.IDENTIDAD)(Convert.ToInt32(ConfiguracionApp.Identidad) + 1), dr);
                                    break;
                                default:
                                    break;
                            }
                            break;
                        // Ordenes de Historicos
                        case "HISTORICOS_TICKETS":
                        // The three history order types share one branch; the string is mapped to
                        // the matching enum value, with HISTORICOS_TICKETS as the final else.
                        case "HISTORICOS_ALBARANES":
                        case "HISTORICOS_FACTURAS":
                            Ordenes.TIPO_ORDENES ordenTraspasarHistoricos;
                            if (sTipoOrden == "HISTORICOS_FACTURAS")
                            {
                                ordenTraspasarHistoricos = Ordenes.TIPO_ORDENES.HISTORICOS_FACTURAS;
                            }
                            else if (sTipoOrden == "HISTORICOS_ALBARANES")
                            {
                                ordenTraspasarHistoricos = Ordenes.TIPO_ORDENES.HISTORICOS_ALBARANES;
                            }
                            else
                            {
                                ordenTraspasarHistoricos = Ordenes.TIPO_ORDENES.HISTORICOS_TICKETS;
                            }

                            // At Enterprise level the transfer runs here, only when Realizado
                            // reads as the string '0', and the row is closed with no forwarding.
                            if (ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Enterprise)
                            {
                                if (Convert.ToString(dr["Realizado"]) == "0")
                                {
                                    Ordenes.TraspasarAHistoricos(dr["Valor"].ToString(), CONEXION_ORIGEN, ordenTraspasarHistoricos);
                                }

                                AccesoDatosGenerico.EjecutaNonQuery(CONEXION_ORIGEN
                                , "update sys_com_ordenes set Enviado=1, Realizado = 1 where IdOrden=" + dr["IdOrden"].ToString());
                                break;
                            }
                            else if (Convert.ToInt32(ConfiguracionApp.Identidad) >= Convert.ToInt32(ConfiguracionApp.IDENTIDAD.Enterprise))
                            {
                                // Identity values above Enterprise leave the row untouched.
                                break;
                            }

                            // Below Enterprise the transfer runs here first and Realizado is set
                            // to 1 at once. If forwarding then fails, only the forwarding is tried
                            // again next pass; the transfer is not repeated.
                            if (Convert.ToString(dr["Realizado"]) == "0")
                            {
                                Ordenes.TraspasarAHistoricos(dr["Valor"].ToString(), CONEXION_ORIGEN, ordenTraspasarHistoricos);
                                AccesoDatosGenerico.EjecutaNonQuery(CONEXION_ORIGEN
                                                             , "update sys_com_ordenes set Realizado = 1 where IdOrden=" + dr["IdOrden"].ToString());
                            }

                            // With a Destino the order is forwarded, straight to Slave when a
                            // Master targets Slaves and otherwise to the next numeric level;
                            // without one it is only marked sent.
                            if (!string.IsNullOrEmpty(Convert.ToString(dr["Destino"])))
                            {
                                bool bResultado = false;

                                if (ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Master
                                    && ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == Convert.ToString(ConfiguracionApp.IDENTIDAD.Slave))
                                {
                                    bResultado = EnviarUnaOrden(ordenTraspasarHistoricos, ConfiguracionApp.IDENTIDAD.Slave, dr);
                                }
                                else
                                {
                                    bResultado = EnviarUnaOrden(ordenTraspasarHistoricos, (ConfiguracionApp.IDENTIDAD)(Convert.ToInt32(ConfiguracionApp.Identidad) + 1), dr);
                                }
                                // A failed forward has already had NIntentos raised by
                                // EnviarUnaOrden. The row keeps Enviado = 0 and comes back next
                                // pass while it stays under the retry cap.
                                if (!bResultado)
                                    break;

                                // Adds Realizado = 1 to the Enviado = 1 that EnviarUnaOrden has
                                // already written.
                                AccesoDatosGenerico.EjecutaNonQuery(CONEXION_ORIGEN
                                , "update sys_com_ordenes set Enviado=1, Realizado = 1 where IdOrden=" + dr["IdOrden"].ToString());
                            }
                            else
                            {
                                AccesoDatosGenerico.EjecutaNonQuery(CONEXION_ORIGEN
                                , "update sys_com_ordenes set Enviado=1 where IdOrden=" + dr["IdOrden"].ToString());
                            }
                            break;

                        // Left entirely to Ordenes.GestionarOrdenesPlantillas; this method writes
                        // nothing to the row.
                        case "ENVIO PLANTILLAS":
                            Ordenes.GestionarOrdenesPlantillas(log);
                            break;

                        case "REGENERAR_PLANTILLAS":
                            // Regeneration is handled only for scale targets (fewer than four
                            // parts) at identities other than Enterprise and None; any other case
                            // just marks the row sent, with no forwarding.
                            if (sIdDestino.Length < 4 && ConfiguracionApp.Identidad != ConfiguracionApp.IDENTIDAD.Enterprise && ConfiguracionApp.Identidad != ConfiguracionApp.IDENTIDAD.None)
                            {
                                string ip = string.Empty;
                                string puerto = string.Empty;
                                // Looks up the target's IP and port; if no row matches, both stay
                                // empty strings.
                                ObtenerIpYPuerto(sIdDestino, ref ip, ref puerto);

                                int iReg = 0;
                                // Counts unsent transactions for that IP and port, whatever their
                                // NIntentos.
                                Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(CONEXION_TRANSAC
                                    , "select count(*) from dat_transacciones where Dir_IPDestino='" + ip + "' and Port='" + puerto + "' and Enviado=0"))
                                    , out iReg);

                                int iFich = 0;
                                // Also counts unsent image files for the same target.
                                Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(CONEXION_ORIGEN
                                    , "select count(*) from sys_com_ficheros where Tipo='Imagen' and Dir_IPDestino='" + ip + "' and Port='" + puerto + "' and Enviado=0"))
                                        , out iFich);

                                // Any pending data puts the order off: the row is untouched and
                                // looked at again next pass, so templates are regenerated only
                                // after the target has received its data. Example: 0 transactions
                                // and 2 images still breaks.
                                if (iReg != 0 || iFich != 0)
                                    break;

                                // Forwarded like the other order types, with EnviarUnaOrden
                                // writing the result; with no Destino the row is just marked sent.
                                if (!string.IsNullOrEmpty(Convert.ToString(dr["Destino"])))
                                {
                                    if (ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Master
                                        && ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == Convert.ToString(ConfiguracionApp.IDENTIDAD.Slave))
                                    {
                                        //ANIADIDO para el paso directo de master-slave
                                        EnviarUnaOrden(Ordenes.TIPO_ORDENES.REGENERAR_PLANTILLAS, ConfiguracionApp.IDENTIDAD.Slave, dr);
                                    }
                                    else
                                    {
                                        //ANIADIDO
                                        EnviarUnaOrden(Ordenes.TIPO_ORDENES.REGENERAR_PLANTILLAS, (ConfiguracionApp.IDENTIDAD)(Convert.ToInt32(ConfiguracionApp.Identidad) + 1), dr);
                                    }
                                }
                                else
                                {
                                    AccesoDatosGenerico.EjecutaNonQuery(CONEXION_ORIGEN, "update sys_com_ordenes set Enviado=1 where IdOrden=" + Convert.ToString(dr["IdOrden"]));
                                }
                            }
                            else
                            {
                                AccesoDatosGenerico.EjecutaNonQuery(CONEXION_ORIGEN, "update sys_com_ordenes set Enviado=1 where IdOrden=" + dr["IdOrden"].ToString());
                            }
                            break;

                        // BORRAR_ARTICULOS has no local run: a three-part target always goes to
                        // the next numeric level, and a four-part one goes straight to Slave when
                        // a Master targets Slaves.
                        case "BORRAR_ARTICULOS":
                            switch (sIdDestino.Length)
                            {
                                case 3:
                                    if (Convert.ToString(dr["Realizado"]) == "1" || Convert.ToString(dr["Realizado"]).ToLower() == "true")
                                        break;
                                    EnviarUnaOrden(Ordenes.TIPO_ORDENES.BORRAR_ARTICULOS, (ConfiguracionApp.IDENTIDAD)(Convert.ToInt32(ConfiguracionApp.Identidad) + 1), dr);
                                    break;
                                case 4:
                                    if (Convert.ToString(dr["Realizado"]) == "1" || Convert.ToString(dr["Realizado"]).ToLower() == "true")
                                        break;
                                    if (ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Master
                                        && ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == Convert.ToString(ConfiguracionApp.IDENTIDAD.Slave))
                                    {
                                        //ANIADIDO
                                        EnviarUnaOrden(Ordenes.TIPO_ORDENES.BORRAR_ARTICULOS, ConfiguracionApp.IDENTIDAD.Slave, dr);
                                        break;
                                    }
                                    //ANIADIDO
                                    EnviarUnaOrden(Ordenes.TIPO_ORDENES.BORRAR_ARTICULOS, (ConfiguracionApp.IDENTIDAD)(Convert.ToInt32(ConfiguracionApp.Identidad) + 1), dr);
                                    break;
                                default:
                                    break;
                            }
                            break;
                        // Ordenes de BORRAR_VENTAS
                        case "BORRAR_VENTAS":
                            // BORRAR_VENTAS and the types after it (LIST_GRAN_TOTAL,
                            // LIST_VENTAS_ARTICULO, BORRAR_ANIMALES, APAGAR_BALANZA,
                            // REINICIAR_BALANZA) repeat the BORRAR_ARTICULOS routing, each with
                            // its own enum value.
                            switch (sIdDestino.Length)
                            {
                                case 3:
                                    if (Convert.ToString(dr["Realizado"]) == "1" || Convert.ToString(dr["Realizado"]).ToLower() == "true")
                                        break;
                                    EnviarUnaOrden(Ordenes.TIPO_ORDENES.BORRAR_VENTAS, (ConfiguracionApp.IDENTIDAD)(Convert.ToInt32(ConfiguracionApp.Identidad) + 1), dr);
                                    break;
                                case 4:
                                    if (Convert.ToString(dr["Realizado"]) == "1" || Convert.ToString(dr["Realizado"]).ToLower() == "true")
                                        break;
                                    if (ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Master
                                        && ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == Convert.ToString(ConfiguracionApp.IDENTIDAD.Slave))
                                    {
                                        //ANIADIDO
                                        EnviarUnaOrden(Ordenes.TIPO_ORDENES.BORRAR_VENTAS, ConfiguracionApp.IDENTIDAD.Slave, dr);
                                        break;
                                    }
                                    //ANIADIDO
                                    EnviarUnaOrden(Ordenes.TIPO_ORDENES.BORRAR_VENTAS, (ConfiguracionApp.IDENTIDAD)(Convert.ToInt32(ConfiguracionApp.Identidad) + 1), dr);
                                    break;
                                default:
                                    break;
                            }
                            break;

                        case "LIST_GRAN_TOTAL":
                            switch (sIdDestino.Length)
                            {
                                case 3:
                                    if (Convert.ToString(dr["Realizado"]) == "1" || Convert.ToString(dr["Realizado"]).ToLower() == "true")
                                        break;
                                    EnviarUnaOrden(Ordenes.TIPO_ORDENES.LIST_GRAN_TOTAL, (ConfiguracionApp.IDENTIDAD)(Convert.ToInt32(ConfiguracionApp.Identidad) + 1), dr);
                                    break;
                                case 4:
                                    if (Convert.ToString(dr["Realizado"]) == "1" || Convert.ToString(dr["Realizado"]).ToLower() == "true")
                                        break;
                                    if (ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Master
                                        && ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == Convert.ToString(ConfiguracionApp.IDENTIDAD.Slave))
                                    {
                                        EnviarUnaOrden(Ordenes.TIPO_ORDENES.LIST_GRAN_TOTAL, ConfiguracionApp.IDENTIDAD.Slave, dr);
                                        break;
                                    }
                                    EnviarUnaOrden(Ordenes.TIPO_ORDENES.LIST_GRAN_TOTAL, (ConfiguracionApp.IDENTIDAD)(Convert.ToInt32(ConfiguracionApp.Identidad) + 1), dr);
                                    break;
                                default:
                                    break;
                            }
                            break;

                        case "LIST_VENTAS_ARTICULO":
                            switch (sIdDestino.Length)
                            {
                                case 3:
                                    if (Convert.ToString(dr["Realizado"]) == "1" || Convert.ToString(dr["Realizado"]).ToLower() == "true")
                                        break;
                                    EnviarUnaOrden(Ordenes.TIPO_ORDENES.LIST_VENTAS_ARTICULO, (ConfiguracionApp.IDENTIDAD)(Convert.ToInt32(ConfiguracionApp.Identidad) + 1), dr);
                                    break;
                                case 4:
                                    if (Convert.ToString(dr["Realizado"]) == "1" || Convert.ToString(dr["Realizado"]).ToLower() == "true")
                                        break;
                                    if (ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Master
                                        && ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == Convert.ToString(ConfiguracionApp.IDENTIDAD.Slave))
                                    {
                                        EnviarUnaOrden(Ordenes.TIPO_ORDENES.LIST_VENTAS_ARTICULO, ConfiguracionApp.IDENTIDAD.Slave, dr);
                                        break;
                                    }
                                    EnviarUnaOrden(Ordenes.TIPO_ORDENES.LIST_VENTAS_ARTICULO, (ConfiguracionApp.IDENTIDAD)(Convert.ToInt32(ConfiguracionApp.Identidad) + 1), dr);
                                    break;
                                default:
                                    break;
                            }
                            break;

                        case "BORRAR_ANIMALES":
                            switch (sIdDestino.Length)
                            {
                                case 3:
                                    if (Convert.ToString(dr["Realizado"]) == "1" || Convert.ToString(dr["Realizado"]).ToLower() == "true")
                                        break;
                                    EnviarUnaOrden(Ordenes.TIPO_ORDENES.BORRAR_ANIMALES, (ConfiguracionApp.IDENTIDAD)(Convert.ToInt32(ConfiguracionApp.Identidad) + 1), dr);
                                    break;
                                case 4:
                                    if (Convert.ToString(dr["Realizado"]) == "1" || Convert.ToString(dr["Realizado"]).ToLower() == "true")
                                        break;
                                    if (ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Master
                                        && ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == Convert.ToString(ConfiguracionApp.IDENTIDAD.Slave))
                                    {
                                        EnviarUnaOrden(Ordenes.TIPO_ORDENES.BORRAR_ANIMALES, ConfiguracionApp.IDENTIDAD.Slave, dr);
                                        break;
                                    }
                                    EnviarUnaOrden(Ordenes.TIPO_ORDENES.BORRAR_ANIMALES, (ConfiguracionApp.IDENTIDAD)(Convert.ToInt32(ConfiguracionApp.Identidad) + 1), dr);
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case "APAGAR_BALANZA":
                            switch (sIdDestino.Length)
                            {
                                case 3:
                                    if (Convert.ToString(dr["Realizado"]) == "1" || Convert.ToString(dr["Realizado"]).ToLower() == "true")
                                        break;
                                    EnviarUnaOrden(Ordenes.TIPO_ORDENES.APAGAR_BALANZA, (ConfiguracionApp.IDENTIDAD)(Convert.ToInt32(ConfiguracionApp.Identidad) + 1), dr);
                                    break;
                                case 4:
                                    if (Convert.ToString(dr["Realizado"]) == "1" || Convert.ToString(dr["Realizado"]).ToLower() == "true")
                                        break;
                                    if (ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Master
                                        && ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == Convert.ToString(ConfiguracionApp.IDENTIDAD.Slave))
                                    {
                                        EnviarUnaOrden(Ordenes.TIPO_ORDENES.APAGAR_BALANZA, ConfiguracionApp.IDENTIDAD.Slave, dr);
                                        break;
                                    }
                                    EnviarUnaOrden(Ordenes.TIPO_ORDENES.APAGAR_BALANZA, (ConfiguracionApp.IDENTIDAD)(Convert.ToInt32(ConfiguracionApp.Identidad) + 1), dr);
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case "REINICIAR_BALANZA":
                            switch (sIdDestino.Length)
                            {
                                case 3:
                                    if (Convert.ToString(dr["Realizado"]) == "1" || Convert.ToString(dr["Realizado"]).ToLower() == "true")
                                        break;
                                    EnviarUnaOrden(Ordenes.TIPO_ORDENES.REINICIAR_BALANZA, (ConfiguracionApp.IDENTIDAD)(Convert.ToInt32(ConfiguracionApp.Identidad) + 1), dr);
                                    break;
                                case 4:
                                    if (Convert.ToString(dr["Realizado"]) == "1" || Convert.ToString(dr["Realizado"]).ToLower() == "true")
                                        break;
                                    if (ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Master
                                        && ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == Convert.ToString(ConfiguracionApp.IDENTIDAD.Slave))
                                    {
                                        EnviarUnaOrden(Ordenes.TIPO_ORDENES.REINICIAR_BALANZA, ConfiguracionApp.IDENTIDAD.Slave, dr);
                                        break;
                                    }
                                    EnviarUnaOrden(Ordenes.TIPO_ORDENES.REINICIAR_BALANZA, (ConfiguracionApp.IDENTIDAD)(Convert.ToInt32(ConfiguracionApp.Identidad) + 1), dr);
                                    break;
                                default:
                                    break;
                            }
                            break;
                    }

                }
                catch (Exception ex)
                {
                    // Catches anything thrown outside EnviarUnaOrden. NIntentos is raised from the
                    // value read with the row, not from the database, so 2 becomes 3; with
                    // NMaxIntentosTran = 3 the row then no longer matches the select.
                    int iNumIntentos;
                    Int32.TryParse(dr["NIntentos"].ToString(), out iNumIntentos);
                    iNumIntentos++;
                    AccesoDatosGenerico.EjecutaNonQuery(this.CONEXION_ORIGEN
                        , "update sys_com_ordenes set NIntentos=" + Convert.ToString(iNumIntentos) + " where IdOrden=" + dr["IdOrden"].ToString());
                    log.GuardaLog("Function: EnviarOrdenes --> " + ex.Message, ex.StackTrace);
                }

                // Stop check between rows, as in EnviarAvisos.
                if (m_EventStop != null
                        && m_EventStop.WaitOne(0, true))
                {
                    flgArrancado = false;
                    return;
                }
            }
        }

        /// <summary>
        /// Realiza el envio de una orden definida.
        /// </summary>
        /// <param name="tipoOrden"></param>
        /// <param name="sTipoDestino"></param>
        /// <param name="dr"></param>
        private bool EnviarUnaOrden(Ordenes.TIPO_ORDENES tipoOrden, ConfiguracionApp.IDENTIDAD sTipoDestino, DataRow dr)
        {
            // Forwards one order row to the given identity level through Ordenes.EnviarOrden,
            // using its Destino, IdDestino, Valor and IdOrden. Success marks the row Enviado = 1
            // and returns true. Any exception is swallowed, NIntentos becomes the row's value plus
            // one, and false is returned so callers can skip their own completion update.
            try
            {
                Ordenes.EnviarOrden(tipoOrden, sTipoDestino, dr["Destino"].ToString(), dr["IdDestino"].ToString(),
                    dr["Valor"].ToString(), dr["IdOrden"].ToString());

                // Reached only when EnviarOrden did not throw.
                AccesoDatosGenerico.EjecutaNonQuery(this.CONEXION_ORIGEN
                    , "update sys_com_ordenes set Enviado=1 where IdOrden=" + dr["IdOrden"].ToString());
                return true;
            }
            catch (Exception)
            {
                int iNumIntentos;
                // A null or non-numeric NIntentos parses to 0, so the first failure writes 1.
                Int32.TryParse(dr["NIntentos"].ToString(), out iNumIntentos);
                iNumIntentos++;
                AccesoDatosGenerico.EjecutaNonQuery(this.CONEXION_ORIGEN
                        , "update sys_com_ordenes set NIntentos=" + Convert.ToString(iNumIntentos) + " where IdOrden=" + dr["IdOrden"].ToString());
                return false;
            }
        }

        #region EnviarTransacciones

        /// <summary>
        /// Inicio de envio de transacciones.
        /// </summary>
        private void EnviarTransaccionesThread()
        {
            // One transaction round. It builds the destination list, with one entry per IP and
            // port for database destinations and one per active traditional scale that has pending
            // records. It then starts a worker thread per entry while free slots remain, and loops
            // until every entry is recorded as correct, erroneous or cancelled. Entries that
            // failed are requeued into lstBalanzasAReintentar by their worker and started again
            // from there. Only after all results are in does it write the end of the control file.
            DataTable dt;
            DataTable dt2;
            // Number of destinations that must reach a terminal list before the dispatch loop may
            // end.
            int numTran = 0;

            log.GuardaLog("Inicio Envio Transacciones");

            // The five result lists are emptied and replaced with new instances each round, so
            // counts left from the last round never meet this round's exit condition.
            if (lstBalanzasAEnviar != null)
            {
                lstBalanzasAEnviar.Clear();
            }
            lstBalanzasAEnviar = new List<DestinoTrans>();

            if (lstBalanzasCorrectas != null)
            {
                lstBalanzasCorrectas.Clear();
            }
            lstBalanzasCorrectas = new List<DestinoTrans>();

            if (lstBalanzasErroneas != null)
            {
                lstBalanzasErroneas.Clear();
            }
            lstBalanzasErroneas = new List<DestinoTrans>();

            if (lstBalanzasAReintentar != null)
            {
                lstBalanzasAReintentar.Clear();
            }
            lstBalanzasAReintentar = new List<DestinoTrans>();

            if (lstBalanzasCanceladas != null)
            {
                lstBalanzasCanceladas.Clear();
            }
            lstBalanzasCanceladas = new List<DestinoTrans>();

            // Obtenemos la IP PC
            dirIPPC = ComunicacionesBalPC.ComunicacionesL.FuncionesComunes.ConvertirBytesEnCadena(ComunicacionesBalPC.ComunicacionesL.FuncionesComunes.ObtenerIpPC(this.CONEXION_ORIGEN, log), log);

            // Primero tratamos las balanzas con modificaciones.
            string sql = "Select * from dat_transacciones where Modificado = 1 and enviado = 0 and (BalanzaTradicional IS NULL OR BalanzaTradicional=0) GROUP BY Dir_IPDestino, Port";
            // GROUP BY Dir_IPDestino, Port yields one row per distinct database destination among
            // modified, unsent, non-traditional transactions; the NIntentos cap is applied later
            // by each worker, not here.
            dt = AccesoDatosGenerico.EjecutaQuery(this.CONEXION_TRANSAC, sql).Tables[0];
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // Para coger las transacciones por el puerto de BBDD
                    int iPort = 0;
                    // The port comes from the transaction rows, so destinations are keyed by the
                    // port stored with the data rather than by any port held on the scale record.
                    Int32.TryParse(Convert.ToString(dr["Port"]), out iPort);

                    // No Balanza and a last argument of 0 here, where the traditional entries
                    // below carry a Balanza and 1.
                    DestinoTrans dest = new DestinoTrans(null, Convert.ToString(dr["Dir_IPDestino"])
                        // Para coger las transacciones por el puerto de BBDD, y no por TCPIPBasePort { de la balanza }
                                    , iPort
                                    , 0);
                    lstBalanzasAEnviar.Add(dest);
                }
            }

            // Despues tratamos las balanzas tradicionales con modificaciones.
            sql = "Select * from dat_balanza where Operacion != 'B' and ActivedScale=1 and BalanzaTradicional>0";
            // Traditional scales come from dat_balanza: active, with Operacion other than 'B', and
            // BalanzaTradicional above zero.
            dt2 = AccesoDatosGenerico.EjecutaQuery(this.CONEXION_ORIGEN, sql).Tables[0];
            if (dt2 != null && dt2.Rows.Count>0)
            {
                foreach (DataRow drBalanzasTradicionales in dt2.Rows)
                {
                    string sIPActual = string.Empty;

                    // A Master reaches scales through their public IP and every other identity
                    // uses dir_IP; the same address must appear in the transactions' Dir_IPDestino
                    // for the probe below to match.
                    if (ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Master)
                    {
                        sIPActual = Convert.ToString(drBalanzasTradicionales["dir_IP_Publica"]);
                    }
                    else
                    {
                        sIPActual = Convert.ToString(drBalanzasTradicionales["dir_IP"]);
                    }

                    // A traditional scale is identified by IP plus its logical address as a prefix
                    // of the stored record: LIKE 'addr%' matches records that start with that
                    // address, and LIMIT 1 makes this an existence test.
                    sql = "Select * from dat_transacciones where Modificado = 1 and enviado = 0"
                            + " and BalanzaTradicional > 0 and dir_IPDestino='" + sIPActual + "'"
                            + "  and SentenciaInsert LIKE '" + drBalanzasTradicionales["DireccionLogica"] + "%' LIMIT 1;";

                    if (AccesoDatosGenerico.EjecutaQuery(this.CONEXION_TRANSAC, sql).Tables[0].Rows.Count > 0)
                    {
                        // Only scales with at least one pending record get an entry, carrying the
                        // Balanza loaded through ObtenerDatosBalanza and port 0.
                        DestinoTrans dt_ = new DestinoTrans(ComunicacionesBalPC.ComunicacionesL.FuncionesComunes.ObtenerDatosBalanza(Convert.ToInt32(Convert.ToString(drBalanzasTradicionales["BalanzaTradicional"])), Convert.ToString(drBalanzasTradicionales["DireccionLogica"]), sIPActual, this.CONEXION_ORIGEN, log), sIPActual, 0, 1);
                        lstBalanzasAEnviar.Add(dt_);
                    }
                }
            }

            // When DFS is off, the first dat_empresa row decides whether configuration records go
            // out with each block. The column is checked for existence first, so a schema without
            // it leaves the flag as it was.
            if (!DatosComunes.DFS)
            {
                sql = "Select * from dat_empresa";
                DataTable dtEmpresa = AccesoDatosGenerico.EjecutaQuery(this.CONEXION_ORIGEN, sql).Tables[0];
                if (dtEmpresa.Rows.Count > 0 && dtEmpresa.Columns.Contains("EnviarConfiguracionTradicional") && Convert.ToInt32(dtEmpresa.Rows[0]["EnviarConfiguracionTradicional"]) == 1)
                {
                    enviarConfTradicional = true;
                }
            }

            // Free worker slots for this round: decremented here when a thread starts and
            // incremented in each worker's finally, both under mutexBalanzaFinalizadas.
            hilosLibresEnvio = ConfiguracionApp.NUMBER_THREADS;
            if (lstBalanzasAEnviar.Count > 0)
            {
                numTran = lstBalanzasAEnviar.Count;
                log.GuardaLog("Numero de balanzas con modificaciones: " + lstBalanzasAEnviar.Count);
                // Index of the next entry of lstBalanzasAEnviar to start.
                int salvarLugarEnvio = 0;
                // Index of the next entry of lstBalanzasAReintentar; that list only grows, so each
                // requeued entry is started once.
                int salvarLugarReintento = 0;

                // No lanzar threads hasta comprobar que no se ha cancelado el proceso por el usuario.
                while (lstBalanzasCorrectas.Count + lstBalanzasErroneas.Count + lstBalanzasCanceladas.Count < numTran)
                {
                    // Polling loop: when no slot is free, or nothing is left to start, a turn only
                    // sleeps 1 ms and pumps messages. A destination that fails goes to the retry
                    // list, not to a terminal list, so numTran is not reached until it has been
                    // retried and finally ends as correct, erroneous or cancelled.
                    if (hilosLibresEnvio > 0)
                    {
                        // The original destinations go first, in list order; retries start only
                        // after all of them have been launched.
                        if (salvarLugarEnvio < lstBalanzasAEnviar.Count) // Todavia quedan balanzas por tratar
                        {
                            // Once stop is signalled, the remaining destinations are counted as
                            // cancelled without starting a thread, so the exit condition can still
                            // be met.
                            if (m_EventStop != null
                                && m_EventStop.WaitOne(0, true))
                            {
                                lock (lstBalanzasCanceladas)
                                {
                                    lstBalanzasCanceladas.Add(lstBalanzasAEnviar[salvarLugarEnvio]);
                                }
                            }
                            else
                            {
                                // The decrement shares mutexBalanzaFinalizadas with the workers'
                                // increment; the wait gives up after 2 seconds.
                                mutexBalanzaFinalizadas.WaitOne(2000, false);
                                hilosLibresEnvio--;
                                mutexBalanzaFinalizadas.ReleaseMutex();

                                // Each worker copies the UI culture of this thread so translated
                                // text matches; the DestinoTrans is the thread's only argument.
                                new Thread(EnviarTransaccionesBalanza) { CurrentUICulture = Thread.CurrentThread.CurrentUICulture }.Start(lstBalanzasAEnviar[salvarLugarEnvio]);

                                // Log
                                if (lstBalanzasAEnviar[salvarLugarEnvio].BalanzaTradicional > 0)
                                    log.GuardaLog("Inicio Hilo Envio. IP: " + lstBalanzasAEnviar[salvarLugarEnvio].DirIPDestino + " Dir: " + lstBalanzasAEnviar[salvarLugarEnvio].OBalanza.DireccionLogica);
                                else
                                    log.GuardaLog("Inicio Hilo Envio. IP: " + lstBalanzasAEnviar[salvarLugarEnvio].DirIPDestino + " Port: " + lstBalanzasAEnviar[salvarLugarEnvio].PortBD);
                            }

                            // Moves on whether the entry was started or cancelled.
                            salvarLugarEnvio++;
                        }
                        else // Las balanzas se han tratado. Veamos si hay que reintentarlo
                        {
                            // Requeued entries are taken in the order the workers added them.
                            if (salvarLugarReintento < lstBalanzasAReintentar.Count) // Hay balanzas que no se han tratado
                            {
                                if (m_EventStop != null
                                    && m_EventStop.WaitOne(0, true))
                                {
                                    lock (lstBalanzasCanceladas)
                                    {
                                        lstBalanzasCanceladas.Add(lstBalanzasAReintentar[salvarLugarReintento]);
                                    }
                                }
                                else
                                {
                                    mutexBalanzaFinalizadas.WaitOne(2000, false);
                                    hilosLibresEnvio--;
                                    mutexBalanzaFinalizadas.ReleaseMutex();

                                    // A retry thread runs the same worker with the same
                                    // DestinoTrans, whose Intentos was raised by the run that
                                    // failed.
                                    new Thread(EnviarTransaccionesBalanza) { CurrentUICulture = Thread.CurrentThread.CurrentUICulture }.Start(lstBalanzasAReintentar[salvarLugarReintento]);

                                    // Log
                                    if (lstBalanzasAReintentar[salvarLugarReintento].BalanzaTradicional > 0)
                                        log.GuardaLog("Reintento " + lstBalanzasAReintentar[salvarLugarReintento].Intentos + " Hilo Envio. IP: " + lstBalanzasAReintentar[salvarLugarReintento].DirIPDestino + " Dir: " + lstBalanzasAReintentar[salvarLugarReintento].OBalanza.DireccionLogica);
                                    else
                                        log.GuardaLog("Reintento " + lstBalanzasAReintentar[salvarLugarReintento].Intentos + " Hilo Envio. IP: " + lstBalanzasAReintentar[salvarLugarReintento].DirIPDestino + " Port: " + lstBalanzasAReintentar[salvarLugarReintento].PortBD);
                                }

                                salvarLugarReintento++;
                            }
                        }
                    }
                    // Yields 1 ms per turn and keeps the message pump alive while workers run.
                    Thread.Sleep(1); // 1 milisegundo para dejar tiempo de lanzar los hilos
                    Application.DoEvents();

                } // while (lstBalanzasCorrectas.Count + lstBalanzasErroneas.Count < numTran)   --> Función principal
            }

            // Ponemos el fin de fichero. No es necesario comprobar si ha habido errores. Siempre a los thread.
            #region Cerrar fichero de control
            FuncionesComunes.FinFicheroControl(log);
            #endregion

            log.GuardaLog("Fin Envio Transacciones");
        }

        #region Se cambia el async por threads que mitiguen el open socket y que hagan addressto (de alias a IP)

        /// <summary>
        /// Worker for one destination. It selects that destination's pending transactions in order,
        /// checks the connection before each row, and sends rows one record at a time over a socket
        /// for traditional scales, or in per-table batches for database destinations. Row outcomes
        /// go back to dat_transacciones. In finally the destination ends cancelled if stopped,
        /// correct if the body completed, requeued with Intentos + 1 if Intentos is below 2,
        /// otherwise erroneous; from Intentos 0, two failures requeue it and a third makes it
        /// erroneous. Finally always frees the slot.
        /// </summary>
        private void EnviarTransaccionesBalanza(object oDesTrans)
        {
            LogApp logBal = null;
            IDbConnection conexionTransacciones = null;
            IDbConnection conexionDestino = null;
            bool correcto = false;
            bool bCancelar = false;

            DestinoTrans oDestino = (DestinoTrans)oDesTrans;
            string sRutaLogComDll = string.Empty;
            byte[] sRutaLogComDllB = new byte[0];
            // Socket handle for a traditional scale, where 0 means no socket. ComprobarConexion
            // opens it on first use, and finally closes it when it is non-zero.
            int iCont = 0;

            try
            {
                int numIntentos = 0;
                // Consecutive connection failures on the current row; reset after any successful
                // check.
                int numIntentosAbrirPuerto = 0;
                // Holds the Tabla value of the previous row, used to detect table changes in the
                // batching logic.
                string fecha_transaccion = string.Empty;
                // Connection and row (dr_anterior) of the batch being built, so a batch is flushed
                // with the table and connection it was collected for.
                IDbConnection conexionanterior = null;

                // Builds one UPDATE ... Enviado=1 for successful traditional rows, with their ids
                // joined by OR.
                StringBuilder sb = new StringBuilder();
                int iContUpdate = 0;
                // Rows in the current batch, counting both insert and delete entries.
                int contadorInserts = 0;

                // Insert tuples and delete conditions of the current table, with their
                // IdTransaccion values kept in the matching lists for MarcarEnviadas.
                StringBuilder sbInserts = new StringBuilder();
                StringBuilder sbReplaces = new StringBuilder();
                List<long> idsInserts = new List<long>();
                List<long> idsReplaces = new List<long>();

                DataRow dr_anterior = null;

                // Datos balanza
                ComunicacionesBalPC.ComunicacionesL.Balanza OBalanza = new ComunicacionesBalPC.ComunicacionesL.Balanza();
                string sDirLogica = string.Empty, sDirIP = string.Empty, sKeyEntry = string.Empty;
                int iBalanzaTradicional = Int32.MinValue;

                // A connection owned by this thread; workers never touch SenderThread's
                // CONEXION_TRANSAC.
                conexionTransacciones = AccesoDatosGenerico.CreateConnection(null, ConfiguracionApp.UPDATES_SENDER_DB.CadenaConexion);

                iBalanzaTradicional = oDestino.BalanzaTradicional;

                sDirIP = oDestino.DirIPDestino;

                // Nombre de fichero de log para balanzas puerto.
                if (iBalanzaTradicional > 0)    // BalanzaTradicional
                    sDirLogica = oDestino.OBalanza.DireccionLogica;

                string sql;
                if (ConfiguracionApp.UPDATES_SENDER_DB.NMaxIntentosTran == 0)
                    sql = "Select * from dat_transacciones where Modificado = 1 and enviado = 0 and Dir_IPDestino='" + sDirIP + "'";
                else
                    sql = "Select * from dat_transacciones where Modificado = 1 and enviado = 0 and Dir_IPDestino='" + sDirIP + "' and NIntentos < "
                        + Convert.ToString(ConfiguracionApp.UPDATES_SENDER_DB.NMaxIntentosTran);

                // Log key: IP plus logical address for traditional scales, IP plus port otherwise,
                // so port 3306 gives 'IP_3306'.
                sKeyEntry = sDirIP;

                // Nombre de fichero de log para balanzas puerto.
                if (iBalanzaTradicional > 0)    // BalanzaTradicional
                {
                    sKeyEntry += "_" + sDirLogica;
                    // The LIKE prefix keeps only records for this scale's logical address.
                    sql += " and SentenciaInsert LIKE '" + sDirLogica + "%'";
                }
                else
                {
                    sKeyEntry += "_" + oDestino.PortBD;
                    sql += " and Port=" + oDestino.PortBD;
                }
                // Ordering by Prioridad, BaseDatos, Tabla and IDTransaccion keeps rows of one
                // table together, so batches can grow until a table change forces a flush.
                sql += " order by Prioridad, BaseDatos, Tabla, IDTransaccion;";

                logBal = new LogApp(@"\Logs\UpdatesSender_log\", sKeyEntry);
                logBal.GuardaLog("Obtener Transacciones");
                DataSet dsTransaccionesIP = AccesoDatosGenerico.EjecutaQuery(conexionTransacciones, sql);
                logBal.GuardaLog("Transacciones Obtenidas");

                if (iBalanzaTradicional > 0)
                {
                    OBalanza = oDestino.OBalanza;
                    // Per-scale communication log file for the socket library, passed on as UTF-16
                    // bytes.
                    sRutaLogComDll = Application.StartupPath + @"\Logs\UpdatesSender_log\" + DateTime.Now.ToString("yyyyMMdd") + "_"
                        + OBalanza.NombreBalanzaMaestra + "_" + OBalanza.DirIPBalanza + "__" + OBalanza.DireccionLogica + "_commL.log";

                    sRutaLogComDllB = Encoding.Unicode.GetBytes(sRutaLogComDll);
                }

                bool longblob = false;
                // Stays true until the first successful send. The first send to a traditional
                // scale is preceded by the block-start record, plus configuration if enabled; a
                // failed first send leaves it true, so the next row tries the start record again.
                bool isPrimeraTransaccion = true;

                int cont = 0;

                if (dsTransaccionesIP != null && dsTransaccionesIP.Tables.Count>0 && dsTransaccionesIP.Tables[0].Rows.Count > 0)
                {
                    // Control de cancelación del proceso.
                    while (cont < dsTransaccionesIP.Tables[0].Rows.Count)
                    {
                        // cont moves on only after a successful connection check, so after a
                        // failed check the same row is tried again.
                        DataRow drTransaccion = dsTransaccionesIP.Tables[0].Rows[cont];
                        // For database destinations this gets the connection from the row's own
                        // IP, port, database and credentials; for traditional scales it opens a
                        // socket only when none is open yet.
                        if (ComprobarConexion(drTransaccion, ref conexionDestino, ref iCont, sDirLogica, iBalanzaTradicional, OBalanza, logBal, sRutaLogComDllB))
                        {
                            numIntentosAbrirPuerto = 0;
                            #region Insert Individual

                            bool resultado = false;

                            if (iBalanzaTradicional > 0)
                            {
                                // Traditional rows are sent one at a time, with SentenciaInsert
                                // carrying the record text itself.
                                resultado = EnviarTransaccion(Convert.ToString(drTransaccion["SentenciaInsert"]), drTransaccion, ref conexionDestino, ref iCont, sDirLogica, OBalanza, iBalanzaTradicional,
                                                                                                isPrimeraTransaccion, logBal, sRutaLogComDllB);
                            }
                            else
                            {
                                #region

                                // Hay versiones que no aceptan max_allowed_packet mayor a 4MB
                                if (fecha_transaccion != drTransaccion["Tabla"].ToString())
                                {
                                    // On each table change the destination's information_schema is
                                    // read to learn whether the table has a blob column; if it
                                    // does, each row is flushed right after it is added, further
                                    // below.
                                    DataTable dt_longblob = AccesoDatosGenerico.EjecutaQuery(conexionDestino, "SELECT COLUMN_NAME, DATA_TYPE, ORDINAL_POSITION FROM Information_Schema.Columns WHERE TABLE_NAME = '"
                                        + drTransaccion["Tabla"].ToString() + "' and Table_Schema = '" + conexionDestino.Database + "'  ORDER BY ORDINAL_POSITION").Tables[0];

                                    longblob = false;
                                    // DataTable.Select returns the matching column rows; any of
                                    // the four blob types sets the flag.
                                    if (dt_longblob.Select("DATA_TYPE='longblob' OR DATA_TYPE='tinyblob' OR DATA_TYPE='blob' OR DATA_TYPE='mediumblob'").Length > 0)
                                        longblob = true;
                                }

                                // No se hace insert-block si cambiamos de tabla, y solo si la tabla es normal
                                if (!String.IsNullOrEmpty(fecha_transaccion) && fecha_transaccion != drTransaccion["Tabla"].ToString()
                                    && conexionanterior != null && dr_anterior != null && contadorInserts > 0
                                    && (!String.IsNullOrEmpty(sbInserts.ToString()) || !String.IsNullOrEmpty(sbReplaces.ToString())))
                                {
                                    // Table changed with a batch pending: the previous table's
                                    // batch is flushed with the previous row and connection,
                                    // because ObtenerInsert and ObtenerDelete build their header
                                    // from the row's Tabla. Inserts are flushed before deletes.
                                    int numReg = 0;

                                    if (!String.IsNullOrEmpty(sbInserts.ToString()))
                                    {
                                        resultado = EnviarTransaccion(sbInserts.ToString(), dr_anterior, ref conexionanterior, ref numReg, string.Empty, OBalanza, 0,
                                                                                        false, logBal, sRutaLogComDllB);
                                        // Marks the flushed ids sent or raises their NIntentos,
                                        // then clears the id list.
                                        MarcarEnviadas(resultado, idsInserts, conexionTransacciones);
                                        // A builder is replaced only when it was flushed; an empty
                                        // one stays empty.
                                        sbInserts = new StringBuilder();
                                    }
                                    if (!String.IsNullOrEmpty(sbReplaces.ToString()))
                                    {
                                        resultado = EnviarTransaccion(sbReplaces.ToString(), dr_anterior, ref conexionanterior, ref numReg, string.Empty, OBalanza, 0,
                                                                                        false, logBal, sRutaLogComDllB, true);
                                        MarcarEnviadas(resultado, idsReplaces, conexionTransacciones);
                                        sbReplaces = new StringBuilder();
                                    }

                                    // The current row starts the new batch. Here an Operacion of
                                    // 'B' always goes to the delete builder, whereas the append
                                    // branch below routes it there only under EnviaRecibe at
                                    // Master or Slave level.
                                    if ("B".Equals(drTransaccion["Operacion"].ToString()))
                                    {
                                        sbReplaces.Append(Convert.ToString(drTransaccion["SentenciaInsert"]));
                                        idsReplaces.Add((long)drTransaccion["IdTransaccion"]);
                                    }
                                    else
                                    {
                                        sbInserts.Append(Convert.ToString(drTransaccion["SentenciaInsert"]));
                                        idsInserts.Add((long)drTransaccion["IdTransaccion"]);
                                    }
                                    // The new batch holds just this row.
                                    contadorInserts = 1;
                                }
                                else
                                {
                                    // Batch size cap: rows 1 to 500 are appended, and row 501
                                    // flushes those 500 and starts a new batch with itself.
                                    if (contadorInserts == 500)
                                    {
                                        if (!String.IsNullOrEmpty(sbInserts.ToString()))
                                        {
                                            // The insert flush here passes the current row and
                                            // connection, while the delete flush below passes the
                                            // previous ones.
                                            resultado = EnviarTransaccion(sbInserts.ToString(), drTransaccion, ref conexionDestino, ref iCont, string.Empty, OBalanza, 0,
                                                                                            false, logBal, sRutaLogComDllB);
                                            MarcarEnviadas(resultado, idsInserts, conexionTransacciones);
                                            sbInserts = new StringBuilder();
                                        }

                                        if (!String.IsNullOrEmpty(sbReplaces.ToString()))
                                        {
                                            resultado = EnviarTransaccion(sbReplaces.ToString(), dr_anterior, ref conexionanterior, ref iCont, string.Empty, OBalanza, 0,
                                                                                            false, logBal, sRutaLogComDllB, true);
                                            MarcarEnviadas(resultado, idsReplaces, conexionTransacciones);
                                            sbReplaces = new StringBuilder();
                                        }

                                        if ("B".Equals(drTransaccion["Operacion"].ToString()))
                                        {
                                            sbReplaces.Append(Convert.ToString(drTransaccion["SentenciaInsert"]));
                                            idsReplaces.Add((long)drTransaccion["IdTransaccion"]);
                                        }
                                        else
                                        {
                                            sbInserts.Append(Convert.ToString(drTransaccion["SentenciaInsert"]));
                                            idsInserts.Add((long)drTransaccion["IdTransaccion"]);
                                        }
                                        contadorInserts = 1;
                                    }
                                    else
                                    {
                                        // Append branch. Deletions go to the delete builder only
                                        // when EnviaRecibe is on at Master or Slave level;
                                        // otherwise every row, even one with 'B', is appended as
                                        // an insert tuple.
                                        if (ConfiguracionApp.EnviaRecibe
                                            && (ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Master || ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Slave))
                                        {
                                            if ("B".Equals(drTransaccion["Operacion"].ToString())) // Operacion de borrado
                                            {
                                                if (!String.IsNullOrEmpty(sbReplaces.ToString()))
                                                {
                                                    // Delete conditions are joined with OR, so
                                                    // conditions c1 and c2 become 'DELETE FROM t WHERE'
                                                    // + 'c1 OR c2' + ';' once ObtenerDelete adds its
                                                    // header.
                                                    sbReplaces.Append(" OR ");
                                                }
                                                sbReplaces.Append(Convert.ToString(drTransaccion["SentenciaInsert"]));
                                                idsReplaces.Add((long)drTransaccion["IdTransaccion"]);

                                            }
                                            else
                                            {
                                                if (!String.IsNullOrEmpty(sbInserts.ToString()))
                                                {
                                                    // Insert tuples are joined with commas into one
                                                    // multi-row VALUES list, so three rows give 't1, t2,
                                                    // t3'.
                                                    sbInserts.Append(", ");
                                                }
                                                sbInserts.Append(Convert.ToString(drTransaccion["SentenciaInsert"]));
                                                idsInserts.Add((long)drTransaccion["IdTransaccion"]);
                                            }
                                        }
                                        else
                                        {
                                            if (!String.IsNullOrEmpty(sbInserts.ToString()))
                                            {
                                                sbInserts.Append(", ");
                                            }
                                            sbInserts.Append(Convert.ToString(drTransaccion["SentenciaInsert"]));
                                            idsInserts.Add((long)drTransaccion["IdTransaccion"]);
                                        }
                                        contadorInserts++;
                                        // An appended row counts as success; the real result is
                                        // written when the batch is flushed.
                                        resultado = true;   // Si no se envia y se envian 100 transacciones se suma 1 en intentos.
                                    }
                                }

                                // Este if no se puede quitar. Para blob no se debe encolar transacciones (el longblob no iria en este punto, il llevamos al trigger)
                                if (contadorInserts > 0 & longblob)
                                {
                                    // Tables with blob columns are never queued: the batch is
                                    // flushed right after each row and the counter goes back to 0.
                                    if (!String.IsNullOrEmpty(sbInserts.ToString()))
                                    {
                                        resultado = EnviarTransaccion(sbInserts.ToString(), drTransaccion, ref conexionDestino, ref iCont, string.Empty, OBalanza, 0,
                                                                                        false, logBal, sRutaLogComDllB);
                                        MarcarEnviadas(resultado, idsInserts, conexionTransacciones);
                                    }

                                    if (!String.IsNullOrEmpty(sbReplaces.ToString()))
                                    {
                                        resultado = EnviarTransaccion(sbReplaces.ToString(), drTransaccion, ref conexionDestino, ref iCont, string.Empty, OBalanza, 0,
                                                                                        false, logBal, sRutaLogComDllB, true);
                                        MarcarEnviadas(resultado, idsReplaces, conexionTransacciones);
                                    }
                                    sbInserts = new StringBuilder();
                                    sbReplaces = new StringBuilder();
                                    contadorInserts = 0;
                                }

                                // Remembers the connection, row and table of the batch just
                                // extended, for the table-change and final flushes.
                                conexionanterior = conexionDestino;
                                dr_anterior = drTransaccion;
                                fecha_transaccion = Convert.ToString(drTransaccion["Tabla"]);
                                // static es comun a todas las clases
                                // debemos hacerlo atomico
                                lock (listaDestinos)
                                {
                                    // Same identity test as SenderThread's template step; only
                                    // when it holds is the destination's connection string
                                    // recorded. All workers share the static list, hence the lock,
                                    // and Contains keeps one entry per connection string.
                                    if ((ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Master && ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino != "None")
                                    || (ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Slave && ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == "Master"))
                                    {
                                        if (!listaDestinos.Contains(conexionDestino.ConnectionString))
                                            listaDestinos.Add(conexionDestino.ConnectionString);
                                    }
                                }

                                #endregion
                            }

                            // For traditional rows, each success joins the pending Enviado=1
                            // update, and each failure raises that row's NIntentos at once.
                            if (resultado && iBalanzaTradicional > 0)  // Control de cancelación del proceso.
                            {
                                if (isPrimeraTransaccion)
                                {
                                    isPrimeraTransaccion = false;
                                }

                                #region Update del registro a Enviado=1
                                if (string.IsNullOrEmpty(sb.ToString()))
                                {
                                    // Builds UPDATE ... WHERE IdTransaccion=a OR IdTransaccion=b
                                    // ..., run every 1000 rows and once more after the loop.
                                    sb.Append("UPDATE dat_transacciones SET Enviado=1 WHERE IdTransaccion=" + (long)drTransaccion["IdTransaccion"]);
                                }
                                else
                                {
                                    sb.Append(" OR IdTransaccion=" + (long)drTransaccion["IdTransaccion"]);
                                }
                                iContUpdate++;

                                // Example: the 1000th successful row runs the update and starts a
                                // new builder, so row 1001 begins a fresh statement.
                                if (iContUpdate == 1000 && !string.IsNullOrEmpty(sb.ToString()))
                                {
                                    AccesoDatosGenerico.EjecutaNonQuery(conexionTransacciones, sb.ToString());
                                    iContUpdate = 0;
                                    sb = new StringBuilder();
                                }
                                #endregion
                            }
                            else if (iBalanzaTradicional > 0)
                            {
                                // Enviamos aviso de envio fallido
                                Int32.TryParse(Convert.ToString(drTransaccion["NIntentos"]), out numIntentos);
                                // Counted from the value read with the row, so each failed send
                                // adds one.
                                numIntentos++;
                                sql = "Update dat_Transacciones set NIntentos = " + numIntentos.ToString()
                                        + " where IdTransaccion = " + (long)drTransaccion["IdTransaccion"];
                                AccesoDatosGenerico.EjecutaNonQuery(conexionTransacciones, sql);
                            }

                            #endregion

                            cont++;
                        }
                        else
                        {
                            // Enviamos aviso de conexion fallida
                            numIntentosAbrirPuerto++;
                            // Connection failure on this row: its NIntentos is raised and, after a
                            // 2-second pause, the same row is tried again. Two consecutive
                            // failures throw, which skips the remaining rows and the final
                            // flushes, and lets finally requeue or fail the destination.
                            Int32.TryParse(Convert.ToString(drTransaccion["NIntentos"]), out numIntentos);
                            numIntentos++;
                            sql = "Update dat_transacciones set NIntentos = " + numIntentos.ToString()
                                    + " where IdTransaccion = " + (long)drTransaccion["IdTransaccion"];
                            AccesoDatosGenerico.EjecutaNonQuery(conexionTransacciones, sql);

                            System.Threading.Thread.Sleep(2000);
                            Application.DoEvents();
                            // Example: the first failed check sets the counter to 1 and retries; a
                            // second consecutive failure reaches 2 and throws.
                            if (numIntentosAbrirPuerto >= 2)
                            {
                                correcto = false;
                                // Control de cancelación del proceso.
                                throw new Exception("Numero de intentos agotados");
                            }
                        }

                        // Control de cancelación del proceso.
                        if (m_EventStop != null
                            && m_EventStop.WaitOne(0, true))
                        {
                            // Cancellation stops reading rows, but the batch built so far is still
                            // flushed below before finally records the destination as cancelled.
                            bCancelar = true;
                            break;
                        }
                    }
                }

                #region Insert Restantes
                // Final flush of the last table's batch, with the row and connection it was
                // collected for. Batch failures only raise the rows' NIntentos; the destination
                // still ends as correct unless an exception escaped.
                if (contadorInserts > 0)
                {
                    if (!String.IsNullOrEmpty(sbInserts.ToString()) || !String.IsNullOrEmpty(sbReplaces.ToString()))
                    {
                        if (conexionanterior != null && dr_anterior != null)
                        {
                            int numReg = 0;

                            bool resultado1 = false;
                            bool resultado2 = false;

                            if (!String.IsNullOrEmpty(sbInserts.ToString()))
                            {
                                resultado1 = EnviarTransaccion(sbInserts.ToString(), dr_anterior, ref conexionanterior, ref numReg, string.Empty, OBalanza, 0,
                                                                                false, logBal, sRutaLogComDllB);
                                MarcarEnviadas(resultado1, idsInserts, conexionTransacciones);
                            }

                            if (!String.IsNullOrEmpty(sbReplaces.ToString()))
                            {
                                resultado2 = EnviarTransaccion(sbReplaces.ToString(), dr_anterior, ref conexionanterior, ref numReg, string.Empty, OBalanza, 0,
                                                                                false, logBal, sRutaLogComDllB, true);
                                MarcarEnviadas(resultado2, idsReplaces, conexionTransacciones);
                            }
                        }
                    }
                }
                #endregion

                // Para agrupar los commit
                // y mirar que no hay que reenviar nada
                if (iContUpdate > 0 && !String.IsNullOrEmpty(sb.ToString()))
                {
                    // Marks the remaining successful traditional rows sent in one statement.
                    AccesoDatosGenerico.EjecutaNonQuery(conexionTransacciones, sb.ToString());
                }

                // Control de cancelación del proceso.
                correcto = true;
            }
            catch (Exception ex)
            {
                // Errors end only this worker; finally then classifies the destination.
                if (logBal != null)
                    logBal.GuardaLog(ex.Message + "-" + ex.StackTrace);
            }
            finally
            {
                // Closes the scale socket if one was opened.
                if (iCont > 0)
                    ComunicacionesBalPC.ComunicacionesL.FuncionesComunes.CerrarConexionCliente(ref iCont, logBal, sRutaLogComDll);

                if (conexionTransacciones != null)
                {
                    conexionTransacciones.Close();
                    conexionTransacciones.Dispose();
                    conexionTransacciones = null;
                }

                if (conexionDestino != null)
                {
                    conexionDestino.Close();
                    conexionDestino.Dispose();
                    conexionDestino = null;
                }

                if (bCancelar && logBal != null)
                    logBal.GuardaLog("Se ha mandado cancelar");

                if (logBal != null)
                {
                    logBal.GuardaLog("Hilo de balanza Finalizado");
                    logBal.CerrarLog();
                }

                // Classification order: cancellation wins over success, so a stopped destination
                // is never counted as correct even though the body finished.
                if (bCancelar)
                {
                    // Control de cancelación del proceso.
                    lock (lstBalanzasCanceladas)
                    {
                        lstBalanzasCanceladas.Add(oDestino);
                    }
                }
                else if (correcto)
                {
                    lock (lstBalanzasCorrectas)
                    {
                        lstBalanzasCorrectas.Add(oDestino);
                    }
                }
                else if (oDestino.Intentos >= 2)
                {
                    // Out of retries: this counts toward the dispatcher's exit condition.
                    lock (lstBalanzasErroneas)
                    {
                        lstBalanzasErroneas.Add(oDestino);
                    }
                }
                else
                {
                    // Not terminal: Intentos is raised and the entry is queued for the dispatcher
                    // to start again.
                    oDestino.Intentos += 1;

                    // Every worker takes the lstBalanzasAEnviar lock for this add to the retry
                    // list.
                    lock (lstBalanzasAEnviar)
                    {
                        lstBalanzasAReintentar.Add(oDestino);
                    }
                }

                // Frees this worker's slot under the same mutex as the dispatcher's decrement.
                mutexBalanzaFinalizadas.WaitOne(2000, false);
                hilosLibresEnvio += 1;
                mutexBalanzaFinalizadas.ReleaseMutex();
            }
        }
        
        /// <summary>
        /// Marca como enviadas las transacciones de un bloque ejecutado correctamente, o suma un intento si ha fallado.
        /// </summary>
        private void MarcarEnviadas(bool bCorrecto, List<long> lstIds, IDbConnection conexionTransacciones)
        {
            // Builds one parameterised UPDATE for all ids, with ?Id0, ?Id1, ... as placeholders.
            // Example: ids 7 and 9 give 'UPDATE dat_transacciones SET Enviado=1 WHERE
            // IdTransaccion IN (?Id0, ?Id1)' on success, or NIntentos=NIntentos+1 on failure,
            // which counts in the database rather than from a value read earlier.
            if (lstIds.Count > 0)
            {
                IDbCommand cmd = AccesoDatosGenerico.CreateCommand();
                StringBuilder sbWhere = new StringBuilder(" WHERE IdTransaccion IN (?Id0");
                AccesoDatosGenerico.AddParametro(cmd, "Id0", lstIds[0]);
                for (int i = 1; i < lstIds.Count; i++)
                {
                    sbWhere.Append(", ?Id" + i);
                    AccesoDatosGenerico.AddParametro(cmd, "Id" + i, lstIds[i]);
                }
                cmd.CommandText = (bCorrecto ? "UPDATE dat_transacciones SET Enviado=1" : "UPDATE dat_transacciones SET NIntentos=NIntentos+1") + sbWhere.ToString() + ")";
                AccesoDatosGenerico.EjecutaNonQuery(conexionTransacciones, cmd);
            }
            // Cleared in every case, so the same list can collect the next batch.
            lstIds.Clear();
        }

        /// <summary>
        /// Este método verifica si la conexión a la BBDD destino puede realizarse. Si no se puede abre un socket cliente.
        /// Si se puede abrir un socket cliente retorna true. Con los parámetros out se devuelve la conexión BBDD y el IClientHandle.
        /// Retorna false si ha habido algún problema.
        /// </summary>
        /// <param name="drTransaccion">DataRow que contiene los datos de la transacción con la que comprobaremos la conexión con base de datos.</param>
        /// <param name="conexionDestino">Referencia a la conexión a la base de datos.</param>
        /// <param name="iClientHandle">Referencia al iClientHandle de la conexión por puerto con la balanza.</param>
        /// <param name="dirLogica"></param>
        /// <param name="iBalanzaTradicional"></param>
        private bool ComprobarConexion(DataRow drTransaccion, ref IDbConnection conexionDestino, ref int iClientHandle,
            string dirLogica, int iBalanzaTradicional, ComunicacionesBalPC.ComunicacionesL.Balanza oBalanza, LogApp logBal, byte[] RutaCommL)
        {
            // Returns true when the destination can take the next row. A database destination gets
            // its connection from FuncionesComunes.ObtenerConexion using the row's connection
            // columns; a traditional scale needs a non-zero socket handle, opened only if none
            // exists yet. Any exception is logged and gives false.
            bool bCorrecto = false;
            try
            {
                if (iBalanzaTradicional == 0)
                {
                    #region Balanza normal -> Abrir conexión a la BBDD
                    // The connection data come from the transaction row, so every row carries its
                    // destination's address and credentials.
                    bCorrecto = FuncionesComunes.ObtenerConexion(ref conexionDestino, new CadenaConexion(
                        drTransaccion["Dir_IPDestino"].ToString(), drTransaccion["Port"].ToString()
                        , drTransaccion["BaseDatos"].ToString(), drTransaccion["UserDB"].ToString(), drTransaccion["PasswDB"].ToString()
                        , drTransaccion["TimeOutConnection"].ToString(), string.Empty)
                        , drTransaccion["VersionBDOrigen"].ToString(), logBal, true);
                    #endregion
                }
                else
                {
                    #region Balanza maestra -> Abrir socket cliente si no se ha realizado
                    // Once a socket is open, later rows reuse it and no new test is made.
                    if (iClientHandle == 0)
                    {
                        try
                        {
                            // A TCP reachability test on the scale's IP and receive port comes
                            // first; if it fails, no open is tried and the handle stays 0.
                            if (!DatosComunes.TestearConexion(oBalanza.DirIPBalanza, oBalanza.PuertoRecepcion))
                            {
                                logBal.GuardaLog("Error al testear la conexion con la balanza, IP:" + oBalanza.DirIPBalanza + " Puerto:" + oBalanza.PuertoRecepcion);
                            }
                            else
                            {
                                logBal.GuardaLog("Testeo de conexion correcto, IP:" + oBalanza.DirIPBalanza + " Puerto:" + oBalanza.PuertoRecepcion);
                                iClientHandle = ComunicacionesBalPC.ComunicacionesL.FuncionesComunes.AbrirConexionCliente(oBalanza, dirIPPC,
                                                        logBal, RutaCommL);
                            }
                        }
                        catch (Exception ex)
                        {
                            logBal.GuardaLog("Error al abrir socket cliente: " + ex.Message, ex.StackTrace);
                        }
                    }

                    // The handle alone decides: 0 means nothing can be sent.
                    if (iClientHandle == 0) // No se puede enviar
                        bCorrecto = false;
                    else                    // Se puede enviar
                        bCorrecto = true;
                    #endregion
                }
            }
            catch (Exception ex)
            {
                logBal.GuardaLog("Function: ComprobarConexion --> " + ex.Message, ex.StackTrace);
            }

            return bCorrecto;
        }

        /// <summary>
        /// Enviar una transacción a: base de datos o balanza.
        /// </summary>
        /// <param name="insert"></param>
        /// <param name="drTransaccion"></param>
        /// <param name="conexionDestino"></param>
        /// <param name="iClientHandle"></param>
        /// <param name="dirLogica"></param>
        /// <param name="iBalanzaTradicional"></param>
        private bool EnviarTransaccion(string insert, DataRow drTransaccion, ref IDbConnection conexionDestino, ref int iClientHandle,
            string dirLogica, ComunicacionesBalPC.ComunicacionesL.Balanza oBalanza, int iBalanzaTradicional, bool enviarInicioBloque,
            LogApp logBal, byte[] rutaCommL)
        {
            // Non-deleting overload: passes borrado = false, so the text is wrapped as an insert.
            return EnviarTransaccion(insert, drTransaccion, ref conexionDestino, ref iClientHandle, dirLogica, oBalanza,
                iBalanzaTradicional, enviarInicioBloque, logBal, rutaCommL, false);
        }

        /// <summary>
        /// Runs one payload against the destination. For database destinations the payload is
        /// wrapped with the table's cached INSERT or DELETE header, run through
        /// EjecutaSqlTransaccion, and the statement and result are written to the control file. For
        /// traditional scales the payload is sent as a record over the socket, optionally preceded
        /// by the block-start record and configuration, and success means no exception was thrown.
        /// Errors are logged and return false.
        /// </summary>
        private bool EnviarTransaccion(string insert, DataRow drTransaccion, ref IDbConnection conexionDestino, ref int iClientHandle,
            string dirLogica, ComunicacionesBalPC.ComunicacionesL.Balanza oBalanza, int iBalanzaTradicional, bool enviarInicioBloque,
            LogApp logBal, byte[] rutaCommL, bool borrado)
        {
            bool bCorrecto = false;

            #region try
            try
            {
                #region Balanza normal -> Ejecución de la sentencia en la BBDD
                if (iBalanzaTradicional == 0)
                {
                    if (!borrado)
                    {
                        // The row's Tabla names the table whose header is used, which is why batch
                        // flushes pass the row the batch was built for.
                        string sql = ObtenerInsert(Convert.ToString(drTransaccion["Tabla"]), insert);
                        bCorrecto = FuncionesComunes.EjecutaSqlTransaccion(ref conexionDestino, drTransaccion, sql, logBal);
                        FuncionesComunes.GrabarFicheroControl(sql, bCorrecto, logBal);
                    }
                    else
                    {
                        string sql = ObtenerDelete(Convert.ToString(drTransaccion["Tabla"]), insert);
                        bCorrecto = FuncionesComunes.EjecutaSqlTransaccion(ref conexionDestino, drTransaccion, sql, logBal);
                        FuncionesComunes.GrabarFicheroControl(sql, bCorrecto, logBal);

                    }
                }
                #endregion
                #region Balanza tradicional -> Ejecución del registro tradicional en la balanza que corresponda
                else
                {
                    try
                    {
                        // Control de número de mensajes pendientes para no desbordar a las balanzas.
                        if (enviarInicioBloque)
                        {
                            // enviarInicioBloque is true only for the first send to a scale in a
                            // worker run.
                            ComunicacionesBalPC.ComunicacionesL.FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, "00  00Start of block", oBalanza,
                                            dirIPPC, logBal, rutaCommL, false, oComunicador);

                            // Envio de los registros de configuración de una balanza tradicional.
                            // Hacerlo una opcion que no sea con codigo.
                            if (enviarConfTradicional && iBalanzaTradicional != 60)
                            {
                                // Configuration records follow the start record when
                                // enviarConfTradicional is set, except for scales whose
                                // BalanzaTradicional is 60.
                                EnviarConfiguracionBalanza(ref iClientHandle, oBalanza, dirIPPC, logBal, rutaCommL);
                            }
                        }

                        ComunicacionesBalPC.ComunicacionesL.FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, insert, oBalanza,
                                                        dirIPPC, logBal, rutaCommL, false, oComunicador);
                        bCorrecto = true;

                        // Written through the instance log, not this scale's log.
                        FuncionesComunes.GrabarFicheroControl(insert, bCorrecto, log);
                    }
                    catch (Exception ex)
                    {
                        // A send failure is logged and returns false, and the caller then raises
                        // that row's NIntentos.
                        logBal.GuardaLog("Error al enviar registro: " + ex.Message, ex.StackTrace);
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                log.GuardaLog("Function: EnviarTransaccion --> " + ex.Message, ex.StackTrace);
            }

            return bCorrecto;
            #endregion
        }
        #endregion

        #endregion

        /// <summary>
        /// Comprubea si todos los UpdatesSender pertienentes a la orden de inicialización están finalizados.
        /// </summary>
        private void ComprobarInicializacion()
        {
            #region Query
            // Closes initialisation orders that were sent but not finished once their data has
            // gone out. An order is looked at only when Valor is set and its IdDestino has one
            // more '-' part than this identity's numeric value, so a three-part IdDestino matches
            // an identity whose value is 2. Valor is used as a Prioridad: when no unsent
            // transaction has that priority, the order is closed.
            String sql = "Select * from sys_com_ordenes where Realizado = 0 and Enviado = 1 and TipoOrden= 'INICIALIZACION'  order by IDOrden";
            #endregion

            foreach (DataRow dr in AccesoDatosGenerico.EjecutaQuery(this.CONEXION_ORIGEN, sql).Tables[0].Rows)
            {
                if (!string.IsNullOrEmpty(dr["Valor"].ToString()) && dr["IdDestino"].ToString().Split(new char[] { '-' }).Length - 1
                    == Convert.ToInt32(ConfiguracionApp.Identidad))
                {
                    sql = "select 1 from dat_transacciones where Enviado = 0 and Prioridad = " + dr["Valor"].ToString()
                        + " limit 0,1";
                    int iEncontrado = -1;
                    // With no matching row the scalar is null and TryParse gives 0; a pending row
                    // gives 1.
                    Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(this.CONEXION_TRANSAC, sql)), out iEncontrado);
                    if (iEncontrado == 0)
                    {
                        // Si es el origen.
                        if (string.IsNullOrEmpty(dr["IdOrdenPadre"].ToString()))
                        {
                            // An order that began here is closed outright; a child order gets
                            // Enviado = 0, Realizado = 1, which SenderThread's notice step then
                            // reports to the parent.
                            AccesoDatosGenerico.EjecutaNonQuery(this.CONEXION_ORIGEN
                            , "update sys_com_ordenes set Enviado=1, Realizado = 1 where IdOrden=" + dr["IdOrden"].ToString());
                        }
                        //Aqui en la orden padre lo marcamos como realizado para Total
                        else
                        {
                            // En slave no mandamos el aviso!!
                            AccesoDatosGenerico.EjecutaNonQuery(this.CONEXION_ORIGEN
                            , "update sys_com_ordenes set Enviado=0, Realizado = 1 where IdOrden=" + dr["IdOrden"].ToString());
                        }
                    }

                }
            }
        }

        #region Cierre de conexiones

        /// <summary>
        /// Cierra conexiones con destinos.
        /// </summary>
        private void CerrarConexiones()
        {
            // Called from SenderThread's finally. Closes the origin and transactions connections
            // without disposing them, then every tracked destination connection and every cached
            // scale socket, emptying both collections. Errors are logged and not thrown, so they
            // never replace an exception SenderThread is already handling.
            try
            {
                if (conexionOrigen != null && conexionOrigen.State != ConnectionState.Closed)
                {
                    conexionOrigen.Close();
                }

                if (conexionTransac != null && conexionTransac.State != ConnectionState.Closed)
                {
                    conexionTransac.Close();
                }

                // Ponemos todas las conexiones a cerradas.
                for (IEnumerator i = lstConexiones.GetEnumerator(); i.MoveNext(); )
                {
                    // lstConexiones is filled by FuncionesComunes.ObtenerConexion in the
                    // template-order methods.
                    if (((Conexion)i.Current).Connection != null && ((Conexion)i.Current).Connection.State != ConnectionState.Closed)
                    {
                        ((Conexion)i.Current).Connection.Close();
                    }
                }

                // RemoveAll
                lstConexiones.Clear();

                log.GuardaLog("Conexiones cerradas");

                for (IEnumerator i = oBalanzasTradicionales.Values.GetEnumerator(); i.MoveNext(); )
                {
                    int iClientHandle;
                    // Each cache value is an object array {Balanza, handle}; index 1 is the socket
                    // handle, which ObtenerBalanzaTradicional stores as 0.
                    Int32.TryParse(Convert.ToString(((object[])i.Current)[1]), out iClientHandle);

                    // Only positive handles are closed, each with its own catch, so one failing
                    // socket does not stop the rest.
                    if (iClientHandle > 0)
                        try
                        {
                            string sRutaLogComDll = Application.StartupPath + @"\Logs\UpdatesSender_log\" + DateTime.Now.ToString("yyyyMMdd") + "_commL.log";
                            ComunicacionesBalPC.ComunicacionesL.FuncionesComunes.CerrarConexionCliente(ref iClientHandle, log, sRutaLogComDll);
                        }
                        catch (Exception ex)
                        {
                            log.GuardaLog("Error al cerrar socket cliente: " + ex.Message, ex.StackTrace);
                        }
                }

                // Removeall
                oBalanzasTradicionales.Clear();

                log.GuardaLog("Sockets cliente cerrados");
            }
            catch (Exception ex)
            {
                log.GuardaLog("Function: CerrarConexionesDestino --> " + ex.Message, ex.StackTrace);
            }
        }

        #endregion

        #region Funciones auxiliares

        /// <summary>
        /// Obtiene la balanza tradicional (instancia) correspondiente.
        /// </summary>
        /// <param name="iBalanzaTradicional"></param>
        /// <param name="sDirLogica"></param>
        /// <param name="sIP"></param>
        /// <returns></returns>
        private string ObtenerBalanzaTradicional(int iBalanzaTradicional, string sDirLogica, string sIP)
        {
            // Caches scale data in oBalanzasTradicionales under the key 'logicalAddress-IP',
            // loading it with ObtenerDatosBalanza on first use together with a handle of 0. The
            // key is returned even when loading failed, and in that case no entry exists for it.
            string sKeyEntry = string.Empty;
            try
            {
                sKeyEntry = sDirLogica + "-" + sIP;
                if (oBalanzasTradicionales[sKeyEntry] == null)
                {
                    ComunicacionesBalPC.ComunicacionesL.Balanza OBalanza = ComunicacionesBalPC.ComunicacionesL.FuncionesComunes.ObtenerDatosBalanza(iBalanzaTradicional, sDirLogica, sIP, this.CONEXION_ORIGEN, log);

                    object[] oTemp = { OBalanza, 0 };

                    oBalanzasTradicionales.Add(sKeyEntry, oTemp);
                }
            }
            catch (Exception ex)
            {
                log.GuardaLog("Function: ObtenerBalanzaTradicional --> " + ex.Message, ex.StackTrace);
            }

            return sKeyEntry;
        }

        /// <summary>
        /// Obtiene el insert correspondiente a la tabla.
        /// </summary>
        /// <param name="sqlinsert"></param>
        /// <returns></returns>
        private string ObtenerInsert(string nombreTabla, string sqlinsert)
        {
            // Wraps a batch of value tuples into one statement for the table: the cached 'INSERT
            // INTO t (cols) VALUES ' header, the tuples, the cached 'ON DUPLICATE KEY UPDATE'
            // clause and ';', so existing keys are updated instead of failing. Example with
            // columns Id (PRI), Nombre and Precio: header 'INSERT INTO t (Id, Nombre, Precio)
            // VALUES ' and clause 'ON DUPLICATE KEY UPDATE Nombre=VALUES(Nombre),
            // Precio=VALUES(Precio)'.
            StringBuilder sInsert = new StringBuilder();
            StringBuilder sOnDuplicate = new StringBuilder();

            // Worker threads share these caches and the origin connection used for the lookup, and
            // the lock serialises both. The first call for a table builds and stores the two
            // pieces; later calls reuse them.
            lock (cabeceraInserts)
            if (cabeceraInserts[nombreTabla] == null)
            {
                #region Query
                // Se tiene el cambio del nombre de la BD
                string sql = "SELECT COLUMN_NAME, COLUMN_KEY, DATA_TYPE FROM Information_Schema.Columns WHERE TABLE_NAME = '"
                        + nombreTabla + "' and Table_Schema = '" + CONEXION_ORIGEN.Database + "'";
                #endregion

                // Columns are read from the origin database's schema and applied to the
                // destination, so the tuples in SentenciaInsert must list their values in the
                // order this query returns the columns. With no column rows, both stored pieces
                // have empty column lists and stay cached for the table.
                DataTable comma = AccesoDatosGenerico.EjecutaQuery(this.CONEXION_ORIGEN, sql).Tables[0];

                sInsert.Append("INSERT INTO " + nombreTabla + " (");
                sOnDuplicate.Append("ON DUPLICATE KEY UPDATE ");

                bool bPrimero = true;
                bool bPrimeroUpdate = true;

                foreach (DataRow dr in comma.Rows)
                {
                    if (!bPrimero)
                    {
                        sInsert.Append(", ");
                    }
                    else
                    {
                        bPrimero = false;
                    }

                    sInsert.Append(dr["COLUMN_NAME"].ToString());

                    // Primary-key columns are left out of the update clause; every other column is
                    // overwritten with the incoming value.
                    if (Convert.ToString(dr["COLUMN_KEY"]) != "PRI")
                    {

                        if (!bPrimeroUpdate)
                        {
                            sOnDuplicate.Append(", ");
                        }
                        else
                        {
                            bPrimeroUpdate = false;
                        }
                        // Field BLOB returns a string with '<binary data>' as value.
                        // we use VALUES(var) it works
                        sOnDuplicate.Append(dr["COLUMN_NAME"].ToString() + "=VALUES(" + dr["COLUMN_NAME"].ToString() + ")");
                    }
                }

                sInsert.Append(") VALUES ");
                // The stored builders are only read later, through ToString.
                cabeceraInserts.Add(nombreTabla, sInsert);
                onDuplicateInserts.Add(nombreTabla, sOnDuplicate);
            }
            else
            {
                sInsert = ((StringBuilder)cabeceraInserts[nombreTabla]);
                sOnDuplicate = ((StringBuilder)onDuplicateInserts[nombreTabla]);
            }

            return (sInsert.ToString()) + sqlinsert + sOnDuplicate.ToString() + ";";
        }

        /// <summary>
        /// Obtiene el delete correspondiente a la tabla.
        /// </summary>
        /// <param name="nombreTabla"></param>
        /// <param name="sqldelete"></param>
        /// <returns></returns>
        private string ObtenerDelete(string nombreTabla, string sqldelete)
        {
            // Prefixes a batch of OR-joined conditions with the cached 'DELETE FROM t WHERE'
            // header and appends ';'. It takes the lock of cabeceraInserts, so insert and delete
            // header lookups never run at the same time across workers.
            StringBuilder sDelete = new StringBuilder();


            lock (cabeceraInserts)
            if (cabeceraDeletes[nombreTabla] == null)
            {
                #region Query
                // Se tiene el cambio del nombre de la BD
                string sql = "SELECT COLUMN_NAME, COLUMN_KEY, DATA_TYPE FROM Information_Schema.Columns WHERE TABLE_NAME = '"
                        + nombreTabla + "' and Table_Schema = '" + CONEXION_ORIGEN.Database + "'";
                #endregion

                DataTable comma = AccesoDatosGenerico.EjecutaQuery(this.CONEXION_ORIGEN, sql).Tables[0];

                // No space follows WHERE, so the joined conditions are appended right after it.
                sDelete.Append("DELETE FROM " + nombreTabla + " WHERE");

                cabeceraDeletes.Add(nombreTabla, sDelete);
            }
            else
            {
                sDelete = ((StringBuilder)cabeceraDeletes[nombreTabla]);
            }

            return (sDelete.ToString()) + sqldelete + ";";
        }
        #region Generacion de plantillas / Plantillas
        /// <summary>
        /// Creamos las ordenes de generacion de plantillas.
        /// Solo los puede tener la Master (o Total tambien, pues contiene la 
        /// información de las balanzas a regenerar)
        /// </summary>
        public void CrearOrdenesGeneracionPlantillas()
        {
            // Runs the overload on the static listaDestinos and removes the destinations it
            // reports as handled, while the caller in SenderThread holds the list's lock. Removal
            // happens after the overload has finished enumerating, because changing a List<T>
            // during enumeration makes its enumerator throw. Destinations that still had pending
            // data stay for a later pass.
            IEnumerator oArray = CrearOrdenesGeneracionPlantillas(listaDestinos);
            while (oArray.MoveNext())
            {
                if (listaDestinos.Contains(Convert.ToString(oArray.Current)))
                    listaDestinos.Remove(Convert.ToString(oArray.Current));    // Es multi thread. No se puede borrar desde dentro del bucle.
            }
        }

        /// <summary>
        /// Creamos las ordenes de generacion de plantillas para las balanzas con actualizaciones.
        /// </summary>
        /// <param name="listaBalanzas"></param>
        public IEnumerator CrearOrdenesGeneracionPlantillas(List<string> listaBalanzas)
        {
            // Metemos un sleep en medio para esperar los cambios de tienda o empresa. A veces hay balanzas que no se actualizan aqui
            // porque no ha llumplido ninguna condición y eso provoca que se actualizen despues y no el rendimiento de las balanzas hasta que reciban
            // el update.
            Application.DoEvents();
            // Half-second pause before counting pending data for each destination.
            Thread.Sleep(500);

            List<string> listaCorrectos = new List<string>();

            // Each entry is a destination connection string, parsed back into server and port.
            for (IEnumerator i = listaBalanzas.GetEnumerator(); i.MoveNext(); )
            {
                CadenaConexion cadena = new CadenaConexion(Convert.ToString(i.Current));

                int iReg = 0;
                // Only unsent rows with NIntentos = 0 count here, so rows that have failed at
                // least once do not hold back regeneration.
                Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(this.CONEXION_TRANSAC
                , "select count(*) from dat_transacciones where Dir_IPDestino='"
                    + cadena.Servidor + "' and Port='" + cadena.Puerto + "' and Enviado=0 and NIntentos=0")), out iReg);

                int iFich = 0;
                Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(this.CONEXION_ORIGEN
                , "select count(*) from sys_com_ficheros where Tipo='Imagen' and Dir_IPDestino='"
                      + cadena.Servidor + "' and Port='" + cadena.Puerto + "' and Enviado=0 and NIntentos=0")), out iFich);

                // Orders are created only when the destination has neither pending transactions
                // nor pending images; the entry is then returned as handled.
                if (iReg == 0 && iFich == 0)
                {
                    listaCorrectos.Add(Convert.ToString(i.Current));

                    string ids = string.Empty;
                    DataTable dt = null;
                    // Gets the ids of the target at this server and port, and the machines below
                    // it that get their own orders.
                    ObtenerIds(cadena.Servidor, cadena.Puerto, ref ids, ref dt);

                    IDbConnection conexion = null;

                    // The connection is registered in lstConexiones, which CerrarConexiones
                    // closes.
                    FuncionesComunes.ObtenerConexion(ref conexion, ref lstConexiones, cadena, string.Empty, log);

                    if (conexion != null)
                    {
                        int iMaxOrden;
                        // New ids carry on from the destination's current maximum; an empty table
                        // gives a null max, read as 0, so the first id is 1. Example: max 41 gives
                        // 42 for the first row inserted and 43 onward after it.
                        Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(conexion, "select max(IdOrden) from sys_com_ordenes")), out iMaxOrden);

                        // A Master destination gets one order for itself, addressed with the ids
                        // string and Destino 'Master'.
                        if (ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == "Master")
                        {
                            iMaxOrden++;
                            string sql = "INSERT INTO sys_com_ordenes(IdOrden, TipoOrden, IdDestino, Destino, Prioridad, NIntentos, Modificado, Enviado, Realizado) "
                            + "VALUES(" + Convert.ToString(iMaxOrden) + ", 'REGENERAR_PLANTILLAS', '" + ids + "', 'Master', "
                            + FuncionesComunes.PRIORIDAD_DEFECTO + ", 0, 1, 1, ";

                            // Within this branch Destino is 'Master', so the row is inserted with
                            // Enviado = 1 and Realizado = 0.
                            if (ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == "Master" || ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == "Slave")
                            {
                                sql += " 0)";
                            }
                            else
                            {
                                sql += " 1)";
                            }

                            AccesoDatosGenerico.EjecutaNonQuery(conexion, sql);
                        }

                        if (dt != null)
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                iMaxOrden++;

                                // One order per machine from ObtenerIds, with its Id and Nombre.
                                string sql = "INSERT INTO sys_com_ordenes(IdOrden, TipoOrden, IdDestino, Destino, Prioridad, NIntentos, Modificado, Enviado, Realizado) "
                                + "VALUES(" + Convert.ToString(iMaxOrden) + ", 'REGENERAR_PLANTILLAS', '" + Convert.ToString(dr["Id"]) + "'"
                                + ", '" + Convert.ToString(dr["Nombre"]) + "', " + FuncionesComunes.PRIORIDAD_DEFECTO + ", 0, 1, ";

                                // Master or Slave destinations get Enviado = 1, Realizado = 0; any
                                // other destination gets Enviado = 0, Realizado = 1.
                                if (ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == "Master" || ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == "Slave")
                                {
                                    sql += "1, 0)";
                                }
                                else
                                {
                                    sql += "0, 1)";
                                }
                                AccesoDatosGenerico.EjecutaNonQuery(conexion, sql);
                            }
                        }
                    }
                }
            }

            // Only the handled entries are returned, and the parameterless method removes them
            // from listaDestinos.
            return listaCorrectos.GetEnumerator();
        }

        /// <summary>
        /// Creamos las ordenes de generacion de plantillas sin threads para las balanzas con actualizaciones.
        /// </summary>
        /// <param name="listaBalanzas"></param>
        public IEnumerator CrearOrdenesGeneracionPlantillasSinThread(List<string> listaBalanzas)
        {
            // Same order creation as CrearOrdenesGeneracionPlantillas, but each destination
            // connection is closed and disposed after use, and the origin and transactions
            // connections are closed and disposed at the end. It neither touches listaDestinos nor
            // takes its lock; the caller gets the handled entries back.
            Application.DoEvents();
            Thread.Sleep(500);

            List<string> listaCorrectos = new List<string>();

            for (IEnumerator i = listaBalanzas.GetEnumerator(); i.MoveNext(); )
            {
                CadenaConexion cadena = new CadenaConexion(Convert.ToString(i.Current));

                int iReg = 0;
                Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(this.CONEXION_TRANSAC
                , "select count(*) from dat_transacciones where Dir_IPDestino='"
                    + cadena.Servidor + "' and Port='" + cadena.Puerto + "' and Enviado=0 and NIntentos=0")), out iReg);

                int iFich = 0;
                Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(this.CONEXION_ORIGEN
                , "select count(*) from sys_com_ficheros where Tipo='Imagen' and Dir_IPDestino='"
                      + cadena.Servidor + "' and Port='" + cadena.Puerto + "' and Enviado=0 and NIntentos=0")), out iFich);

                if (iReg == 0 && iFich == 0)
                {
                    listaCorrectos.Add(Convert.ToString(i.Current));

                    string ids = string.Empty;
                    DataTable dt = null;
                    ObtenerIds(cadena.Servidor, cadena.Puerto, ref ids, ref dt);

                    IDbConnection conexion = null;

                    FuncionesComunes.ObtenerConexion(ref conexion, ref lstConexiones, cadena, string.Empty, log);

                    if (conexion != null)
                    {
                        int iMaxOrden;
                        Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(conexion, "select max(IdOrden) from sys_com_ordenes")), out iMaxOrden);

                        if (ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == "Master")
                        {
                            iMaxOrden++;
                            string sql = "INSERT INTO sys_com_ordenes(IdOrden, TipoOrden, IdDestino, Destino, Prioridad, NIntentos, Modificado, Enviado, Realizado) "
                            + "VALUES(" + Convert.ToString(iMaxOrden) + ", 'REGENERAR_PLANTILLAS', '" + ids + "', 'Master', "
                            + FuncionesComunes.PRIORIDAD_DEFECTO + ", 0, 1, 1, ";

                            if (ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == "Master" || ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == "Slave")
                            {
                                sql += " 0)";
                            }
                            else
                            {
                                sql += " 1)";
                            }

                            AccesoDatosGenerico.EjecutaNonQuery(conexion, sql);
                        }

                        if (dt != null)
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                iMaxOrden++;

                                string sql = "INSERT INTO sys_com_ordenes(IdOrden, TipoOrden, IdDestino, Destino, Prioridad, NIntentos, Modificado, Enviado, Realizado) "
                                + "VALUES(" + Convert.ToString(iMaxOrden) + ", 'REGENERAR_PLANTILLAS', '" + Convert.ToString(dr["Id"]) + "'"
                                + ", '" + Convert.ToString(dr["Nombre"]) + "', " + FuncionesComunes.PRIORIDAD_DEFECTO + ", 0, 1, ";

                                if (ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == "Master" || ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == "Slave")
                                {
                                    sql += "1, 0)";
                                }
                                else
                                {
                                    sql += "0, 1)";
                                }
                                AccesoDatosGenerico.EjecutaNonQuery(conexion, sql);
                            }
                        }

                        // Hay que cerrar la conexión para evitar que se quede abierta.
                        conexion.Close();
                        conexion.Dispose();
                    }
                }
            }

            // Hay que cerrar la conexión para evitar que se quede abierta.
            if (conexionOrigen != null)
            {
                conexionOrigen.Close();
                conexionOrigen.Dispose();
            }
            if (conexionTransac != null)
            {
                conexionTransac.Close();
                conexionTransac.Dispose();
            }

            return listaCorrectos.GetEnumerator();
        }

        /// <summary>
        /// A partir de una cadena con ids (3 o 4) nos da la IP y el Puerto de la balanza o esclava.
        /// </summary>
        /// <param name="sIds"></param>
        /// <param name="ip"></param>
        /// <param name="puerto"></param>
        private void ObtenerIpYPuerto(string[] sIds, ref string ip, ref string puerto)
        {
            // Maps an IdDestino split into parts to the target's address. Three parts select a
            // scale in dat_balanza, by Dir_IP_Publica at a Master and Dir_IP elsewhere; four parts
            // select a slave in dat_esclava by Dir_IP. Other part counts, or no matching row,
            // leave ip and puerto as they came in; only the first row is used.
            DataTable dt = null;

            if (sIds.Length == 3)
            {
                if (ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Master)
                {
                    dt = AccesoDatosGenerico.EjecutaQuery(CONEXION_ORIGEN, "select Dir_IP_Publica as Ip, Port from dat_balanza where IdEmpresa="
                        + sIds[0] + " and IdTienda=" + sIds[1] + " and IdBalanza=" + sIds[2]).Tables[0];
                }
                else
                {
                    dt = AccesoDatosGenerico.EjecutaQuery(CONEXION_ORIGEN, "select Dir_IP as Ip, Port from dat_balanza where IdEmpresa="
                        + sIds[0] + " and IdTienda=" + sIds[1] + " and IdBalanza=" + sIds[2]).Tables[0];
                }
            }
            else if (sIds.Length == 4)
            {
                dt = AccesoDatosGenerico.EjecutaQuery(CONEXION_ORIGEN, "select Dir_IP as Ip, Port from dat_esclava where IdEmpresa="
                    + sIds[0] + " and IdTienda=" + sIds[1] + " and IdBalanza=" + sIds[2] + " and IdEsclava=" + sIds[3]).Tables[0];
            }

            if (dt != null && dt.Rows.Count > 0)
            {
                ip = Convert.ToString(dt.Rows[0]["Ip"]);
                puerto = Convert.ToString(dt.Rows[0]["Port"]);
            }
        }

        /// <summary>
        /// A partir de un IP y Puerto nos devuelve un string de ids y un DT ocn todas las maquinas que podrian generar plantillas.
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="puerto"></param>
        /// <param name="sIds"></param>
        /// <param name="dt"></param>
        private void ObtenerIds(string ip, string puerto, ref string sIds, ref DataTable dt)
        {
            // Builds the '-'-joined id of the target at the given address and, in dt, the machines
            // below it with an Id and a display Nombre. A Master sending to Shops finds the shop
            // by public IP and port and lists its active scales; a Master sending to Masters finds
            // the scale and lists every slave of its company and shop; a Slave finds its scale by
            // local IP and lists that scale's slaves. With no match sIds is empty and dt stays
            // null.
            if (ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Master)
            {
                if (ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == "Shop")
                {
                    // ExecuteScalar returns only the first row's first column, so with several
                    // matches only the first counts. Example: '1-5' splits into ids[0] = 1 and
                    // ids[1] = 5.
                    sIds = Convert.ToString(AccesoDatosGenerico.EjecutaScalar(CONEXION_ORIGEN
                    , "select concat(CAST(IdEmpresa AS CHAR CHARACTER SET utf8), '-', CAST(IdTienda AS CHAR CHARACTER SET utf8)) as Id from dat_tienda"
                        + " where Dir_Ip_Publica='" + ip + "' and Port='" + puerto + "' and Operacion!='B'"));

                    if (!string.IsNullOrEmpty(sIds))
                    {
                        string[] ids = sIds.Split(new char[] { '-' });
                        if (ids.Length > 0)
                        {
                            // Ids are empresa-tienda-balanza, and names get a 'Master: ' prefix.
                            dt = AccesoDatosGenerico.EjecutaQuery(CONEXION_ORIGEN
                            , "select concat(CAST(IdEmpresa AS CHAR CHARACTER SET utf8), '-', CAST(IdTienda AS CHAR CHARACTER SET utf8), '-'"
                            + ", CAST(IdBalanza AS CHAR CHARACTER SET utf8)) as Id"
                            + ", concat('Master: ', Nombre)as Nombre"
                            + " from dat_balanza where idempresa=" + ids[0] + " and idtienda=" + ids[1] 
                            + " and Operacion!='B' and ActivedScale=1").Tables[0];
                        }
                    }
                }
                else if (ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == "Master")
                {
                    sIds = Convert.ToString(AccesoDatosGenerico.EjecutaScalar(CONEXION_ORIGEN
                    , "select concat(CAST(IdEmpresa AS CHAR CHARACTER SET utf8), '-', CAST(IdTienda AS CHAR CHARACTER SET utf8), '-'"
                    + ", CAST(IdBalanza AS CHAR CHARACTER SET utf8)) as Id from dat_balanza"
                        + " where Dir_Ip_Publica='" + ip + "' and Port='" + puerto + "' and Operacion!='B' and ActivedScale=1"));

                    if (!string.IsNullOrEmpty(sIds))
                    {
                        string[] ids = sIds.Split(new char[] { '-' });
                        if (ids.Length > 0)
                        {
                            // Slave ids add IdEsclava as a fourth part; the rows are filtered by
                            // company and shop only.
                            dt = AccesoDatosGenerico.EjecutaQuery(CONEXION_ORIGEN
                            , "select concat(CAST(IdEmpresa AS CHAR CHARACTER SET utf8), '-', CAST(IdTienda AS CHAR CHARACTER SET utf8), '-'"
                                + ", CAST(IdBalanza AS CHAR CHARACTER SET utf8), '-', CAST(IdEsclava AS CHAR CHARACTER SET utf8)) as Id"
                            + ", concat('Slave: ', Nombre) as Nombre"
                            + " from dat_esclava where idempresa=" + ids[0] + " and idtienda=" + ids[1] 
                            + " and Operacion!='B'").Tables[0];
                        }
                    }
                }
            }
            else if (ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Slave)
            {
                sIds = Convert.ToString(AccesoDatosGenerico.EjecutaScalar(CONEXION_ORIGEN
                , "select concat(CAST(IdEmpresa AS CHAR CHARACTER SET utf8), '-', CAST(IdTienda AS CHAR CHARACTER SET utf8), '-', CAST(IdBalanza AS CHAR CHARACTER SET utf8)) as Id from dat_balanza"
                    + " where Dir_Ip='" + ip + "' and Port='" + puerto + "' and Operacion!='B' and ActivedScale=1"));

                if (!string.IsNullOrEmpty(sIds))
                {
                    string[] ids = sIds.Split(new char[] { '-' });
                    if (ids.Length > 0)
                    {
                        // Here the slaves are also filtered by the scale id.
                        dt = AccesoDatosGenerico.EjecutaQuery(CONEXION_ORIGEN
                        , "select concat(CAST(IdEmpresa AS CHAR CHARACTER SET utf8), '-', CAST(IdTienda AS CHAR CHARACTER SET utf8), '-'"
                            + ", CAST(IdBalanza AS CHAR CHARACTER SET utf8), '-', CAST(IdEsclava AS CHAR CHARACTER SET utf8)) as Id"
                            + ", concat('Slave: ', Nombre) as Nombre"
                        + " from dat_esclava where idempresa=" + ids[0] + " and idtienda=" + ids[1] + " and idbalanza=" + ids[2]
                        + " and Operacion!='B'").Tables[0];
                    }
                }
            }
            else if (ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Slave)
            {
                sIds = Convert.ToString(AccesoDatosGenerico.EjecutaScalar(CONEXION_ORIGEN
                , "select concat(CAST(IdEmpresa AS CHAR CHARACTER SET utf8), '-', CAST(IdTienda AS CHAR CHARACTER SET utf8), '-', CAST(IdBalanza AS CHAR CHARACTER SET utf8), '-', CAST(IdEsclava AS CHAR CHARACTER SET utf8)) as Id from dat_esclava"
                    + " where Dir_Ip='" + ip + "' and Port='" + puerto + "' and Operacion!='B'"));
            }
        }
        #endregion
        #region Borrado de transacciones de la BBDD
        /// <summary>
        /// Borramos las transacciones caducadas segun la entrada en el fichero de configuracion.
        /// </summary>
        private void BorrarTransaccionesAntiguas()
        {
            try
            {
                // Deletes rows older than the configured number of days from both tables; 7 days
                // removes rows whose Fecha is earlier than now minus 7 days. When erroneous rows
                // are to be kept, only sent transactions, and only orders both sent and carried
                // out, are deleted. Errors are logged and do not stop the sender loop.
                int iDiasBorrado = DatosComunes.ObtenerNumDiasBorradoTransacciones();
                DateTime fecha = DateTime.Now.AddDays(-iDiasBorrado);
                bool bConservarErroneas = DatosComunes.ObtenerConservarTransaccionesErroneas();
                string sBorrarErroneas = string.Empty;
                if (bConservarErroneas)
                {
                    sBorrarErroneas = "Enviado=1 and ";
                }

                // The cutoff goes in as a 'yyyy-MM-dd-HH-mm-ss' literal; MySQL's relaxed date
                // syntax accepts any punctuation as a delimiter, so the hyphens parse when Fecha
                // is a date or time column.
                string sql = "delete from dat_transacciones where " + sBorrarErroneas
                + "Fecha<'" + fecha.ToString("yyyy-MM-dd-HH-mm-ss") + "'";

                AccesoDatosGenerico.EjecutaNonQuery(CONEXION_TRANSAC, sql);

                sBorrarErroneas = string.Empty;
                if (bConservarErroneas)
                {
                    sBorrarErroneas = "Enviado=1 and Realizado=1 and ";
                }

                sql = "delete from sys_com_ordenes where " + sBorrarErroneas
                + "Fecha<'" + fecha.ToString("yyyy-MM-dd-HH-mm-ss") + "'";

                AccesoDatosGenerico.EjecutaNonQuery(CONEXION_ORIGEN, sql);
            }
            catch (Exception ex)
            {
                log.GuardaLog("Function: BorrarTransaccionesAntiguas --> " + ex.Message, ex.StackTrace);
            }
        }
        #endregion

        /// <summary>
        /// Envía a las balanzas tradicionales su configuración
        /// </summary>
        /// <param name="iClientHandle"></param>
        /// <param name="OBalanza"></param>
        /// <param name="ipPC"></param>
        /// <param name="log"></param>
        /// <param name="sRutaLogComDll"></param>
        private void EnviarConfiguracionBalanza(ref int iClientHandle, ComunicacionesBalPC.ComunicacionesL.Balanza OBalanza, string ipPC, LogApp log, byte[] sRutaLogComDll)
        {
            #region Balanza Serie L
            // Sends two configuration records after stamping the current time into the first:
            // SERIE_L scales get Z0 then ZA, and every other type gets ZH then ZI.
            if (OBalanza.TipoBalanza == ComunicacionesBalPC.ComunicacionesL.Balanza.TIPO_BALANZA.SERIE_L)
            {
                // Ten characters in yyMMddHHmm order: the last two digits of the year, then month,
                // day, hour and minute, each as two digits, so hour 9 and minute 5 end the string
                // with '0905'.
                string sFecha = DateTime.Now.Year.ToString().Substring(2, 2) + DateTime.Now.Month.ToString("D2") + DateTime.Now.Day.ToString("D2")
                    + DateTime.Now.Hour.ToString("D2") + DateTime.Now.Minute.ToString("D2");


                // The 10 UTF-8 bytes of the stamp are copied into the record array from index 6
                // through index 15 before it is sent.
                System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(sFecha), 0, OBalanza.Z0, 6, 10);
                ComunicacionesBalPC.ComunicacionesL.FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, OBalanza.Z0, OBalanza, ipPC, log, sRutaLogComDll, false, oComunicador);
                ComunicacionesBalPC.ComunicacionesL.FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, OBalanza.ZA, OBalanza, ipPC, log, sRutaLogComDll, false, oComunicador); // A
            }
            #endregion
            #region Balanza Serie H
            else
            {
                string sFecha = DateTime.Now.Year.ToString().Substring(2, 2) + DateTime.Now.Month.ToString("D2") + DateTime.Now.Day.ToString("D2")
                      + DateTime.Now.Hour.ToString("D2") + DateTime.Now.Minute.ToString("D2");


                System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(sFecha), 0, OBalanza.ZH, 6, 10);
                ComunicacionesBalPC.ComunicacionesL.FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, OBalanza.ZH, OBalanza, ipPC, log, sRutaLogComDll, false, oComunicador);

                ComunicacionesBalPC.ComunicacionesL.FuncionesComunes.EnviarRegistroABalanza(ref iClientHandle, OBalanza.ZI, OBalanza, ipPC, log, sRutaLogComDll, false, oComunicador);
            }
            #endregion
        }
        #endregion
    }
}
