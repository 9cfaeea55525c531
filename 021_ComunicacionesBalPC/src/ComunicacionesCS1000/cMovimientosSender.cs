/*
 * Delivers queued stock-movement transactions from dat_tick_transacciones to their destination
 * databases. Each pass first checks for a row that is modified, unsent and, when NMaxIntentosTran
 * is above zero, still below that retry count. It then fetches up to 1000 such rows. For each row,
 * ObtenerConexion gives a destination connection built from the row's own host, port, database and
 * credentials, and the row's stored insert runs there. Success sets Enviado; any failure raises
 * NIntentos, so a row stops being selected once it reaches the limit. Destination connections are
 * kept in lstConexiones for reuse and all closed when the loop ends.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using ComunicacionesBalPC;
using FuncionesCom;
using System.Windows.Forms;

namespace ComunicacionesBalPC.ComunicacionesCS1000
{
    public class cMovimientosSender
    {
        /// <summary>
        /// Loop flag: set at start, cleared by the stop event or by the one-pass attempt count.
        /// </summary>
        private bool flgArrancado = false;

        const string PATH_LOG = "Logs\\MovementsSender_log";
        private ManualResetEvent m_EventStop;
        private FuncionesCom.LogApp log;
        private bool bTareaProgramada = false;
        //Columnas Control
        private FuncionesComunes comun = new FuncionesComunes();
        /// <summary>
        /// Open destination connections, passed by reference to ObtenerConexion. CerrarConexiones
        /// closes and clears them.
        /// </summary>
        private List<FuncionesCom.Conexion> lstConexiones = new List<FuncionesCom.Conexion>();
        private IDbConnection conexionTransac;

        public cMovimientosSender()
        {
            this.log = new FuncionesCom.LogApp(PATH_LOG);
            this.log.BorraLogsDiasAnteriores();
            if (!String.IsNullOrEmpty(FuncionesCom.ConfiguracionApp.TICKETS_SENDER_DB.CadenaConexion))
            {
            }
        }

        public cMovimientosSender(FuncionesCom.LogApp log_)
        {
            this.bTareaProgramada = true;
            this.log = log_;
            this.log.BorraLogsDiasAnteriores();
            if (!String.IsNullOrEmpty(FuncionesCom.ConfiguracionApp.TICKETS_SENDER_DB.CadenaConexion))
            {
            }
        }

        public System.Threading.ManualResetEvent StopEvent
        {
            set { m_EventStop = value; }
        }

        private System.Data.IDbConnection CONEXION_TRANSAC
        {
            get
            {
                conexionTransac = FuncionesCom.AccesoDatosGenerico.CreateConnection(conexionTransac, ConfiguracionApp.TICKETS_SENDER_DB.CadenaConexion);
                return conexionTransac;
            }
        }

        /// <summary>
        /// NumeroIntentos counts passes only for one-pass mode. Without bUnaVuelta the loop runs
        /// until the stop event is signalled.
        /// </summary>
        public void SenderThread(bool bUnaVuelta)
        {
            this.flgArrancado = true;
            string Sql;
            int NumeroIntentos = 1;
            int iIntentos = 0;

            IDbConnection conexionDestino = null;
            try
            {
                log.GuardaLog(FuncionesCom.Traduccion.ObtenerTraduccion("_MovimientosSenderProcess").ToUpper() + " " + FuncionesCom.Traduccion.ObtenerTraduccion("_inicializado").ToUpper());

                while (flgArrancado)
                {
                    if (bUnaVuelta)
                    {
                        // Example with NMaxIntentosTran 3: the pass numbered 3 is the last, giving
                        // each row up to three tries. A limit of 0 means one pass only.
                        if (NumeroIntentos == ConfiguracionApp.TICKETS_SENDER_DB.NMaxIntentosTran || ConfiguracionApp.TICKETS_SENDER_DB.NMaxIntentosTran == 0)
                            flgArrancado = false;
                    }

                    //Comprobamos la cantidad de registros a sincronizar
                    if (ConfiguracionApp.TICKETS_SENDER_DB.NMaxIntentosTran == 0)
                        Sql = "select 1 from dat_tick_transacciones where Modificado = 1 and enviado = 0 and Tabla='dat_movimientos_almacen' limit 0,1";
                    else
                        Sql = "select 1 from dat_tick_transacciones where Modificado = 1 and enviado = 0 and NIntentos < " + Convert.ToString(ConfiguracionApp.TICKETS_SENDER_DB.NMaxIntentosTran) + " and Tabla='dat_movimientos_almacen' limit 0,1";

                    object Resultado = null;
                    Resultado = FuncionesCom.AccesoDatosGenerico.EjecutaScalar(this.CONEXION_TRANSAC, Sql);
                    // "select 1 ... limit 0,1" returns 1 when a matching row exists and null
                    // otherwise.
                    if (Resultado != null && Convert.ToInt32(Resultado.ToString()) > 0)
                    {
                        //Tenemos que enviar líneas
                        if (ConfiguracionApp.TICKETS_SENDER_DB.NMaxIntentosTran == 0)
                            Sql = "Select * from dat_tick_transacciones where Modificado = 1 and enviado = 0 and Tabla='dat_movimientos_almacen' order by NIntentos, IdTransaccion limit 1000";
                        else
                            Sql = "Select * from dat_tick_transacciones where Modificado = 1 and enviado = 0 and NIntentos < " + Convert.ToString(ConfiguracionApp.TICKETS_SENDER_DB.NMaxIntentosTran) + " and Tabla='dat_movimientos_almacen' limit 1000";
                        // Rows beyond the first 1000 wait for a later pass.
                        DataSet dsTran = FuncionesCom.AccesoDatosGenerico.EjecutaQuery(this.CONEXION_TRANSAC, Sql);

                        foreach (DataRow drTran in dsTran.Tables[0].Rows)
                        {
                            //COMPROBAMOS SI TENGO TODAVIA ABIERTA LA CONEXION A LA BASE DE DATOS DE DESTINO
                            Boolean Ok = FuncionesComunes.ObtenerConexion(ref conexionDestino, ref lstConexiones, new FuncionesCom.CadenaConexion(drTran["Dir_IPDestino"].ToString(), drTran["Port"].ToString(), drTran["BaseDatos"].ToString(), drTran["UserDB"].ToString(), drTran["PasswDB"].ToString(), drTran["TimeOutConnection"].ToString(), String.Empty), drTran["VersionBDOrigen"].ToString(), this.log);
                            if (Ok)
                            {
                                // This runs the row's SentenciaInsert on the destination
                                // connection that ObtenerConexion just chose.
                                Ok = FuncionesComunes.EjecutaSqlTransaccion(ref conexionDestino, drTran, Convert.ToString(drTran["SentenciaInsert"]), log);
                                if (Ok)
                                {
                                    //Marcamos el registro como Enviado
                                    Sql = "Update dat_tick_Transacciones ";
                                    Sql += " set Enviado = 1 ";
                                }
                                else
                                {
                                    // A null or non-numeric NIntentos parses as 0, so the first
                                    // failure stores 1.
                                    int.TryParse(Convert.ToString(drTran["NIntentos"]), out iIntentos);
                                    iIntentos++;

                                    Sql = "Update dat_tick_Transacciones set NIntentos = " + iIntentos;
                                }
                                // This WHERE clause completes either SET clause above. The cast
                                // requires IdTransaccion to come back as a 64-bit integer.
                                Sql += " where IdTransaccion = " + (long)drTran["IdTransaccion"];
                                FuncionesCom.AccesoDatosGenerico.EjecutaNonQuery(this.CONEXION_TRANSAC, Sql);
                            }
                            else
                            {
                                // Failing to connect also counts as an attempt against the retry
                                // limit.
                                int.TryParse(Convert.ToString(drTran["NIntentos"]), out iIntentos);
                                iIntentos++;

                                Sql = "Update dat_tick_Transacciones set NIntentos = " + iIntentos + " where IdTransaccion = " + (long)drTran["IdTransaccion"];
                                FuncionesCom.AccesoDatosGenerico.EjecutaNonQuery(this.CONEXION_TRANSAC, Sql);
                            }
                            
                            // Stopping mid-batch leaves the untouched rows pending, with their
                            // counters unchanged.
                            if ((m_EventStop != null) && (this.m_EventStop.WaitOne(0, true)))
                            {
                                flgArrancado = false;
                                break;
                            }
                        }

                        if (bUnaVuelta)
                        {
                            // If a pending row has never been tried, for example one beyond the
                            // 1000-row batch, NumeroIntentos is decremented and the loop forced
                            // on. The increment after the wait then restores it, so that extra
                            // pass does not use up one of the allowed tries.
                            Resultado = FuncionesCom.AccesoDatosGenerico.EjecutaScalar(this.CONEXION_TRANSAC, "select 1 from dat_tick_transacciones where Modificado = 1 and enviado = 0 and NIntentos =0 and Tabla='dat_movimientos_almacen' limit 0,1 ");
                            if (Resultado != null && Convert.ToInt32(Resultado.ToString()) > 0)
                            {
                                NumeroIntentos--;
                                flgArrancado = true;
                            }
                        }

                        // Releases the batch before waiting, so up to 1000 rows are not held
                        // through the interval.
                        dsTran.Dispose();
                        dsTran = null;
                        GC.Collect();
                    }

                    if ((m_EventStop != null) && (this.m_EventStop.WaitOne(0, true)))
                    {
                        flgArrancado = false;
                        break;
                    }

                    if (this.flgArrancado)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        // The interval is in seconds, so IntervaloTiempo 10 waits 10000 ms. The
                        // wait ends early if the stop event is signalled.
                        if (this.m_EventStop == null)
                            Thread.Sleep(ConfiguracionApp.TICKETS_SENDER_DB.IntervaloTiempo * 1000);
                        else if (this.m_EventStop.WaitOne(ConfiguracionApp.TICKETS_SENDER_DB.IntervaloTiempo * 1000, true))
                        {
                            flgArrancado = false;
                        }
                        // Counts the next pass only when the loop continues.
                        NumeroIntentos++;
                    }
                }
            }
            catch (MySql.Data.MySqlClient.MySqlException mysqlEx)
            {
                // MySQL errors are logged with their server error number. A scheduled task gets
                // them rethrown; interactive use shows a message box.
                log.GuardaLog("Function: SenderThread --> " + mysqlEx.Number + " " + mysqlEx.Message, mysqlEx.StackTrace);
                if (bTareaProgramada) throw mysqlEx;
                else
                    MessageBox.Show(mysqlEx.Message, DatosComunes.NOMBRE_APP, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception Error)
            {
                log.GuardaLog("Function: SenderThread --> " + Error.Message, Error.StackTrace);
                if (bTareaProgramada) throw Error;
                else
                    MessageBox.Show(Error.Message, DatosComunes.NOMBRE_APP, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // This always closes the queue connection and every destination connection, then
                // logs the stop.
                CerrarConexiones();

                log.GuardaLog(FuncionesCom.Traduccion.ObtenerTraduccion("_MovimientosSenderProcess").ToUpper() + " " + FuncionesCom.Traduccion.ObtenerTraduccion("_parado").ToUpper());
            }
        }
        /// <summary>
        /// Errors are logged, not thrown, so the stop message in SenderThread's finally is still
        /// written. The list is cleared, so the next call starts with no destination connections.
        /// </summary>
        private void CerrarConexiones()
        {
            try
            {
                //CERRAMOS LA CONEXION DE ORIGEN
                if (conexionTransac != null && conexionTransac.State != ConnectionState.Closed)
                    conexionTransac.Close();
                //CERRAMOS LAS CONEXIONES DE DESTINO
                foreach (FuncionesCom.Conexion conexion in lstConexiones)
                {
                    if (conexion.Connection != null && conexion.Connection.State != ConnectionState.Closed)
                        conexion.Connection.Close();
                }
                lstConexiones.Clear();
            }
            catch (Exception Error)
            {
                log.GuardaLog("Function: CerrarConexionesDestino --> " + Error.Message);
            }
        }
    }
}
