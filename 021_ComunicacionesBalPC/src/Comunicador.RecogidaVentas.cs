/*
 * Runs one sales collection over a list of scales and records each scale's outcome in shared
 * result lists. The public RecogerVentas turns the selected tree nodes into scales and calls the
 * private RecogerVentas. That method resets the results and calls TesteoConexionesBalanzas, which
 * sorts the scales and starts the Sniffer. It then starts GuardadoVentas and polls, handing queued
 * scales to worker threads until every scale has an outcome. At the end it stops both, emails the
 * results in single-run mode and raises RecogidaVentasFinalizada. Each shared list is guarded by
 * locking the list object itself, and the finished counter ties the loop to that bookkeeping.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using FuncionesCom;
using System.Net.NetworkInformation;
using ComunicacionesBalPC.ComunicacionesL;
using MySql.Data.MySqlClient;
using System.Linq;


namespace ComunicacionesBalPC
{
    public partial class Comunicador
    {

        /// <summary>
        /// Handles a scale that reports no sales during end of day by queuing it for notification.
        /// The sender must be a Balanza; a failed cast or any other error is logged and swallowed.
        /// </summary>
        private void sniffer_NoSalesEndDay(object sender, EventArgs e)
        {
            try
            {
                Balanza balanza = (Balanza)sender;
                // Add does not check for duplicates, so a scale reported twice is queued twice.
                lock (oResultadosFinDia.ListaBalanzasANotificar)
                {
                    oResultadosFinDia.ListaBalanzasANotificar.Add(balanza);
                }             
            }
            catch (Exception ex)
            {
                oLog.GuardaLog("Error Function: sniffer_NoSalesEndDay --> Error: " + ex.Message, ex.StackTrace);
            }
        }


        /// <summary>
        /// Handles a connection request from a scale during end of day. Once bPararFinDia is set,
        /// requests are ignored.
        /// </summary>
        private void sniffer_ConnectionRequestEndDay(object sender, EventArgs e)
        {
	        
            try
            {
                if (!bPararFinDia)
                {
                    Balanza balanza = (Balanza)sender;

                    //Vamos a comprobar si la balanza está en Sin Conexion, es que se ha rearrancado.
                    if (oResultadosFinDia.ListaBalanzasSinConexion.Contains(balanza))
                    {
                        lock (oResultadosFinDia.ListaBalanzasSinConexion)
                        {
                            oResultadosFinDia.ListaBalanzasSinConexion.Remove(balanza);
                        }
                    }

                    // A scale leaving the failed list is no longer a finished outcome, so the
                    // shared finished counter drops by one and the scale is counted again when it
                    // finishes.
                    if (oResultadosFinDia.ListaBalanzasErrones.Contains(balanza))
                    {
                        lock (oResultadosFinDia.ListaBalanzasErrones)
                        {
                            oResultadosFinDia.ListaBalanzasErrones.Remove(balanza);
                            this.iNumBalanzasFinalizadasRecogidaVentas--;
                        }
                    }

                    // The scale is always queued for notification when not stopped, whether or not
                    // it was in either list.
                    lock (oResultadosFinDia.ListaBalanzasANotificar)
                    {
                        oResultadosFinDia.ListaBalanzasANotificar.Add(balanza);
                    }
                }

               
            }
            catch (Exception ex)
            {
                oLog.GuardaLog("Error Function: sniffer_ConnectionRequestEndDay --> Error: " + ex.Message, ex.StackTrace);
            }
        }




        /// <summary>
        /// Blocks the calling thread for the whole run. An empty list starts no collection but
        /// still raises the finish event and resets the results. A StartSnifferException from
        /// testing propagates out, skipping emails and the finish event, while the finally block
        /// still returns the state to PARADO.
        /// </summary>
        private void RecogerVentas(List<Balanza> lstBalanzas)
        {
            // A new log is made when none exists or when DatosComunes.DFS is set, and logs from
            // earlier days are deleted each time.
            if (oLog == null || FuncionesCom.DatosComunes.DFS)
            {
                oLog = new LogApp(this.PATH_LOG_RECOGIDA_VENTAS);
                oLog.BorraLogsDiasAnteriores();

            }

            bool bArrancadaAqui = false;
            bool bLimpiezaPendiente = false;

            try
            {
                // Re-entry guard: a call made while a run is in progress only logs the fact.
                if (oResultadosRecogidaVentas.Estado == Estado.PARADO)
                {
                    if (lstBalanzas.Count > 0)
                    {
                        oResultadosRecogidaVentas.Estado = Estado.ARRANCADO;
                        bArrancadaAqui = true;

                        oLog.GuardaLog("INICIO RECOGIDA DE VENTAS");

                        
                        // In continuous mode, bPararConTimer is cleared only when every scale fits
                        // in a thread at once. For example, with NUMBER_THREADS 10 and 8 scales it
                        // is cleared; with 12 scales it keeps its value.
                        if (this.bRecogidaVentasContinua && lstBalanzas.Count <= ConfiguracionApp.NUMBER_THREADS)
                        {
                            this.bPararConTimer = false;
                        }

                        //se inician las listas de resultados: correctas, erroneas, sin conexión, canceladas, a reintentar y a comunicar.
                        oResultadosRecogidaVentas.ListaBalanzasCorrectos = new List<Balanza>();
                        oResultadosRecogidaVentas.ListaBalanzasErrones = new List<Balanza>();
                        oResultadosRecogidaVentas.ListaBalanzasSinConexion = new List<Balanza>();
                        oResultadosRecogidaVentas.ListaBalanzasCanceladas = new List<Balanza>();
                    
                        oResultadosRecogidaVentas.ListaBalanzasAReintentar = new List<Balanza>();
                        oResultadosRecogidaVentas.ListaBalanzasAComunicar = new List<Balanza>();

                        this.lstRecogidaVentas = new List<object>();
                 
                        // Reset before testing, because testing already counts unreachable scales
                        // as finished.
                        this.iNumBalanzasFinalizadasRecogidaVentas = 0;

                        // Fills the dispatch queue and the unreachable and failed lists, and
                        // raises the timer resolution that timeEndPeriod lowers below.
                        TesteoConexionesBalanzas(lstBalanzas);
                        bLimpiezaPendiente = true;

                        // Received tickets from both GuardadoVentas and NewTicketBalPC are routed
                        // to the same handler.
                        guardadoVentas = new GuardadoVentas(oLog, lstBalanzas);
                        guardadoVentas.NewTicket += new GuardadoVentas.NewTicketEventHandler(this.event_NewTicketNewEndDay);
                        guardadoVentas.Start();


                        NewTicketBalPC += new NewTicketEventHandler(this.event_NewTicketNewEndDay);


                        // If a stop is already requested in continuous mode, the scales found
                        // reachable during testing are counted as finished and reported at once.
                        // Unreachable ones are only reported, since testing already counted them.
                        if (bPararRecogidaVentas && bRecogidaVentasContinua)
                        {
                            for (int e = 0; e < oResultadosRecogidaVentas.ListaBalanzasCorrectos.Count; e++)
                            {
                                Interlocked.Increment(ref iNumBalanzasFinalizadasRecogidaVentas);
                                Balanza balanza = oResultadosRecogidaVentas.ListaBalanzasCorrectos[e];

                                if (EstadoCambiado != null)
                                {
                                    EstadoCambiado(Operacion.RECOGIDA_VENTAS, balanza.IdEmpresa, balanza.IdTienda, balanza.IdBalanzaMaestra, -1);
                                }
                            }

                            for (int i = 0; i < oResultadosRecogidaVentas.ListaBalanzasSinConexion.Count; i++)
                            {
                                Balanza balanza = oResultadosRecogidaVentas.ListaBalanzasSinConexion[i];

                                if (EstadoCambiado != null)
                                {
                                    EstadoCambiado(Operacion.RECOGIDA_VENTAS, balanza.IdEmpresa, balanza.IdTienda, balanza.IdBalanzaMaestra, -1);
                                }
                            }                            

                        }

                        // Mensaje moves from "13" and "14" during testing to "15" as the
                        // collection loop begins.
                        Mensaje = "15";


                        // Single run: the loop goes on while both the finished counter and the sum
                        // of cancelled, correct and failed scales are below the scale count, and
                        // it ends when either reaches it. Continuous run: it also keeps looping
                        // until a stop is requested and that sum reaches the count. For example,
                        // with 5 scales and 1 unreachable, both values start at 1, so the loop
                        // runs.
                        while (this.iNumBalanzasFinalizadasRecogidaVentas < lstBalanzas.Count &&
                                 oResultadosRecogidaVentas.ListaBalanzasCanceladas.Count
                                    + oResultadosRecogidaVentas.ListaBalanzasCorrectos.Count
                                    + oResultadosRecogidaVentas.ListaBalanzasErrones.Count < lstBalanzas.Count ||
                                (bRecogidaVentasContinua &&
                                    (!bPararRecogidaVentas ||
                                    (oResultadosRecogidaVentas.ListaBalanzasCanceladas.Count
                                    + oResultadosRecogidaVentas.ListaBalanzasCorrectos.Count
                                    + oResultadosRecogidaVentas.ListaBalanzasErrones.Count < lstBalanzas.Count
                                    )))
                                 )
                        {

                            // A scale is dispatched only when a thread slot is free and the queue
                            // is not empty.
                            if (iNumHilosLibresRecogidaVentas > 0 && oResultadosRecogidaVentas.ListaBalanzasAComunicar.Count > 0)
                            {
                                //Recuperamos la balanza de la lista
                                Balanza balanza = new Balanza();

                                // The queue is read and trimmed under its lock so that only one
                                // taker gets the head scale.
                                lock (oResultadosRecogidaVentas.ListaBalanzasAComunicar)
                                {
                                    balanza = (Balanza)oResultadosRecogidaVentas.ListaBalanzasAComunicar[0];

                                    oResultadosRecogidaVentas.ListaBalanzasAComunicar.RemoveAt(0);
                                }

                                if (!bPararRecogidaVentas)
                                {
                                    // Each dispatch uses one of the NUMBER_THREADS slots set
                                    // during testing.
                                    Interlocked.Decrement(ref iNumHilosLibresRecogidaVentas);


                                    oLog.GuardaLog("Se van a recoger las ventas de " + balanza.NombreBalanzaMaestra + 
                                        " (" + balanza.IdEmpresa + "-" + balanza.IdTienda + "-" + balanza.IdBalanzaMaestra + ")");

                                    // Clears the scale from every result list so that a retried
                                    // scale carries no earlier outcome.
                                    this.IniciarListaBalanzas(balanza);

                                    // DIGI_SM_300 scales go to the PC worker as a TreeNode; other
                                    // scales go to the traditional worker as the Balanza itself.
                                    if (balanza.TipoBalanza == Balanza.TIPO_BALANZA.PC)
                                    {
                                        Thread threadCom;

                                        TreeNode nodo = ConvertirBalanzaATreeNode(balanza);

                                        threadCom = new Thread(new ParameterizedThreadStart(this.RecogerVentasBalanzaPC));
                                        // Workers take the UI culture of the dispatching thread so
                                        // their text uses the same language.
                                        threadCom.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
                                        threadCom.Start(nodo);
                                    }
                                    else
                                    {
                                        Thread threadCom;

                                        threadCom = new Thread(new ParameterizedThreadStart(this.RecogerVentasBalanzaTradicional));
                                        threadCom.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
                                        threadCom.Start(balanza);
                                    }

                                }
                                else
                                {
                                    // After a stop request, a dequeued scale is marked cancelled
                                    // unless it already has an outcome. It is counted as finished
                                    // and reported either way.
                                    lock (oResultadosRecogidaVentas.ListaBalanzasCanceladas)
                                    {
                                        if (!oResultadosRecogidaVentas.ListaBalanzasCanceladas.Contains(balanza) &&
                                            !oResultadosRecogidaVentas.ListaBalanzasCorrectos.Contains(balanza) &&
                                            !oResultadosRecogidaVentas.ListaBalanzasErrones.Contains(balanza))
                                        {
                                            oResultadosRecogidaVentas.ListaBalanzasCanceladas.Add(balanza);
                                        }
                                    }
                                    Interlocked.Increment(ref this.iNumBalanzasFinalizadasRecogidaVentas);


                                    if (EstadoCambiado != null)
                                    {
                                        EstadoCambiado(Operacion.RECOGIDA_VENTAS, balanza.IdEmpresa, balanza.IdTienda, balanza.IdBalanzaMaestra, -1);
                                    }

                                }


                            }
                            else
                            {
                                //Si se ha pedido parar, se detiene el sniffer.
                                if (bPararRecogidaVentas)
                                {
                                    // When nothing can be dispatched and a stop is pending, the
                                    // sniffer is stopped with true, which ends the intake of
                                    // further scales.
                                    if (sniffer != null && sniffer.Arrancado)
                                    {
                                        sniffer.Stop(true);
                                    }
                                }
                            }
                            // Polls at 100 ms intervals, since progress arrives from worker
                            // threads and events.
                            Thread.Sleep(100);
                        }

                        // The sniffer is stopped again with false once the loop ends, if it is
                        // still running.
                        if (sniffer != null && sniffer.Arrancado)
                        {
                            sniffer.Stop(false);
                        }

                        if (guardadoVentas != null && guardadoVentas.Arrancado)
                        {
                            // The argument is true after a normal finish and false after a stop
                            // request.
                            guardadoVentas.Stop(!bPararRecogidaVentas);
                        }

                        // Restores the timer resolution raised to 10 ms by timeBeginPeriod during
                        // testing; the two calls must stay paired.
                        timeEndPeriod(10);
                        bLimpiezaPendiente = false;

                        // Emails go out only for single runs. A sending failure is logged and does
                        // not stop the finish event.
                        if (!this.bRecogidaVentasContinua)
                        {
                            try
                            {
                                oLog.GuardaLog("Inicio envío emails");

                                Avisos.EnviarEmailResultados(this.bEsIntegracion, this.hayErrorProcesarIntegracion, Avisos.TipoResultado.RECOGIDAVENTAS, 
                                    oResultadosRecogidaVentas.ListaBalanzasErrones, oResultadosRecogidaVentas.ListaBalanzasSinConexion,
                                    oResultadosRecogidaVentas.ListaBalanzasCanceladas, oResultadosRecogidaVentas.ListaBalanzasCorrectos);
                            }
                            catch (Exception ex)
                            {
                                oLog.GuardaLog("Error enviando emails: " + ex.Message, ex.StackTrace);
                            }
                            finally
                            {
                                oLog.GuardaLog("Fin envío emails");
                            }
                        }
                    }

                    //Enviamos el evento de finalizado
                    try
                    {
                      // The results object is the event sender, so handlers must read it before
                      // InicializarResultados resets it. If a handler throws, the error is logged
                      // and the reset is skipped.
                      if (this.RecogidaVentasFinalizada != null)
                        {
                            this.RecogidaVentasFinalizada(this.oResultadosRecogidaVentas, new EventArgs());
                        }

                        InicializarResultados();
                    }
                    catch(Exception ex)
                    {
                        oLog.GuardaLog("Error lanzando evento de fin: " + ex.Message, ex.StackTrace);
                    }


                }
                else
                {
                    oLog.GuardaLog("Recogida ventas ya arrancada");
                }
            }
            
            finally
            {
                // Runs on every exit, including the rejected re-entry and a thrown
                // StartSnifferException; only the call that started the run resets the state.
                if (bLimpiezaPendiente)
                {
                    if (sniffer != null && sniffer.Arrancado)
                    {
                        sniffer.Stop(false);
                    }

                    if (guardadoVentas != null && guardadoVentas.Arrancado)
                    {
                        guardadoVentas.Stop(!bPararRecogidaVentas);
                    }

                    timeEndPeriod(10);
                }

                if (bArrancadaAqui)
                {
                    oResultadosRecogidaVentas.Estado = Estado.PARADO;
                }

                oLog.GuardaLog("FIN RECOGIDA DE VENTAS");


            }
        }

        

        /// <summary>
        /// Removes one scale from the cancelled, correct, failed and unreachable lists, each under
        /// its own lock. Remove matches through Equals and drops only the first occurrence.
        /// </summary>
        private void IniciarListaBalanzas(Balanza balanza)
        {
            lock (oResultadosRecogidaVentas.ListaBalanzasCanceladas)
            {
                if (oResultadosRecogidaVentas.ListaBalanzasCanceladas.Contains(balanza))
                {
                    oResultadosRecogidaVentas.ListaBalanzasCanceladas.Remove(balanza);

                }

            }

            lock (oResultadosRecogidaVentas.ListaBalanzasCorrectos)
            {
                if (oResultadosRecogidaVentas.ListaBalanzasCorrectos.Contains(balanza))
                {
                    oResultadosRecogidaVentas.ListaBalanzasCorrectos.Remove(balanza);
                }
            }

            lock (oResultadosRecogidaVentas.ListaBalanzasErrones)
            {
                if (oResultadosRecogidaVentas.ListaBalanzasErrones.Contains(balanza))
                {
                    oResultadosRecogidaVentas.ListaBalanzasErrones.Remove(balanza);
                }             
            }


            lock (oResultadosRecogidaVentas.ListaBalanzasSinConexion)
            {
                if (oResultadosRecogidaVentas.ListaBalanzasSinConexion.Contains(balanza))
                {
                    oResultadosRecogidaVentas.ListaBalanzasSinConexion.Remove(balanza);
                }
            }

           
        }

        /// <summary>
        /// Tests the scales one by one and then starts the sniffer. DIGI_SM_300 scales are queued
        /// for dispatch without a test. Other scales get up to two connection tests and are not
        /// queued here.
        /// </summary>
        private void TesteoConexionesBalanzas(List<Balanza> lstBalanzas)
        {
            Mensaje = "13";

            for (int i = 0; i < lstBalanzas.Count; i++)
            {
                
                if (lstBalanzas[i].TipoBalanza == Balanza.TIPO_BALANZA.PC)
                {
                    oResultadosRecogidaVentas.ListaBalanzasAComunicar.Add(lstBalanzas[i]);
                }
                else
                {

                    bool bTesteoOk = DatosComunes.TestearConexion(lstBalanzas[i].DirIPBalanza, lstBalanzas[i].PuertoRecepcion);

                    if (!bTesteoOk)
                    {
                        // One retry before giving up absorbs a single transient failure.
                        bTesteoOk = DatosComunes.TestearConexion(lstBalanzas[i].DirIPBalanza, lstBalanzas[i].PuertoRecepcion);

                        if (!bTesteoOk)
                        {
                            // Progress is reported only in single runs, because in continuous mode
                            // the collection loop reports it.
                            if (EstadoCambiado != null && !this.bRecogidaVentasContinua)
                            {
                                EstadoCambiado(Operacion.RECOGIDA_VENTAS, lstBalanzas[i].IdEmpresa, lstBalanzas[i].IdTienda, lstBalanzas[i].IdBalanzaMaestra, -1);
                            }
                            // An unreachable scale is recorded both as unreachable and as failed
                            // and counts as finished, so the loop does not wait for it.
                            oResultadosRecogidaVentas.ListaBalanzasSinConexion.Add(lstBalanzas[i]);
                            oResultadosRecogidaVentas.ListaBalanzasErrones.Add(lstBalanzas[i]);
                            iNumBalanzasFinalizadasRecogidaVentas++;
                        }
                    }

                    // In continuous mode a reachable scale counts as correct from the start.
                    if (bTesteoOk && this.bRecogidaVentasContinua)
                    {
                        oResultadosRecogidaVentas.ListaBalanzasCorrectos.Add(lstBalanzas[i]);
                    }
                }

                
            }

            Mensaje = "14";

            // All thread slots are free before dispatch begins.
            iNumHilosLibresRecogidaVentas = Convert.ToInt32(ConfiguracionApp.NUMBER_THREADS);

            //Convertimos la Ip en cadena
            if (FuncionesComunes.IpEmpresa == null)
            {
                // The local IP is looked up once and reused on later runs.
                FuncionesComunes.ObtenerIpPC(ConfiguracionApp.CONEXION_TPICKER, oLog);
            }

            // Trailing NUL characters from the byte conversion are removed before the address goes
            // to the sniffer.
            string ipLocal = FuncionesComunes.ConvertirBytesEnCadena(FuncionesComunes.IpEmpresa, oLog).Replace("\0", String.Empty);

            // Raises the system timer resolution to 10 ms; the collection loop restores it with
            // timeEndPeriod(10).
            timeBeginPeriod(10);

            try
            {
                // The sniffer gets the unreachable list and the continuous flag built above.
                sniffer = new Sniffer(oLog, ipLocal, lstBalanzas, oResultadosRecogidaVentas.ListaBalanzasSinConexion, this.bRecogidaVentasContinua);
                sniffer.ConnectionRequest += new Sniffer.ConnectionRequestEventHandler(sniffer_ConnectionRequest);
                sniffer.NoSales += new Sniffer.NoSalesEventHandler(sniffer_NoSales);

                sniffer.Start();
            }
            catch (Exception sniffEx)
            {
                // Any failure while creating, wiring or starting the sniffer becomes a
                // StartSnifferException, and the original exception is not kept.
                timeEndPeriod(10);
                throw new StartSnifferException();
            }

        }


        /// <summary>
        /// Tests the non-DIGI_SM_300 scales concurrently, at most NUMBER_THREADS at a time, then
        /// classifies all scales and starts the sniffer. It polls until iNumBalFinHiloTesteo
        /// reaches the scale count or a timeout passes.
        /// </summary>
        private void TesteoConexionesBalanzasParalelo(List<Balanza> lstBalanzas)
        {
            Mensaje = "13";

            
            iNumHilosEnUsoTesteoConexion = 0;
            iNumBalFinHiloTesteo = 0;

            int iPosBalanza = 0;

           

            Stopwatch sw = new Stopwatch();

            sw.Reset();
            sw.Start();

            int iTimeOut = 0;

            // Timeout in seconds, using integer truncation. With NUMBER_THREADS 20: 15*(int)2.0 =
            // 30; with 50 scales 30*(int)2.5 = 60 s. With NUMBER_THREADS 5: 15*0 raised to 15;
            // with 3 scales 15*0 raised to the 30 s floor.
            iTimeOut = 15 * (int)((double)ConfiguracionApp.NUMBER_THREADS / 10.0);

            if (iTimeOut < 15)
                iTimeOut = 15;

            iTimeOut = iTimeOut * (int)((double)lstBalanzas.Count / (double)ConfiguracionApp.NUMBER_THREADS);

            if (iTimeOut < 30)
                iTimeOut = 30;

            mutexHiloTesteo = new Mutex();

            while (iNumBalFinHiloTesteo < lstBalanzas.Count && sw.Elapsed.TotalSeconds < iTimeOut)
            {
                if (iPosBalanza < lstBalanzas.Count)
                {
                    if (lstBalanzas[iPosBalanza].TipoBalanza != Balanza.TIPO_BALANZA.PC)
                    {
                        if (iNumHilosEnUsoTesteoConexion < ConfiguracionApp.NUMBER_THREADS)
                        {

                            // The counters are updated under the mutex. The wait gives up after
                            // one second, and its result is not checked.
                            mutexHiloTesteo.WaitOne(1000, false);
                            iNumHilosEnUsoTesteoConexion++;

                            mutexHiloTesteo.ReleaseMutex();


                            // The value 99 marks a test as launched. Later, 1 means reachable, and
                            // 99 or 0 trigger a retest.
                            lstBalanzas[iPosBalanza].Conectada = 99;

                            Thread hilo = new Thread(new ParameterizedThreadStart(HiloTestearConexion));

                            
                            ActualizarEstadoBalanza(lstBalanzas[iPosBalanza], EstadoBalanza.TESTEANDO);

                            oLog.GuardaLog("Se testea la conexión balanza: " + lstBalanzas[iPosBalanza].DirIPBalanza);

                            hilo.Start(lstBalanzas[iPosBalanza]);


                            iPosBalanza++;
                        }
                    }
                    else
                    {
                        // DIGI_SM_300 scales are not tested but count as finished so the wait loop
                        // can end.
                        iPosBalanza++;
                        mutexHiloTesteo.WaitOne(1000, false);
                        iNumBalFinHiloTesteo++;
                        mutexHiloTesteo.ReleaseMutex();
                    }
                }

                Thread.Sleep(10);
                // Sleeps 10 ms and pumps the Windows Forms message queue so the UI stays
                // responsive while this thread polls.
                Application.DoEvents();
            }

            sw.Stop();

            // On timeout, every scale still at 99 or 0 is retested once on this thread, setting 1
            // or -1.
            if (iNumBalFinHiloTesteo < lstBalanzas.Count)
            {
                oLog.GuardaLog("No se han lanzado todos los hilos de Testeo, timeout: " + sw.Elapsed.TotalSeconds.ToString() + " s  " + iNumBalFinHiloTesteo.ToString());


                for (int i = 0; i < lstBalanzas.Count; i++)
                {

                    oLog.GuardaLog("Estado Balanza: " + lstBalanzas[i].Conectada.ToString() + " : " + lstBalanzas[i].DirIPBalanza);
                    if (lstBalanzas[i].TipoBalanza != Balanza.TIPO_BALANZA.PC)
                    {
                        if (lstBalanzas[i].Conectada == 99 || lstBalanzas[i].Conectada == 0)
                        {
                            oLog.GuardaLog("Se vuelve a testear la balanza(Estado: " + lstBalanzas[i].Conectada.ToString() +") : " + lstBalanzas[i].DirIPBalanza);
                            if (DatosComunes.TestearConexion(lstBalanzas[i].DirIPBalanza, lstBalanzas[i].PuertoRecepcion))
                            {
                                lstBalanzas[i].Conectada = 1;
                            }
                            else
                            {
                                lstBalanzas[i].Conectada = -1;
                            }
                        }
                    }
                }
            }

            for (int i = 0; i < lstBalanzas.Count; i++)
            {

                if (lstBalanzas[i].TipoBalanza == Balanza.TIPO_BALANZA.PC)
                {
                    oResultadosRecogidaVentas.ListaBalanzasAComunicar.Add(lstBalanzas[i]);

                }
                else
                {
                    // Any value other than 1 counts as unreachable, and such a scale is recorded
                    // as unreachable, failed and finished.
                    if (lstBalanzas[i].Conectada != 1)
                    {

                        oLog.GuardaLog("Testeo Balanza " + lstBalanzas[i].DirIPBalanza + ": ERROR");

                        if (EstadoCambiado != null && !this.bRecogidaVentasContinua)
                        {
                            EstadoCambiado(Operacion.RECOGIDA_VENTAS, lstBalanzas[i].IdEmpresa, lstBalanzas[i].IdTienda, lstBalanzas[i].IdBalanzaMaestra, -1);
                        }
                        oResultadosRecogidaVentas.ListaBalanzasSinConexion.Add(lstBalanzas[i]);
                        oResultadosRecogidaVentas.ListaBalanzasErrones.Add(lstBalanzas[i]);

                        ActualizarEstadoBalanza(lstBalanzas[i], EstadoBalanza.SINCONEXION);

                        iNumBalanzasFinalizadasRecogidaVentas++;
                    }
                    else
                    {
                        oLog.GuardaLog("Testeo Balanza " + lstBalanzas[i].DirIPBalanza + ": OK");

                        ActualizarEstadoBalanza(lstBalanzas[i], EstadoBalanza.PARADA);
                    }

                    if (lstBalanzas[i].Conectada == 1 && this.bRecogidaVentasContinua)
                    {
                        oResultadosRecogidaVentas.ListaBalanzasCorrectos.Add(lstBalanzas[i]);
                    }
                }

            }

            Mensaje = "14";

            // From here on the steps match the sequential test: free slots, local IP lookup, 10 ms
            // timer period and sniffer start.
            iNumHilosLibresRecogidaVentas = Convert.ToInt32(ConfiguracionApp.NUMBER_THREADS);

            //Convertimos la Ip en cadena
            if (FuncionesComunes.IpEmpresa == null)
            {
                FuncionesComunes.ObtenerIpPC(ConfiguracionApp.CONEXION_TPICKER, oLog);
            }
            string ipLocal = FuncionesComunes.ConvertirBytesEnCadena(FuncionesComunes.IpEmpresa, oLog).Replace("\0", String.Empty);

            timeBeginPeriod(10);

            try
            {
                sniffer = new Sniffer(oLog, ipLocal, lstBalanzas, oResultadosRecogidaVentas.ListaBalanzasSinConexion, this.bRecogidaVentasContinua);
                sniffer.ConnectionRequest += new Sniffer.ConnectionRequestEventHandler(sniffer_ConnectionRequest);
                sniffer.NoSales += new Sniffer.NoSalesEventHandler(sniffer_NoSales);

                sniffer.Start();
            }
            catch (Exception sniffEx)
            {
                throw new StartSnifferException();
            }

        }

        

        /// <summary>
        /// Stores the sales range options used by the collection, converts the selected nodes into
        /// scales with their data loaded, and runs the whole collection on the caller's thread.
        /// </summary>
        public void RecogerVentas(List<TreeNode> lstNodos, bool bTodasVentas_, DateTimePicker dtpHasta_, DateTimePicker dtpDesde_)
        {
            this.bTodasVentas = bTodasVentas_;
            this.dtpHasta = dtpHasta_;
            this.dtpDesde = dtpDesde_;

            this.RecogerVentas(ObtenerDatosBalanzas(ConvertirListaTreeNodeABalanzas(lstNodos), true));               

        }

    }
}
