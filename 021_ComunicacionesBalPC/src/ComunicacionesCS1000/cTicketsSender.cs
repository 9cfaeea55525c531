/*
 * Sends pending ticket transactions to their destination databases and records each outcome in
 * dat_tick_transacciones. SenderThread loops: a one-row existence query looks for unsent, modified
 * rows that are still under the retry limit. When such rows exist, up to 1000 of them are loaded,
 * each row's own destination connection is obtained through the lstConexiones cache, and its
 * SentenciaInsert is run there. The row is then marked as sent or has its NIntentos raised.
 * Between rounds the method purges transactions older than the configured number of days and waits
 * the interval. Cached destination connections stay open until CerrarConexiones closes them when
 * the loop ends.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using FuncionesCom;

namespace ComunicacionesBalPC.ComunicacionesCS1000
{
    public class cTicketsSender
    {

        /// <summary>
        /// Controls the loop in SenderThread; it is cleared by the stop event or by the single-run
        /// limit, and can be set again by the check for untried rows.
        /// </summary>
        private bool flgArrancado = false;
        private ManualResetEvent m_EventStop;
        private LogApp log;

        private FuncionesComunes comun = new FuncionesComunes();
        private const string PATH_LOG = "Logs\\TicketsSender_log";
        private bool bTareaProgramada;

        private IDbConnection conexionTransac;

        /// <summary>
        /// Cache of destination connections, passed by reference to ObtenerConexion for every row;
        /// it is closed and emptied only in CerrarConexiones.
        /// </summary>
        private List<FuncionesCom.Conexion> lstConexiones = new List<FuncionesCom.Conexion>();

        public cTicketsSender()
        {
            log = new LogApp(PATH_LOG);
            log.BorraLogsDiasAnteriores();
        }
        public cTicketsSender(FuncionesCom.LogApp log_)
        {
            bTareaProgramada = true;
            log = log_;
            log.BorraLogsDiasAnteriores();
        }

        public ManualResetEvent StopEvent
        {
            set { m_EventStop = value; }
        }

        private System.Data.IDbConnection CONEXION_TRANSAC
        {
            get { 
                conexionTransac = AccesoDatosGenerico.CreateConnection(conexionTransac, FuncionesCom.ConfiguracionApp.TICKETS_SENDER_DB.CadenaConexion); 
                return conexionTransac;
            }
        }
        
        #region Hilos
        /// <summary>
        /// With bUnaVuelta true, the run ends once nIntentos reaches NMaxIntentosTran, or after the
        /// first round when the limit is 0. For example, with a limit of 3, rounds 1 and 2 wait and
        /// count up, and round 3 is the last one unless rows with NIntentos = 0 still remain.
        /// </summary>
        public void SenderThread(bool bUnaVuelta)
        {
            flgArrancado = true;
            string sSql;

            // Round counter, used only when bUnaVuelta is true.
            int nIntentos = 1;
            int nNIntentosTran = 0;

            IDbConnection conexion = null;
            try
            {
                log.GuardaLog(FuncionesCom.Traduccion.ObtenerTraduccion("_TicketSenderProcess").ToUpper() + " " + FuncionesCom.Traduccion.ObtenerTraduccion("_inicializado").ToUpper());

                while (flgArrancado)
                {
                    if (bUnaVuelta)
                    {
                        if (nIntentos == FuncionesCom.ConfiguracionApp.TICKETS_SENDER_DB.NMaxIntentosTran || FuncionesCom.ConfiguracionApp.TICKETS_SENDER_DB.NMaxIntentosTran == 0)
                        {
                            flgArrancado = false;
                        }
                    }

                    // A limit of 0 means no retry limit, so failed rows keep being selected. With
                    // a limit of 3, only rows with NIntentos 0, 1 or 2 qualify.
                    if (FuncionesCom.ConfiguracionApp.TICKETS_SENDER_DB.NMaxIntentosTran == 0)
                    {
                        sSql = "select 1 from dat_tick_transacciones where Modificado = 1 and enviado = 0 and Tabla!='dat_movimientos_almacen' limit 0,1";
                    }
                    else
                    {
                        sSql = "select 1 from dat_tick_transacciones where Modificado = 1 and enviado = 0 and NIntentos < "
                                        + Convert.ToString(FuncionesCom.ConfiguracionApp.TICKETS_SENDER_DB.NMaxIntentosTran) + " and Tabla!='dat_movimientos_almacen' limit 0,1";
                    }
                    object oRes = null;

                    oRes = AccesoDatosGenerico.EjecutaScalar(CONEXION_TRANSAC, sSql);

                    // oRes is null when no row matches, and the batch is skipped.
                    if (oRes != null && Convert.ToInt32(oRes.ToString()) > 0)
                    {
                        if (FuncionesCom.ConfiguracionApp.TICKETS_SENDER_DB.NMaxIntentosTran == 0)
                        {
                            // At most 1000 rows per round; the rest stay pending for later rounds.
                            sSql = "Select * from dat_tick_transacciones " + "where Modificado = 1 and enviado = 0 and Tabla!='dat_movimientos_almacen' order by NIntentos, IdTransaccion limit 1000";
                        }
                        else
                        {
                            sSql = "Select * from dat_tick_transacciones " + "where Modificado = 1 and enviado = 0 and NIntentos < "
                                            + Convert.ToString(FuncionesCom.ConfiguracionApp.TICKETS_SENDER_DB.NMaxIntentosTran) + " and Tabla!='dat_movimientos_almacen' limit 1000";
                        }

                        DataSet ds = AccesoDatosGenerico.EjecutaQuery(CONEXION_TRANSAC, sSql);
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            // The destination is built from the row's own columns, so rows in one
                            // batch can go to different databases. A false result counts as a
                            // failed attempt.
                            if (FuncionesComunes.ObtenerConexion(ref conexion, ref lstConexiones, new FuncionesCom.CadenaConexion(dr["Dir_IPDestino"].ToString(), dr["Port"].ToString(), dr["BaseDatos"].ToString(),
                                                                            dr["UserDB"].ToString(), dr["PasswDB"].ToString(), dr["TimeOutConnection"].ToString(),
                                                                            string.Empty), dr["VersionBDOrigen"].ToString(), log))
                            {
                                // Runs the stored statement on the destination connection that
                                // ObtenerConexion has just set.
                                bool TransaccionOK = FuncionesComunes.EjecutaSqlTransaccion(ref conexion, dr, System.Convert.ToString(dr["SentenciaInsert"]), log);

                                sSql = "Update dat_tick_Transacciones ";

                                // Enviado = 1 removes the row from every pending query. A failure
                                // only raises NIntentos, so the row is retried until it reaches
                                // the limit.
                                if (TransaccionOK)
                                {
                                    sSql += " set Enviado = 1 ";
                                }
                                else
                                {
                                    // If NIntentos cannot be parsed, the out value is 0 and the
                                    // new count becomes 1. A value of 2 becomes 3, which a limit
                                    // of 3 no longer selects.
                                    int.TryParse(System.Convert.ToString(dr["NIntentos"]), out nNIntentosTran);
                                    nNIntentosTran++;
                                    sSql += " set NIntentos = " + nNIntentosTran.ToString();
                                }
                                sSql += " where IdTransaccion = " + System.Convert.ToInt64(dr["IdTransaccion"]);

                                FuncionesCom.AccesoDatosGenerico.EjecutaNonQuery(CONEXION_TRANSAC, sSql);
                            }
                            else // If erroneo
                            {
                                // A connection failure is counted the same way as a failed
                                // statement.
                                int.TryParse(System.Convert.ToString(dr["NIntentos"]), out nNIntentosTran);
                                nNIntentosTran++;
                                sSql = "Update dat_tick_Transacciones set NIntentos = " + nNIntentosTran.ToString() + " where IdTransaccion = " + System.Convert.ToInt64(dr["IdTransaccion"]);
                                FuncionesCom.AccesoDatosGenerico.EjecutaNonQuery(CONEXION_TRANSAC, sSql);
                            }

                            // Stopping in the middle of a batch leaves the rows not yet processed
                            // pending and unchanged.
                            if (m_EventStop != null && m_EventStop.WaitOne(0, true))
                            {
                                flgArrancado = false;
                                break;
                            }

                        }//foreach
                        if (bUnaVuelta)
                        {
                            // NIntentos = 0 marks rows never tried. When such rows exist, for
                            // example after a batch was capped at 1000, the single run gets one
                            // more round: nIntentos is lowered here and raised again after the
                            // wait.
                            oRes = FuncionesCom.AccesoDatosGenerico.EjecutaScalar(CONEXION_TRANSAC, "select 1 from dat_tick_transacciones where Modificado = 1 and enviado = 0 and NIntentos =0 and Tabla!='dat_movimientos_almacen' limit 0,1 ");
                            if (oRes != null && Convert.ToInt32(oRes.ToString()) > 0)
                            {
                                nIntentos--;
                                flgArrancado = true;
                            }
                        }
                        ds.Dispose();
                        ds = null;
                        GC.Collect();
                    }
                    if (m_EventStop != null && m_EventStop.WaitOne(0, true))
                    {
                        flgArrancado = false;
                        break;
                    }

                    if (flgArrancado)
                    {
                        // The purge runs once per continuing round, before the wait.
                        BorrarTransaccionesAntiguas();

                        Application.DoEvents();

                        if (m_EventStop == null)
                            Thread.Sleep(FuncionesCom.ConfiguracionApp.TICKETS_SENDER_DB.IntervaloTiempo * 1000);
                        else if (m_EventStop.WaitOne(FuncionesCom.ConfiguracionApp.TICKETS_SENDER_DB.IntervaloTiempo * 1000, true))
                        {
                            flgArrancado = false;
                        }
                        nIntentos++;
                    }
                }
            }
            catch (MySqlException myex)
            {
                // MySQL errors are logged with their server error number; otherwise both handlers
                // act the same: rethrow in scheduled mode, or show a message box.
                log.GuardaLog("Function: SenderThread --> " + myex.Number.ToString() + " " + myex.Message, myex.StackTrace);
                if (bTareaProgramada)
                {
                    throw myex;
                }
                else
                {
                    MessageBox.Show(myex.Message, FuncionesCom.DatosComunes.NOMBRE_APP, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                log.GuardaLog("Function: SenderThread --> " + ex.Message, ex.StackTrace);
                if (bTareaProgramada)
                {
                    throw ex;
                }
                else
                {
                    MessageBox.Show(ex.Message, FuncionesCom.DatosComunes.NOMBRE_APP, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                CerrarConexiones();
                log.GuardaLog(FuncionesCom.Traduccion.ObtenerTraduccion("_TicketSenderProcess").ToUpper() + " " + FuncionesCom.Traduccion.ObtenerTraduccion("_parado").ToUpper());
            }
        }

        
        #endregion

        #region Métodos internos
        
        /// <summary>
        /// Errors are logged and not thrown, so the stop message in SenderThread's finally block is
        /// still written.
        /// </summary>
        private void CerrarConexiones()
        {
            try
            {
                if (conexionTransac != null && conexionTransac.State != ConnectionState.Closed)
                {
                    conexionTransac.Close();
                }
                if (lstConexiones.Count > 0)
                {
                    foreach (FuncionesCom.Conexion conexionAux in lstConexiones)
                    {
                        if (conexionAux.Connection != null && conexionAux.Connection.State != ConnectionState.Closed)
                        {
                            conexionAux.Connection.Close();
                        }
                    }
                    lstConexiones.Clear();
                }
            }
            catch (Exception e)
            {
                log.GuardaLog("Function: CerrarConexionesDestino --> " + e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Errors are only logged, so a failed purge never stops sending.
        /// </summary>
        private void BorrarTransaccionesAntiguas()
        {
            try
            {
                int nNumDias = DatosComunes.ObtenerNumDiasBorradoTransacciones();

                // With 30 days configured, the cutoff is the current moment minus 30 days, at the
                // same time of day.
                DateTime dtFechaFinPeriodo = DateTime.Now.AddDays(-nNumDias);

                bool bConservaTransaccionesErroneas = FuncionesCom.DatosComunes.ObtenerConservarTransaccionesErroneas();
                string sFiltros = string.Empty;
                // When failed transactions are kept, only sent rows older than the cutoff are
                // deleted. Otherwise every row older than the cutoff is deleted, including unsent
                // ones.
                if (bConservaTransaccionesErroneas)
                {
                    sFiltros = "Enviado=1 AND ";
                }
                string sSql = "delete from dat_tick_transacciones where " + sFiltros + "Fecha<'" + dtFechaFinPeriodo.ToString("yyyy-MM-dd-HH-mm-ss") + "'";

                FuncionesCom.AccesoDatosGenerico.EjecutaNonQuery(CONEXION_TRANSAC, sSql);
            }
            catch (Exception e)
            {
                log.GuardaLog("Function: BorrarTransaccionesAntiguas --> " + e.Message, e.StackTrace);
            }
        }
        #endregion
    }
}
