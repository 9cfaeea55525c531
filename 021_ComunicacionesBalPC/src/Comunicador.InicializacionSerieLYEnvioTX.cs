/*
 * Initializes one scale on a worker thread and sorts it by outcome into shared, locked result
 * lists: correct, errored, without connection, cancelled or to retry. The attempt count is kept in
 * oHashEstados, and each retry resumes from the table and index saved in
 * oHashInicializacionIndice. GestionarPeticionInicializacion clears all of that shared state,
 * generates the initialization records through a database connection and starts one such thread.
 * EnviarFicherosTX works as a dispatcher: it starts one thread per scale up to a configured limit,
 * first over the given scales and then over the growing retry list, and polls until every scale is
 * finished. It then e-mails the results, raises the completion event and returns the state to
 * PARADO.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using ComunicacionesBalPC.ComunicacionesL;
using ComunicacionesBalPC.Excepciones;
using FuncionesCom;

using System.Net.Mail;
using NetFwTypeLib;
using SendMail;

namespace ComunicacionesBalPC
{
    #region M.SINCROTRANS

    public partial class Comunicador
    {
        #region Metodos

        #region Metodos Privates

        #region Metodos Privates Inicializacion

        /// <summary>
        /// Inicialización de una balanza (Especifico)
        /// </summary>
        /// <param name="oBalanza">Balanza a inicializar</param>
        private void InicializarBalanzaSerieL(Object oBalanza)
        {
            // Set only from the return value of HacerInicializacion. The finally block uses it to
            // decide between a finished scale and a queued retry.
            Boolean HaFinalizadoCorrectamente = false;
            // Marks outcomes that must not be retried, such as a cancellation or a stop request.
            // In finally it makes the scale count as finished even if the attempt limit has not
            // been reached.
            Boolean bHaSidoErroneo = false;
            // Becomes true when no batch initialization is running. A successful run is then
            // reported with state -2 rather than -1, and the worker-thread counters are left
            // untouched.
            Boolean bInicializacionPOS = false;
            // The key is the same on every attempt for this scale, so the attempt counter survives
            // retries. For example, company 1, store 20 and scale 3 give "1-20-3-" followed by the
            // numeric value of Operacion.INICIALIZACION.
            String sIndice = ((Balanza)oBalanza).IdEmpresa + "-" + ((Balanza)oBalanza).IdTienda + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + "-" + Convert.ToString(Convert.ToInt32(Operacion.INICIALIZACION));

            LogApp oLogE;
            String sFicheroLog;
            // The two branches name the log differently. sFicheroLog rebuilds the full path of
            // today's file with the "_commL.log" suffix, so it must stay in step with the name
            // given to LogApp.
            if (DatosComunes.DFS)
            {
                oLogE = new LogApp(PATH_LOG_INICIALIZACION, ((Balanza)oBalanza).DireccionLogica + "_" + ((Balanza)oBalanza).NombreBalanzaMaestra + "_" + ((Balanza)oBalanza).DirIPBalanza + "_" + ((Balanza)oBalanza).IdTienda, "yyyyMMdd");
                sFicheroLog = Application.StartupPath + @"\" + PATH_LOG_INICIALIZACION + @"\" + DateTime.Now.ToString("yyyyMMdd") + "_" + ((Balanza)oBalanza).DireccionLogica + "_" + ((Balanza)oBalanza).NombreBalanzaMaestra + "_" + ((Balanza)oBalanza).DirIPBalanza + "_" + ((Balanza)oBalanza).IdTienda + "_commL.log";
            }
            else
            {
                oLogE = new LogApp(PATH_LOG_INICIALIZACION, ((Balanza)oBalanza).NombreBalanzaMaestra + "(" + ((Balanza)oBalanza).IdEmpresa + "-" + ((Balanza)oBalanza).IdTienda + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + ")");
                sFicheroLog = Application.StartupPath + @"\" + PATH_LOG_INICIALIZACION + @"\" + DateTime.Now.ToString("yyyyMMdd") + "_" + ((Balanza)oBalanza).NombreBalanzaMaestra + "(" + ((Balanza)oBalanza).IdEmpresa + "-" + ((Balanza)oBalanza).IdTienda + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + ")_commL.log";
            }

            //Borra los logs de días anteriores El log del día de hoy no se borrará
            oLogE.BorraLogsDiasAnteriores();

            // Declared outside the try so that finally can read TablaEnviada and IndiceEnviado
            // from it when queuing a retry.
            Inicializacion oFinDeDia = null;
            try
            {
                //Actualiza el estado de la balanza
                if (oHashEstados[sIndice] == null)
                {
                    // The Hashtable indexer returns null for a missing key, so this branch is the
                    // first attempt: state 0 is reported and the counter is stored as 0.
                    if (this.EstadoCambiado != null)
                        this.EstadoCambiado(Operacion.INICIALIZACION, ((Balanza)oBalanza).IdEmpresa, ((Balanza)oBalanza).IdTienda, ((Balanza)oBalanza).IdBalanzaMaestra, 0);
                    oHashEstados.Add(sIndice, 0);
                }
                else
                {
                    // On a retry the stored counter is incremented, reported and saved. For
                    // example, a stored 1 becomes 2, and once it reaches REINTENTOS_INICIALIZACION
                    // a failure is final.
                    Int32 iComienzoPos = Convert.ToInt32(oHashEstados[sIndice]);
                    iComienzoPos++;
                    if (this.EstadoCambiado != null)
                        this.EstadoCambiado(Operacion.INICIALIZACION, ((Balanza)oBalanza).IdEmpresa, ((Balanza)oBalanza).IdTienda, ((Balanza)oBalanza).IdBalanzaMaestra, iComienzoPos);
                    oHashEstados[sIndice] = iComienzoPos;
                }

                //Recorre la lista de ficheros para ver que tablas le tiene que enviar
                IEnumerator oEnumerator = lstFicherosInicializacion.GetEnumerator();

                // If an earlier attempt saved where it stopped, the new instance receives that
                // table (slot 0) and index (slot 1) so it can continue from there. Only a fresh
                // instance subscribes to the Ticket and FinDia events.
                if (oHashInicializacionIndice[oBalanza] != null)
                {
                    oFinDeDia = new Inicializacion(oLogE, sFicheroLog, bInicializacionOffline,
                                                  (Tablas)((Object[])oHashInicializacionIndice[oBalanza])[0],
                                                  (Int32)((Object[])oHashInicializacionIndice[oBalanza])[1], this);
                }
                else
                {
                    oFinDeDia = new Inicializacion(oLogE, sFicheroLog, bInicializacionOffline, this);
                    oFinDeDia.Ticket += new Inicializacion.TicketEventHandler(oFinDeDia_TicketCompletado);
                    oFinDeDia.FinDia += new Inicializacion.FinDiaEventHandler(event_NewTicketNewEndDay);
                }

                // PARADO means no batch initialization is active. The instance is then tracked in
                // lstRecogidaVentas and flagged as POS; otherwise it joins lstInicializacion. Both
                // lists are shared between threads, hence the locks.
                if (oResultadosInicializacion.Estado == Estado.PARADO)
                {
                    bInicializacionPOS = true;
                    lock (lstRecogidaVentas)
                        lstRecogidaVentas.Add(oFinDeDia);
                }
                else
                {
                    lock (lstInicializacion)
                        lstInicializacion.Add(oFinDeDia);
                }

                //Hace la inicialización
                HaFinalizadoCorrectamente = oFinDeDia.HacerInicializacion((Balanza)oBalanza, oEnumerator, bInicializacionPOS);

                //Mira si ha finalizado correctamente
                if (HaFinalizadoCorrectamente)
                {
                    // Success is final: the scale is logged and added to the correct list under
                    // its lock.
                    oLogE.GuardaLog("Inicalizacion correcta de " + ((Balanza)oBalanza).NombreBalanzaMaestra + " (" + ((Balanza)oBalanza).IdEmpresa + "-" + ((Balanza)oBalanza).IdTienda + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + ")");
                    lock (oResultadosInicializacion.ListaBalanzasCorrectos)
                    {
                        oResultadosInicializacion.ListaBalanzasCorrectos.Add(((Balanza)oBalanza));
                    }
                }
                else //En caso de ocurrir algún error comprueba si se ha hecho el número de intentos correspondientes o añade la balanza a la lista de reintentos
                {
                    // A failed return has three possible outcomes. At or above the attempt limit
                    // it is an error. If a stop was requested it is cancelled and marked as not
                    // retryable. In every other case nothing is recorded here, and finally queues
                    // it for a retry.
                    oLogE.GuardaLog("Inicializacion incorrecta de " + ((Balanza)oBalanza).NombreBalanzaMaestra + " (" + ((Balanza)oBalanza).IdEmpresa + "-" + ((Balanza)oBalanza).IdTienda + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + ")");
                    if (oHashEstados[sIndice] != null && Convert.ToInt32(oHashEstados[sIndice]) >= REINTENTOS_INICIALIZACION)
                    {
                        lock (oResultadosInicializacion.ListaBalanzasErrones)
                        {
                            oResultadosInicializacion.ListaBalanzasErrones.Add((Balanza)oBalanza);
                        }
                    }
                    else if (bPararInicializacion)
                    {
                        lock (oResultadosInicializacion.ListaBalanzasCanceladas)
                        {
                            oResultadosInicializacion.ListaBalanzasCanceladas.Add((Balanza)oBalanza);
                        }
                        bHaSidoErroneo = true;
                    }
                }
            }
            catch (CancelarException oCancelex)
            {
                //Si es una cancelación de la inicialización no hay que reintentar
                bHaSidoErroneo = true;
                // A cancellation is never retried, whatever the counter says, so the scale always
                // goes to the cancelled list.
                oLogE.GuardaLog("CANCELADA la inicialización de " + ((Balanza)oBalanza).NombreBalanzaMaestra);
                oLogE.GuardaLog(oCancelex.Message);

                //Si ha ocurrido algún error lo añade a la lista de balanzas canceladas
                lock (oResultadosInicializacion.ListaBalanzasCanceladas)
                {
                    oResultadosInicializacion.ListaBalanzasCanceladas.Add((Balanza)oBalanza);
                }
            }
            catch (AbrirConexionException AbrirException) //Salta la excepción dedicada a la concexion con DDBB, a enviado una excepcion de tipo
            {
                #region AbrirException
                // A connection failure at the attempt limit puts the scale in both the
                // without-connection list and the error list, so it is counted in each. Below the
                // limit it follows the same stop-or-retry rule as a failed return.
                if (oHashEstados[sIndice] != null && Convert.ToInt32(oHashEstados[sIndice]) >= REINTENTOS_INICIALIZACION)
                {
                    lock (oResultadosInicializacion.ListaBalanzasSinConexion)
                    {
                        oResultadosInicializacion.ListaBalanzasSinConexion.Add((Balanza)oBalanza);
                    }
                    lock (oResultadosInicializacion.ListaBalanzasErrones)
                    {
                        oResultadosInicializacion.ListaBalanzasErrones.Add((Balanza)oBalanza);
                    }
                }
                else if (bPararInicializacion)
                {
                    lock (oResultadosInicializacion.ListaBalanzasCanceladas)
                    {
                        oResultadosInicializacion.ListaBalanzasCanceladas.Add((Balanza)oBalanza);
                    }
                    bHaSidoErroneo = true;
                }

                // The message, the stack trace and a closing line are logged whatever the retry
                // decision was.
                oLogE.GuardaLog("Error inicializando " + ((Balanza)oBalanza).NombreBalanzaMaestra);
                oLogE.GuardaLog("Error: " + AbrirException.Message, AbrirException.StackTrace);
                oLogE.GuardaLog("Se ha finalizado de inicializar " + ((Balanza)oBalanza).NombreBalanzaMaestra);
                #endregion
            }
            catch (Exception oEx) //Salta el error por error de código que cause la excepción.
            {
                #region Exception
                // Any other exception is handled like a failed return: an error at the limit,
                // cancelled on a stop request, and otherwise left for finally to queue as a retry.
                if (oHashEstados[sIndice] != null && Convert.ToInt32(oHashEstados[sIndice]) >= REINTENTOS_INICIALIZACION)
                {
                    lock (oResultadosInicializacion.ListaBalanzasErrones)
                    {
                        oResultadosInicializacion.ListaBalanzasErrones.Add((Balanza)oBalanza);
                    }
                }
                else if (bPararInicializacion)
                {
                    lock (oResultadosInicializacion.ListaBalanzasCanceladas)
                    {
                        oResultadosInicializacion.ListaBalanzasCanceladas.Add((Balanza)oBalanza);
                    }
                    bHaSidoErroneo = true;
                }

                oLogE.GuardaLog("Error inicializando " + ((Balanza)oBalanza).NombreBalanzaMaestra);
                oLogE.GuardaLog("Error: " + oEx.Message, oEx.StackTrace);
                oLogE.GuardaLog("Se ha finalizado de inicializar " + ((Balanza)oBalanza).NombreBalanzaMaestra);
                #endregion
            }
            finally
            {
                // The per-scale log is closed on every path before the state is updated.
                oLogE.CerrarLog();

                //Actualiza el estado de la balanza
                if (HaFinalizadoCorrectamente || bHaSidoErroneo || (oHashEstados[sIndice] != null && Convert.ToInt32(oHashEstados[sIndice]) >= REINTENTOS_INICIALIZACION))
                {
                    // A scale is finished on success, on a non-retryable outcome or at the attempt
                    // limit. Success in POS mode reports -2. Every other finish reports -1, counts
                    // the scale as finished and frees a worker slot.
                    if (HaFinalizadoCorrectamente && bInicializacionPOS)
                    {
                        if (this.EstadoCambiado != null)
                            this.EstadoCambiado(Operacion.INICIALIZACION, ((Balanza)oBalanza).IdEmpresa, ((Balanza)oBalanza).IdTienda, ((Balanza)oBalanza).IdBalanzaMaestra, -2);
                    }
                    else
                    {
                        if (this.EstadoCambiado != null)
                            this.EstadoCambiado(Operacion.INICIALIZACION, ((Balanza)oBalanza).IdEmpresa, ((Balanza)oBalanza).IdTienda, ((Balanza)oBalanza).IdBalanzaMaestra, -1);
                        Interlocked.Increment(ref iNumBalanzasFinalizadasInicializacion);
                        Interlocked.Increment(ref iNumHilosLibresInicializacion);
                    }

                }
                else
                {
                    // Retry path: the table and index reached are saved so the next attempt
                    // resumes from them. Add is used only for a new key, because Hashtable.Add
                    // throws on a duplicate key. An attempt that failed before its instance was
                    // created reached nothing, so nothing is saved for it.
                    if (oFinDeDia != null)
                        lock (this.oHashInicializacionIndice)
                        {
                            if (this.oHashInicializacionIndice[oBalanza] == null)
                                this.oHashInicializacionIndice.Add(oBalanza, new Object[] { oFinDeDia.TablaEnviada, oFinDeDia.IndiceEnviado });
                            else
                                this.oHashInicializacionIndice[oBalanza] = new Object[] { oFinDeDia.TablaEnviada, oFinDeDia.IndiceEnviado };
                        }
                    // The slot is freed without counting the scale as finished, and the scale is
                    // queued in ListaBalanzasAReintentar to run again.
                    Interlocked.Increment(ref iNumHilosLibresInicializacion);
                    lock (oResultadosInicializacion.ListaBalanzasAReintentar)
                    {
                        oResultadosInicializacion.ListaBalanzasAReintentar.Add((Balanza)oBalanza);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a hyphen-joined destination from the first column of the DataRow kept in the Tag
        /// of the node and of each of its ancestors. For example, a scale node at level 3 under ids
        /// 1, 20 and 5 with its own id 3 gives "1-20-5-3". A store node at level 1 gives only
        /// "1-20".
        /// </summary>
        private String ObtenerDestino(TreeNode oNodoBalanza)
        {
            //Obtiene los id de la empresa, tienda, caja y balanza
            string sDestino = String.Empty;

            // Levels other than 1, 2 and 3, including the root at level 0, match no case and leave
            // the result empty.
            switch (oNodoBalanza.Level)
            {
                case 1:  //Es un nodo TIENDA
                    sDestino = ((DataRow)oNodoBalanza.Parent.Tag)[0].ToString() + "-" + ((DataRow)oNodoBalanza.Tag)[0].ToString();
                    break;
                case 2: //Es un nodo CAJA
                    sDestino = ((DataRow)oNodoBalanza.Parent.Parent.Tag)[0].ToString() + "-" + ((DataRow)oNodoBalanza.Parent.Tag)[0].ToString() + "-" + ((DataRow)oNodoBalanza.Tag)[0].ToString();
                    break;
                case 3: //Es un nodo BALANZA
                    sDestino = ((DataRow)oNodoBalanza.Parent.Parent.Parent.Tag)[0].ToString() + "-" + ((DataRow)oNodoBalanza.Parent.Parent.Tag)[0].ToString() + "-" + ((DataRow)oNodoBalanza.Parent.Tag)[0].ToString() + "-" + ((DataRow)oNodoBalanza.Tag)[0].ToString();
                    break;
            }

            return sDestino;
        }

        /// <summary>
        /// Método para procesar peticion de inicializacion de una balanza
        /// </summary>
        /// <param name="balanza">Entrada/Salida.-Balanza</param>
        private void GestionarPeticionInicializacion(Balanza balanza)
        {
            // Handles a request for a single scale. Its errors are only logged, never thrown back
            // to the caller.
            try
            {
                this.oLog.GuardaLog("Inicio gestion peticion inicializacion");

                List<Balanza> lstBalanzas = new List<Balanza>();
                lstBalanzas.Add(balanza);

                // The file list, all result lists, the list of active instances and the resume
                // table are replaced. Anything kept from a previous run, including saved resume
                // points, is discarded.
                this.lstFicherosInicializacion = new List<string>();
                this.oResultadosInicializacion.ListaBalanzasErrones = new List<Balanza>();
                this.oResultadosInicializacion.ListaBalanzasSinConexion = new List<Balanza>();
                this.oResultadosInicializacion.ListaBalanzasCorrectos = new List<Balanza>();
                this.oResultadosInicializacion.ListaBalanzasCanceladas = new List<Balanza>();
                this.oResultadosInicializacion.ListaBalanzasAReintentar = new List<Balanza>();
                this.lstInicializacion = new List<Inicializacion>();
                this.oHashInicializacionIndice = new Hashtable();

                // The connection is used only to generate this scale's initialization records. It
                // is closed as soon as that returns, if it is still open.
                IDbConnection oConUpdates_Picker = AccesoDatosGenerico.CreateConnection(null, ConfiguracionApp.UPDATES_PICKER_DB.CadenaConexion);
                ComunicacionesL.Inicializacion.GenerarRegistrosInicializacion(lstBalanzas, this.oLog, oConUpdates_Picker);
                if (oConUpdates_Picker != null && oConUpdates_Picker.State != ConnectionState.Closed)
                    oConUpdates_Picker.Close();

                this.oLog.GuardaLog("Se va a realizar inicializacion de " + balanza.NombreBalanzaMaestra + " (" + balanza.IdEmpresa + "-" + balanza.IdTienda + "-" + balanza.IdBalanzaMaestra + ")");

                //Crea un hilo para la balanza de inicialización
                Thread hilo = new Thread(new ParameterizedThreadStart(InicializarBalanzaSerieL));
                // The worker thread gets the caller's UI culture, so its culture-dependent text
                // matches the caller's.
                hilo.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
                // Start returns at once. The "Fin" log line below therefore marks the thread being
                // launched, not the initialization being finished.
                hilo.Start(balanza);
            }
            catch (Exception ex)
            {
                this.oLog.GuardaLog("Error Function: GestionarPeticionInicializacion --> Error: " + ex.Message, ex.StackTrace);
            }
            finally
            {
                this.oLog.GuardaLog("Fin gestion peticion inicializacion");
            }
        }
        #endregion

        #region Metodos Privates Envio TX

        /// <summary>
        /// Método encargado de envíar los fitcheros TX a las balanzas
        /// </summary>
        /// <param name="lstBalanzas">Lista de balanzas donde se enviarán los ficheros TX</param>
        /// <param name="lstFicherosTX_">Lisa de los ficheros TX a enviar</param>
        private void EnviarFicherosTX(List<Balanza> lstBalanzas, List<String> lstFicherosTX_, bool bOffline_, bool enviarPorMaestra_)
        {
            bool bEnvioIniciado = false;
            // A new log is created, and old ones are pruned, when no log exists yet or when DFS is
            // set. EnviarPorMaestra is set only in that case.
            if (this.oLog == null || DatosComunes.DFS)
            {
                this.oLog = new LogApp(PATH_LOG_ENVIO_TX);
                this.oLog.BorraLogsDiasAnteriores();
                this.EnviarPorMaestra = enviarPorMaestra_;
            }

            try
            {
                //Sólo dejará mandar ficheros TX si no há ninguno enviandose ya
                if (this.oResultadosEnvioFicheros.Estado == Estado.PARADO)
                {
                    bEnvioIniciado = true;
                    // Only one send can run at a time: the state moves to ARRANCADO before any
                    // work starts. With an empty list nothing is sent and no e-mail goes out, but
                    // the completion event is still raised and the results are reset.
                    if (lstBalanzas.Count > 0)
                    {
                        this.oResultadosEnvioFicheros.Estado = Estado.ARRANCADO;
                        this.oLog.GuardaLog("INICIO ENVÍO FICHEROS TX");

                        //Comienzo del envío de ficheros a las balanzas
                        //Inicializa los atributos del envio de la balanza
                        this.lstFicherosEnvio = lstFicherosTX_;
                        // The file list and the offline flag are stored in fields so the worker
                        // threads can read them.
                        this.bEnvioFicherosOffline = bOffline_;
                        this.oResultadosEnvioFicheros.ListaBalanzasErrones = new List<Balanza>();
                        this.oResultadosEnvioFicheros.ListaBalanzasSinConexion = new List<Balanza>();
                        this.oResultadosEnvioFicheros.ListaBalanzasCorrectos = new List<Balanza>();
                        this.oResultadosEnvioFicheros.ListaBalanzasCanceladas = new List<Balanza>();
                        this.oResultadosEnvioFicheros.ListaBalanzasAReintentar = new List<Balanza>();
                        this.lstEnvioFicheros = new List<Inicializacion>();
                        // NUMBER_THREADS caps how many scales are sent to at once. Each dispatch
                        // takes one slot, and the loop waits while none is free.
                        this.iNumHilosLibresEnvioFicheros = ConfiguracionApp.NUMBER_THREADS;
                        this.iNumBalanzasFinalizadasEnvioFicheros = 0;

                        // There are two cursors: one over the given scales and one over the retry
                        // list, which can grow while the loop runs.
                        Int32 indListaNormal = 0;
                        Int32 indListaReintentar = 0;

                        //Comienzo el envío del fichero
                        timeBeginPeriod(10);

                        // The loop ends when the finished count reaches the number of scales, or
                        // when the cancelled, correct and errored lists add up to it. For example,
                        // with 5 scales, 3 correct plus 1 error plus 1 cancelled ends the loop.
                        while (this.iNumBalanzasFinalizadasEnvioFicheros < lstBalanzas.Count
                               && this.oResultadosEnvioFicheros.ListaBalanzasCanceladas.Count + this.oResultadosEnvioFicheros.ListaBalanzasCorrectos.Count + this.oResultadosEnvioFicheros.ListaBalanzasErrones.Count < lstBalanzas.Count)
                        {
                            if (this.iNumHilosLibresEnvioFicheros > 0)
                            {
                                // Every original scale is dispatched before any retry is taken.
                                if (indListaNormal < lstBalanzas.Count)
                                {
                                    //Manda la TX a la balanza indicada
                                    if (!bPararEnvioFicheros)
                                    {
                                        // Without a stop request a slot is taken and a thread is
                                        // started for the scale.
                                        Interlocked.Decrement(ref this.iNumHilosLibresEnvioFicheros);
                                        this.oLog.GuardaLog("Se ha comenzado el envío de ficheros a " + lstBalanzas[indListaNormal].NombreBalanzaMaestra);

                                        Thread hilo = new Thread(new ParameterizedThreadStart(EnviarFicheroBalanza));
                                        hilo.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
                                        hilo.Start(lstBalanzas[indListaNormal]);
                                    }
                                    else
                                    {
                                        // After a stop request no thread starts: the scale is
                                        // recorded as cancelled, counted as finished and reported
                                        // with state -1.
                                        lock (oResultadosEnvioFicheros.ListaBalanzasCanceladas)
                                        {
                                            oResultadosEnvioFicheros.ListaBalanzasCanceladas.Add((lstBalanzas[indListaNormal]));
                                        }
                                        Interlocked.Increment(ref this.iNumBalanzasFinalizadasEnvioFicheros);
                                        if (this.EstadoCambiado != null)
                                            this.EstadoCambiado(Operacion.ENVIO_FICHEROS, lstBalanzas[indListaNormal].IdEmpresa, lstBalanzas[indListaNormal].IdTienda, lstBalanzas[indListaNormal].IdBalanzaMaestra, -1);
                                    }
                                    indListaNormal++;
                                }
                                else if (indListaReintentar < ContarBalanzas(this.oResultadosEnvioFicheros.ListaBalanzasAReintentar))
                                {
                                    Balanza oReintento;
                                    lock (this.oResultadosEnvioFicheros.ListaBalanzasAReintentar) oReintento = this.oResultadosEnvioFicheros.ListaBalanzasAReintentar[indListaReintentar];
                                    // Retries are dispatched in list order, each on its own
                                    // thread, while slots are free.
                                    if (!bPararEnvioFicheros)
                                    {
                                        Interlocked.Decrement(ref this.iNumHilosLibresEnvioFicheros);
                                        this.oLog.GuardaLog("Se ha comenzado el envío de ficheros a " + oReintento.NombreBalanzaMaestra);

                                        Thread hilo = new Thread(new ParameterizedThreadStart(EnviarFicheroBalanza));
                                        hilo.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
                                        hilo.Start(oReintento);
                                    }
                                    else
                                    {
                                        // A retry cancelled by a stop request is recorded and
                                        // counted as finished, but no EstadoCambiado is raised for
                                        // it here.
                                        lock (oResultadosEnvioFicheros.ListaBalanzasCanceladas)
                                        {
                                            oResultadosEnvioFicheros.ListaBalanzasCanceladas.Add(oReintento);
                                        }
                                        Interlocked.Increment(ref this.iNumBalanzasFinalizadasEnvioFicheros);
                                    }
                                    indListaReintentar++;
                                }
                                else
                                {
                                    // Slots are free but there is nothing to dispatch. The loop
                                    // sleeps until a retry is queued or the end condition is met.
                                    Thread.Sleep(10); //Cede el tiempo del hilo
                                }
                            }
                            else
                            {
                                // Every slot is busy, so the loop waits 10 ms before checking
                                // again.
                                Thread.Sleep(10); //Cede el tiempo del hilo
                            }
                        }
                        // Ends the 10 ms timer resolution started before the loop with the
                        // matching timeBeginPeriod(10) call. The two calls must stay paired.
                        timeEndPeriod(10);

                        //Mandará el email cuando se hayan procesado todos los ficheros de todascaja la integración.
                        try
                        {
                            this.oLog.GuardaLog("Inicio envío emails");
                            // The report goes out once, after every scale has been processed, with
                            // the error, no-connection, cancelled and correct lists. An e-mail
                            // failure is only logged, so the completion event still fires.
                            Avisos.EnviarEmailResultados(bEsIntegracion, this.hayErrorProcesarIntegracion, Avisos.TipoResultado.ENVIOFICHEROS, this.oResultadosEnvioFicheros.ListaBalanzasErrones, this.oResultadosEnvioFicheros.ListaBalanzasSinConexion, this.oResultadosEnvioFicheros.ListaBalanzasCanceladas, this.oResultadosEnvioFicheros.ListaBalanzasCorrectos);

                        }
                        catch (Exception ex1)
                        {
                            this.oLog.GuardaLog("Error enviando emails: " + ex1.Message, ex1.StackTrace);
                        }
                        finally
                        {
                            this.oLog.GuardaLog("Fin envío emails");
                        }
                    }

                    //Llama al método de finalización del envío de ficheros
                    if (this.EnvioFicherosFinalizado != null)
                        this.EnvioFicherosFinalizado(this.oResultadosEnvioFicheros, new EventArgs());

                    //Borra los resultados del anterior arranque
                    this.InicializarResultados();
                }
                else
                {
                    // A request made while a send is running is only logged. Its scales are not
                    // queued.
                    this.oLog.GuardaLog("Envio de ficheros ya arrancado");
                }
            }
            finally
            {
                // Runs whether the loop completed or an exception escaped. A call that started a
                // send returns the state to PARADO.
                if (bEnvioIniciado)
                {
                    this.oResultadosEnvioFicheros.Estado = Estado.PARADO;
                }
                this.oLog.GuardaLog("FIN ENVIO FICHEROS TX");
            }
        }
        #endregion

        #endregion
    #endregion
    }
    #endregion
}
