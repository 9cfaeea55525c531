/*
 * Turns pending stock-movement changes into rows of the outgoing transaction queue. On start,
 * PickerThread loads from sys_com_ticket_select the configuration rows for dat_movimientos_almacen
 * into five parallel lists, and builds one LOCK TABLES statement. Each pass asks
 * ExistenModificaciones whether the change queries in Sentencia find anything. If so, it
 * write-locks the source tables, calls GeneraTransacciones once per configuration row and unlocks.
 * Between passes it waits the configured interval on the stop event. Connections are created on
 * demand through the two properties and closed in the finally block.
 */
using System;
using System.Collections;
using System.Data;
using System.Threading;
using ComunicacionesBalPC;
using System.Windows.Forms;
using FuncionesCom;

namespace ComunicacionesBalPC.ComunicacionesCS1000
{
    public class cMovimientosPicker
    {
        /// <summary>
        /// Loop exit flag. PickerThread resets it to false before looping, so a value set before
        /// the call is ignored. It is tested only at the top of each pass.
        /// </summary>
        public bool Parar;

        const string PATH_LOG = "Logs\\MovementsPicker_log";
        /// <summary>
        /// Assigned through StopEvent. PickerThread calls WaitOne on it directly, so it has to be
        /// set before PickerThread runs.
        /// </summary>
        private ManualResetEvent m_EventStop;
        private FuncionesCom.LogApp log;
        /// <summary>
        /// True only when built with a supplied log. It decides whether PickerThread rethrows
        /// errors or shows them in a message box.
        /// </summary>
        private bool bTareaProgramada = false;
        //Columnas Control
        private FuncionesComunes comun = new FuncionesComunes();
        /// <summary>
        /// Cached source and queue connections. The properties hand them to CreateConnection on
        /// every access, and CerrarConexiones closes them.
        /// </summary>
        private IDbConnection conexionOrigen;
        private IDbConnection conexionTransac;

        //Columnas Datos
        private ArrayList TablaPpal = new ArrayList();
        /// <summary>
        /// The five lists are parallel: index i in each one comes from the same configuration row,
        /// so they must always be filled and cleared together.
        /// </summary>
        private ArrayList Sentencia = new ArrayList();
        private ArrayList TablaChange = new ArrayList();
        private ArrayList TipoOrigenSelect = new ArrayList();
        private ArrayList TipoDestinoSelect = new ArrayList();

        /// <summary>
        /// Interactive use: writes to its own log file and removes earlier days' logs.
        /// </summary>
        public cMovimientosPicker()
        {
            this.log = new FuncionesCom.LogApp(PATH_LOG);
            this.log.BorraLogsDiasAnteriores();
            if (!String.IsNullOrEmpty(FuncionesCom.ConfiguracionApp.TICKETS_SENDER_DB.CadenaConexion))
            {
                if (!String.IsNullOrEmpty(FuncionesCom.ConfiguracionApp.TICKETS_PICKER_DB.CadenaConexion))
                {
                }
            }
        }

        /// <summary>
        /// Scheduled-task use: shares the caller's log and sets bTareaProgramada, so errors reach
        /// the caller.
        /// </summary>
        public cMovimientosPicker(FuncionesCom.LogApp log_)
        {
            this.bTareaProgramada = true;
            this.log = log_;
            this.log.BorraLogsDiasAnteriores();

            if (!String.IsNullOrEmpty(FuncionesCom.ConfiguracionApp.TICKETS_SENDER_DB.CadenaConexion))
            {
                if (!String.IsNullOrEmpty(FuncionesCom.ConfiguracionApp.TICKETS_PICKER_DB.CadenaConexion))
                {
                }
            }
        }

        public System.Threading.ManualResetEvent StopEvent
        {
            set { m_EventStop = value; }
        }

        /// <summary>
        /// When bUnaVuelta is true, exactly one pass runs. Configuration and the lock statement are
        /// read once per call, so changes to sys_com_ticket_select take effect only on the next
        /// call.
        /// </summary>
        public void PickerThread(bool bUnaVuelta)
        {
            string versionBD;
            string consultaLocksTablas = String.Empty;
            string consultaUnLocksTablas = String.Empty;
            try
            {
                log.GuardaLog(FuncionesCom.Traduccion.ObtenerTraduccion("_MovimientosPickerProcess").ToUpper() + " " + FuncionesCom.Traduccion.ObtenerTraduccion("_inicializado").ToUpper());
                
                //Atendemos a la tabla TICK_SELECT
                versionBD = FuncionesCom.DatosComunes.ObtenerVersionBD(CONEXION_ORIGEN, log);
                // This must run before the loop because ExistenModificaciones and
                // GeneraTransacciones both index these lists.
                this.ObtenerSelectsTablas();

                consultaLocksTablas = ObtenerConsultaBloqueoTablas();
                consultaUnLocksTablas = "UNLOCK TABLES";

                Parar = false;
                while (!Parar)
                {
                    if (bUnaVuelta)
                        Parar = true;

                    // Only when changes exist are the tables locked, so idle passes never block
                    // other writers.
                    if (FuncionesComunes.ExistenModificaciones(Sentencia, this.CONEXION_ORIGEN, log))
                    {
                        // The lock holds the change tables still while transactions are generated
                        // from them. Under LOCK TABLES a MySQL session may use only the tables it
                        // locked.
                        FuncionesCom.AccesoDatosGenerico.EjecutaNonQuery(this.CONEXION_ORIGEN, consultaLocksTablas);

                        // The header is set again before every batch on the shared
                        // FuncionesComunes instance, and it never changes.
                        this.PreparaInsert();
                        for (int i = 0; i < TablaPpal.Count; i++)
                        {
                            // The lock and unlock statements are passed along as well, and every
                            // transaction gets the default priority.
                            comun.GeneraTransacciones(this.Sentencia[i].ToString(), this.TablaPpal[i].ToString(), this.TablaChange[i].ToString(), FuncionesComunes.TABLA_TICKETS,
                                this.TipoOrigenSelect[i].ToString(), this.TipoDestinoSelect[i].ToString(), Convert.ToInt32(FuncionesComunes.PRIORIDAD_DEFECTO),
                                this.CONEXION_ORIGEN, this.CONEXION_TRANSAC, ConfiguracionApp.TICKETS_PICKER_DB.Database,
                                versionBD, this.log, consultaLocksTablas, consultaUnLocksTablas);

                            // WaitOne(0) polls without blocking. Breaking skips the remaining
                            // configuration rows but still reaches the unlock below.
                            if (this.m_EventStop.WaitOne(0, true))
                            {
                                Parar = true;
                                break;
                            }
                        }

                        FuncionesCom.AccesoDatosGenerico.EjecutaNonQuery(this.CONEXION_ORIGEN, consultaUnLocksTablas);
                    }

                    // No wait after the last pass, whether it ended by one-pass mode or by the
                    // stop signal.
                    if (Parar == false)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        // The interval is in seconds, so IntervaloTiempo 30 waits 30000 ms.
                        // WaitOne returns true early when the stop event is signalled, which ends
                        // the loop.
                        if (this.m_EventStop.WaitOne(ConfiguracionApp.TICKETS_PICKER_DB.IntervaloTiempo * 1000, true))
                            Parar = true;
                    }
                }
            }
            catch (Exception Error)
            {
                log.GuardaLog("Function: PickerThread --> " + Error.Message, Error.StackTrace);
                // A scheduled task gets the exception. Interactive use shows it instead, and the
                // method returns normally.
                if (bTareaProgramada) throw Error;
                else
                    MessageBox.Show(Error.Message, DatosComunes.NOMBRE_APP, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // This runs after both normal and failed exits, so connections are closed and the
                // stop is logged either way.
                CerrarConexiones();
                log.GuardaLog(FuncionesCom.Traduccion.ObtenerTraduccion("_MovimientosPickerProcess").ToUpper() + " " + FuncionesCom.Traduccion.ObtenerTraduccion("_parado").ToUpper());
            }
        }

        /// <summary>
        /// Only the column list up to VALUES is stored here. The sender later reads Dir_IPDestino,
        /// Port, BaseDatos, UserDB, PasswDB, TimeOutConnection, VersionBDOrigen and SentenciaInsert
        /// from these same queue rows.
        /// </summary>
        private void PreparaInsert()
        {
            //Establecemos la SQL del Insert, que será siempre la misma
            comun.InsertSql = "Insert into dat_tick_transacciones (IdTransaccion, Prioridad, Tabla, Operacion, SentenciaInsert, Modificado, Enviado, Usuario, Origen, VersionBDOrigen, " +
                                "Destino, Dir_IPDestino, Port, BaseDatos, UserDB, PasswDB, TimeOutConnection, BalanzaTradicional, IdDALBEBEX) VALUES ";
        }

        /// <summary>
        /// Fills the lists in two steps. First come the rows for the configured destination type,
        /// narrowed to the configured origin type unless that destination is DESTINO_NULO. Then,
        /// only when it is not DESTINO_NULO, it appends the rows whose destination type is
        /// DESTINO_NULO for any origin. Specific entries therefore come before generic ones, each
        /// group in Orden. When Destino already is DESTINO_NULO, the first query covers those rows,
        /// so the second step is skipped to avoid duplicates.
        /// </summary>
        private void ObtenerSelectsTablas()
        {
            try
            {
                TablaPpal.Clear();
                Sentencia.Clear();
                TablaChange.Clear();
                TipoOrigenSelect.Clear();
                TipoDestinoSelect.Clear();

                //Atendemos a la tabla TICK_SELECT
                IDataReader reader;
                IDbCommand comando;
                String stSelect = "Select NombreTablaPpal, Sentencia, NombreTablaChange, TipoOrigen, TipoDestino ";
                stSelect += "from sys_com_ticket_select where TipoDestino = @TipoDestino";
                if (ConfiguracionApp.TICKETS_TIPO_ORIGEN_DESTINO.Destino != FuncionesComunes.DESTINO_NULO)
                    stSelect += " and TipoOrigen = @TipoOrigen";
                stSelect += " and NombreTablaPpal='dat_movimientos_almacen' order by Orden";
                comando = FuncionesCom.AccesoDatosGenerico.CreateCommand(this.CONEXION_ORIGEN, stSelect);
                AgregarParametro(comando, "@TipoDestino", ConfiguracionApp.TICKETS_TIPO_ORIGEN_DESTINO.Destino);
                if (ConfiguracionApp.TICKETS_TIPO_ORIGEN_DESTINO.Destino != FuncionesComunes.DESTINO_NULO)
                    AgregarParametro(comando, "@TipoOrigen", ConfiguracionApp.TICKETS_TIPO_ORIGEN_DESTINO.Origen);
                reader = comando.ExecuteReader();
                while (reader.Read())
                {
                    // Clone copies each value out before the reader advances. All five columns
                    // must be non-null, because DBNull is not ICloneable and the cast would throw.
                    TablaPpal.Add(((ICloneable)reader[0]).Clone());
                    Sentencia.Add(((ICloneable)reader[1]).Clone());
                    TablaChange.Add(((ICloneable)reader[2]).Clone());
                    TipoOrigenSelect.Add(((ICloneable)reader[3]).Clone());
                    TipoDestinoSelect.Add(((ICloneable)reader[4]).Clone());
                }

                // The reader is closed before the second command on the same connection, because a
                // MySQL connection allows only one open reader at a time.
                reader.Close();

                //Luego, sacamos los null
                if (ConfiguracionApp.TICKETS_TIPO_ORIGEN_DESTINO.Destino != FuncionesComunes.DESTINO_NULO)
                {
                    stSelect = "Select NombreTablaPpal, Sentencia, NombreTablaChange, TipoOrigen, TipoDestino ";
                    stSelect += "from sys_com_ticket_select where TipoDestino = @TipoDestino";
                    stSelect += " and NombreTablaPpal='dat_movimientos_almacen' order by Orden";
                    comando = FuncionesCom.AccesoDatosGenerico.CreateCommand(this.CONEXION_ORIGEN, stSelect);
                    AgregarParametro(comando, "@TipoDestino", FuncionesComunes.DESTINO_NULO);
                    reader = comando.ExecuteReader();
                    while (reader.Read())
                    {
                        TablaPpal.Add(((ICloneable)reader[0]).Clone());
                        Sentencia.Add(((ICloneable)reader[1]).Clone());
                        TablaChange.Add(((ICloneable)reader[2]).Clone());
                        TipoOrigenSelect.Add(((ICloneable)reader[3]).Clone());
                        TipoDestinoSelect.Add(((ICloneable)reader[4]).Clone());
                    }

                    reader.Close();
                }
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// The parameter is created through the command itself, so it matches whatever provider
        /// produced the command.
        /// </summary>
        private static void AgregarParametro(IDbCommand comando, string nombre, object valor)
        {
            IDbDataParameter parametro = comando.CreateParameter();
            parametro.ParameterName = nombre;
            parametro.Value = valor;
            comando.Parameters.Add(parametro);
        }

        /// <summary>
        /// Example: change tables A and B give "LOCK TABLES A WRITE, B WRITE, dat_empresa WRITE,
        /// ... dat_tipo WRITE;". The query is not filtered by origin or destination, so it covers
        /// every change table for dat_movimientos_almacen. Any table touched on the source
        /// connection while locked must appear here. With no rows, only the six fixed tables are
        /// locked.
        /// </summary>
        private string ObtenerConsultaBloqueoTablas()
		{
			string result = "LOCK TABLES ";
            string consulta = "select distinct(NombreTablaChange) from sys_com_ticket_select where NombreTablaPpal='dat_movimientos_almacen';";
            DataSet dsDatosSelect = FuncionesCom.AccesoDatosGenerico.EjecutaQuery(CONEXION_ORIGEN, consulta);
            foreach (DataRow drFila in dsDatosSelect.Tables[0].Rows)
			{
				result = result + Convert.ToString(drFila["NombreTablaChange"]) + " WRITE, ";
			}
			result += "dat_empresa WRITE, dat_tienda WRITE, dat_balanza WRITE, dat_esclava WRITE, dat_tabla_alergenos WRITE, dat_tipo WRITE;";
			return result;
		}

        private System.Data.IDbConnection CONEXION_ORIGEN
        {
            get
            {
                // The result is stored back, so the next access and CerrarConexiones see the same
                // object.
                conexionOrigen = FuncionesCom.AccesoDatosGenerico.CreateConnection(conexionOrigen, FuncionesCom.ConfiguracionApp.TICKETS_PICKER_DB.CadenaConexion);
                return conexionOrigen;
            }
        }
        private System.Data.IDbConnection CONEXION_TRANSAC
        {
            get
            {
                // The transaction queue lives in the sender's database, while the source data
                // comes from TICKETS_PICKER_DB.
                conexionTransac = FuncionesCom.AccesoDatosGenerico.CreateConnection(conexionTransac, FuncionesCom.ConfiguracionApp.TICKETS_SENDER_DB.CadenaConexion);
                return conexionTransac;
            }
        }

        /// <summary>
        /// Only opened, not-yet-closed connections are closed. The fields are kept, so a later
        /// access hands the closed objects back to CreateConnection.
        /// </summary>
        private void CerrarConexiones()
        {
            if (conexionOrigen != null && conexionOrigen.State != ConnectionState.Closed)
                conexionOrigen.Close();
            if (conexionTransac != null && conexionTransac.State != ConnectionState.Closed)
                conexionTransac.Close();
        }
    }
}
