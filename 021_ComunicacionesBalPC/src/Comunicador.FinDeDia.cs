/*
 * Runs the end-of-day close for a set of scales in two stages.
 * TesteoConexionesBalanzasFinDiaParalelo tests which scales can be reached, on up to
 * NUMBER_THREADS threads at once, then retests any that are left synchronously once a timeout
 * passes. It files unreachable scales as failed and starts a Sniffer on the PC's own address.
 * FinDeDia then runs once per scale on its own thread: it opens a per-scale log, counts the
 * attempt in oHashEstados, asks a FinDeDia object for the scale's end-of-day ticket, and sorts the
 * scale into the correct, failed, cancelled or retry lists of oResultadosFinDia. Both methods
 * share the thread counters, the result lists (locked on each add) and the EstadoCambiado
 * notifications.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Runtime.InteropServices;
using ComunicacionesBalPC.ComunicacionesL;
using System.Threading;
using System.Runtime.ExceptionServices;
using ComunicacionesBalPC.Excepciones;


using FuncionesCom;


namespace ComunicacionesBalPC
{
    public partial class Comunicador
    {
        #region FinDeDia

        /// <summary>
        /// Este método se encarga de comprobar las conexiones a las balanzas.
        /// </summary>
        private void TesteoConexionesBalanzasFinDiaParalelo(List<Balanza> lstBalanzas)
        {
            Mensaje = "17";
            // Both counters are reset here so that counts from an earlier run do not end the wait
            // loop early.
            iNumHilosEnUsoTesteoConexion = 0;
            iNumBalFinHiloTesteo = 0;
            int iCountBalanzasTesteo = 0;
            Stopwatch sw = new Stopwatch();
            sw.Reset();
            sw.Start();
            int iTimeout = 0;
            // Worked example: with NUMBER_THREADS 20 and 100 scales, 15 * (int)2.0 = 30, then 30 *
            // (int)5.0 = 150 seconds. With fewer scales than threads the ratio truncates to 0, so
            // the floor of 30 seconds applies.
            iTimeout = 15 * (int)((double)ConfiguracionApp.NUMBER_THREADS / 10);
            if (iTimeout < 15)
                iTimeout = 15;
            iTimeout = iTimeout * ((int)(((double)lstBalanzas.Count / (double)ConfiguracionApp.NUMBER_THREADS)));
            if (iTimeout < 30)
                iTimeout = 30;
            // A new mutex is created on each call and guards the shared counters
            // iNumBalFinHiloTesteo and iNumHilosEnUsoTesteoConexion.
            mutexHiloTesteo = new Mutex();
            // The loop ends when iNumBalFinHiloTesteo reaches the list count or the timeout
            // passes. In this method only picking points add to that count.
            while (iNumBalFinHiloTesteo < lstBalanzas.Count && (sw.Elapsed.TotalSeconds < iTimeout))
            {                
                if ((iCountBalanzasTesteo) < lstBalanzas.Count)
                {
                    // Picking points are never tested: they are skipped and counted as done at
                    // once.
                    if (lstBalanzas[iCountBalanzasTesteo].TipoBalanza == Balanza.TIPO_BALANZA.PickingPoint)
                    {
                        iCountBalanzasTesteo++;
                        mutexHiloTesteo.WaitOne(1000, false);
                        iNumBalFinHiloTesteo++;
                        mutexHiloTesteo.ReleaseMutex();
                    }
                    else if (iNumHilosEnUsoTesteoConexion < ConfiguracionApp.NUMBER_THREADS)
                    {
                        // A thread slot is claimed before the thread starts. This keeps the
                        // NUMBER_THREADS check from launching too many threads on the next pass.
                        mutexHiloTesteo.WaitOne(1000, false);
                        iNumHilosEnUsoTesteoConexion++;
                        mutexHiloTesteo.ReleaseMutex();
                        // 99 marks a scale whose test has been launched. The timeout branch below
                        // uses this value to find tests that never finished.
                        lstBalanzas[iCountBalanzasTesteo].Conectada = 99;
                        Thread thLanzar = new Thread(HiloTestearConexion);
                        ActualizarEstadoBalanza(lstBalanzas[iCountBalanzasTesteo], EstadoBalanza.TESTEANDO);
                        oLog.GuardaLog("Se testea la conexión balanza: " + lstBalanzas[iCountBalanzasTesteo].DirIPBalanza);
                        // The scale itself is passed as the thread argument. iCountBalanzasTesteo
                        // only advances once a slot was free, so a scale waits here until one
                        // opens.
                        thLanzar.Start(lstBalanzas[iCountBalanzasTesteo]);
                        iCountBalanzasTesteo++;
                    }
                }
                // Each pass sleeps briefly and pumps window messages, so the wait does not spin
                // the CPU and the form stays responsive.
                Thread.Sleep(10);
                Application.DoEvents();
            }
            sw.Stop();
            // Reached only when the timeout passed before every scale was accounted for.
            if (iNumBalFinHiloTesteo < lstBalanzas.Count)
            {
                oLog.GuardaLog("No se han lanzado todos los hilos de Testeo, timeout: " + sw.Elapsed.TotalSeconds + " s  " + iNumBalFinHiloTesteo.ToString());
                for (int i = 0; i < lstBalanzas.Count; i++)
                {
                    if (lstBalanzas[i].TipoBalanza != Balanza.TIPO_BALANZA.PickingPoint)
                    {
                        // Scales still at 99 (launched but not finished) or 0 are retested one by
                        // one on this thread. Each ends as 1 if reachable or -1 if not.
                        if (lstBalanzas[i].Conectada == 99 || lstBalanzas[i].Conectada == 0)
                        {                            
                            oLog.GuardaLog("Se vuelve a testear la balanza(Estado: " + lstBalanzas[i].Conectada + ") : " + lstBalanzas[i].DirIPBalanza);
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

            // Sorts every scale after testing. Picking points go to the notification list, any
            // value other than 1 counts as unreachable, and 1 means reachable.
            for (int i = 0; i < lstBalanzas.Count; i++)
            {
                //Pickingpoint
                if (lstBalanzas[i].TipoBalanza == Balanza.TIPO_BALANZA.PickingPoint)
                {
                    // Picking points are not added to iNumBalanzasFinalizadasFinDia or to any
                    // failure list.
                    oResultadosFinDia.ListaBalanzasANotificar.Add(lstBalanzas[i]);
                }
                else if (lstBalanzas[i].Conectada != 1)
                {
                    oLog.GuardaLog("Testeo Balanza " + lstBalanzas[i].DirIPBalanza + ": ERROR");
                    ActualizarEstadoBalanza(lstBalanzas[i], EstadoBalanza.SINCONEXION);
                    // Passing -1 to EstadoCambiado marks the scale as finished for FIN_DIA, the
                    // same value FinDeDia sends when a scale is done.
                    if (EstadoCambiado != null)
                        EstadoCambiado(Operacion.FIN_DIA, lstBalanzas[i].IdEmpresa, lstBalanzas[i].IdTienda, lstBalanzas[i].IdBalanzaMaestra, -1);
                    // The result lists are locked because FinDeDia threads add to the same lists.
                    lock (oResultadosFinDia.ListaBalanzasSinConexion)
                    {
                        oResultadosFinDia.ListaBalanzasSinConexion.Add(lstBalanzas[i]);
                    }
                    lock (oResultadosFinDia.ListaBalanzasErrones)
                    {
                        oResultadosFinDia.ListaBalanzasErrones.Add(lstBalanzas[i]);
                    }
                    // Unreachable scales count as finished, so the finished count covers every
                    // non-picking scale, whether or not it was reached.
                    iNumBalanzasFinalizadasFinDia++;
                }
                else
                {
                    oLog.GuardaLog("Testeo Balanza " + lstBalanzas[i].DirIPBalanza + ": OK");
                    ActualizarEstadoBalanza(lstBalanzas[i], EstadoBalanza.PARADA);
                }
            }
            
            Mensaje = "18";
            // All thread slots are free again for the collection stage; each FinDeDia call returns
            // one slot when it ends.
            iNumHilosLibresFinDia = ConfiguracionApp.NUMBER_THREADS;

            // The PC's IP is looked up only once and then reused.
            if (ComunicacionesL.FuncionesComunes.IpEmpresa == null)
                ComunicacionesL.FuncionesComunes.ObtenerIpPC(ConfiguracionApp.CONEXION_TPICKER, oLog);
            // The IP bytes are turned into text and any NUL padding is removed.
            string strIpOrigen = ComunicacionesL.FuncionesComunes.ConvertirBytesEnCadena(ComunicacionesL.FuncionesComunes.IpEmpresa, oLog).Replace("\0", string.Empty);

            // Asks Windows for a 10 ms timer resolution through the winmm timeBeginPeriod call.
            timeBeginPeriod(10);
            // The sniffer also gets the list of unreachable scales. Its handlers are attached
            // before Start so that no event is missed.
            sniffer = new Sniffer(oLog, strIpOrigen, lstBalanzas, oResultadosFinDia.ListaBalanzasSinConexion, false);
            sniffer.ConnectionRequest += sniffer_ConnectionRequestEndDay;
            sniffer.NoSales += sniffer_NoSalesEndDay;
            sniffer.Start();
        }

        /// <summary>
        /// Método que realiza el fin de día de la balanza.
        /// </summary>
        private void FinDeDia(Object oBalanza)
        {

            // iTicket stays 0 unless HacerFinDeDiaBalanza returns a ticket; only a value above 0
            // counts as success, both below and in finally.
            int iTicket = 0;
            bool bCancelado = false;
            ActualizarEstadoBalanza((Balanza)oBalanza, EstadoBalanza.RECIBIENDO);
            // This key identifies the scale and operation in oHashEstados. For example, company 1,
            // store 12 and scale 3 give "1-12-3-" followed by the numeric FIN_DIA value.
            string strReferenciaBalanza = ((Balanza)oBalanza).IdEmpresa + "-" + ((Balanza)oBalanza).IdTienda + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + "-" + Convert.ToString((int)Operacion.FIN_DIA);

            LogApp oLogHilo;
            string strLogName;
            // There are two naming schemes for the per-scale log. strLogName is a separate full
            // path passed to FinDeDia, built from today's date, the same scale fields and a
            // _commL.log suffix.
            if (DatosComunes.DFS)
            {
                oLogHilo = new LogApp(PATH_LOG_FIN_DIA, ((Balanza)oBalanza).DireccionLogica + "_" + ((Balanza)oBalanza).NombreBalanzaMaestra + "_" + ((Balanza)oBalanza).DirIPBalanza + "_" + ((Balanza)oBalanza).IdTienda, "yyyyMMdd");
                strLogName = Application.StartupPath + "\\" + PATH_LOG_FIN_DIA + "\\" + DateTime.Now.ToString("yyyyMMdd") + "_" + ((Balanza)oBalanza).DireccionLogica + "_" + ((Balanza)oBalanza).NombreBalanzaMaestra + "_" + ((Balanza)oBalanza).DirIPBalanza + "_" + ((Balanza)oBalanza).IdTienda + "_commL.log";
            }
            else
            {
                oLogHilo = new LogApp(PATH_LOG_FIN_DIA, ((Balanza)oBalanza).NombreBalanzaMaestra + "(" + ((Balanza)oBalanza).IdEmpresa + "-" + ((Balanza)oBalanza).IdTienda + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + ")");
                strLogName = Application.StartupPath + "\\" + PATH_LOG_FIN_DIA + "\\" + DateTime.Now.ToString("yyyyMMdd") + "_" + ((Balanza)oBalanza).NombreBalanzaMaestra + "(" + ((Balanza)oBalanza).IdEmpresa + "-" + ((Balanza)oBalanza).IdTienda + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + ")_commL.log";
            }
            // Removes log files from earlier days before this run writes to the log.
            oLogHilo.BorraLogsDiasAnteriores();

            try
            {
                // The first attempt stores 0 and reports 0 to EstadoCambiado. Each later attempt
                // adds one to the stored count and reports the new number.
                if (oHashEstados[strReferenciaBalanza] == null)
                {
                    if (EstadoCambiado != null)
                        EstadoCambiado(Operacion.FIN_DIA, ((Balanza)oBalanza).IdEmpresa, ((Balanza)oBalanza).IdTienda, ((Balanza)oBalanza).IdBalanzaMaestra, 0);
                    oHashEstados.Add(strReferenciaBalanza, 0);
                }
                else
                {
                    int iReintento = Convert.ToInt32(oHashEstados[strReferenciaBalanza]);
                    iReintento++;
                    if (EstadoCambiado != null)
                        EstadoCambiado(Operacion.FIN_DIA, ((Balanza)oBalanza).IdEmpresa, ((Balanza)oBalanza).IdTienda, ((Balanza)oBalanza).IdBalanzaMaestra, iReintento);
                    oHashEstados[strReferenciaBalanza] = iReintento;
                }
                // Event handlers are attached before the run starts. The object is added to
                // lstFinDia under a lock because several scale threads add to it at once.
                FinDeDia oFinDeDia = new FinDeDia(oLogHilo, strLogName, bFinDiaOffline, this);
                oFinDeDia.TicketCompletado += oFinDeDia_TicketCompletado;
                oFinDeDia.NewFinDia += event_NewTicketNewEndDay;
                lock (lstFinDia)
                {
                    lstFinDia.Add(oFinDeDia);
                }
                // Blocks this thread until the scale's end-of-day data has been collected. A
                // positive result is the ticket number.
                iTicket = oFinDeDia.HacerFinDeDiaBalanza((Balanza)oBalanza);

                //Correcto
                if (iTicket > 0)
                {
                    oLogHilo.GuardaLog("Fin de día correcto de " + ((Balanza)oBalanza).NombreBalanzaMaestra + " (" + ((Balanza)oBalanza).IdEmpresa + "-" + ((Balanza)oBalanza).IdTienda + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + ")");
                    // The returned ticket is checked with ComprobarFinDeDia before the scale is
                    // added to the correct list.
                    ComunicacionesL.FinDeDia.ComprobarFinDeDia(
                        Convert.ToString(((Balanza)oBalanza).IdEmpresa),
                        Convert.ToString(((Balanza)oBalanza).IdTienda),
                        Convert.ToString(((Balanza)oBalanza).IdBalanzaMaestra),
                        Convert.ToString(iTicket), oLogHilo);
                    oLogHilo.GuardaLog("Comprobacion fin de día realizada " + ((Balanza)oBalanza).NombreBalanzaMaestra + " (" + ((Balanza)oBalanza).IdEmpresa + "-" + ((Balanza)oBalanza).IdTienda + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + ")");
                    lock (oResultadosFinDia.ListaBalanzasCorrectos)
                    {
                        oResultadosFinDia.ListaBalanzasCorrectos.Add((Balanza)oBalanza);
                    }
                }
                else //Fin de día incorrecto
                {
                    oLogHilo.GuardaLog("Fin de día incorrecto de " + ((Balanza)oBalanza).NombreBalanzaMaestra + " (" + ((Balanza)oBalanza).IdEmpresa + "-" + ((Balanza)oBalanza).IdTienda + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + ")");
                    // A failure with no retries left goes to the error list, and a failure after a
                    // manual stop goes to the cancelled list. Any other failure is added to no
                    // list here, and finally queues it for retry.
                    if (oHashEstados[strReferenciaBalanza] != null && Convert.ToInt32(oHashEstados[strReferenciaBalanza]) >= REINTENTOS_FIN_DIA)
                    {
                        lock (oResultadosFinDia.ListaBalanzasErrones)
                        {
                            oResultadosFinDia.ListaBalanzasErrones.Add((Balanza)oBalanza);
                        }
                    }
                    else if (bPararFinDia)//boton manual del Cancelar fDIa
                    {
                        lock (oResultadosFinDia.ListaBalanzasCanceladas)
                        {
                            oResultadosFinDia.ListaBalanzasCanceladas.Add((Balanza)oBalanza);
                        }
                        bCancelado = true;
                    }
                }
            }
            //Si el usuario cancela manualmente
            catch (CancelarException cex)
            {
                // A CancelarException always counts as cancelled, whatever the attempt count.
                oLogHilo.GuardaLog("CANCELADO el fin de día de " + ((Balanza)oBalanza).NombreBalanzaMaestra + " (" + ((Balanza)oBalanza).IdEmpresa + "-" + ((Balanza)oBalanza).IdTienda + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + ")");
                oLogHilo.GuardaLog(cex.Message);
                oLogHilo.CerrarLog();
                bCancelado = true;
                lock (oResultadosFinDia.ListaBalanzasCanceladas)
                {
                    oResultadosFinDia.ListaBalanzasCanceladas.Add((Balanza)oBalanza);
                }
            }
            //Si no es posible la conexion con la BD
            catch (AbrirConexionException acex)
            {
                oLogHilo.GuardaLog("Error realizando fin de día de " + ((Balanza)oBalanza).NombreBalanzaMaestra + " (" + ((Balanza)oBalanza).IdEmpresa + "-" + ((Balanza)oBalanza).IdTienda + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + ")");
                oLogHilo.GuardaLog("Error: " + acex.Message, acex.StackTrace);
                iTicket = 0;
                oLogHilo.GuardaLog("Se ha finalizado el fin de día de " + ((Balanza)oBalanza).NombreBalanzaMaestra + " (" + ((Balanza)oBalanza).IdEmpresa + "-" + ((Balanza)oBalanza).IdTienda + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + ")");
                oLogHilo.CerrarLog();
                // A database connection failure on the last allowed attempt is filed as both an
                // error and a scale without connection.
                if (oHashEstados[strReferenciaBalanza] != null && Convert.ToInt32(oHashEstados[strReferenciaBalanza]) >= REINTENTOS_FIN_DIA)
                {
                    lock (oResultadosFinDia.ListaBalanzasErrones)
                    {
                        oResultadosFinDia.ListaBalanzasErrones.Add((Balanza)oBalanza);
                    }
                    lock (oResultadosFinDia.ListaBalanzasSinConexion)
                    {
                        oResultadosFinDia.ListaBalanzasSinConexion.Add((Balanza)oBalanza);
                    }
                }
                else if (bPararFinDia)
                {
                    lock (oResultadosFinDia.ListaBalanzasCanceladas)
                    {
                        oResultadosFinDia.ListaBalanzasCanceladas.Add((Balanza)oBalanza);
                    }
                    bCancelado = true;
                }

            }
            catch (Exception ex)
            {
                oLogHilo.GuardaLog("Error realizando fin de día de " + ((Balanza)oBalanza).NombreBalanzaMaestra + " (" + ((Balanza)oBalanza).IdEmpresa + "-" + ((Balanza)oBalanza).IdTienda + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + ")");
                oLogHilo.GuardaLog("Error: " + ex.Message, ex.StackTrace);
                iTicket = 0;
                oLogHilo.GuardaLog("Se ha finalizado el fin de día de " + ((Balanza)oBalanza).NombreBalanzaMaestra + " (" + ((Balanza)oBalanza).IdEmpresa + "-" + ((Balanza)oBalanza).IdTienda + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + ")");
                oLogHilo.CerrarLog();
                // Any other exception follows the same rule: error when retries are spent,
                // cancelled if a stop was requested, otherwise retry.
                if (oHashEstados[strReferenciaBalanza] != null && Convert.ToInt32(oHashEstados[strReferenciaBalanza]) >= REINTENTOS_FIN_DIA)
                {
                    lock (oResultadosFinDia.ListaBalanzasErrones)
                    {
                        oResultadosFinDia.ListaBalanzasErrones.Add((Balanza)oBalanza);
                    }
                }
                else if (bPararFinDia)
                {
                    lock (oResultadosFinDia.ListaBalanzasCanceladas)
                    {
                        oResultadosFinDia.ListaBalanzasCanceladas.Add((Balanza)oBalanza);
                    }
                    bCancelado = true;
                }
            }
            finally
            {
                // The scale is finished if it succeeded, was cancelled, or its count reached
                // REINTENTOS_FIN_DIA. For example, with a limit of 2 the stored count runs 0, 1,
                // 2, so the third failed attempt ends the scale. A finished scale reports -1 and
                // counts toward iNumBalanzasFinalizadasFinDia.
                oLogHilo.CerrarLog();
                //Si no quedan reintentos, o proceso cancelado
                if ((iTicket > 0) || bCancelado || oHashEstados[strReferenciaBalanza] != null && Convert.ToInt32(oHashEstados[strReferenciaBalanza]) >= REINTENTOS_FIN_DIA)
                {
                    if (EstadoCambiado != null)
                        EstadoCambiado(Operacion.FIN_DIA, ((Balanza)oBalanza).IdEmpresa, ((Balanza)oBalanza).IdTienda, ((Balanza)oBalanza).IdBalanzaMaestra, -1);
                    Interlocked.Increment(ref iNumBalanzasFinalizadasFinDia);
                    Interlocked.Increment(ref iNumHilosLibresFinDia);
                }
                else
                {
                    // In both branches the thread slot is given back. An unfinished scale is
                    // queued in ListaBalanzasAReintentar for another attempt.
                    Interlocked.Increment(ref iNumHilosLibresFinDia);
                    lock (oResultadosFinDia.ListaBalanzasAReintentar)
                    {
                        oResultadosFinDia.ListaBalanzasAReintentar.Add((Balanza)oBalanza);
                    }
                }
            }
            // After any handled outcome the scale's shown state goes back to PARADA.
            ActualizarEstadoBalanza((Balanza)oBalanza, EstadoBalanza.PARADA);

        }  
        #endregion
    }
}
