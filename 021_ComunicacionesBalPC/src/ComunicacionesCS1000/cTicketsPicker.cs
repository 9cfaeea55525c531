/*
 * Polls the source database on a fixed interval and turns changed ticket rows into pending
 * transactions in the transactions database. PickerThread reads the source database version and
 * the list of table selects once, then loops. In each round where
 * FuncionesComunes.ExistenModificaciones reports changes, it sets the insert prefix on the shared
 * comun instance and calls GeneraTransacciones once per select, in the loaded order. The stop
 * event is checked after every select and during the wait between rounds. Both connections are
 * closed when the loop ends or fails, and StopEvent must be set before PickerThread runs.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;

using MySql.Data.MySqlClient;
using FuncionesCom;

namespace ComunicacionesBalPC.ComunicacionesCS1000
{
    public class cTicketsPicker
    {
        /// <summary>
        /// Shared instance: PreparaInsert sets its InsertSql, and then GeneraTransacciones is
        /// called on this same object.
        /// </summary>
        private FuncionesComunes comun = new FuncionesComunes();

        /// <summary>
        /// PickerThread resets this to false when it starts, so setting it beforehand has no
        /// effect; setting it during a round skips the wait and ends the loop.
        /// </summary>
        public Boolean Parar;
        private ManualResetEvent m_EventStop;
        /// <summary>
        /// Write-only; signalling the event ends PickerThread between selects or during the wait
        /// between rounds.
        /// </summary>
        public ManualResetEvent StopEvent
        {
            set { m_EventStop = value; }
        }

        private LogApp log;

        private const string PATH_LOG = "Logs\\TicketsPicker_log";
        private bool bTareaProgramada;

        private IDbConnection conexionOrigen;
        /// <summary>
        /// Every access passes the current field to CreateConnection and stores the result back, so
        /// CerrarConexiones closes whichever connection was last handed out.
        /// </summary>
        private IDbConnection CONEXION_ORIGEN
        {
            get 
            {
                conexionOrigen = AccesoDatosGenerico.CreateConnection(conexionOrigen, ConfiguracionApp.TICKETS_PICKER_DB.CadenaConexion);
                return conexionOrigen;
            }
        }

        private IDbConnection conexionTransac;
        private IDbConnection CONEXION_TRANSAC
        {
            get
            {
                conexionTransac = AccesoDatosGenerico.CreateConnection(conexionTransac, ConfiguracionApp.TICKETS_SENDER_DB.CadenaConexion);
                return conexionTransac;
            }
        }
        /// <summary>
        /// TablaPpal, Sentencia, TablaChange, TipoOrigenSelect and TipoDestinoSelect are parallel
        /// lists: index i in each one comes from the same row of sys_com_ticket_select.
        /// </summary>
        private System.Collections.ArrayList TablaPpal = new System.Collections.ArrayList();			
        private System.Collections.ArrayList Sentencia = new System.Collections.ArrayList();
        private System.Collections.ArrayList TablaChange = new System.Collections.ArrayList();			

        private System.Collections.ArrayList TipoOrigenSelect = new System.Collections.ArrayList();
        private System.Collections.ArrayList TipoDestinoSelect = new System.Collections.ArrayList();

        /// <summary>
        /// Standalone mode writes to its own log file and shows errors in a message box instead of
        /// rethrowing them.
        /// </summary>
        public cTicketsPicker()
        {
            log = new LogApp(PATH_LOG);
            log.BorraLogsDiasAnteriores();
        }
        /// <summary>
        /// Scheduled-task mode uses the caller's log, and PickerThread rethrows exceptions to the
        /// caller.
        /// </summary>
        public cTicketsPicker(LogApp log_)
        {
            bTareaProgramada = true;
            log = log_;
            log.BorraLogsDiasAnteriores();
        }

        #region Hilos
        /// <summary>
        /// With bUnaVuelta true, Parar is set at the top of the first iteration, so one round runs,
        /// the wait is skipped and the method returns.
        /// </summary>
        public void PickerThread(bool bUnaVuelta)
        {
            try
            {
                log.GuardaLog(Traduccion.ObtenerTraduccion("_TicketPickerProcess").ToUpper() + " " + Traduccion.ObtenerTraduccion("_inicializado").ToUpper());

                int nRes;

                // Read once per run and passed unchanged to every GeneraTransacciones call.
                string sVersionBDOrigen = DatosComunes.ObtenerVersionBD(CONEXION_ORIGEN, log);

                // Loaded once, so rows added to sys_com_ticket_select while the loop runs are not
                // used until PickerThread is started again.
                ObtenerSelectsTablas();

                string sIdDALBEBEX = string.Empty;
                string sBalanzaTradicional = string.Empty;

                Parar = false;
                while (!Parar)
                {
                    if (bUnaVuelta)
                    {
                        Parar = true;
                    }

                    if (FuncionesComunes.ExistenModificaciones(Sentencia, CONEXION_ORIGEN, log))
                    {
                        PreparaInsert();

                        // Static value shared through FuncionesComunes, reset before the first
                        // select of every round that has changes.
                        FuncionesComunes.IdTransaccionTickets = long.MinValue;
                        for (int nSelects = 0; nSelects < TablaPpal.Count; nSelects++)
                        {
                            // Each select writes transactions for TABLA_TICKETS at the default
                            // priority, reading from the origin connection and writing to the
                            // transactions connection.
                            comun.GeneraTransacciones(

                                 Sentencia[nSelects].ToString()
                                , TablaPpal[nSelects].ToString()
                                , TablaChange[nSelects].ToString()
                                , FuncionesComunes.TABLA_TICKETS
                                , TipoOrigenSelect[nSelects].ToString()
                                , TipoDestinoSelect[nSelects].ToString()
                                , Convert.ToInt32(FuncionesComunes.PRIORIDAD_DEFECTO)
                                , CONEXION_ORIGEN
                                , CONEXION_TRANSAC
                                , ConfiguracionApp.TICKETS_PICKER_DB.Database
                                , sVersionBDOrigen
                                , log
                            , sIdDALBEBEX
                            , sBalanzaTradicional );

                            // A zero timeout polls without blocking; any selects not reached in
                            // this round are left for the next run.
                            if (m_EventStop.WaitOne(0, true))
                            {
                                Parar = true;
                                break;
                            }
                        }
                    }

                    if (!Parar)
                    {
                        // Pumps pending window messages before the thread blocks on the wait.
                        Application.DoEvents();
                        // IntervaloTiempo is in seconds, so a value of 30 gives a 30000 ms wait; a
                        // signal ends the wait early and stops the loop.
                        if (m_EventStop.WaitOne(ConfiguracionApp.TICKETS_PICKER_DB.IntervaloTiempo * 1000, true))
                        {
                            Parar = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.GuardaLog("Function: PickerThread --> " + ex.Message, ex.StackTrace);
                // Any exception ends the loop; the finally block still closes the connections and
                // logs the stop.
                if (bTareaProgramada)
                {
                    throw ex;
                }
                else
                {
                    MessageBox.Show(ex.Message, DatosComunes.NOMBRE_APP, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                CerrarConexiones();
                log.GuardaLog(Traduccion.ObtenerTraduccion("_TicketPickerProcess").ToUpper() + " " + Traduccion.ObtenerTraduccion("_parado").ToUpper());
            }
        }

        /// <summary>
        /// Sets only the column list up to VALUES. The sender later reads these columns back by
        /// name, such as Dir_IPDestino, Port, SentenciaInsert and NIntentos.
        /// </summary>
        private void PreparaInsert()
        {
            comun.InsertSql = "Insert into dat_tick_transacciones (IdTransaccion, Prioridad, Tabla, Operacion, SentenciaInsert, " +
                            "Modificado, Enviado, Usuario, Origen, VersionBDOrigen, Destino, Dir_IPDestino, Port, BaseDatos, UserDB, PasswDB, TimeOutConnection, BalanzaTradicional, IdDALBEBEX) VALUES ";
        }


        #endregion

        #region Métodos internos

        private void ObtenerSelectsTablas()
        {
            try
            {
                // Clearing first means a reload replaces the selects instead of appending
                // duplicates.
                TablaPpal.Clear();
                Sentencia.Clear();
                TablaChange.Clear();
                TipoOrigenSelect.Clear();
                TipoDestinoSelect.Clear();

                // The TipoOrigen condition is added only when the configured destination differs
                // from DESTINO_NULO; otherwise every origin for that destination is loaded.
                bool bFiltraOrigen = FuncionesCom.ConfiguracionApp.TICKETS_TIPO_ORIGEN_DESTINO.Destino != FuncionesComunes.DESTINO_NULO;

                string sSql = "Select NombreTablaPpal, Sentencia, NombreTablaChange, TipoOrigen, TipoDestino ";
                sSql += "from sys_com_ticket_select where TipoDestino = @TipoDestino";
                if (bFiltraOrigen)
                {
                    sSql += " and TipoOrigen = @TipoOrigen";
                }
                // dat_movimientos_almacen is excluded here, and the sender applies the same
                // exclusion.
                sSql += " and NombreTablaPpal!='dat_movimientos_almacen'";
                // Orden sets the order in which GeneraTransacciones is called for the selects.
                sSql += " order by Orden";

                IDbCommand comando = AccesoDatosGenerico.CreateCommand(CONEXION_ORIGEN, sSql);

                IDbDataParameter parametro = comando.CreateParameter();
                parametro.ParameterName = "@TipoDestino";
                parametro.Value = Convert.ToString(FuncionesCom.ConfiguracionApp.TICKETS_TIPO_ORIGEN_DESTINO.Destino) ?? string.Empty;
                comando.Parameters.Add(parametro);
                if (bFiltraOrigen)
                {
                    parametro = comando.CreateParameter();
                    parametro.ParameterName = "@TipoOrigen";
                    parametro.Value = Convert.ToString(FuncionesCom.ConfiguracionApp.TICKETS_TIPO_ORIGEN_DESTINO.Origen) ?? string.Empty;
                    comando.Parameters.Add(parametro);
                }

                IDataReader dataReader = comando.ExecuteReader();

                while (dataReader.Read())
                {
                    // Columns are read by position, matching the order of the select list above.
                    TablaPpal.Add(((ICloneable)dataReader[0]).Clone());
                    Sentencia.Add(((ICloneable)dataReader[1]).Clone());
                    TablaChange.Add(((ICloneable)dataReader[2]).Clone());
                    TipoOrigenSelect.Add(((ICloneable)dataReader[3]).Clone());
                    TipoDestinoSelect.Add(((ICloneable)dataReader[4]).Clone());
                }
                dataReader.Close();
            }
            finally
            {
                GC.Collect();
            }
        }


        /// <summary>
        /// Only closes the connections; the fields are kept, so a later property access passes them
        /// back to CreateConnection.
        /// </summary>
        private void CerrarConexiones()
        {
            if (conexionOrigen != null && conexionOrigen.State != ConnectionState.Closed)
            {
                conexionOrigen.Close();
            }
            if (conexionTransac != null && conexionTransac.State != ConnectionState.Closed)
            {
                conexionTransac.Close();
            }
        }
        #endregion
    }
}
