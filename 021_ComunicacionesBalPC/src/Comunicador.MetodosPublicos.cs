/*
 * Provides the public entry points of the scale communicator, plus the worker routine that
 * collects data from one scale and the routine that tests one scale's connection. Each API method
 * creates the shared oLog on first use with a log folder for its operation, sets shared flags,
 * passes the scale list through ObtenerDatosBalanzas and hands the result to an internal routine.
 * Failures are logged and rethrown. RecogerDatosBalanza500 runs once per scale and attempt. It
 * counts attempts in oHashEstados, raises EstadoCambiado and files the scale into one of the
 * oResultadosRecogidaDatos lists. HiloTestearConexion stores a status code in Balanza.Conectada.
 * PonerIdiomaES must run before PonerIdiomaOriginal, on the same thread.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using ComunicacionesBalPC.ComunicacionesL;
using System.IO;
using System.Net.Sockets;
using FuncionesCom;
using ComunicacionesBalPC.Excepciones;
using System.Net.NetworkInformation;
using System.Globalization;
using MySql.Data.MySqlClient;

namespace ComunicacionesBalPC
{
    public partial class Comunicador
    {
        //Funcion donde el thread se comporta de una manera determinada
        /// <summary>
        /// Recogida de datos de los datos de las balanzas
        /// </summary>
        /// <param name="oBalanza">Objeto Balanza</param>
        private void RecogerDatosBalanza500(object oBalanza)
        {
            // bCorrecto holds the result of the collection and bFueraOK marks a cancelled scale.
            // The finally block reads both to decide whether the scale is finished or goes back on
            // the retry list.
            bool bCorrecto = false;
            bool bFueraOK = false;
            // Key of the scale in oHashEstados, made of company, store and scale ids. For example,
            // company 1, store 12 and scale 3 give "1-12-3". The counter under this key outlives a
            // single attempt, so retries of the same scale find it.
            string sla_codigo = "" + ((Balanza)oBalanza).IdEmpresa + "-" + ((Balanza)oBalanza).IdTienda + "-" + ((Balanza)oBalanza).IdBalanzaMaestra;
            LogApp oLogBalanza;
            string strFicheroLog;
            // The DFS flag chooses between two naming patterns for the per-scale log.
            // strFicheroLog is built from the same pieces with a date prefix and a "_commL.log"
            // suffix, then handed to FinDeDia.
            if (FuncionesCom.DatosComunes.DFS)
            {
                // In this branch the logical address leads the name, and the "yyyyMMdd" format is
                // passed to LogApp as a third argument.
                oLogBalanza = new LogApp(PATH_LOG_RECOGIDA_DATOS, ((Balanza)oBalanza).DireccionLogica + "_" + ((Balanza)oBalanza).NombreBalanzaMaestra + "_" + ((Balanza)oBalanza).DirIPBalanza + "_" + ((Balanza)oBalanza).IdTienda, "yyyyMMdd");
                strFicheroLog = Application.StartupPath + "\\" + PATH_LOG_RECOGIDA_DATOS + "\\" + DateTime.Now.ToString("yyyyMMdd") + "_" + ((Balanza)oBalanza).DireccionLogica + "_" + ((Balanza)oBalanza).NombreBalanzaMaestra + "_" + ((Balanza)oBalanza).DirIPBalanza + "_" + ((Balanza)oBalanza).IdTienda + "_commL.log";
            }
            else
            {
                oLogBalanza = new LogApp(PATH_LOG_RECOGIDA_DATOS, ((Balanza)oBalanza).NombreBalanzaMaestra + "(" + ((Balanza)oBalanza).IdEmpresa + "-" + ((Balanza)oBalanza).IdTienda + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + ")");
                strFicheroLog = Application.StartupPath + "\\" + PATH_LOG_RECOGIDA_DATOS + "\\" + DateTime.Now.ToString("yyyyMMdd") + "_" + ((Balanza)oBalanza).NombreBalanzaMaestra + "(" + ((Balanza)oBalanza).IdEmpresa + "-" + ((Balanza)oBalanza).IdTienda + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + ")_commL.log";
            }
            // Logs from earlier days are removed before this attempt writes anything.
            oLogBalanza.BorraLogsDiasAnteriores();
            try
            {
                //Evento de Comienzo de las recogidas de ventas
                if (oHashEstados[sla_codigo] == null)
                {
                    if (EstadoCambiado != null)
                    {
                        EstadoCambiado(Operacion.RECOGIDA_DATOS, ((Balanza)oBalanza).IdEmpresa, ((Balanza)oBalanza).IdTienda, ((Balanza)oBalanza).IdBalanzaMaestra, 0);
                    }
                    oHashEstados.Add(sla_codigo, 0);
                }
                else
                {
                    int estado = Convert.ToInt32(oHashEstados[sla_codigo]);
                    estado++;
                    if (EstadoCambiado != null)
                    {
                        EstadoCambiado(Operacion.RECOGIDA_DATOS, ((Balanza)oBalanza).IdEmpresa, ((Balanza)oBalanza).IdTienda, ((Balanza)oBalanza).IdBalanzaMaestra, estado);
                    }
                    oHashEstados[sla_codigo] = estado;
                }
                // The FinDeDia object writes through this scale's own log. It is registered in the
                // shared lstRecogidaDatos under a lock because other worker threads add to the
                // same list.
                FinDeDia recogiendoDia = new FinDeDia(oLogBalanza, strFicheroLog, false, this);
                lock (lstRecogidaDatos)
                {
                    lstRecogidaDatos.Add(recogiendoDia);
                }
                int iContador1 = 0;
                int iContador2 = 0;
                // tipo, campo and idElemento are instance fields, not arguments. They must already
                // hold the request before the worker threads start, and every worker reads the
                // same values.
                bCorrecto = recogiendoDia.RecogerDatosBalanza((Balanza)oBalanza, tipo, campo, idElemento, ref iContador1, ref iContador2);

                // On success the scale goes to the list of correct scales. The lock is needed
                // because these result lists are shared by all workers.
                if (bCorrecto)
                {
                    oLogBalanza.GuardaLog("Recogida de datos correcta de " + ((Balanza)oBalanza).NombreBalanzaMaestra + " (" + ((Balanza)oBalanza).IdEmpresa + "-" + ((Balanza)oBalanza).IdTienda + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + ")");
                    lock (oResultadosRecogidaDatos.ListaBalanzasCorrectos) { oResultadosRecogidaDatos.ListaBalanzasCorrectos.Add((Balanza)oBalanza); }
                }
                else
                {
                    oLogBalanza.GuardaLog("Recogida de datos incorrecta de " + ((Balanza)oBalanza).NombreBalanzaMaestra + " (" + ((Balanza)oBalanza).IdEmpresa + "-" + ((Balanza)oBalanza).IdTienda + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + ")");
                    // A failed attempt is sorted in a fixed order. If the retry limit is reached,
                    // the scale is an error. Otherwise, if a stop was requested, it is cancelled
                    // and counts as finished. Otherwise it lands in no list here and the finally
                    // block queues it for retry. With REINTENTOS_FIN_DIA = 2, attempts see
                    // counters 0, 1 and 2, so only the third failure is final.
                    if (oHashEstados[sla_codigo] != null && Convert.ToInt32(oHashEstados[sla_codigo]) >= REINTENTOS_FIN_DIA)
                    {
                        lock (oResultadosRecogidaDatos.ListaBalanzasErrones) { oResultadosRecogidaDatos.ListaBalanzasErrones.Add((Balanza)oBalanza); }
                    }
                    else if (bPararRecogidaDatos)
                    {
                        lock (oResultadosRecogidaDatos.ListaBalanzasCanceladas) { oResultadosRecogidaDatos.ListaBalanzasCanceladas.Add((Balanza)oBalanza); }
                        bFueraOK = true;
                    }
                }
            }
            catch (CancelarException ce)
            {
                bFueraOK = true;
                lock (oResultadosRecogidaDatos.ListaBalanzasCanceladas) { oResultadosRecogidaDatos.ListaBalanzasCanceladas.Add((Balanza)oBalanza); }
                oLogBalanza.GuardaLog("CANCELADA la recogida de datos de " + ((Balanza)oBalanza).NombreBalanzaMaestra + " (" + ((Balanza)oBalanza).IdEmpresa + "-" + ((Balanza)oBalanza).IdTienda + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + ")");
                oLogBalanza.GuardaLog(ce.Message);
            }
            catch (FuncionesCom.AbrirConexionException ace)
            {
                // At the retry limit, a connection failure records the scale in both the error
                // list and the no-connection list. Below the limit it follows the same
                // cancel-or-retry rule as a plain failure.
                if (oHashEstados[sla_codigo] != null && Convert.ToInt32(oHashEstados[sla_codigo]) >= REINTENTOS_FIN_DIA)
                {
                    lock (oResultadosRecogidaDatos.ListaBalanzasErrones) { oResultadosRecogidaDatos.ListaBalanzasErrones.Add((Balanza)oBalanza); }
                    lock (oResultadosRecogidaDatos.ListaBalanzasSinConexion) { oResultadosRecogidaDatos.ListaBalanzasSinConexion.Add((Balanza)oBalanza); }
                }
                else if (bPararRecogidaDatos)
                {
                    lock (oResultadosRecogidaDatos.ListaBalanzasCanceladas) { oResultadosRecogidaDatos.ListaBalanzasCanceladas.Add((Balanza)oBalanza); }
                    bFueraOK = true;
                }
                    // These messages are written for every connection failure, whether or not the
                    // scale reached a final list.
                    oLogBalanza.GuardaLog("Error recogiendo los datos de " + ((Balanza)oBalanza).NombreBalanzaMaestra + " (" + ((Balanza)oBalanza).IdEmpresa + "-" + ((Balanza)oBalanza).IdTienda + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + ")");
                    oLogBalanza.GuardaLog("Error Function: RecogerDatosBalanza500 --> " + ace.Message, ace.StackTrace);
                    oLogBalanza.GuardaLog("Se ha finalizado de recoger los datos de " + ((Balanza)oBalanza).NombreBalanzaMaestra);
            }
            catch (Exception ex)
            {
                // Any other exception follows the same classification as a failed collection,
                // without the no-connection list.
                if (oHashEstados[sla_codigo] != null && Convert.ToInt32(oHashEstados[sla_codigo]) >= REINTENTOS_FIN_DIA)
                {
                    lock (oResultadosRecogidaDatos.ListaBalanzasErrones) { oResultadosRecogidaDatos.ListaBalanzasErrones.Add((Balanza)oBalanza); }
                }
                else if (bPararRecogidaDatos)
                {
                    lock (oResultadosRecogidaDatos.ListaBalanzasCanceladas) { oResultadosRecogidaDatos.ListaBalanzasCanceladas.Add((Balanza)oBalanza); }
                    bFueraOK = true;
                }
                    oLogBalanza.GuardaLog("Error recogiendo los datos de " + ((Balanza)oBalanza).NombreBalanzaMaestra + " (" + ((Balanza)oBalanza).IdEmpresa + "-" + ((Balanza)oBalanza).IdTienda + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + ")");
                    oLogBalanza.GuardaLog("Error Function: RecogerDatosBalanza500 --> " + ex.Message, ex.StackTrace);
                    oLogBalanza.GuardaLog("Se ha finalizado de recoger los datos de " + ((Balanza)oBalanza).NombreBalanzaMaestra + " (" + ((Balanza)oBalanza).IdEmpresa + "-" + ((Balanza)oBalanza).IdTienda + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + ")");
            }
            finally
            {
                // The log is closed first. Then a scale counts as finished if it succeeded, was
                // cancelled, or used up its retries. In that case the end event (state -1) fires
                // and the finished counter goes up. Both branches free a worker slot, so a
                // scheduler waiting on iNumHilosLibresRecogidaDatos is released on every outcome.
                oLogBalanza.CerrarLog();
                if (bCorrecto || bFueraOK || 
                    (oHashEstados[sla_codigo] != null && Convert.ToInt32(oHashEstados[sla_codigo]) >= REINTENTOS_FIN_DIA))
                {
                    //Evento de Fin de recogida de ventas
                    if (EstadoCambiado != null)
                    {
                        EstadoCambiado(Operacion.RECOGIDA_DATOS, ((Balanza)oBalanza).IdEmpresa, ((Balanza)oBalanza).IdTienda, ((Balanza)oBalanza).IdBalanzaMaestra, -1);
                    }

                    Interlocked.Increment(ref iNumBalanzasFinalizadasRecogidaDatos);
                    Interlocked.Increment(ref iNumHilosLibresRecogidaDatos);
                }
                else
                {
                    Interlocked.Increment(ref iNumHilosLibresRecogidaDatos);
                    // Not finished: the scale is queued in ListaBalanzasAReintentar and keeps its
                    // attempt counter in oHashEstados for the next round.
                    lock (oResultadosRecogidaDatos.ListaBalanzasAReintentar) { oResultadosRecogidaDatos.ListaBalanzasAReintentar.Add((Balanza)oBalanza); }
                }
            }
        }

        /// <summary>
        /// Guardar el Estado actual de una balanza
        /// </summary>
        /// <param name="bal">Objeto Balanza</param>
        /// <param name="st">Estado de la balanza</param>
        public void ActualizarEstadoBalanza(Balanza bal, EstadoBalanza st)
        {
            // Writes the numeric value of the status as one line to
            // tmp\EstadoBalanza_{company}_{store}_{scale}.combal under the startup folder. For
            // example, company 1, store 12 and scale 3 give EstadoBalanza_1_12_3.combal. The
            // folder is created if it is missing, and the file is overwritten on each call. Any
            // failure is swallowed, so the caller gets no signal that the status was not stored.
            try
            {
                if (!Directory.Exists(Application.StartupPath + @"\tmp"))
                {
                    Directory.CreateDirectory(Application.StartupPath + @"\tmp");
                }
                StreamWriter sw = new StreamWriter(Application.StartupPath + @"\tmp\EstadoBalanza_" + bal.IdEmpresa.ToString() + "_" + bal.IdTienda.ToString() + "_" + bal.IdBalanzaMaestra.ToString() + ".combal" );
                sw.WriteLine(((long)st).ToString());
                sw.Close();
                sw.Dispose();
            }
            catch { }
        }

        /// <summary>
        /// Threads para el test de las balanzas
        /// </summary>
        /// <param name="oBalanza">Objeto Balanza</param>
        public static void HiloTestearConexion(object oBalanza)
        {
            // Conectada codes set here: 0 while testing, -1 when ping fails, -2 when the TCP
            // connection fails, -3 on any exception, and 1 when both checks pass.
            try
            {
                ((Balanza)oBalanza).Conectada = 0;
                // The second ping is sent only if the first fails, because && short-circuits. So
                // -1 needs two failed pings, and an unreachable scale costs up to about 4 seconds
                // of ping waits.
                using (Ping p = new Ping())
                {
                if ((p.Send(((Balanza)oBalanza).DirIPBalanza, 2000)).Status != IPStatus.Success
                    && (p.Send(((Balanza)oBalanza).DirIPBalanza, 2000)).Status != IPStatus.Success)
                {
                    ((Balanza)oBalanza).Conectada = -1; //No hay ping. Balanza inexistente o desconectada de RED
                }
                else
                {
                    // Pinging is not enough: the scale's reception port must also accept a TCP
                    // connection within 3000 ms. A null client from TimeOutSocket.Connect is the
                    // signal that it did not.
                    TimeOutSocket tcpSkt = new TimeOutSocket();
                    TcpClient localSocket = tcpSkt.Connect(((Balanza)oBalanza).DirIPBalanza, ((Balanza)oBalanza).PuertoRecepcion, 3000);
                    //Probar Socket en puerto puertoRecepcion
                    if (localSocket != null)
                    {
                        // The connection is only opened and closed to prove the port answers; no
                        // data is exchanged.
                        Thread.Sleep(100);
                        localSocket.Close();
                        ((Balanza)oBalanza).Conectada = 1; //Todo ok
                    }
                    else
                    {
                        ((Balanza)oBalanza).Conectada = -2; //No hay Socket con puerto Packscale
                    }
                }
                }
            }
            catch (SocketException)
            {
                ((Balanza)oBalanza).Conectada = -3;
            }
            catch (TimeoutException)
            {
                ((Balanza)oBalanza).Conectada = -3;
            }
            catch (Exception)
            {
                ((Balanza)oBalanza).Conectada = -3; //Excepción no identificada
            }
            finally
            {
                // The counters are static and shared by all test threads, so they are updated
                // under mutexHiloTesteo. The wait is limited to 1000 ms. One call counts a
                // finished scale and releases one in-use thread slot.
                mutexHiloTesteo.WaitOne(1000, false);
                iNumBalFinHiloTesteo++;
                iNumHilosEnUsoTesteoConexion--;
                mutexHiloTesteo.ReleaseMutex();
            }
        }


        /// <summary>
        /// Pone al Culture de la aplicación en idioma Español
        /// </summary>
        public static void PonerIdiomaES()
        {
            // Runs only when DFS is set. It saves the current thread's UI culture in the static
            // culturaOriginal and switches the thread to "es". A second call before restoring
            // would overwrite the saved culture with "es".
            if (FuncionesCom.DatosComunes.DFS)
            {
                culturaOriginal = Thread.CurrentThread.CurrentUICulture;
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("es");
            }
        }

        /// <summary>
        /// Pone al Culture de la aplicación en el idioma por defecto
        /// </summary>
        public static void PonerIdiomaOriginal()
        {
            // Restores the UI culture saved by PonerIdiomaES. It affects only the calling thread,
            // so it must run on the thread that changed it, and only when DFS is set.
            if (FuncionesCom.DatosComunes.DFS)
            {
                Thread.CurrentThread.CurrentUICulture = culturaOriginal;
            }
        }



        ///**********************************************
        ///**************COMIENZO DE LA API**************
        ///**********************************************
        ///*Recogida de Datos dinámicas
        public void RecogerDatos(List<Balanza> lstBalanza, Campo campo, TipoPeticion tipoPeticion, int elemento)
        {
            // oLog is shared by all entry points and created only when null. Whichever operation
            // runs first fixes the log folder, and later operations reuse that folder.
            try
            {
                // Unlike the other entry points, this one does not pass the list through
                // ObtenerDatosBalanzas; it hands it straight to RecogidaDatos.
                if (oLog == null) { oLog = new LogApp(PATH_LOG_RECOGIDA_DATOS); }
                RecogidaDatos(lstBalanza, campo, tipoPeticion, elemento);
            }
            catch (Exception e)
            {
                oLog.GuardaLog("Error Function: RecogerDatos --> Error: " + e.Message, e.StackTrace);
                throw e;
            }
        }

        /// <summary>
        /// Recoger designios de las etiquetas
        /// </summary>
        /// <param name="balanza">Balanza de la que se recogeran los diseños</param>
        /// <param name="todos">Indica si se deben recoger todos</param>
        /// <param name="numeroFormato">Solo se devuelve los diseños con el numero de ese formato</param>
        /// <param name="ipEmpresa">IP de la empresa</param>
        /// <returns>Lista de designios que devuelve la balanza</returns>
        public string GetLabelDesign(Balanza balanza, bool todos, int numeroFormato, string ipEmpresa)
        {
            try
            {

                if (numeroFormato <= 20)
                {
                    todos = true;
                }
                if (oLog == null) { oLog = new LogApp(PATH_LOG_RECOGIDA_DISENIOS); }
                // The company IP is converted to bytes and stored in a static field of
                // FuncionesComunes before the designs are requested. Every caller in the process
                // shares that value.
                FuncionesComunes.IpEmpresa = FuncionesComunes.ConvertirCadenaEnBytes(ipEmpresa, true, oLog);
                return GetDiseniosEtiqueta(balanza, todos, numeroFormato);
            }
            catch (Exception e)
            {
                oLog.GuardaLog("Error Function: RecogidaDisenios --> Error: " + e.Message, e.StackTrace);
                throw e;
            }
        }
            
        /// <summary>
        /// Metodo que realiza el Fin de dia
        /// </summary>
        /// <param name="lstBalanzas">Lista de Balanzas para el Fin de dia (Incluyen datos del GESTOR no de las balanzas)</param>
        public void FinDia(List<Balanza> lstBalanzas, bool bOffline_)
        {
            // This overload runs without integration mode, whatever an earlier call set.
            try
            {
                if (oLog == null) { oLog = new LogApp(PATH_LOG_FIN_DIA); }
                bEsIntegracion = false;
                FinDeDia(ObtenerDatosBalanzas(lstBalanzas, true), bOffline_);
            }
            catch (Exception e)
            {
                oLog.GuardaLog("Error Function: FinDia --> Error: " + e.Message, e.StackTrace);
                throw e;
            }
        }

        /// <summary>
        /// Same as the two-argument FinDia, except that bEsIntegracion is set first, because
        /// FinDeDia runs with the instance's current flag.
        /// </summary>
        public void FinDia(List<Balanza> lstBalanzas, bool bOffline_, bool bEsIntegracion_)
        {
            try
            {
                if (oLog == null) { oLog = new LogApp(PATH_LOG_FIN_DIA); }
                bEsIntegracion = bEsIntegracion_;
                FinDeDia(ObtenerDatosBalanzas(lstBalanzas, true), bOffline_);
            }
            catch (Exception e)
            {
                oLog.GuardaLog("Error Function: FinDia --> Error: " + e.Message, e.StackTrace);
                throw e;
            }
        }

        /// <summary>
        /// Recogida de Ventas o Recogida Contunia de Ventas
        /// </summary>
        /// <param name="lstBalanzas">Lista de Balanzas para la Recogida de Ventas (Incluyen datos del GESTOR no de las balanzas)</param>
        public void RecogidaVentas(List<Balanza> lstBalanzas)
        {
            try
            {
                if (oLog == null) { oLog = new LogApp(PATH_LOG_RECOGIDA_VENTAS); }
                // RecogerVentas serves both single and continuous collection. This flag, set just
                // before the call, is what tells it apart. This overload runs without integration mode.
                bRecogidaVentasContinua = false;
                bEsIntegracion = false;
                RecogerVentas(ObtenerDatosBalanzas(lstBalanzas, true));
            }
            catch (Exception e)
            {
                oLog.GuardaLog("Error Function: RecogidaVentas --> Error: " + e.Message, e.StackTrace);
                throw e;
            }
        }

        public void RecogidaVentas(List<Balanza> lstBalanzas, bool bEsIntegracion_)
        {
            try
            {
                if (oLog == null) { oLog = new LogApp(PATH_LOG_RECOGIDA_VENTAS); }
                bRecogidaVentasContinua = false;
                // Sets the integration flag before starting the one-off sales collection.
                bEsIntegracion = bEsIntegracion_;
                RecogerVentas(ObtenerDatosBalanzas(lstBalanzas, true));
            }
            catch (Exception e)
            {
                oLog.GuardaLog("Error Function: RecogidaVentas --> Error: " + e.Message, e.StackTrace);
                throw e;
            }
        }

        /// <summary>
        /// Recogida de Ventas o Recogida Contunia de Ventas
        /// </summary>
        /// <param name="lstBalanzas">Lista de Balanzas para la Recogida de Ventas (Incluyen datos del GESTOR no de las balanzas)</param>
        public void RecogidaVentasContinua(List<Balanza> lstBalanzas)
        {
            try
            {
                if (oLog == null) { oLog = new LogApp(PATH_LOG_RECOGIDA_VENTAS); }
                // Setting the flag to true makes the same RecogerVentas routine run as continuous
                // collection.
                bRecogidaVentasContinua = true;
                RecogerVentas(ObtenerDatosBalanzas(lstBalanzas, true));
            }
            catch (Exception e)
            {
                oLog.GuardaLog("Error Function: RecogidaVentasContinua --> Error: " + e.Message, e.StackTrace);
                throw e;
            }
        }

        /// <summary>
        /// Comienzo del día de las balanzas
        /// </summary>
        /// <param name="lstBalanzas">Lista de Balanzas para el Comienzo de Día (Incluyen datos del GESTOR no de las balanzas)</param>
        /// <param name="bRecogidaVentasPrevia_">Indica si se ha de hacer una Recogida de Ventas previa al Comienzo de Día</param>
        /// <param name="bRecogidaActualizacionesPrevia_">Indica si se ha de hacer una Recogida de Actualizaciones previa al Comienzo de Día</param>
        /// <param name="bOffline_">Indica que como datos de Gestor se ha de metar unos de Offline</param>
        public void ComienzoDia(List<Balanza> lstBalanzas, bool bRecogidaVentasPrevia_, bool bRecogidaActualizacionesPrevia_, bool bOffline_)
        {

            try
            {
                if (oLog == null) { oLog = new LogApp(PATH_LOG_COMIENZO_DIA); }
                // Delegates with envioConfiguracion fixed to true, so the default start of day
                // always sends configuration.
                ComienzoDia(lstBalanzas, bRecogidaVentasPrevia_, bRecogidaActualizacionesPrevia_, bOffline_, true);
            }
            catch (Exception e)
            {
                oLog.GuardaLog("Error Function: ComienzoDia --> Error: " + e.Message, e.StackTrace);
                throw e;
            }
        }

        /// <summary>
        /// Comienzo del día de las balanzas
        /// </summary>
        /// <param name="lstBalanzas">Lista de Balanzas para el Comienzo de Día (Incluyen datos del GESTOR no de las balanzas)</param>
        /// <param name="bRecogidaVentasPrevia_">Indica si se ha de hacer una Recogida de Ventas previa al Comienzo de Día</param>
        /// <param name="bRecogidaActualizacionesPrevia_">Indica si se ha de hacer una Recogida de Actualizaciones previa al Comienzo de Día</param>
        /// <param name="bOffline_">Indica que como datos de Gestor se ha de metar unos de Offline</param>
        /// <param name="envioConfiguracion_">Indica si manda la configuracion de las balanzas (filosofia tienda)</param>
        public void ComienzoDia(List<Balanza> lstBalanzas, bool bRecogidaVentasPrevia_, bool bRecogidaActualizacionesPrevia_, bool bOffline_, bool envioConfiguracion_)
        {
             
            try
            {
                if (oLog == null) { oLog = new LogApp(PATH_LOG_COMIENZO_DIA); }

                // The control-file path is set only when the check passes, and is never cleared
                // otherwise. A path stored by an earlier call stays in the static DatosComunes.
                bool hayGestorFicheroControlBeltalix = HayGrabarFicheroControlBeltalix();

                if (hayGestorFicheroControlBeltalix)
                {
                    FuncionesCom.DatosComunes.PathFicheroControlBeltalix = "..\\RGI\\";
                }
                // The last argument is a bool, so this resolves to the overload that stores
                // GrabarFicheroControlBeltalix, not the int overload.
                ComienzoDia(lstBalanzas, bRecogidaVentasPrevia_, bRecogidaActualizacionesPrevia_, bOffline_, envioConfiguracion_, hayGestorFicheroControlBeltalix);
            }
            catch (Exception e)
            {
                oLog.GuardaLog("Error Function: ComienzoDia --> Error: " + e.Message, e.StackTrace);
                throw e;
            }

           
        }

        /// <summary>
        /// Comienzo del día de las balanzas
        /// </summary>
        /// <param name="lstBalanzas">Lista de Balanzas para el Comienzo de Día (Incluyen datos del GESTOR no de las balanzas)</param>
        /// <param name="bRecogidaVentasPrevia_">Indica si se ha de hacer una Recogida de Ventas previa al Comienzo de Día</param>
        /// <param name="bRecogidaActualizacionesPrevia_">Indica si se ha de hacer una Recogida de Actualizaciones previa al Comienzo de Día</param>
        /// <param name="bOffline_">Indica que como datos de Gestor se ha de metar unos de Offline</param>
        /// <param name="envioConfiguracion_">Indica si manda la configuracion de las balanzas (filosofia tienda)</param>
        /// <param name="noEnviarLote_">Indica si el lote de las balanzas estan asociadas o no</param>
        public void ComienzoDia(List<Balanza> lstBalanzas, bool bRecogidaVentasPrevia_, bool bRecogidaActualizacionesPrevia_, bool bOffline_, bool envioConfiguracion_, int noEnviarLote_)
        {
            try
            {
                if (oLog == null) { oLog = new LogApp(PATH_LOG_COMIENZO_DIA); }
                // The int parameter is the only thing that sets BNoEnviarLoteAsociado. Its int
                // type also keeps this overload apart from the bool one at compile time.
                BNoEnviarLoteAsociado = noEnviarLote_;
                bool hayGestorFicheroControlBeltalix = HayGrabarFicheroControlBeltalix();

                if (hayGestorFicheroControlBeltalix)
                {
                    FuncionesCom.DatosComunes.PathFicheroControlBeltalix = "..\\RGI\\";
                }
                ComienzoDia(lstBalanzas, bRecogidaVentasPrevia_, bRecogidaActualizacionesPrevia_, bOffline_, envioConfiguracion_, hayGestorFicheroControlBeltalix);
            }
            catch (Exception e)
            {
                oLog.GuardaLog("Error Function: ComienzoDia --> Error: " + e.Message, e.StackTrace);
                throw e;
            }
        }

        /// <summary>
        /// Comienzo del día de las balanzas
        /// </summary>
        /// <param name="lstBalanzas">Lista de Balanzas para el Comienzo de Día (Incluyen datos del GESTOR no de las balanzas)</param>
        /// <param name="bRecogidaVentasPrevia_">Indica si se ha de hacer una Recogida de Ventas previa al Comienzo de Día</param>
        /// <param name="bRecogidaActualizacionesPrevia_">Indica si se ha de hacer una Recogida de Actualizaciones previa al Comienzo de Día</param>
        /// <param name="bOffline_">Indica que como datos de Gestor se ha de metar unos de Offline</param>
        /// <param name="envioConfiguracion_">Indica si manda la configuracion de las balanzas (filosofia tienda)</param>
        public void ComienzoDia(List<Balanza> lstBalanzas, bool bRecogidaVentasPrevia_, bool bRecogidaActualizacionesPrevia_, 
                                bool bOffline_, bool envioConfiguracion_, bool grabarFicheroControlBeltalix_)
        {
            try
            {
                if (oLog == null) { oLog = new LogApp(PATH_LOG_COMIENZO_DIA); }
                // The control-file flag is stored in static DatosComunes before the start of day
                // runs. Unlike the end-of-day and sales paths, ObtenerDatosBalanzas is called here
                // without its second argument.
                FuncionesCom.DatosComunes.GrabarFicheroControlBeltalix = grabarFicheroControlBeltalix_;
                // The fifth argument is false here, while the ImportarDatos overloads call
                // ComienzoDeDia with a non-false value in that position.
                ComienzoDeDia(ObtenerDatosBalanzas(lstBalanzas), bRecogidaVentasPrevia_, bRecogidaActualizacionesPrevia_, bOffline_, false, envioConfiguracion_);
            }
            catch (Exception e)
            {
                oLog.GuardaLog("Error Function: ComienzoDia --> Error: " + e.Message, e.StackTrace);
                throw e;
            }
        }


        /// <summary>
        /// Checks for RGI.exe through a relative path, which resolves against the current working
        /// directory, not Application.StartupPath. If the executable exists, the method reads
        /// CURRENT_CUSTOMER from that program's own .config file and returns true only when the
        /// value equals "3".
        /// </summary>
        public static bool HayGrabarFicheroControlBeltalix()
        {
            bool hayGestorFicheroControlBeltalix = false;
            string ejec = "..\\RGI\\RGI.exe";
            if (System.IO.File.Exists(ejec))
            {
                System.Configuration.KeyValueConfigurationElement setting = System.Configuration.ConfigurationManager.OpenExeConfiguration(ejec).AppSettings.Settings["CURRENT_CUSTOMER"];
                string customer = setting != null ? setting.Value : null;
                if ("3".Equals(customer))
                {
                    hayGestorFicheroControlBeltalix = true;
                }
            }
            return hayGestorFicheroControlBeltalix;
        }


        /// <summary>
        /// Importa Datos de las Balanzas
        /// </summary>
        /// <param name="lstBalanzas">Lista de Balanzas para el Comienzo de Día (Incluyen datos del GESTOR no de las balanzas)</param>
        /// <param name="envioConfiguracion_">Indica si manda la configuracion de las balanzas (filosofia tienda)</param>
        public void ImportarDatos(List<Balanza> lstBalanzas, bool envioConfiguracion_)
        {

            try
            {
                if (oLog == null) { oLog = new LogApp(PATH_LOG_COMIENZO_DIA); }
                // An import is a start of day with no previous sales collection, a previous update
                // collection, offline false, and true in the fifth position.
                ComienzoDeDia(ObtenerDatosBalanzas(lstBalanzas), false, true, false, true, envioConfiguracion_);
            }
            catch (Exception e)
            {
                oLog.GuardaLog("Error Function: ImportarDatos --> Error: " + e.Message, e.StackTrace);
                throw e;
            }
        }

        /// <summary>
        /// Importa Datos de las Balanzas
        /// </summary>
        /// <param name="lstBalanzas">Lista de Balanzas para el Comienzo de Día (Incluyen datos del GESTOR no de las balanzas)</param>
        /// <param name="envioConfiguracion_">Indica si manda la configuracion de las balanzas (filosofia tienda)</param>
        /// <param name="envioLogosColor_">Indica si se envían los logos a color de las balanzas (filosofia tienda)</param>
        public void ImportarDatos(List<Balanza> lstBalanzas, bool envioConfiguracion_, bool envioLogosColor_)
        {
            try
            {
                if (oLog == null) { oLog = new LogApp(PATH_LOG_COMIENZO_DIA); }
                // Same as the two-argument import, but it also passes whether colour logos are
                // sent.
                ComienzoDeDia(ObtenerDatosBalanzas(lstBalanzas), false, true, false, true, envioConfiguracion_, envioLogosColor_);
            }
            catch (Exception e)
            {
                oLog.GuardaLog("Error Function: ImportarDatos --> Error: " + e.Message, e.StackTrace);
                throw e;
            }
        }

        /// <summary>
        /// Importa Datos de las Balanzas
        /// </summary>
        /// <param name="lstBalanzas">Lista de Balanzas para el Comienzo de Día (Incluyen datos del GESTOR no de las balanzas)</param>
        /// <param name="envioConfiguracion_">Indica si manda la configuracion de las balanzas (filosofia tienda)</param>
        /// <param name="envioLogosColor_">Indica si se envían los logos a color de las balanzas (filosofia tienda)</param>
        /// <param name="esIntegracion_">Indica si se trata de una integración</param>
        /// <param name="hayErrorProcesarIntegracion_">Indica si se produjo algun fallo en la ejecucion de el procesamiento del fichero TX</param>
        /// <param name="enviarRegistroIT_">Indica si se deben enviar las Ventas de Integracion Tienda</param>
        public void ImportarDatos(List<Balanza> lstBalanzas, bool esIntegracion_, bool envioConfiguracion_, bool envioLogosColor_,
            bool hayErrorProcesarIntegracion_, bool enviarRegistroIT_)
        {

            try
            {
                if (oLog == null) { oLog = new LogApp(PATH_LOG_COMIENZO_DIA); }

                // These instance fields are set before ComienzoDeDia so the import can read them.
                hayErrorProcesarIntegracion = hayErrorProcesarIntegracion_;
                enviarRegistroIT = enviarRegistroIT_;
                // Finds the highest logical address, read as an integer. For addresses 4, 9 and 7,
                // ip_mayor is 9 and incrementoIT = 9 / 2 + 1 = 5 with integer division. An empty
                // list gives 1. A non-numeric address throws, and the catch below logs and
                // rethrows it.
                int ip_mayor = 0;
                foreach (Balanza bal in lstBalanzas)
                {
                    if (Convert.ToInt32(bal.DireccionLogica) > ip_mayor)
                    {
                        ip_mayor = Convert.ToInt32(bal.DireccionLogica);
                    }
                }
                incrementoIT = (ip_mayor / 2) + 1;
                // Here the caller's integration flag takes the fifth position, where the other
                // ImportarDatos overloads pass true.
                ComienzoDeDia(ObtenerDatosBalanzas(lstBalanzas), false, true, false, esIntegracion_, envioConfiguracion_, envioLogosColor_);
            }
            catch (Exception e)
            {
                oLog.GuardaLog("Error Function: ImportarDatos --> Error: " + e.Message, e.StackTrace);
                throw e;
            }
        }

        /// <summary>
        /// Inicialización de las Balanzas
        /// </summary>
        /// <param name="lstBalanzas">Lista de las balanzas a inicializar</param>
        /// <param name="lstFicherosTX_">Lista de Ficheros TX (antiguos o variante TP) o difusiones</param>
        public void Inicializar(List<Balanza> lstBalanzas, List<string> lstFicherosTX_, bool bOffline_)
        {
            try
            {
                // Delegates with ticket-id reset off. This overload does not create oLog itself;
                // the overload it calls does.
                Inicializar(lstBalanzas, lstFicherosTX_, false, bOffline_);
            }
            catch (Exception e)
            {
                oLog.GuardaLog("Error Function: Inicializar --> Error: " + e.Message, e.StackTrace);
                throw e;
            }
        }

        /// <summary>
        /// Inicialización de las Balanzas
        /// </summary>
        /// <param name="lstBalanzas">Lista de las balanzas a inicializar</param>
        /// <param name="lstFicherosTX_">Lista de Ficheros TX (antiguos o variante TP) o difusiones</param>
        /// <param name="bResetearIdTickets_">Indica si al inicializar se resetean los identificadores de los tickets</param>
        public void Inicializar(List<Balanza> lstBalanzas, List<string> lstFicherosTX_, bool bResetearIdTickets_, bool bOffline_)
        {
            try
            {
                if (oLog == null) { oLog = new LogApp(PATH_LOG_INICIALIZACION); }
                // The list is passed through ObtenerDatosBalanzas without its second argument,
                // like the start-of-day and import paths, before Inicializacion receives the TX
                // file list and both flags.
                Inicializacion(ObtenerDatosBalanzas(lstBalanzas), lstFicherosTX_, bResetearIdTickets_, bOffline_);
            }
            catch (Exception e)
            {
                oLog.GuardaLog("Error Function: Inicializar --> Error: " + e.Message, e.StackTrace);
                throw e;
            }
        }
    }
}
