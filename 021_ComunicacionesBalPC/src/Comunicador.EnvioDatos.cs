/*
 * Runs a data send to a list of weighing scales. EnvioDatos resets the shared result lists and
 * builds the records to send. It then polls in a loop that starts one thread per scale while free
 * thread slots remain, and later re-dispatches scales that workers put on the retry list.
 * EnviarLogosBalanza is a per-scale worker that uses the same shared counters and lists: it counts
 * its attempts in oHashEstados, sends through an Inicializacion, files the scale as correct,
 * cancelled, unreachable or erroneous, and gives back its thread slot in its finally block. Each
 * add to a shared list is locked, and once every scale is finished the results are e-mailed and
 * EnvioDatosFinalizado is raised.
 */
using System;
using System.Collections.Generic;
using FuncionesCom;
using System.Linq;
using System.Threading;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ComunicacionesBalPC.Excepciones;
using ComunicacionesBalPC.ComunicacionesL;

namespace ComunicacionesBalPC
{
    public partial class Comunicador
    {
        #region Envio de datos

        /// <summary>
        /// Runs on its own thread with a Balanza passed as object. Every branch returns, so the
        /// finally block is the one place that releases the thread slot and decides whether the
        /// scale is finished or queued for another attempt.
        /// </summary>
        private void EnviarLogosBalanza(Object oBalanza)
        {
            bool bOk = false;
            bool bCancelar = false;

            // Key for the attempt counter in oHashEstados, made of company, shop and master scale
            // ids plus the operation number. For example, company 1, shop 25 and master 3 give
            // "1-25-3-" followed by the ENVIO_DATOS value, so every retry of the same scale finds
            // the same entry.
            String sKey = ((Balanza)oBalanza).IdEmpresa + "-" + ((Balanza)oBalanza).IdTienda + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + "-" + Convert.ToInt32(Operacion.ENVIO_DATOS);

            LogApp oLogBalanza;
            String sPathLog;

            // In DFS mode the log is named after logical address, master name, IP and shop with a
            // daily date pattern, and old logs are not deleted. Otherwise it is named after the
            // master name and ids, and earlier days' logs are removed.
            if (DatosComunes.DFS)
            {
                oLogBalanza = new LogApp(PATH_LOG_ENVIO_DATOS,
                                                        ((Balanza)oBalanza).DireccionLogica
                                                         + "_" + ((Balanza)oBalanza).NombreBalanzaMaestra
                                                         + "_" + ((Balanza)oBalanza).DirIPBalanza
                                                         + "_" + ((Balanza)oBalanza).IdTienda, "yyyyMMdd");

                // Built from the same pieces as the log name above, under the startup folder,
                // prefixed with today's date and suffixed "_commL.log". It is handed to
                // Inicializacion below.
                sPathLog = Application.StartupPath + "\\" + PATH_LOG_ENVIO_DATOS + "\\" + DateTime.Now.ToString("yyyyMMdd") + "_" + ((Balanza)oBalanza).DireccionLogica
                                                        + "_" + ((Balanza)oBalanza).NombreBalanzaMaestra
                                                        + "_" + ((Balanza)oBalanza).DirIPBalanza
                                                        + "_" + ((Balanza)oBalanza).IdTienda
                                                        + "_commL" + ".log";
            }
            else
            {
                oLogBalanza = new LogApp(PATH_LOG_ENVIO_DATOS,
                                             ((Balanza)oBalanza).NombreBalanzaMaestra
                                             + "(" + ((Balanza)oBalanza).IdEmpresa
                                             + "-" + ((Balanza)oBalanza).IdTienda
                                             + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + ")");

                oLogBalanza.BorraLogsDiasAnteriores();

                sPathLog = Application.StartupPath + "\\" + PATH_LOG_ENVIO_DATOS + "\\" + DateTime.Now.ToString("yyyyMMdd") + "_" + ((Balanza)oBalanza).NombreBalanzaMaestra
                    + "(" + ((Balanza)oBalanza).IdEmpresa
                    + "-" + ((Balanza)oBalanza).IdTienda
                    + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + ")"
                    + "_commL" + ".log";
            }
            

            try
            {
                // The first attempt registers the key with 0, and each later attempt increments
                // the stored count. EstadoCambiado reports that count (0, 1, 2...) to listeners
                // before the send starts.
                if (oHashEstados[sKey] == null)
                {
                    if (EstadoCambiado != null)
                    {
                        EstadoCambiado(Operacion.ENVIO_DATOS, ((Balanza)oBalanza).IdEmpresa, ((Balanza)oBalanza).IdTienda, ((Balanza)oBalanza).IdBalanzaMaestra, 0);
                    }
                    oHashEstados.Add(sKey, 0);
                }
                else
                {
                    Int32 iIntentosLeidos = Convert.ToInt32(oHashEstados[sKey]);
                    iIntentosLeidos++;
                    if (EstadoCambiado != null)
                    {
                        EstadoCambiado(Operacion.ENVIO_DATOS, ((Balanza)oBalanza).IdEmpresa, ((Balanza)oBalanza).IdTienda, ((Balanza)oBalanza).IdBalanzaMaestra, iIntentosLeidos);
                    }
                    oHashEstados[sKey] = iIntentosLeidos;
                }


                // Registered in lstEnvioDatos under a lock, because several worker threads add to
                // this shared list at once.
                Inicializacion oInicializacionEnvioDatos = new Inicializacion(oLogBalanza, sPathLog, bEnvioDatosOffline, this);

                lock (lstEnvioDatos)
                {
                    lstEnvioDatos.Add(oInicializacionEnvioDatos);
                }

                // A throw here skips bOk, so the catch blocks and the finally block decide the
                // scale's outcome.
                oInicializacionEnvioDatos.EnviarLogos((Balanza)oBalanza, !bEnvioDatosOffline);
                bOk = true;

                oLogBalanza.GuardaLog("Envio datos correcto a " + ((Balanza)oBalanza).NombreBalanzaMaestra
                    + " (" + ((Balanza)oBalanza).IdEmpresa
                    + "-" + ((Balanza)oBalanza).IdTienda
                    + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + ")");

                // Correct scales count towards the sum that ends the dispatcher's loop.
                lock (oResultadosEnvioDatos.ListaBalanzasCorrectos)
                {
                    oResultadosEnvioDatos.ListaBalanzasCorrectos.Add((Balanza)oBalanza);
                }

                return;

            }
            catch (CancelarException excCancelar)
            {
                // A cancellation is final at once. The scale goes to the cancelled list, and
                // because bCancelar is set, the finally block counts it as finished instead of
                // retrying it.
                bCancelar = true;
                oLogBalanza.GuardaLog("CANCELADO el envío de datos a " + ((Balanza)oBalanza).NombreBalanzaMaestra);
                oLogBalanza.GuardaLog(excCancelar.Message);

                lock (oResultadosEnvioDatos.ListaBalanzasCanceladas)
                {
                    oResultadosEnvioDatos.ListaBalanzasCanceladas.Add((Balanza)oBalanza);
                }

                return;

            }
            catch (AbrirConexionException exAbrirConexion)
            {
                // Once the attempt count reaches REINTENTOS_INICIALIZACION, the scale goes on both
                // the unreachable and the error lists. For example, with a limit of 3, attempts
                // stored as 0, 1 and 2 fall through to a retry, and the attempt stored as 3 is
                // final.
                if (oHashEstados[sKey] != null && Convert.ToInt32(oHashEstados[sKey]) >= REINTENTOS_INICIALIZACION)
                {
                    lock (oResultadosEnvioDatos.ListaBalanzasSinConexion)
                    {
                        oResultadosEnvioDatos.ListaBalanzasSinConexion.Add((Balanza)oBalanza);
                    }

                    lock (oResultadosEnvioDatos.ListaBalanzasErrones)
                    {
                        oResultadosEnvioDatos.ListaBalanzasErrones.Add((Balanza)oBalanza);
                    }
                }
                else
                {
                    // Below the limit a failure is retried, unless a stop was requested. In that
                    // case it is filed as cancelled, and bCancelar makes it final.
                    if (bPararEnvioDatos)
                    {
                        lock (oResultadosEnvioDatos.ListaBalanzasCanceladas)
                        {
                            oResultadosEnvioDatos.ListaBalanzasCanceladas.Add((Balanza)oBalanza);
                        }
                        bCancelar = true;
                    }

                }

                oLogBalanza.GuardaLog("Error enviando datos a " + ((Balanza)oBalanza).NombreBalanzaMaestra);
                oLogBalanza.GuardaLog("Error: " + exAbrirConexion.Message, exAbrirConexion.StackTrace);
                oLogBalanza.GuardaLog("Se ha finalizado de enviar datos " + ((Balanza)oBalanza).NombreBalanzaMaestra);

                return;
            }
            catch (Exception ex)
            {
                // Same limit and stop rules as for a connection failure, except the scale goes
                // only on the error list, not on the unreachable one.
                if (oHashEstados[sKey] != null && Convert.ToInt32(oHashEstados[sKey]) >= REINTENTOS_INICIALIZACION)
                {
                    lock (oResultadosEnvioDatos.ListaBalanzasErrones)
                    {
                        oResultadosEnvioDatos.ListaBalanzasErrones.Add((Balanza)oBalanza);
                    }
                }
                else
                {
                    if (bPararEnvioDatos)
                    {
                        lock (oResultadosEnvioDatos.ListaBalanzasCanceladas)
                        {
                            oResultadosEnvioDatos.ListaBalanzasCanceladas.Add((Balanza)oBalanza);
                        }
                        bCancelar = true;
                    }

                }

                oLogBalanza.GuardaLog("Error enviando datos a " + ((Balanza)oBalanza).NombreBalanzaMaestra);
                oLogBalanza.GuardaLog("Error: " + ex.Message, ex.StackTrace);
                oLogBalanza.GuardaLog("Se ha finalizado de enviar datos " + ((Balanza)oBalanza).NombreBalanzaMaestra);

                return;


            }
            finally
            {

                // The scale's log is closed before the shared counters change.
                oLogBalanza.CerrarLog();
                // A scale is final when it was sent, cancelled or out of attempts: listeners get
                // -1, and both the finished count and the free thread count go up. Otherwise only
                // the thread slot is freed and the scale is appended to the retry list, which the
                // dispatcher reads by index.
                if (bOk || bCancelar || (oHashEstados[sKey] != null && Convert.ToInt32(oHashEstados[sKey]) >= REINTENTOS_INICIALIZACION))
                {
                    if (EstadoCambiado != null)
                    {
                        EstadoCambiado(Operacion.ENVIO_DATOS, ((Balanza)oBalanza).IdEmpresa, ((Balanza)oBalanza).IdTienda, ((Balanza)oBalanza).IdBalanzaMaestra, -1);
                    }
                    Interlocked.Increment(ref iNumBalanzasFinalizadasEnvioDatos);
                    Interlocked.Increment(ref iNumHilosLibresEnvioDatos);
                }
                else
                {
                    Interlocked.Increment(ref iNumHilosLibresEnvioDatos);

                    lock (oResultadosEnvioDatos.ListaBalanzasAReintentar)
                    {
                        oResultadosEnvioDatos.ListaBalanzasAReintentar.Add((Balanza)oBalanza);
                    }
                }
            }
        }
        

          
        /// <summary>
        /// The run only starts when the state is PARADO, so a call during an active run does not
        /// start a second one. An empty list skips the sending and e-mail but still raises
        /// EnvioDatosFinalizado.
        /// </summary>
        private void EnvioDatos(List<Balanza> lstBalanzas, Tablas oTabla_, Boolean bSoloModificados_, bool bOffline_)
        {
            bool bEnvioIniciado = false;
            // The general log is created on first use, and again on every run in DFS mode.
            if (oLog == null || DatosComunes.DFS)
            {
                oLog = new LogApp(PATH_LOG_ENVIO_DATOS);

                oLog.BorraLogsDiasAnteriores();
            }
            
            try
            {

                if (oResultadosEnvioDatos.Estado == Estado.PARADO)
                {
                    bEnvioIniciado = true;

                    if (lstBalanzas.Count > 0)
                    {
                        oResultadosEnvioDatos.Estado = Estado.ARRANCADO;

                        oLog.GuardaLog("INICIO ENVIO DATOS");

                        oTabla = oTabla_;

                        bEnvioDatosOffline = bOffline_;

                        // Fresh result lists for each run. Workers add to these, so they must
                        // exist before any thread starts.
                        oResultadosEnvioDatos.ListaBalanzasErrones = new List<Balanza>();
                        oResultadosEnvioDatos.ListaBalanzasSinConexion = new List<Balanza>();
                        oResultadosEnvioDatos.ListaBalanzasCorrectos = new List<Balanza>();
                        oResultadosEnvioDatos.ListaBalanzasCanceladas = new List<Balanza>();
                        oResultadosEnvioDatos.ListaBalanzasAReintentar = new List<Balanza>();

                        lstEnvioDatos = new List<Inicializacion>();

                        Mensaje = "11";
                        // Records are generated once for all scales, before any worker thread
                        // starts.
                        ComunicacionesL.Inicializacion.GenerarRegistrosEnvioDatos(lstBalanzas, oTabla_, bSoloModificados_, oLog);
                        Mensaje = "12";

                        // NUMBER_THREADS caps how many workers run at once. indice walks the
                        // original list, and indiceReintentos walks the retry list, which workers
                        // extend while the loop runs.
                        iNumHilosLibresEnvioDatos = ConfiguracionApp.NUMBER_THREADS;
                        iNumBalanzasFinalizadasEnvioDatos = 0;
                        Int32 indice = 0;
                        Int32 indiceReintentos = 0;

                        // Paired with timeEndPeriod(10) after the loop, because the loop below
                        // polls with 10 ms sleeps.
                        timeBeginPeriod(10);

                        // The loop exits when the finished count reaches the number of scales, or
                        // when the cancelled, correct and erroneous lists together cover them.
                        // Unreachable scales are also on the error list, so they are not counted
                        // twice.
                        while (iNumBalanzasFinalizadasEnvioDatos < lstBalanzas.Count
                            && oResultadosEnvioDatos.ListaBalanzasCanceladas.Count
                            + oResultadosEnvioDatos.ListaBalanzasCorrectos.Count
                            + oResultadosEnvioDatos.ListaBalanzasErrones.Count < lstBalanzas.Count)
                        {

                            // Example with 5 scales and 2 threads: scales 0 and 1 start and the
                            // free count drops to 0. The loop then sleeps until a worker's finally
                            // frees a slot, starts scale 2, and so on. Retries are taken only
                            // after all 5 have been dispatched.
                            if (iNumHilosLibresEnvioDatos > 0)
                            {
                                if (indice < lstBalanzas.Count)
                                {
                                    // After a stop request, remaining scales are not started. They
                                    // are marked cancelled and finished directly, which still lets
                                    // the exit condition be met.
                                    if (!bPararEnvioDatos)
                                    {
                                        Interlocked.Decrement(ref iNumHilosLibresEnvioDatos);
                                        oLog.GuardaLog("Se va a realizar el envio de datos de " + lstBalanzas[indice].NombreBalanzaMaestra);
                                        new Thread(EnviarDatosBalanza) { CurrentUICulture = Thread.CurrentThread.CurrentUICulture }.Start(lstBalanzas[indice]);
                                    }
                                    else
                                    {
                                        lock (oResultadosEnvioDatos.ListaBalanzasCanceladas)
                                        {
                                            oResultadosEnvioDatos.ListaBalanzasCanceladas.Add(lstBalanzas[indice]);
                                        }
                                        Interlocked.Increment(ref iNumBalanzasFinalizadasEnvioDatos);
                                    }

                                    indice++;
                                }
                                else if (indiceReintentos < ContarBalanzas(oResultadosEnvioDatos.ListaBalanzasAReintentar))
                                {
                                    Balanza oReintento;
                                    lock (oResultadosEnvioDatos.ListaBalanzasAReintentar) oReintento = oResultadosEnvioDatos.ListaBalanzasAReintentar[indiceReintentos];
                                    // Retried scales are taken in the order workers queued them. A
                                    // scale can appear here several times, once per failed
                                    // attempt.
                                    if (!bPararEnvioDatos)
                                    {
                                        Interlocked.Decrement(ref iNumHilosLibresEnvioDatos);
                                        oLog.GuardaLog("Se va a realizar el envio de datos de " + oReintento.NombreBalanzaMaestra);
                                        new Thread(EnviarDatosBalanza) { CurrentUICulture = Thread.CurrentThread.CurrentUICulture }.Start(oReintento);
                                    }
                                    else
                                    {
                                        lock (oResultadosEnvioDatos.ListaBalanzasCanceladas)
                                        {
                                            oResultadosEnvioDatos.ListaBalanzasCanceladas.Add(oReintento);
                                        }
                                        Interlocked.Increment(ref iNumBalanzasFinalizadasEnvioDatos);
                                    }

                                    indiceReintentos++;
                                }
                                else
                                {
                                    // Nothing is left to dispatch while workers still run, so the
                                    // loop waits for a retry to be queued or a scale to finish.
                                    Thread.Sleep(10);
                                }
                            }
                            else
                            {
                                Thread.Sleep(10);
                            }



                        }

                        timeEndPeriod(10);

                        // An e-mail failure is only logged, so the completion event and the reset
                        // still happen.
                        try
                        {
                            oLog.GuardaLog("Inicio envío emails");

                            Avisos.EnviarEmailResultados(bEsIntegracion, hayErrorProcesarIntegracion, Avisos.TipoResultado.ENVIODATOS, oResultadosEnvioDatos.ListaBalanzasErrones, oResultadosEnvioDatos.ListaBalanzasSinConexion, oResultadosEnvioDatos.ListaBalanzasCanceladas, oResultadosEnvioDatos.ListaBalanzasCorrectos);
                        }
                        catch (Exception exEmail)
                        {
                            oLog.GuardaLog("Error enviando emails: " + exEmail.Message, exEmail.StackTrace);
                        }
                        finally
                        {
                            oLog.GuardaLog("Fin envío emails");
                        }
                    }

                    // Raised with the result lists even when lstBalanzas was empty.
                    if (EnvioDatosFinalizado != null)
                    {
                        EnvioDatosFinalizado(oResultadosEnvioDatos, new EventArgs());
                    }

                    //por si el programa no se cierra, que esté correcto el estado
                    this.InicializarResultados();
                }
            }
            finally
            {
                

                // Runs on every exit, including exceptions. A call that started a run returns the
                // state to PARADO, and the end marker is always logged.
                if (bEnvioIniciado)
                {
                    oResultadosEnvioDatos.Estado = Estado.PARADO;
                }
                oLog.GuardaLog("FIN ENVIO DATOS");
            }
        }


        #endregion
    }
}
