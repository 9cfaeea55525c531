/*
 * Forwards pending rows of the central file queue to scale databases and records the result for
 * each destination. SenderThread pages through unsent rows 200 at a time by Id and checks that
 * each target scale is active. It then opens or reuses a destination connection and hands the row
 * to InsertarFichero, which copies it once, or once per child device returned by ObtenerHijos, and
 * marks the source row sent. Destinations that received files go into the shared
 * cUpdatesSender.listaDestinos. After checking pending article transactions,
 * CrearOrdenesGeneracionPlantillas and ObtenerIds write template-regeneration orders to
 * destinations that have caught up. Each pass also purges old queue rows, and the stop event,
 * which must be set through StopEvent before running, ends the loop.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Data;
using FuncionesCom;
using MySql.Data.MySqlClient;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace ComunicacionesBalPC.ComunicacionesCS1000
{
    public class cFicherosSender
    {

        #region Variables

        /// <summary>
        /// Destination connections opened during a run are cached here so several rows for the same
        /// scale share one connection; CerrarConexionesDestino closes and empties the list when
        /// SenderThread ends.
        /// </summary>
        private List<Conexion> lstConexiones = new List<Conexion>();
        private bool flgArrancado = false;     // Activacion del arranque o parada del thread
        /// <summary>
        /// SenderThread calls WaitOne on this event without a null check, so it must be assigned
        /// through StopEvent before the loop starts.
        /// </summary>
        private ManualResetEvent m_EventStop;    // Codifica el evento de parar el thread
        private LogApp log;                     // Crear log
        private bool bTareaProgramada = false; //Si lanzamos el proceso desde la tarea programada no puedo lanzar errores por pantalla, ya que mientras se ejecuta la tarea se muestren estos errores.
        private IDbConnection conexionFicheros; //Variable que almacena la conexion a la base de datos.
        /// <summary>
        /// Second central connection, built from the sender database settings, used only to count
        /// pending rows in dat_transacciones.
        /// </summary>
        private IDbConnection conexionTransac;

        private const string PATH_LOG = @"Logs\FilesSender_log";

        #endregion


        #region Constructores y declaraciones

        /// <summary>
        /// Interactive use: builds its own log, and errors in SenderThread are shown in a message
        /// box instead of being rethrown.
        /// </summary>
        public cFicherosSender()
        {
            log = new LogApp(PATH_LOG);
            log.BorraLogsDiasAnteriores();

            string stringConexion = ConfiguracionApp.UPDATES_PICKER_DB.CadenaConexion;
        }

        /// <summary>
        /// Scheduled use: shares the caller's log and sets bTareaProgramada so that SenderThread
        /// rethrows errors to the caller.
        /// </summary>
        public cFicherosSender(LogApp log_)
        {
            bTareaProgramada = true;

            log = log_;
            log.BorraLogsDiasAnteriores();

            string stringConexion = ConfiguracionApp.UPDATES_PICKER_DB.CadenaConexion;
        }

        public ManualResetEvent StopEvent
        {
            set { this.m_EventStop = value; }
        }

        /// <summary>
        /// Every access hands the current field to CreateConnection and stores whatever comes back,
        /// so the field always holds the last connection returned; the finally block of
        /// SenderThread closes it.
        /// </summary>
        private IDbConnection CONEXION_FICHEROS
        {
            get
            {
                this.conexionFicheros = AccesoDatosGenerico.CreateConnection(this.conexionFicheros, ConfiguracionApp.UPDATES_PICKER_DB.CadenaConexion);

                return this.conexionFicheros;
            }
        }

        private IDbConnection CONEXION_TRANSAC
        {
            get
            {
                this.conexionTransac = AccesoDatosGenerico.CreateConnection(this.conexionTransac, ConfiguracionApp.UPDATES_SENDER_DB.CadenaConexion);

                return this.conexionTransac;
            }
        }

        #endregion

        #region Metodos publicos

        /// <summary>
        /// Shortcut that always queues template-regeneration orders when article transactions are
        /// pending.
        /// </summary>
        public Hashtable SenderThread(bool bUnaVuelta)
        {
            return SenderThread(bUnaVuelta, true);
        }

        /// <summary>
        /// Returns a table keyed by "destination*file name" whose value says whether the
        /// destination could be reached; with bUnaVuelta false it loops until the stop event fires.
        /// </summary>
        public Hashtable SenderThread(bool bUnaVuelta, bool grabarAccionRegeneracionPlantilla)
        {
            // Poner en marcha el bucle del thread hasta que la variable flgArrancado se ponga a false o el evento se active
            flgArrancado = true;
            // Counts passes and is compared with NMaxIntentosTran to limit single-pass runs. For
            // example, with a limit of 3 the flag is cleared at the start of the third pass, so
            // exactly three passes run unless a full page forces more.
            int intento = 1;
            // Highest queue Id seen so far. Each query fetches only rows above it, which pages
            // through the queue in blocks of 200.
            int prevId = 0;
            Hashtable hashtableMensajes = new Hashtable();
            // Destinations that failed to connect during this run. They are skipped on later pages
            // and passes until an empty pass clears the list.
            List<string> sControlDestino = new List<string>();

            try
            {
                log.GuardaLog(Traduccion.ObtenerTraduccion("_FicherosSenderProcess").ToUpper() + " " + Traduccion.ObtenerTraduccion("_inicializado").ToUpper());

                while (flgArrancado)
                {
                    if (bUnaVuelta)
                    {
                        // A limit of 0 means a single pass; otherwise the loop stops when the pass
                        // counter reaches the configured limit.
                        if (intento >= ConfiguracionApp.UPDATES_SENDER_DB.NMaxIntentosTran || ConfiguracionApp.UPDATES_SENDER_DB.NMaxIntentosTran == 0)
                        {
                            flgArrancado = false;
                        }
                    }

                    string sql;
                    // A limit of 0 also removes the retry cap, so rows are fetched however many
                    // failed attempts they have.
                    if (ConfiguracionApp.UPDATES_SENDER_DB.NMaxIntentosTran == 0)
                    {
                        sql = "Select * from sys_com_ficheros where Enviado = 0 and Creado = 1 and Id > " + prevId + "  limit 0, 200";
                    }
                    else
                    {
                        sql = "Select * from sys_com_ficheros where Enviado = 0 and Creado = 1 and NIntentos < " + Convert.ToString(ConfiguracionApp.UPDATES_SENDER_DB.NMaxIntentosTran) + " and Id > " + prevId + " limit 0, 200";
                    }

                    DataSet dsFicheros = AccesoDatosGenerico.EjecutaQuery(this.CONEXION_FICHEROS, sql);

                    IDbConnection conexion = null;
                    bool finConexion = false;

                    int nFicherosActualizados = 0;
                    // Inactive destinations are remembered only for this pass, so a scale that is
                    // switched on again is picked up on the next pass.
                    List<string> idInactivos = new List<string>();
                    
                    foreach (DataRow dr in dsFicheros.Tables[0].Rows)
                    {
                        string sIdDestino = Convert.ToString(dr["IdDestino"]);
                        // Rows for a destination already known to be inactive or unreachable are
                        // not retried, but their Id still advances prevId below.
                        if (!idInactivos.Contains(sIdDestino) && !sControlDestino.Contains(sIdDestino))
                        {
                            //-----------------------------------
                            //Comprobar si escala está activa
                            //-----------------------------------
                            object escalaActiva = ("0");
                            // The destination id is expected as company-shop-scale[-slave]. With
                            // fewer than three parts escalaActiva stays "0" and the row is treated
                            // as an inactive scale.
                            string[] idBalanza = sIdDestino.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                            if (idBalanza.Length >= 3)
                            {
                                sql = "select ActivedScale from dat_balanza where IdEmpresa = '" + EscaparSql(idBalanza[0]) + "' and IdTienda = '" + EscaparSql(idBalanza[1]) + "' and IdBalanza = '" + EscaparSql(idBalanza[2]) + "'";
                                escalaActiva = AccesoDatosGenerico.EjecutaScalar(this.CONEXION_FICHEROS, sql);
                            }

                            // Comparing text means a null or DBNull result, which converts to an
                            // empty string, counts as inactive instead of throwing.
                            if ("1".Equals(Convert.ToString(escalaActiva)))
                            {
                                log.GuardaLog("Scale: " + sIdDestino + " Active");
                                //-----------------

                                finConexion = FuncionesComunes.ObtenerConexion(ref conexion, ref lstConexiones, new CadenaConexion(dr["Dir_IPDestino"].ToString(), dr["Port"].ToString(), dr["BaseDatos"].ToString(), dr["UserDB"].ToString(), dr["PasswDB"].ToString(), dr["TimeOutConnection"].ToString(), dr["Proveedor"].ToString()), log);

                                // Only the file name of Ruta is used, so the same file queued for
                                // one destination under different folders shares one result key.
                                string sNombreFichero = Path.GetFileName(Convert.ToString(dr["Ruta"]));
                                // Key example: destination "1-2-3" and file "logo.bmp" give
                                // "1-2-3*logo.bmp".
                                string sIdFichero = sIdDestino + "*" + sNombreFichero;

                                if (finConexion)
                                {
                                    // Raises the destination server's packet limit to 52428800
                                    // bytes (50 × 1048576) so LongBlob image inserts are not
                                    // refused for size.
                                    AccesoDatosGenerico.EjecutaNonQuery(conexion, "set global max_allowed_packet=52428800");

                                    // Only rows copied without error are counted. A failed copy
                                    // has already had its attempt counter raised inside
                                    // InsertarFichero.
                                    if (this.InsertarFichero(conexion, dr))
                                    {
                                        nFicherosActualizados++;
                                    }

                                    // The destination list is shared through cUpdatesSender, so
                                    // additions happen under its lock. A connection string is
                                    // added once, and only for the two identity and destination
                                    // combinations that later receive regeneration orders.
                                    lock (cUpdatesSender.listaDestinos)
                                    {
                                        if ((ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Shop && ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino != "None") ||
                                            (ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Master && ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == "Master"))
                                        {
                                            if (!cUpdatesSender.listaDestinos.Contains(conexion.ConnectionString))
                                            {
                                                cUpdatesSender.listaDestinos.Add(conexion.ConnectionString);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // The new attempt count is derived from the value read with
                                    // the page, not re-read from the table; a non-numeric value
                                    // parses to 0 and becomes 1.
                                    int iItentos;
                                    int.TryParse(Convert.ToString(dr["NIntentos"]), out iItentos);
                                    iItentos++;
                                    AccesoDatosGenerico.EjecutaNonQuery(this.CONEXION_FICHEROS, "update sys_com_ficheros set NIntentos= " + iItentos.ToString() + " where Id=" + dr["Id"].ToString());

                                    // Recording the destination makes every later row for it in
                                    // this run skip the connection attempt.
                                    sControlDestino.Add(sIdDestino);
                                    log.GuardaLog("Scale: " + sIdDestino + " does not communicate");
                                }

                                // Only the first outcome for a key is kept, so a later row with
                                // the same destination and file name does not overwrite it.
                                if (!hashtableMensajes.Contains(sIdFichero))
                                {
                                    hashtableMensajes.Add(sIdFichero, finConexion);
                                }
                                //se implementa este control para que finalice el hilo mientras está transmitiendo
                                if (m_EventStop.WaitOne(0, true))
                                {
                                    flgArrancado = false;
                                    break;
                                }
                            }
                            else      //comprobar si escala está activa 
                            {
                                if (sControlDestino.Contains(sIdDestino))
                                {
                                    log.GuardaLog("Scale: " + sIdDestino + " does not communicate");
                                }
                                else
                                {
                                    log.GuardaLog("Scale: " + sIdDestino + " Not active");
                                    // Later rows for the same destination in this pass skip the
                                    // activity query.
                                    idInactivos.Add(sIdDestino);
                                }
                            }
                        }

                        // The Id is parsed from every row, including skipped ones, so the next
                        // query always starts after the last row of this page.
                        int.TryParse(Convert.ToString(dr["id"]), out prevId);
                    }

                    // A full page means more rows may lie beyond prevId, so the loop is forced to
                    // go on even in single-pass mode.
                    if (dsFicheros.Tables[0].Rows.Count == 200)
                    {
                        flgArrancado = true;
                    }
                    if (grabarAccionRegeneracionPlantilla)
                    {
                        // Counts all unsent article transactions and, next, the ones written by
                        // the Stock user; only the difference counts as article changes that need
                        // new labels.
                        string sqlNTrans = "SELECT count(*) as numTransaccionesArticulo FROM dat_transacciones WHERE Tabla = 'dat_articulo' and Enviado = 0";

                        Int64 iNTrans = 0;

                        Int64.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(this.CONEXION_TRANSAC, sqlNTrans)), out iNTrans);

                        //controlar que no vayan las de Stock
                        sqlNTrans = "SELECT count(*) as numTransaccionesArticulo FROM dat_transacciones where Tabla = 'dat_articulo' and Enviado = 0 and Usuario = 'Stock'";

                        Int64 iNTransStock = 0;

                        Int64.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(this.CONEXION_TRANSAC, sqlNTrans)), out iNTransStock);

                        if ((iNTrans - iNTransStock) > 0 &&
                            ((ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Shop && ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino != "None") ||
                            (ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Master && ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == "Master")))
                        {
                            // Orders are built under the same lock used when destinations are
                            // added, because CrearOrdenesGeneracionPlantillas enumerates the list
                            // and removes entries from it.
                            lock (cUpdatesSender.listaDestinos)
                            {
                                CrearOrdenesGeneracionPlantillas();
                            }
                        }
                    }

                    if (flgArrancado)
                    {
                        // The purge runs once per pass that is still going, before the one-second
                        // wait that paces the loop.
                        BorrarTransaccionesAntiguas();

                        if (m_EventStop.WaitOne(1000, true)) // si devuelve true, quiere decir que se ha activado el evento y por tanto se tiene que parar el proceso.
                        {
                            flgArrancado = false;
                        }

                        intento++;
                    }

                    //valor que volvera a inicializar el control de destinos inactivos y de escalas que no contestan. de momento se pone cada vez que no hay que procesar
                    if (dsFicheros.Tables[0].Rows.Count == 0 && flgArrancado)
                    {
                        sControlDestino.Clear();
                        prevId = 0;
                    }
                }
                return hashtableMensajes;
            }
            catch (MySqlException mysqlError)
            {
                log.GuardaLog("Function: SenderThread --> " + mysqlError.Number + " " + mysqlError.Message, mysqlError.StackTrace);

                // Scheduled runs have no user to show a dialog to, so the error goes back to the
                // caller; interactive runs show it and then return whatever results were gathered.
                if (bTareaProgramada)
                {
                    throw mysqlError;
                }
                else
                {
                    MessageBox.Show(mysqlError.Message, DatosComunes.NOMBRE_APP, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception error)
            {
                log.GuardaLog("Function: SenderThread --> " + error.Message, error.StackTrace);

                if (bTareaProgramada)
                {
                    throw error;
                }
                else
                {
                    MessageBox.Show(error.Message, DatosComunes.NOMBRE_APP, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // Both central connections and every cached destination connection are closed on
                // every exit path, including exceptions and stop requests.
                if (conexionFicheros != null && conexionFicheros.State != ConnectionState.Closed)
                {
                    conexionFicheros.Close();
                }

                if (conexionTransac != null && conexionTransac.State != ConnectionState.Closed)
                {
                    conexionTransac.Close();
                }

                CerrarConexionesDestino();

                log.GuardaLog(Traduccion.ObtenerTraduccion("_FicherosSenderProcess").ToUpper() + " " + Traduccion.ObtenerTraduccion("_parado").ToUpper());
            }
            // Reached only after an error was shown interactively; it returns the partial results
            // collected before the failure.
            return hashtableMensajes;
        }

        #endregion

        #region Metodos privados

        /// <summary>
        /// Escapes a value for use inside a quoted SQL literal; null becomes an empty string
        /// through Convert.ToString.
        /// </summary>
        private static string EscaparSql(object valor)
        {
            return MySqlHelper.EscapeString(Convert.ToString(valor));
        }

        /// <summary>
        /// Copies one queue row into the destination's own sys_com_ficheros and marks the source
        /// row Enviado = 1. It returns false after logging any failure, and the catch raises the
        /// source row's attempt count.
        /// </summary>
        private bool InsertarFichero(IDbConnection conexion, DataRow dr)
        {
            bool bInsertado = false;

            try
            {
                // On a slave identity the copy is a final delivery: Enviado = 1 and no routing
                // columns, so the receiver will not forward it.
                if (ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Slave)
                {
                    //Hacer inserción del fichero
                    int iId;
                    // The new Id is the destination's max(Id) + 1. On an empty table the max is
                    // null, parses to 0, and the first Id becomes 1.
                    Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(conexion, "select max(Id) from sys_com_ficheros")), out iId);
                    iId = iId + 1;

                    string sql = "insert into sys_com_ficheros(Id, Tipo, Ruta, Nombre, Imagen, Formato, Origen, Prioridad, Creado, Enviado, NIntentos, Modificado, Usuario) values(?Id, ?Tipo, ?Ruta, ?Nombre, ?Imagen, ?Formato, ?Origen, ?Prioridad, ?Creado, ?Enviado, ?NIntentos, ?Modificado, ?Usuario)";
                    IDbCommand cmd = AccesoDatosGenerico.CreateCommand(conexion, sql);

                    AccesoDatosGenerico.AddParametro(cmd, "Id", iId.ToString(), DbType.Int32);
                    AccesoDatosGenerico.AddParametro(cmd, "Tipo", dr["Tipo"].ToString(), DbType.String);
                    AccesoDatosGenerico.AddParametro(cmd, "Ruta", dr["Ruta"].ToString(), DbType.String);
                    AccesoDatosGenerico.AddParametro(cmd, "Nombre", dr["Nombre"].ToString(), DbType.String);
                    AccesoDatosGenerico.AddParametro(cmd, "Formato", dr["Formato"].ToString(), DbType.String);
                    AccesoDatosGenerico.AddParametro(cmd, "Origen", dr["Origen"].ToString(), DbType.String);
                    AccesoDatosGenerico.AddParametro(cmd, "Prioridad", FuncionesComunes.PRIORIDAD_DEFECTO.ToString(), DbType.Int32);
                    AccesoDatosGenerico.AddParametro(cmd, "Creado", "0", DbType.Int32);
                    AccesoDatosGenerico.AddParametro(cmd, "Enviado", "1", DbType.Int32);
                    AccesoDatosGenerico.AddParametro(cmd, "NIntentos", "0", DbType.Int32);
                    AccesoDatosGenerico.AddParametro(cmd, "Modificado", "1", DbType.Int32);
                    AccesoDatosGenerico.AddParametro(cmd, "Usuario", dr["Usuario"].ToString(), DbType.String);
                    // The image is added as an explicit LongBlob parameter with the raw column
                    // value, so binary data is passed through unchanged rather than turned into
                    // text.
                    MySqlParameter objParam = new MySqlParameter("Imagen", MySqlDbType.LongBlob);
                    objParam.Value = dr["Imagen"];
                    cmd.Parameters.Add(objParam);

                    cmd.ExecuteNonQuery();
                    // The central row is marked sent only after the destination insert succeeds.
                    // An exception in the insert jumps to the catch and leaves it unsent.
                    AccesoDatosGenerico.EjecutaNonQuery(this.CONEXION_FICHEROS, "update sys_com_ficheros set Enviado = 1 where Id=" + dr["Id"].ToString());

                    bInsertado = true;
                }
                else
                {
                    // Otherwise the destination may have child devices. Each child gets its own
                    // copy with its own connection data, which the receiving node then forwards.
                    DataSet dsIdHijos = ObtenerHijos(dr["IdDestino"].ToString(), conexion);

                    foreach (DataRow drIdH in dsIdHijos.Tables[0].Rows)
                    {
                        //Hacer inserción del fichero
                        int iId;
                        Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(conexion, "select max(Id) from sys_com_ficheros")), out iId);
                        iId = iId + 1;

                        string sql = "insert into sys_com_ficheros(Id, Tipo, Ruta, Nombre, Imagen, Formato, Origen, Prioridad, IdDestino, Destino, Dir_IPDestino, Port, BaseDatos, UserDB, PasswDB, TimeOutConnection, Creado, Enviado, NIntentos, Modificado, Usuario) values(?Id, ?Tipo, ?Ruta, ?Nombre, ?Imagen, ?Formato, ?Origen, ?Prioridad, ?IdDestino, ?Destino, ?Dir_IPDestino, ?Port, ?BaseDatos, ?UserDB, ?PasswDB, ?TimeOutConnection, ?Creado, ?Enviado, ?NIntentos, ?Modificado, ?Usuario)";
                        IDbCommand cmd = AccesoDatosGenerico.CreateCommand(conexion, sql);

                        AccesoDatosGenerico.AddParametro(cmd, "Id", iId.ToString(), DbType.Int32);
                        AccesoDatosGenerico.AddParametro(cmd, "Tipo", dr["Tipo"].ToString(), DbType.String);
                        AccesoDatosGenerico.AddParametro(cmd, "Ruta", dr["Ruta"].ToString(), DbType.String);
                        AccesoDatosGenerico.AddParametro(cmd, "Nombre", dr["Nombre"].ToString(), DbType.String);
                        AccesoDatosGenerico.AddParametro(cmd, "Formato", dr["Formato"].ToString(), DbType.String);
                        AccesoDatosGenerico.AddParametro(cmd, "Origen", dr["Origen"].ToString(), DbType.String);
                        AccesoDatosGenerico.AddParametro(cmd, "Prioridad", FuncionesComunes.PRIORIDAD_DEFECTO.ToString(), DbType.Int32);
                        // The child's composite ID becomes the new row's destination, so the
                        // receiving node's sender checks and routes it just like this one.
                        AccesoDatosGenerico.AddParametro(cmd, "IdDestino", drIdH["ID"].ToString(), DbType.String);

                        string sDestino = string.Empty;
                        // The Destino label is the identity enum shifted by 3 when a server sends
                        // to slaves, or by 2 otherwise, converted to text and followed by ": " and
                        // the child's name.
                        if (ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Shop
                                && ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == Convert.ToString(ConfiguracionApp.IDENTIDAD.Slave))
                        {
                            sDestino = Convert.ToString(ConfiguracionApp.Identidad + 3) + ": " + drIdH["Nombre"].ToString();
                        }
                        else
                        {
                            sDestino = Convert.ToString(ConfiguracionApp.Identidad + 2) + ": " + drIdH["Nombre"].ToString();
                        }

                        AccesoDatosGenerico.AddParametro(cmd, "Destino", sDestino, DbType.String);

                        AccesoDatosGenerico.AddParametro(cmd, "Dir_IPDestino", drIdH["IP"].ToString(), DbType.String);
                        AccesoDatosGenerico.AddParametro(cmd, "Port", drIdH["Port"].ToString(), DbType.Int32);
                        AccesoDatosGenerico.AddParametro(cmd, "BaseDatos", drIdH["BaseDatos"].ToString(), DbType.String);
                        AccesoDatosGenerico.AddParametro(cmd, "UserDB", drIdH["UserDB"].ToString(), DbType.String);
                        AccesoDatosGenerico.AddParametro(cmd, "PasswDB", drIdH["PasswDB"].ToString(), DbType.String);
                        AccesoDatosGenerico.AddParametro(cmd, "TimeOutConnection", drIdH["TimeOutConnection"].ToString(), DbType.Int32);
                        AccesoDatosGenerico.AddParametro(cmd, "Creado", "0", DbType.Int32);
                        // Enviado = 0 leaves the copy pending on the receiver, so it will forward
                        // the file to the child listed in the routing columns.
                        AccesoDatosGenerico.AddParametro(cmd, "Enviado", "0", DbType.Int32);
                        AccesoDatosGenerico.AddParametro(cmd, "NIntentos", "0", DbType.Int32);
                        AccesoDatosGenerico.AddParametro(cmd, "Modificado", "1", DbType.Int32);
                        AccesoDatosGenerico.AddParametro(cmd, "Usuario", dr["Usuario"].ToString(), DbType.String);
                        MySqlParameter objParam = new MySqlParameter("Imagen", MySqlDbType.LongBlob);
                        objParam.Value = dr["Imagen"];
                        cmd.Parameters.Add(objParam);

                        cmd.ExecuteNonQuery();
                    }

                    // With no children the destination itself is the final target, so a single
                    // delivered copy is written, as in the slave branch.
                    if (dsIdHijos.Tables[0].Rows.Count == 0)
                    {
                        //Hacer inserción del fichero
                        int iId;
                        Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(conexion, "select max(Id) from sys_com_ficheros")), out iId);
                        iId = iId + 1;

                        string sql = "insert into sys_com_ficheros(Id, Tipo, Ruta, Nombre, Imagen, Formato, Origen, Prioridad, Creado, Enviado, NIntentos, Modificado, Usuario) values(?Id, ?Tipo, ?Ruta, ?Nombre, ?Imagen, ?Formato, ?Origen, ?Prioridad, ?Creado, ?Enviado, ?NIntentos, ?Modificado, ?Usuario)";
                        IDbCommand cmd = AccesoDatosGenerico.CreateCommand(conexion, sql);

                        AccesoDatosGenerico.AddParametro(cmd, "Id", iId.ToString(), DbType.Int32);
                        AccesoDatosGenerico.AddParametro(cmd, "Tipo", dr["Tipo"].ToString(), DbType.String);
                        AccesoDatosGenerico.AddParametro(cmd, "Ruta", dr["Ruta"].ToString(), DbType.String);
                        AccesoDatosGenerico.AddParametro(cmd, "Nombre", dr["Nombre"].ToString(), DbType.String);
                        AccesoDatosGenerico.AddParametro(cmd, "Formato", dr["Formato"].ToString(), DbType.String);
                        AccesoDatosGenerico.AddParametro(cmd, "Origen", dr["Origen"].ToString(), DbType.String);
                        AccesoDatosGenerico.AddParametro(cmd, "Prioridad", FuncionesComunes.PRIORIDAD_DEFECTO.ToString(), DbType.Int32);
                        AccesoDatosGenerico.AddParametro(cmd, "Creado", "0", DbType.Int32);
                        AccesoDatosGenerico.AddParametro(cmd, "Enviado", "1", DbType.Int32);
                        AccesoDatosGenerico.AddParametro(cmd, "NIntentos", "0", DbType.Int32);
                        AccesoDatosGenerico.AddParametro(cmd, "Modificado", "1", DbType.Int32);
                        AccesoDatosGenerico.AddParametro(cmd, "Usuario", dr["Usuario"].ToString(), DbType.String);
                        MySqlParameter objParam = new MySqlParameter("Imagen", MySqlDbType.LongBlob);
                        objParam.Value = dr["Imagen"];
                        cmd.Parameters.Add(objParam);

                        cmd.ExecuteNonQuery();
                    }

                    // The source row is marked sent once every child, or the destination itself,
                    // has its copy. If a child fails, the copies already inserted stay, the row
                    // stays unsent and the catch raises the attempt count.
                    AccesoDatosGenerico.EjecutaNonQuery(this.CONEXION_FICHEROS, "update sys_com_ficheros set Enviado = 1 where Id=" + dr["Id"].ToString());
                    bInsertado = true;
                }
            }
            catch (Exception error)
            {
                //Marcar que le ha faltado poner algún ID de esclava
                int iItentos;
                Int32.TryParse(Convert.ToString(dr["NIntentos"]), out iItentos);
                iItentos++;
                AccesoDatosGenerico.EjecutaNonQuery(this.CONEXION_FICHEROS, "update sys_com_ficheros set NIntentos= " + iItentos.ToString() + " where Id=" + dr["Id"].ToString());

                log.GuardaLog("Function: InsertarFichero --> " + error.Message, error.StackTrace);
            }

            return bInsertado;
        }

        /// <summary>
        /// Errors are only logged because this runs inside SenderThread's finally block; the list
        /// is cleared even if some connections were already closed.
        /// </summary>
        private void CerrarConexionesDestino()
        {
            try
            {
                foreach (Conexion cnn in lstConexiones)
                {
                    if ((cnn.Connection) != null && cnn.Connection.State != ConnectionState.Closed)
                    {
                        cnn.Connection.Close();
                    }
                }

                lstConexiones.Clear();
            }
            catch (Exception error)
            {
                log.GuardaLog("Function: CerrarConexionesDestino --> " + error.Message, error.StackTrace);
            }
        }

        /// <summary>
        /// Returns the devices under a destination as rows with ID, Nombre, IP, Port and
        /// credentials. The query run on the destination depends on this program's identity and
        /// configured destination type, and rows with Operacion 'B' are always excluded.
        /// </summary>
        private DataSet ObtenerHijos(string sIdDestino, IDbConnection conexion)
        {
            /***
             * Esta función es de MASTER, SLAVE y SQLITE
             * */

            string sql = string.Empty;
            string[] arrayIds = sIdDestino.Split(new char[] { '-' }); //4768-2-1-0
            DataSet ds = new DataSet();

            switch (ConfiguracionApp.Identidad)
            {
                case ConfiguracionApp.IDENTIDAD.Shop:
                    //Si es MASTER SQlITE puede ser para SLAVE_SQLITE o una ESCALA
                    if (ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == Convert.ToString(ConfiguracionApp.IDENTIDAD.Slave))
                    {
                        // Server sending to slaves: lists the slaves of the scale named in parts 1
                        // and 2 of the destination id. Using parts 1 and 2 needs at least three
                        // parts, otherwise the index error is caught by InsertarFichero as a
                        // failed copy.
                        sql = "select concat(CAST(IdEmpresa AS CHAR CHARACTER SET utf8), '-', CAST(IdTienda AS CHAR CHARACTER SET utf8), '-', CAST(IdBalanza AS CHAR CHARACTER SET utf8), '-', CAST(IdEsclava AS CHAR CHARACTER SET utf8)) as ID, Nombre, Dir_IP as IP, Port, BaseDatos, UserDB, PasswDB, TimeOutConnection, TipoBase from dat_esclava where IdEmpresa=" + Convert.ToString(ConfiguracionApp.ID_EMPRESA) + " and IdTienda='" + EscaparSql(arrayIds[1]) + "' and IdBalanza='" + EscaparSql(arrayIds[2]) + "' and Operacion != 'B'";
                    }
                    else
                    {
                        // Server sending to scales: lists every active, non-traditional scale of
                        // the shop in part 1. The company is taken from configuration, not from
                        // the destination id.
                        sql = "select concat(CAST(IdEmpresa AS CHAR CHARACTER SET utf8), '-', CAST(IdTienda AS CHAR CHARACTER SET utf8), '-', CAST(IdBalanza AS CHAR CHARACTER SET utf8)) as ID, Nombre, Dir_IP as IP, Port, BaseDatos, UserDB, PasswDB, TimeOutConnection, TipoBase from dat_balanza where IdEmpresa=" + Convert.ToString(ConfiguracionApp.ID_EMPRESA) + " and IdTienda='" + EscaparSql(arrayIds[1]) + "' and ActivedScale=1 and Operacion != 'B' and BalanzaTradicional=0;";
                    }
                    ds = AccesoDatosGenerico.EjecutaQuery(conexion, sql);
                    break;
                case ConfiguracionApp.IDENTIDAD.Master:
                    //Si es SQlITE SLAVE
                    sql = "select concat(CAST(IdEmpresa AS CHAR CHARACTER SET utf8), '-', CAST(IdTienda AS CHAR CHARACTER SET utf8), '-', CAST(IdBalanza AS CHAR CHARACTER SET utf8), '-', CAST(IdEsclava AS CHAR CHARACTER SET utf8)) as ID, Nombre, Dir_IP as IP, Port, BaseDatos, UserDB, PasswDB, TimeOutConnection, TipoBase from dat_esclava where IdEmpresa=" + Convert.ToString(ConfiguracionApp.ID_EMPRESA) + " and IdTienda=" + Convert.ToString(ConfiguracionApp.ID_TIENDA) + " and IdBalanza= '" + EscaparSql(arrayIds[2]) + "' and Operacion != 'B'";
                    ds = AccesoDatosGenerico.EjecutaQuery(conexion, sql);
                    break;
                default:
                    // Other identities get one empty table, so the caller sees zero rows and
                    // writes a single delivered copy.
                    ds.Tables.Add(new DataTable());
                    break;
            }

            return ds;
        }

        /// <summary>
        /// Queues a REGENERAR_PLANTILLAS order on each recorded destination that has nothing left
        /// to send. Caught-up destinations are then dropped from the shared list; the rest stay and
        /// are checked again on later passes.
        /// </summary>
        private void CrearOrdenesGeneracionPlantillas()
        {
            IDbConnection conexion = null;
            try
            {
                // Pumps pending window messages and waits half a second before counting, so the
                // counts below can include the article changes still being written.
                Application.DoEvents();
                Thread.Sleep(500); // Esperar medio segundo para que de tiempo a escribir posibles nuevas transacciones de artículos (precios, descripciones, etc)
                List<string> lEliminar = new List<string>();

                foreach (string sCadenaConexion in cUpdatesSender.listaDestinos)
                {
                    // The stored connection string is parsed back so its server and port can match
                    // the Dir_IPDestino and Port columns of both queues.
                    CadenaConexion cc = new CadenaConexion(Convert.ToString(sCadenaConexion));
                    int iNumTransac;
                    int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(this.CONEXION_TRANSAC, "select count(*) from dat_transacciones" +
                           " where Dir_IPDestino='" + EscaparSql(cc.Servidor) + "'" +
                           " and Port='" + EscaparSql(cc.Puerto) + "'" +
                           " and Enviado=0 and NIntentos=0")), out iNumTransac);
                    int iNumFichImagenes;
                    int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(this.CONEXION_FICHEROS, "select count(*) from sys_com_ficheros" +
                           " where Tipo='Imagen'" +
                           " and Dir_IPDestino='" + EscaparSql(cc.Servidor) + "'" +
                           " and Port='" + EscaparSql(cc.Puerto) + "'" +
                           " and Enviado=0 and NIntentos=0")), out iNumFichImagenes);

                    // A destination counts as caught up only when it has no untried pending
                    // transactions and no untried pending images; templates regenerated earlier
                    // would miss data still on its way.
                    if (iNumTransac == 0 && iNumFichImagenes == 0)
                    {
                        // Añadir a la lista para quitar de la cola de destinos (para que no entre en bucle al comprobar los destinos para generación de transacciones)
                        lEliminar.Add(Convert.ToString(sCadenaConexion));

                        string sIds = string.Empty;
                        DataTable dtHijos = null;
                        ObtenerIds(cc.Servidor, cc.Puerto, out sIds, out dtHijos);

                        // The same local variable is reused for every destination, and only the
                        // connection it holds at the end is closed by the finally block.
                        FuncionesComunes.ObtenerConexion(ref conexion, ref lstConexiones, cc, string.Empty, log);
                        if (conexion != null)
                        {
                            //comprobar el max idOrden para grabar la orden
                            int iIdOrden;
                            // Order Ids continue from the destination's current maximum; an empty
                            // table yields 0, so the first order gets Id 1.
                            int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(conexion, "select max(IdOrden) from sys_com_ordenes")), out iIdOrden);

                            if (ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == "Master")
                            {
                                iIdOrden++;
                                // For a master destination, an order for the master itself,
                                // addressed by the id from ObtenerIds, is written before the
                                // orders for its children.
                                string sSqlMaster = "INSERT INTO sys_com_ordenes(IdOrden, TipoOrden, IdDestino, Destino, Prioridad, NIntentos, Modificado, Enviado, Realizado) VALUES(" + Convert.ToString(iIdOrden) + ", 'REGENERAR_PLANTILLAS', '" + EscaparSql(sIds) + "', 'Master', " + FuncionesComunes.PRIORIDAD_DEFECTO + ", 0, 1, 1, ";
                                if (ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == "Master" || ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == "Slave")
                                {
                                    sSqlMaster += " 0)";
                                }
                                else
                                {
                                    sSqlMaster += " 1)";
                                }
                                AccesoDatosGenerico.EjecutaNonQuery(conexion, sSqlMaster);
                            }

                            // One order is written per child, with Ids going up by one. Example:
                            // with max IdOrden 7, a master order gets 8 and two children get 9 and
                            // 10.
                            if (dtHijos != null)
                            {
                                foreach (DataRow dr in dtHijos.Rows)
                                {
                                    iIdOrden++;

                                    string sSql = "INSERT INTO sys_com_ordenes(IdOrden, TipoOrden, IdDestino, Destino, Prioridad, NIntentos, Modificado, Enviado, Realizado) VALUES(" + Convert.ToString(iIdOrden) + ", 'REGENERAR_PLANTILLAS', '" + EscaparSql(dr["Id"]) + "', '" + EscaparSql(dr["Nombre"]) + "', " + FuncionesComunes.PRIORIDAD_DEFECTO + ", 0, 1, ";
                                    // Master and slave destinations get the child orders as
                                    // Enviado = 1 and Realizado = 0; other destination types get
                                    // the reverse.
                                    if (ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == "Master" || ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == "Slave")
                                    {
                                        sSql += "1, 0)";
                                    }
                                    else
                                    {
                                        sSql += "0, 1)";
                                    }
                                    AccesoDatosGenerico.EjecutaNonQuery(conexion, sSql);
                                }
                            }
                        }
                    }
                }

                foreach (string item in lEliminar)
                {
                    if (cUpdatesSender.listaDestinos.Contains(Convert.ToString(item)))
                    {
                        cUpdatesSender.listaDestinos.Remove(Convert.ToString(item));
                    }
                }
            }
            finally
            {
                if (conexion != null && conexion.State != ConnectionState.Closed)
                {
                    conexion.Close();
                }
            }
        }

        /// <summary>
        /// Maps a destination's IP and port back to its own composite id and, where it has any, a
        /// table of its child devices with Id and labelled Nombre. Both outputs stay empty or null
        /// when nothing matches.
        /// </summary>
        private void ObtenerIds(string ip, string puerto, out string sIds, out DataTable dt)
        {
            sIds = string.Empty;
            dt = null;

            // Buscar id de tienda o de origen
            if (ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Shop)
            {
                // Shop destinations are matched by the shop's public IP; the result has the form
                // company-shop, and the children are the shop's active scales labelled "Master: ".
                if (ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == "Shop")
                {
                    sIds = Convert.ToString(AccesoDatosGenerico.EjecutaScalar(
                        this.CONEXION_FICHEROS,
                        "select concat(CAST(IdEmpresa AS CHAR CHARACTER SET utf8), '-', CAST(IdTienda AS CHAR CHARACTER SET utf8)) as Id from dat_tienda" +
                            " where Dir_Ip_Publica='" + EscaparSql(ip) + "'" +
                            " and Port='" + EscaparSql(puerto) + "'" +
                            " and Operacion!='B'"));
                    // A null scalar converts to an empty string, so an unmatched address leaves dt
                    // null and no child orders are written.
                    if (!string.IsNullOrEmpty(sIds))
                    {
                        string[] ids = sIds.Split(new char[] { '-' });
                        if (ids.Length > 0)
                        {
                            dt = AccesoDatosGenerico.EjecutaQuery(
                                this.CONEXION_FICHEROS,
                                "select concat(CAST(IdEmpresa AS CHAR CHARACTER SET utf8), '-', CAST(IdTienda AS CHAR CHARACTER SET utf8), '-', CAST(IdBalanza AS CHAR CHARACTER SET utf8)) as Id," +
                                " concat('Master: ', Nombre)as Nombre from dat_balanza" +
                                    " where idempresa='" + EscaparSql(ids[0]) + "'" +
                                    " and idtienda='" + EscaparSql(ids[1]) + "'" +
                                    " and ActivedScale=1" +
                                    " and Operacion!='B'").Tables[0];
                            return;
                        }
                    }
                }
                else if (ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == "Master")
                {
                    // Master destinations are matched by the scale's public IP; the children are
                    // that scale's slaves labelled "Slave: ".
                    sIds = Convert.ToString(AccesoDatosGenerico.EjecutaScalar(
                        this.CONEXION_FICHEROS,
                        "select concat(CAST(IdEmpresa AS CHAR CHARACTER SET utf8), '-', CAST(IdTienda AS CHAR CHARACTER SET utf8), '-', CAST(IdBalanza AS CHAR CHARACTER SET utf8)) as Id from dat_balanza" +
                            " where Dir_Ip_Publica='" + EscaparSql(ip) + "'" +
                            " and Port='" + EscaparSql(puerto) + "'" +
                            " and ActivedScale=1" +
                            " and Operacion!='B'"));
                    if (!string.IsNullOrEmpty(sIds))
                    {
                        string[] ids = sIds.Split(new char[] { '-' });
                        if (ids.Length > 0)
                        {
                            dt = AccesoDatosGenerico.EjecutaQuery(
                                this.CONEXION_FICHEROS,
                                "select concat(CAST(IdEmpresa AS CHAR CHARACTER SET utf8), '-', CAST(IdTienda AS CHAR CHARACTER SET utf8), '-', CAST(IdBalanza AS CHAR CHARACTER SET utf8), '-', CAST(IdEsclava AS CHAR CHARACTER SET utf8)) as Id, concat('Slave: ', Nombre) as Nombre from " +
                                    "dat_esclava where idempresa='" + EscaparSql(ids[0]) + "'" +
                                    " and idtienda='" + EscaparSql(ids[1]) + "'" +
                                    " and idbalanza='" + EscaparSql(ids[2]) + "'" +
                                    " and Operacion!='B'").Tables[0];
                            return;
                        }
                    }
                }
            }
            else if (ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Master)
            {
                // A master identity matches its scales by their local Dir_Ip instead of the public
                // address used by the server.
                sIds = Convert.ToString(AccesoDatosGenerico.EjecutaScalar(
                        this.CONEXION_FICHEROS,
                        "select concat(CAST(IdEmpresa AS CHAR CHARACTER SET utf8), '-', CAST(IdTienda AS CHAR CHARACTER SET utf8), '-', CAST(IdBalanza AS CHAR CHARACTER SET utf8)) as Id from dat_balanza" +
                            " where Dir_Ip='" + EscaparSql(ip) + "'" +
                            " and Port='" + EscaparSql(puerto) + "'" +
                            " and ActivedScale=1" +
                            " and Operacion!='B'"));
                if (!string.IsNullOrEmpty(sIds))
                {
                    string[] ids = sIds.Split(new char[] { '-' });
                    if (ids.Length > 0)
                    {
                        dt = AccesoDatosGenerico.EjecutaQuery(
                            this.CONEXION_FICHEROS,
                            "select concat(CAST(IdEmpresa AS CHAR CHARACTER SET utf8), '-', CAST(IdTienda AS CHAR CHARACTER SET utf8), '-', CAST(IdBalanza AS CHAR CHARACTER SET utf8), '-', CAST(IdEsclava AS CHAR CHARACTER SET utf8)) as Id, concat('Slave: ', Nombre) as Nombre from " +
                                "dat_esclava where idempresa='" + EscaparSql(ids[0]) + "'" +
                                " and idtienda='" + EscaparSql(ids[1]) + "'" +
                                " and idbalanza='" + EscaparSql(ids[2]) + "'" +
                                " and Operacion!='B'").Tables[0];
                        return;
                    }
                }
            }
            else if (ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Slave)
            {
                // A slave identity resolves only its own slave id; dt stays null because a slave
                // has no children.
                sIds = Convert.ToString(AccesoDatosGenerico.EjecutaScalar(
                    this.CONEXION_FICHEROS,
                    "select concat(CAST(IdEmpresa AS CHAR CHARACTER SET utf8), '-', CAST(IdTienda AS CHAR CHARACTER SET utf8), '-', CAST(IdBalanza AS CHAR CHARACTER SET utf8), '-', CAST(IdEsclava AS CHAR CHARACTER SET utf8)) as Id from dat_esclava" +
                        " where Dir_Ip='" + EscaparSql(ip) + "'" +
                        " and Port='" + EscaparSql(puerto) + "'" +
                        " and Operacion!='B'"));
            }
        }

        /// <summary>
        /// Deletes queue rows older than the configured number of days. Errors are only logged, so
        /// a failed purge does not end the sending loop.
        /// </summary>
        private void BorrarTransaccionesAntiguas()
        {
            try
            {
                int iDias = FuncionesCom.DatosComunes.ObtenerNumDiasBorradoTransacciones();
                // Cutoff = now minus the configured days; every row with Fecha before it can be
                // removed.
                DateTime dias = DateTime.Now.AddDays(-iDias);

                bool bConservarErroneos = FuncionesCom.DatosComunes.ObtenerConservarTransaccionesErroneas();
                string sErroneos = string.Empty;
                // When erroneous rows must be kept, only rows both created and sent are purged, so
                // unsent or failed rows stay for inspection.
                if (bConservarErroneos)
                {
                    sErroneos = "Enviado=1 AND Creado=1 AND ";
                }

                // The cutoff is written as yyyy-MM-dd-HH-mm-ss inside a quoted literal and
                // compared with Fecha by the database.
                string sql = "DELETE FROM sys_com_ficheros WHERE " + sErroneos + "Fecha<'" + dias.ToString("yyyy-MM-dd-HH-mm-ss") + "'";
                AccesoDatosGenerico.EjecutaNonQuery(this.CONEXION_FICHEROS, sql);
            }
            catch (Exception error)
            {
                log.GuardaLog("Function: BorrarTransaccionesAntiguas --> " + error.Message, error.StackTrace);
            }
        }

        #endregion

    }
}
