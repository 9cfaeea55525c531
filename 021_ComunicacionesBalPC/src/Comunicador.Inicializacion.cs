/*
 * Runs one initialization pass over a list of scales. Inicializacion acts as a dispatcher on the
 * calling thread: it starts one worker thread per scale while free slots remain, and once the
 * original list is used up it feeds workers from the retry list. Workers such as
 * InicializarBalanzaPC report back only through shared state. Each worker files its scale into the
 * correct, failed, no-connection, cancelled or retry list of oResultadosInicializacion under a
 * lock on that list, and adjusts the free-slot and finished counters that the dispatcher polls.
 * After the loop the dispatcher stops the ticket collector, clears marks for the correct scales,
 * emails the summary and raises InicializacionFinalizada.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ComunicacionesBalPC.Excepciones;
using FuncionesCom;
using MySql.Data.MySqlClient;
using System.Threading;
using System.Diagnostics;
using System.Net.Sockets;
using ComunicacionesBalPC.ComunicacionesL;

namespace ComunicacionesBalPC
{
    public partial class Comunicador
    {
        /// <summary>
        /// Work starts only when the results state is PARADO, and the outer finally always logs the
        /// end and sets the state back to PARADO when this call started the run. The reset flag is copied into a field because
        /// InicializarBalanzaPC reads bResetearIdTickets from its own thread.
        /// </summary>
        private void Inicializacion(List<Balanza> lstBalanzas, List<String> lstFicherosTX_, bool bResetearIdTickets_, bool bOffline_)
        {
            // A new shared log is opened when none exists or when DatosComunes.DFS is set, and
            // logs from earlier days are deleted at that point.
            if (oLog == null || DatosComunes.DFS)
            {
                oLog = new LogApp(PATH_LOG_INICIALIZACION);
                oLog.BorraLogsDiasAnteriores();
            }

            bool bArrancadaPorEstaLlamada = false;
            try
            {
                if (oResultadosInicializacion.Estado == Estado.PARADO)
                {
                    if (lstBalanzas.Count > 0)
                    {
                        // Setting ARRANCADO before any work begins means a second call made during
                        // this run takes the "ya arrancada" branch instead of starting a parallel
                        // dispatch.
                        oResultadosInicializacion.Estado = Estado.ARRANCADO;
                        bArrancadaPorEstaLlamada = true;

                        oLog.GuardaLog("INICIO INICIALIZACION");

                        lstFicherosInicializacion = lstFicherosTX_;
                        bResetearIdTickets = bResetearIdTickets_;
                        bInicializacionOffline = bOffline_;

                        // Every result list is recreated on each run, so scales from an earlier
                        // run never count toward this run's loop condition or email.
                        oResultadosInicializacion.ListaBalanzasErrones = new List<Balanza>();
                        oResultadosInicializacion.ListaBalanzasSinConexion = new List<Balanza>();
                        oResultadosInicializacion.ListaBalanzasCorrectos = new List<Balanza>();
                        oResultadosInicializacion.ListaBalanzasCanceladas = new List<Balanza>();
                        oResultadosInicializacion.ListaBalanzasAReintentar = new List<Balanza>();

                        lstInicializacion = new List<ComunicacionesL.Inicializacion>();
                        oHashInicializacionIndice = new Hashtable();

                        // Only scales whose type is not Cliente_ws need the L-series record
                        // preparation and the ticket collector, so finding the first such scale is
                        // enough to decide.
                        bool bHayBalanzasL = false;
                        foreach (Balanza oBalanza in lstBalanzas)
                        {
                            if (oBalanza.TipoBalanza != Balanza.TIPO_BALANZA.PC)
                            {
                                bHayBalanzasL = true;
                                break;
                            }
                        }

                        //Si hay balanzas L, se preparan los registros antes de comenzar la inicialización.
                        if (bHayBalanzasL)
                        {
                            Mensaje = "11";
                            ComunicacionesL.Inicializacion.GenerarRegistrosInicializacion(lstBalanzas, oLog);
                            Mensaje = "12";
                        }

                        // Free slots start at the configured thread limit. Each launch takes one
                        // slot, and each InicializarBalanzaPC run gives one back in its finally,
                        // whatever the outcome.
                        iNumHilosLibresInicializacion = ConfiguracionApp.NUMBER_THREADS;//Número de Hilos Libres

                        iNumBalanzasFinalizadasInicializacion = 0;//Número de balanzas que han finalizado (OK, Cancelado o Errores)

                        int iIndice = 0;
                        int iIndiceReintentar = 0;

                        // Raises the Windows timer resolution to 10 ms for the Thread.Sleep(10)
                        // polling below. It is paired with timeEndPeriod(10) after the loop, and
                        // both calls must use the same value.
                        timeBeginPeriod(10);

                        if (bHayBalanzasL)
                        {
                            //Se arranca la clase guardadoVentas, además hay que suscribirse al evento.
                            guardadoVentas = new GuardadoVentas(oLog, lstBalanzas);
                            // The handler is attached before Start so that tickets raised once
                            // collection begins reach event_NewTicketNewEndDay.
                            guardadoVentas.NewTicket += event_NewTicketNewEndDay;
                            guardadoVentas.Start();
                        }

                        // The loop ends when every scale is counted as finished, or when the
                        // cancelled, correct and failed lists together cover the list size.
                        // Example with a limit of 2 and scales A, B and C: A and B start, leaving
                        // 0 free. A succeeds (1 free, 1 finished), so C starts. B fails early and
                        // lands in the retry list (1 free), so on the next pass iIndice is 3 and B
                        // is relaunched from the retry list. The loop exits after the third scale
                        // finishes.
                        while (iNumBalanzasFinalizadasInicializacion < lstBalanzas.Count
                            && (oResultadosInicializacion.ListaBalanzasCanceladas.Count
                            + oResultadosInicializacion.ListaBalanzasCorrectos.Count
                            + oResultadosInicializacion.ListaBalanzasErrones.Count) < lstBalanzas.Count)
                        {

                            if (iNumHilosLibresInicializacion > 0)
                            {
                                //Si hay hilos libres se arranca otra balanza
                                if (iIndice < lstBalanzas.Count)
                                {
                                    // Once a stop is requested, each remaining scale is filed as
                                    // cancelled and counted as finished without starting a thread,
                                    // so the loop still reaches its exit count.
                                    if (!bPararInicializacion)
                                    {
                                        Interlocked.Decrement(ref iNumHilosLibresInicializacion);

                                        oLog.GuardaLog("Se va a realizar la incializacion de " + lstBalanzas[iIndice].NombreBalanzaMaestra);

                                        // InicializarBalanzaPC expects a TreeNode, so Cliente_ws
                                        // scales are converted first. Every other type goes to
                                        // InicializarBalanzaSerieL as the Balanza itself.
                                        if (lstBalanzas[iIndice].TipoBalanza == Balanza.TIPO_BALANZA.PC)
                                        {
                                            Thread threadBalanza = new Thread(InicializarBalanzaPC);
                                            // Each worker gets the UI culture of the dispatcher so
                                            // that text it produces follows the same language.
                                            threadBalanza.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
                                            threadBalanza.Start(ConvertirBalanzaATreeNode(lstBalanzas[iIndice]));
                                        }
                                        else
                                        {
                                            Thread threadBalanza = new Thread(InicializarBalanzaSerieL);
                                            threadBalanza.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
                                            threadBalanza.Start(lstBalanzas[iIndice]);
                                        }
                                    }
                                    else
                                    {
                                        lock (oResultadosInicializacion.ListaBalanzasCanceladas)
                                        {
                                            oResultadosInicializacion.ListaBalanzasCanceladas.Add(lstBalanzas[iIndice]);
                                        }
                                        Interlocked.Increment(ref iNumBalanzasFinalizadasInicializacion);

                                        if (EstadoCambiado != null)
                                        {
                                            // This event is raised only for scales cancelled from
                                            // the original list; the retry branch below files its
                                            // cancellations without raising it.
                                            EstadoCambiado(Operacion.INICIALIZACION, lstBalanzas[iIndice].IdEmpresa, lstBalanzas[iIndice].IdTienda, lstBalanzas[iIndice].IdBalanzaMaestra, -1);
                                        }

                                    }

                                    iIndice++;
                                }
                                else if (iIndiceReintentar < ContarBalanzas(oResultadosInicializacion.ListaBalanzasAReintentar))
                                {
                                    Balanza oReintento;
                                    lock (oResultadosInicializacion.ListaBalanzasAReintentar) oReintento = oResultadosInicializacion.ListaBalanzasAReintentar[iIndiceReintentar];
                                    // Retries are dispatched only after every scale of the
                                    // original list has been started or cancelled.
                                    // iIndiceReintentar only moves forward, so each retry entry is
                                    // launched once, and a scale that fails again is appended as a
                                    // new entry.
                                    if (!bPararInicializacion)
                                    {
                                        Interlocked.Decrement(ref iNumHilosLibresInicializacion);

                                        oLog.GuardaLog("Se va a realizar la incializacion de " + oReintento.NombreBalanzaMaestra);

                                        if (oReintento.TipoBalanza == Balanza.TIPO_BALANZA.PC)
                                        {
                                            Thread threadBalanza = new Thread(InicializarBalanzaPC);
                                            threadBalanza.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
                                            threadBalanza.Start(ConvertirBalanzaATreeNode(oReintento));
                                        }
                                        else
                                        {
                                            Thread threadBalanza = new Thread(InicializarBalanzaSerieL);
                                            threadBalanza.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
                                            threadBalanza.Start(oReintento);
                                        }
                                    }
                                    else
                                    {
                                        lock (oResultadosInicializacion.ListaBalanzasCanceladas)
                                        {
                                            oResultadosInicializacion.ListaBalanzasCanceladas.Add(oReintento);
                                        }
                                        // Counting the cancelled retry as finished keeps the loop
                                        // able to reach its exit count.
                                        Interlocked.Increment(ref iNumBalanzasFinalizadasInicializacion);
                                    }

                                    iIndiceReintentar++;
                                }
                                else
                                {
                                    // No scale is waiting, either because all are running or
                                    // because workers have not yet added failures to the retry
                                    // list, so the loop waits and checks again.
                                    Thread.Sleep(10);
                                }
                            }
                            else
                            {
                                // All slots are busy, so the loop waits for a worker's finally to
                                // free one.
                                Thread.Sleep(10);
                            }

                        }
                        if (guardadoVentas != null && guardadoVentas.Arrancado)
                        {
                            // Stop receives true only when the run ended without a stop request.
                            guardadoVentas.Stop(!bPararInicializacion);
                        }

                        timeEndPeriod(10);

                        // Called after the loop with the correct list as it stands when
                        // dispatching ends.
                        ComunicacionesL.Inicializacion.DesmarcarRegistrosModificadosBalanzasInicializadas(oResultadosInicializacion.ListaBalanzasCorrectos, oLog);

                        // An email failure is only logged, so the completion event and the results
                        // reset still happen.
                        try
                        {
                            oLog.GuardaLog("Inicio envío emails");
                            Avisos.EnviarEmailResultados(bEsIntegracion, hayErrorProcesarIntegracion, Avisos.TipoResultado.INICIALIZACION,
                                oResultadosInicializacion.ListaBalanzasErrones,
                                oResultadosInicializacion.ListaBalanzasSinConexion,
                                oResultadosInicializacion.ListaBalanzasCanceladas,
                                oResultadosInicializacion.ListaBalanzasCorrectos);
                        }
                        catch (Exception error)
                        {
                            oLog.GuardaLog("Error enviando emails: " + error.Message, error.StackTrace);
                        }
                        finally
                        {
                            oLog.GuardaLog("Fin envío emails");
                        }
                    }

                    //Lanzar evento fin cola de inicializacion
                    if (InicializacionFinalizada != null)
                    {
                        // Also raised when the list was empty. Handlers run synchronously and read
                        // oResultadosInicializacion before InicializarResultados runs on the next
                        // line.
                        InicializacionFinalizada(oResultadosInicializacion, new EventArgs());
                    }
                    InicializarResultados();
                }
                else
                {
                    oLog.GuardaLog("Inicializacion ya arrancada");
                }

            }
            finally
            {
                oLog.GuardaLog("FIN INICIALIZACION");
                // Only the call that started the run sets the state back to PARADO.
                if (bArrancadaPorEstaLlamada)
                {
                    oResultadosInicializacion.Estado = Estado.PARADO;
                }
            }
        }


        /// <summary>
        /// Worker body for one Cliente_ws scale passed as a TreeNode. Its Tag and the Tags of its
        /// ancestors are DataRows whose column 0 holds the id. Every path ends in the finally,
        /// which frees the slot and either counts the scale as finished or queues it for retry.
        /// </summary>
        private void InicializarBalanzaPC(object oNodoBalanza)
        {
            bool bSinError = false;
            bool canceladaInicializacion = false;
            string sIndiceBalanza = string.Empty;


            // Builds the oHashEstados key from ids and the RECOGIDA_VENTAS value. For a level-1
            // node with parent id 5 and node id 7 the key is "5-7--1-" followed by that value.
            // Deeper nodes use grandparent, parent and node ids instead.
            if (((TreeNode)oNodoBalanza).Level == 1)
            {
                sIndiceBalanza = ((DataRow)((TreeNode)oNodoBalanza).Parent.Tag)[0].ToString()
                    + "-" + ((DataRow)((TreeNode)oNodoBalanza).Tag)[0].ToString()
                    + "--1-" + Convert.ToString((int)(Operacion.RECOGIDA_VENTAS));
            }
            else
            {
                sIndiceBalanza = ((DataRow)((TreeNode)oNodoBalanza).Parent.Parent.Tag)[0].ToString()
                     + "-" + ((DataRow)((TreeNode)oNodoBalanza).Parent.Tag)[0].ToString()
                    + "-" + ((DataRow)((TreeNode)oNodoBalanza).Tag)[0].ToString()
                    + "-" + Convert.ToString((int)(Operacion.RECOGIDA_VENTAS));
            }

            // The log name is the node text followed by the ancestor ids and its own id, for
            // example Text(3-5-7) for a node three levels deep. This gives each worker its own log
            // file.
            string sLogName = ((TreeNode)oNodoBalanza).Text + "(";
            if (((TreeNode)oNodoBalanza).Parent.Parent != null)
            {
                sLogName += ((DataRow)((TreeNode)oNodoBalanza).Parent.Parent.Tag)[0].ToString() + "-";
            }
            if (((TreeNode)oNodoBalanza).Parent != null)
            {
                sLogName += ((DataRow)((TreeNode)oNodoBalanza).Parent.Tag)[0].ToString() + "-";
            }
            sLogName += ((DataRow)((TreeNode)oNodoBalanza).Tag)[0].ToString() + ")";

            LogApp oLogLocal = new LogApp(PATH_LOG_INICIALIZACION, sLogName);

            oLogLocal.BorraLogsDiasAnteriores();

            bool bInicializado = false;
            IDbConnection oConn = null;
            string destino;

            try
            {
                // oHashEstados counts attempts per key: the first attempt stores 0, each later
                // attempt adds 1, and this method never clears an entry. A scale is given up once
                // the value reaches REINTENTOS_INICIALIZACION. With a limit of 2, attempts store
                // 0, 1 and 2, so the third failed attempt is the last.
                if (oHashEstados[sIndiceBalanza] == null)
                {
                    oHashEstados.Add(sIndiceBalanza, 0);
                }
                else
                {
                    int valorEstado = Convert.ToInt32(oHashEstados[sIndiceBalanza]);
                    valorEstado++;
                    oHashEstados[sIndiceBalanza] = valorEstado;
                }

                // Each worker opens its own connection to UPDATES_PICKER_DB, and the finally
                // closes it if it is still open.
                oConn = AccesoDatosGenerico.CreateConnection(oConn, ConfiguracionApp.UPDATES_PICKER_DB.CadenaConexion);


                destino = ObtenerDestino(((TreeNode)oNodoBalanza));


                // Tree depth selects the tier. Level 0 is never initialized. Levels 1, 2 and 3 are
                // initialized directly when the configured Identidad is the tier above that node.
                // For levels 2 and 3, an Identidad that is numerically lower only records an
                // INICIALIZACION order through CrearOrden, and that counts as success.
                switch (((TreeNode)oNodoBalanza).Level)
                {
                    case 0://PuntoVenta
                        oLogLocal.GuardaLog(Traduccion.ObtenerTraduccion("_noInic"));
                        break;
                    case 1://Tienda
                        if (ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Enterprise)
                        {
                            // MyThreadUPicker and MyThreadUSender are passed by ref, so
                            // Inicializar can replace these shared references, which every worker
                            // passes in the same way.
                            bInicializado = ComunicacionesCS1000.Ordenes.Inicializar(string.Empty, destino, ref MyThreadUPicker, ref MyThreadUSender, Convert.ToString(ConfiguracionApp.IDENTIDAD.Shop) + ": " + ((TreeNode)oNodoBalanza).Text, oConn, oLogLocal, bResetearIdTickets);
                        }
                        else
                        {
                            oLogLocal.GuardaLog(Traduccion.ObtenerTraduccion("_noInic"));
                        }
                        break;
                    case 2://Terminal
                        if (ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Shop)
                        {
                            bInicializado = ComunicacionesCS1000.Ordenes.Inicializar(string.Empty, destino, ref MyThreadUPicker, ref MyThreadUSender, Convert.ToString(ConfiguracionApp.IDENTIDAD.Master) + ": " + ((TreeNode)oNodoBalanza).Text, oConn, oLogLocal, bResetearIdTickets);
                        }
                        else if ((ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Enterprise) && (ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == Convert.ToString(ConfiguracionApp.IDENTIDAD.Master)))
                        {
                            bInicializado = ComunicacionesCS1000.Ordenes.Inicializar(string.Empty, destino, ref MyThreadUPicker, ref MyThreadUSender, Convert.ToString(ConfiguracionApp.IDENTIDAD.Master) + ": " + ((TreeNode)oNodoBalanza).Text, oConn, oLogLocal, bResetearIdTickets);
                        }
                        else if (Convert.ToInt32(ConfiguracionApp.Identidad) < Convert.ToInt32(ConfiguracionApp.IDENTIDAD.Shop))
                        {
                            ComunicacionesCS1000.Ordenes.CrearOrden(ComunicacionesCS1000.Ordenes.TIPO_ORDENES.INICIALIZACION, Convert.ToString(ConfiguracionApp.IDENTIDAD.Master) + ": " + ((TreeNode)oNodoBalanza).Text, destino, oConn, oLogLocal);
                            bInicializado = true;
                        }
                        else
                        {
                            oLogLocal.GuardaLog(Traduccion.ObtenerTraduccion("_noInic"));
                        }
                        break;
                    case 3://Balanza
                        if (ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Master)
                        {
                            bInicializado = ComunicacionesCS1000.Ordenes.Inicializar(string.Empty, destino, ref MyThreadUPicker, ref MyThreadUSender, Convert.ToString(ConfiguracionApp.IDENTIDAD.Slave) + ": " + ((TreeNode)oNodoBalanza).Text, oConn, oLogLocal, bResetearIdTickets);
                        }
                        else if (Convert.ToInt32(ConfiguracionApp.Identidad) < Convert.ToInt32(ConfiguracionApp.IDENTIDAD.Master))
                        {
                            ComunicacionesCS1000.Ordenes.CrearOrden(ComunicacionesCS1000.Ordenes.TIPO_ORDENES.INICIALIZACION, Convert.ToString(ConfiguracionApp.IDENTIDAD.Slave) + ": " + ((TreeNode)oNodoBalanza).Text, destino, oConn, oLogLocal);
                            bInicializado = true;
                        }
                        else
                        {
                            oLogLocal.GuardaLog(Traduccion.ObtenerTraduccion("_noInic"));
                        }
                        break;
                }

                // Success sets bSinError, so the finally counts the scale as finished and does not
                // queue a retry.
                if (bInicializado)
                {
                    bSinError = true;
                    lock (oResultadosInicializacion.ListaBalanzasCorrectos)
                    {
                        oResultadosInicializacion.ListaBalanzasCorrectos.Add(ConvertirTreeNodeABalanza((TreeNode)oNodoBalanza));
                    }
                }
                else
                {
                    // A plain false result is filed as an error only when retries are exhausted,
                    // or as cancelled when a stop was requested. Otherwise nothing is filed here
                    // and the finally queues a retry.
                    if (oHashEstados[sIndiceBalanza] != null && Convert.ToInt32(oHashEstados[sIndiceBalanza]) >= REINTENTOS_INICIALIZACION)
                    {
                        lock (oResultadosInicializacion.ListaBalanzasErrones)
                        {
                            oResultadosInicializacion.ListaBalanzasErrones.Add(ConvertirTreeNodeABalanza((TreeNode)oNodoBalanza));
                        }
                    }
                    else if (bPararInicializacion)
                    {
                        lock (oResultadosInicializacion.ListaBalanzasCanceladas)
                        {
                            oResultadosInicializacion.ListaBalanzasCanceladas.Add(ConvertirTreeNodeABalanza((TreeNode)oNodoBalanza));
                        }
                        canceladaInicializacion = true;
                    }
                }
            }
            catch (CancelarException error)
            {
                // A cancellation thrown during the work files the scale as cancelled and logs the
                // reason.
                oLogLocal.GuardaLog("CANCELADA la inicialización de " + ((TreeNode)oNodoBalanza).Text);
                oLogLocal.GuardaLog(error.Message);

                lock (oResultadosInicializacion.ListaBalanzasCanceladas)
                {
                    oResultadosInicializacion.ListaBalanzasCanceladas.Add(ConvertirTreeNodeABalanza((TreeNode)oNodoBalanza));
                }
                canceladaInicializacion = true;
            }
            catch (AbrirConexionException abrirConnError)
            {
                // With retries exhausted, a connection failure goes into both the error list and
                // the no-connection list, and both lists are passed to the summary email.
                if (oHashEstados[sIndiceBalanza] != null && Convert.ToInt32(oHashEstados[sIndiceBalanza]) >= REINTENTOS_INICIALIZACION)
                {
                    lock (oResultadosInicializacion.ListaBalanzasErrones)
                    {
                        oResultadosInicializacion.ListaBalanzasErrones.Add(ConvertirTreeNodeABalanza((TreeNode)oNodoBalanza));
                    }
                    lock (oResultadosInicializacion.ListaBalanzasSinConexion)
                    {
                        oResultadosInicializacion.ListaBalanzasSinConexion.Add(ConvertirTreeNodeABalanza((TreeNode)oNodoBalanza));
                    }
                }
                else if (bPararInicializacion)
                {
                    lock (oResultadosInicializacion.ListaBalanzasCanceladas)
                    {
                        oResultadosInicializacion.ListaBalanzasCanceladas.Add(ConvertirTreeNodeABalanza((TreeNode)oNodoBalanza));
                    }
                    canceladaInicializacion = true;
                }
                oLogLocal.GuardaLog("Error inicializando " + ((TreeNode)oNodoBalanza).Text);
                oLogLocal.GuardaLog("Error: " + abrirConnError.Message, abrirConnError.StackTrace);

                oLogLocal.GuardaLog("Se ha finalizado de inicializar " + ((TreeNode)oNodoBalanza).Text);
            }
            catch (Exception error)
            {
                // Any other exception follows the same rule: error once retries are exhausted,
                // cancelled when a stop was requested, otherwise left for the finally.
                if (oHashEstados[sIndiceBalanza] != null && Convert.ToInt32(oHashEstados[sIndiceBalanza]) >= REINTENTOS_INICIALIZACION)
                {
                    lock (oResultadosInicializacion.ListaBalanzasErrones)
                    {
                        oResultadosInicializacion.ListaBalanzasErrones.Add(ConvertirTreeNodeABalanza((TreeNode)oNodoBalanza));
                    }
                }
                else if (bPararInicializacion)
                {
                    lock (oResultadosInicializacion.ListaBalanzasCanceladas)
                    {
                        oResultadosInicializacion.ListaBalanzasCanceladas.Add(ConvertirTreeNodeABalanza((TreeNode)oNodoBalanza));
                    }
                    canceladaInicializacion = true;
                }

                oLogLocal.GuardaLog("Error inicializando " + ((TreeNode)oNodoBalanza).Text);
                oLogLocal.GuardaLog("Error: " + error.Message, error.StackTrace);

                oLogLocal.GuardaLog("Se ha finalizado de inicializar " + ((TreeNode)oNodoBalanza).Text);
            }
            finally
            {
                // The log and connection are closed before the counters change, because the
                // dispatcher may end the run as soon as the finished count reaches the list size.
                oLogLocal.CerrarLog();
                if (oConn != null && oConn.State != ConnectionState.Closed)
                {
                    oConn.Close();
                }

                // The scale counts as finished when it succeeded, was cancelled by the stop flag,
                // or used up its attempts. Example with a limit of 2: the third failure stores 2,
                // so it is finished. Earlier failures store 0 or 1, which only frees the slot and
                // appends the scale to the retry list the dispatcher reads.
                if (bSinError || canceladaInicializacion
                    || (oHashEstados[sIndiceBalanza] != null && Convert.ToInt32(oHashEstados[sIndiceBalanza]) >= REINTENTOS_INICIALIZACION))
                {
                    Interlocked.Increment(ref iNumBalanzasFinalizadasInicializacion);
                    Interlocked.Increment(ref iNumHilosLibresInicializacion);
                }
                else
                {
                    Interlocked.Increment(ref iNumHilosLibresInicializacion);
                    lock (oResultadosInicializacion.ListaBalanzasAReintentar)
                    {
                        oResultadosInicializacion.ListaBalanzasAReintentar.Add(ConvertirTreeNodeABalanza((TreeNode)oNodoBalanza));
                    }
                }
            }
        }
    }
}
