/*
 * Runs a scale's start of day on a worker thread and collects label designs from a scale, sorting
 * each scale into the correct, erroneous, no-connection, cancelled or retry lists of a shared
 * results object. GestionarPeticionComienzoDia resets the start-of-day results, prepares data,
 * then starts ComienzoDeDia on a new thread; that method logs to a per-scale file, counts attempts
 * in oHashEstados and reports progress through EstadoCambiado. GetDiseniosEtiqueta calls
 * RecogerDiseniosBalanzaTradicional in a loop until the scale is settled, then raises
 * GetDesignFinalized and resets the results. Attempt counters, result lists and the thread
 * counters are shared fields of the partial class.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using FuncionesCom;
using ComunicacionesBalPC.Excepciones;
using ComunicacionesBalPC.ComunicacionesCS1000;
using ComunicacionesBalPC.ComunicacionesL;
using System.Xml.Serialization;
using System.Data.OleDb;
using System.IO.Compression;
using SendMail;


namespace ComunicacionesBalPC
{
    public partial class Comunicador
    {
        #region Comienzo de día

        // A esta función se accede a través del thread
        private void ComienzoDeDia(Object oBalanza)
        {
            // Thread entry point. oBalanza is cast to Balanza on every use, including before the
            // try block, so it must be a Balanza. In finally, correcto and bCancelado together
            // decide whether the scale counts as finished or is queued for another attempt.
            Boolean bCancelado = false;
            Boolean correcto = false;
            // Key for this scale's attempt counter in oHashEstados: the company, shop and master
            // scale ids plus the numeric value of Operacion.COMIENZO_DIA. For example, ids 1, 2
            // and 3 give "1-2-3-" followed by that value. The suffix keeps this key apart from the
            // design-collection key, which is built without one.
            String identificador = ((Balanza)oBalanza).IdEmpresa + "-" + ((Balanza)oBalanza).IdTienda + "-" +
                ((Balanza)oBalanza).IdBalanzaMaestra + "-" + Convert.ToInt32((int)Operacion.COMIENZO_DIA);
            LogApp oLog;
            String nombre_fichero;


            // In DFS mode the log is named by logical address, scale name, IP and shop, with a
            // yyyyMMdd pattern; otherwise it is named by scale name and the three ids.
            // nombre_fichero repeats the same name under the startup folder with a date prefix and
            // a _commL.log suffix, and is handed to the communication object.
            if (DatosComunes.DFS)
            {
                oLog = new LogApp(PATH_LOG_COMIENZO_DIA, ((Balanza)oBalanza).DireccionLogica + "_" +
                    ((Balanza)oBalanza).NombreBalanzaMaestra + "_" + ((Balanza)oBalanza).DirIPBalanza + "_" + ((Balanza)oBalanza).IdTienda, "yyyyMMdd");
                nombre_fichero = Application.StartupPath + "\\" + PATH_LOG_COMIENZO_DIA + "\\" + DateTime.Now.ToString("yyyyMMdd") + "_" +
                    ((Balanza)oBalanza).DireccionLogica + "_" + ((Balanza)oBalanza).NombreBalanzaMaestra + "_" + ((Balanza)oBalanza).DirIPBalanza + "_" +
                    ((Balanza)oBalanza).IdTienda + "_commL.log";
            }
            else
            {
                oLog = new LogApp(PATH_LOG_COMIENZO_DIA, ((Balanza)oBalanza).NombreBalanzaMaestra + "(" + ((Balanza)oBalanza).IdEmpresa
                    + "-" + ((Balanza)oBalanza).IdTienda + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + ")");
                nombre_fichero = Application.StartupPath + "\\" + PATH_LOG_COMIENZO_DIA + "\\" + DateTime.Now.ToString("yyyyMMdd") + "_" +
                    ((Balanza)oBalanza).NombreBalanzaMaestra + "(" + ((Balanza)oBalanza).IdEmpresa + "-"
                    + ((Balanza)oBalanza).IdTienda + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + ")_commL.log";
            }
            oLog.BorraLogsDiasAnteriores();

            try
            {
                // The counter is 0 on the first attempt and grows by one on each retry. With
                // REINTENTOS_COMIENZO_DIA = 3, attempts carry 0, 1, 2 and 3, and the scale is
                // given up on the fourth. Each attempt first reports its counter through
                // EstadoCambiado, so listeners receive 0 on a first attempt and the retry number
                // afterwards.
                if (oHashEstados[identificador] == null)
                {
                    // Se dispara el evento para capturar que ha comenzado un comienzo de día de una balanza
                    if (EstadoCambiado != null)
                    {
                        EstadoCambiado(Operacion.COMIENZO_DIA, ((Balanza)oBalanza).IdEmpresa, ((Balanza)oBalanza).IdTienda,
                            ((Balanza)oBalanza).IdBalanzaMaestra, 0);
                    }
                    oHashEstados.Add(identificador, 0);
                }
                else
                {
                    int num = Convert.ToInt32(oHashEstados[identificador]);
                    num++;

                    // Se dispara el evento para capturar que ha comenzado un comienzo de día de una balanza
                    if (EstadoCambiado != null)
                    {
                        EstadoCambiado(Operacion.COMIENZO_DIA, ((Balanza)oBalanza).IdEmpresa, ((Balanza)oBalanza).IdTienda,
                            ((Balanza)oBalanza).IdBalanzaMaestra, num);
                    }

                    oHashEstados[identificador] = num;
                }

                // The communication object receives this thread's log, the raw log path, the
                // offline flag and a reference to this Comunicador.
                ComunicacionesL.ComienzoDeDia oComienzoDiaL = new ComunicacionesL.ComienzoDeDia(oLog, nombre_fichero, bComienzoDiaOffline, this);

                // While the start-of-day results are in the STOP state, the object is registered
                // in lstRecogidaVentas; otherwise it goes into lstComienzoDia. Each list is locked
                // because other worker threads may add to it at the same time.
                if (oResultadosComienzoDia.Estado == Estado.PARADO)
                {
                    lock (this.lstRecogidaVentas)
                    {
                        lstRecogidaVentas.Add(oComienzoDiaL);
                    }
                }
                else
                {
                        lock (this.lstComienzoDia)
                        {
                            lstComienzoDia.Add(oComienzoDiaL);
                        }
                }

                // The instance flags for previous sales collection, configuration sending and
                // colour logos are passed through. A false result, or an exception, leads to the
                // failure handling below.
                correcto = oComienzoDiaL.RealizarComienzoDeDia((Balanza)oBalanza, bRecogidaVentasPrevia, envioConfiguracion, envioLogosColor);


                // ¿Fin? del comienzo de día
                if (correcto)
                {
                    // Only a true result writes to ListaBalanzasCorrectos; the lock guards against
                    // simultaneous adds from other scale threads.
                    oLog.GuardaLog("Comienzo de día correcto de " + ((Balanza)oBalanza).NombreBalanzaMaestra + " (" + ((Balanza)oBalanza).IdEmpresa
                        + "-" + ((Balanza)oBalanza).IdTienda + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + ")");

                    lock (this.oResultadosComienzoDia.ListaBalanzasCorrectos)
                    {
                        this.oResultadosComienzoDia.ListaBalanzasCorrectos.Add((Balanza)oBalanza);
                    }
                }
                else
                {
                    oLog.GuardaLog("Comienzo de día incorrecto de " + ((Balanza)oBalanza).NombreBalanzaMaestra + " (" + ((Balanza)oBalanza).IdEmpresa
                        + "-" + ((Balanza)oBalanza).IdTienda + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + ")");

                    // A failed attempt becomes final once the counter reaches
                    // REINTENTOS_COMIENZO_DIA. Before that, a set bPararComienzoDia records a
                    // cancellation instead. With neither, no result list is touched here, and
                    // finally queues the scale for retry.
                    if (oHashEstados[identificador] != null && Convert.ToInt32(oHashEstados[identificador]) >= this.REINTENTOS_COMIENZO_DIA)
                    {
                        lock (this.oResultadosComienzoDia.ListaBalanzasErrones)
                        {
                            this.oResultadosComienzoDia.ListaBalanzasErrones.Add((Balanza)oBalanza);
                        }
                    }
                    else if (bPararComienzoDia)
                    {
                        lock (this.oResultadosComienzoDia.ListaBalanzasCanceladas)
                        {
                            this.oResultadosComienzoDia.ListaBalanzasCanceladas.Add((Balanza)oBalanza);
                        }
                        bCancelado = true;
                    }
                }
            }
            catch (CancelarException e)
            {
                // A cancellation is recorded whatever the attempt count, and it ends the scale in
                // finally.
                bCancelado = true;
                lock (this.oResultadosComienzoDia.ListaBalanzasCanceladas)
                {
                    this.oResultadosComienzoDia.ListaBalanzasCanceladas.Add((Balanza)oBalanza);
                }
                oLog.GuardaLog("CANCELADO el comienzo de día");
                oLog.GuardaLog(e.Message);
            }
            catch (AbrirConexionException e)
            {
                // At the retry limit, a connection failure is recorded in both the no-connection
                // and the erroneous lists; below it, the same stop-or-retry rule applies as for a
                // false result.
                if (oHashEstados[identificador] != null && Convert.ToInt32(oHashEstados[identificador]) >= this.REINTENTOS_COMIENZO_DIA)
                {
                    lock (this.oResultadosComienzoDia.ListaBalanzasSinConexion)
                    {
                        this.oResultadosComienzoDia.ListaBalanzasSinConexion.Add((Balanza)oBalanza);
                    }
                    lock (this.oResultadosComienzoDia.ListaBalanzasErrones)
                    {
                        this.oResultadosComienzoDia.ListaBalanzasErrones.Add((Balanza)oBalanza);
                    }
                }
                else if (bPararComienzoDia)
                {
                    lock (this.oResultadosComienzoDia.ListaBalanzasCanceladas)
                    {
                        this.oResultadosComienzoDia.ListaBalanzasCanceladas.Add((Balanza)oBalanza);
                    }
                    bCancelado = true;
                }
                oLog.GuardaLog("Function: ComienzoDeDia --> Error en el comienzo de día --> " + e.Message, e.StackTrace);
            }
            catch (Exception e)
            {
                // Any other exception follows the same limit-or-stop rule as a false result.
                if (oHashEstados[identificador] != null && Convert.ToInt32(oHashEstados[identificador]) >= this.REINTENTOS_COMIENZO_DIA)
                {
                    lock (this.oResultadosComienzoDia.ListaBalanzasErrones)
                    {
                        this.oResultadosComienzoDia.ListaBalanzasErrones.Add((Balanza)oBalanza);
                    }
                }
                else if (bPararComienzoDia)
                {
                    lock (this.oResultadosComienzoDia.ListaBalanzasCanceladas)
                    {
                        this.oResultadosComienzoDia.ListaBalanzasCanceladas.Add((Balanza)oBalanza);
                    }
                    bCancelado = true;
                }
                oLog.GuardaLog("Function: ComienzoDeDia --> Error en el comienzo de día --> " + e.Message, e.StackTrace);
            }
            finally
            {
                // The log is closed before the outcome is reported, on every path.
                oLog.CerrarLog();

                // A scale is finished when it succeeded, was cancelled or used up its retries;
                // EstadoCambiado then receives -1 and the finished counter rises. Otherwise the
                // scale goes to ListaBalanzasAReintentar for another attempt, which is why
                // failures below the limit add it to no other list.
                if (correcto || bCancelado || (oHashEstados[identificador] != null && Convert.ToInt32(oHashEstados[identificador]) >= this.REINTENTOS_COMIENZO_DIA))
                {
                    if (EstadoCambiado != null)
                    {
                        EstadoCambiado(Operacion.COMIENZO_DIA, ((Balanza)oBalanza).IdEmpresa, ((Balanza)oBalanza).IdTienda,
                            ((Balanza)oBalanza).IdBalanzaMaestra, -1);
                    }

                    Interlocked.Increment(ref iNumBalanzasFinalizadasComienzoDia);
                }
                else
                {
                    lock (this.oResultadosComienzoDia.ListaBalanzasAReintentar)
                    {
                        this.oResultadosComienzoDia.ListaBalanzasAReintentar.Add((Balanza)oBalanza);
                    }
                }

                // Incremented on every exit, whatever the outcome, including cancellation and
                // caught exceptions.
                Interlocked.Increment(ref iNumHilosLibresComienzoDia);
            }
        }

        /// <summary>
        /// Realiza el comienzo de día de la balanza recibida en un nuevo hilo
        /// </summary>
        /// <param name="balanza">Balanza de la que se realiza el comienzo de día</param>
        private void GestionarPeticionComienzoDia(Balanza balanza)
        {
            try
            {
                // Runs on the caller's thread and returns as soon as the worker is started, so the
                // outcome only appears later in oResultadosComienzoDia and through EstadoCambiado.
                // Errors here are logged, not rethrown.
                oLog.GuardaLog("Inicio gestion peticion comienzo dia");

                List<ComunicacionesL.Balanza> lstBal = new List<ComunicacionesL.Balanza>();
                lstBal.Add(balanza);

                // All result lists and lstComienzoDia are replaced before the worker starts, so
                // results from an earlier request are dropped and the worker adds into fresh
                // lists.
                oResultadosComienzoDia.ListaBalanzasErrones = new List<ComunicacionesL.Balanza>();
                oResultadosComienzoDia.ListaBalanzasSinConexion = new List<ComunicacionesL.Balanza>();
                oResultadosComienzoDia.ListaBalanzasCorrectos = new List<ComunicacionesL.Balanza>();
                oResultadosComienzoDia.ListaBalanzasCanceladas = new List<ComunicacionesL.Balanza>();
                oResultadosComienzoDia.ListaBalanzasAReintentar = new List<ComunicacionesL.Balanza>();
                this.lstComienzoDia = new List<ComunicacionesL.ComienzoDeDia>();

                // In DFS mode, start-of-day records are generated for the one-item list. Otherwise
                // a cUpdatesPicker is created with a new, unsignalled stop event and
                // PickerThread(true) is called. Both happen before the worker thread exists.
                if (DatosComunes.DFS)
                {
                    ComunicacionesL.ComienzoDeDia.GenerarRegistrosComienzoDia(lstBal, oLog, envioLogosColor);
                }
                else
                {
                    ManualResetEvent oUDPStopEvent = new ManualResetEvent(false);
                    oUDPStopEvent.Reset();
                    cUpdatesPicker oUpdatesPicker = new cUpdatesPicker(oLog);
                    oUpdatesPicker.StopEvent = oUDPStopEvent;
                    oUpdatesPicker.PickerThread(true);
                }

                oLog.GuardaLog("Se va a realizar comienzo de dia de " + balanza.NombreBalanzaMaestra + " (" + balanza.IdEmpresa
                    + "-" + balanza.IdTienda + "-" + balanza.IdBalanzaMaestra + ")");
                Thread oThreadComienzoDia = new Thread(new ParameterizedThreadStart(ComienzoDeDia));
                // A new thread does not take the caller's UI culture, so it is copied to make
                // culture-dependent resources on the worker match the caller.
                oThreadComienzoDia.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
                oThreadComienzoDia.Start(balanza);
            }
            catch (Exception e)
            {
                oLog.GuardaLog("Error Function: GestionarPeticionComienzoDia --> Error: " + e.Message, e.StackTrace);
            }
            finally
            {
                oLog.GuardaLog("Fin gestion peticion comienzo dia");
            }
        }
        #endregion

        #region "Recogida Diseños"
        /// <summary>
        /// Recoge los diseños de etiqueta de la balanza e informa al finalizar el proceso
        /// </summary>
        /// <returns>Respuesta de la recogida de diseños</returns>
        private string GetDiseniosEtiqueta(ComunicacionesL.Balanza balanza, Boolean todos, int numeroFormato)
        {
            // Holds the response of the last RecogerDiseniosBalanzaTradicional call. It stays
            // empty when collection was already running, balanza is null or the scale type is
            // TIPO_NINGUNO.
            string respuesta = string.Empty;

            // Si es la primera vez que se utiliza, se inicializa

            if (oLog == null || DatosComunes.DFS)
            {
                // The shared log is created when none exists, and is always recreated in DFS mode.
                this.oLog = new LogApp(PATH_LOG_RECOGIDA_DISENIOS);
                this.oLog.BorraLogsDiasAnteriores();
            }

            Boolean bArrancada = false;
            // There is no catch here: an exception leaves the method after finally has run.
            try
            {
                this.oLog.GuardaLog("INICIO RECOGIDA DE DISEÑOS");

                // Si no está arrancada la recogida de diseños se arranca
                if (oResultadosRecogidaDisenios.Estado == Estado.PARADO && balanza != null)
                {
                    oResultadosRecogidaDisenios.Estado = Estado.ARRANCADO;
                    bArrancada = true;
                    oLog.GuardaLog("INICIO RECOGIDA DE DISEÑOS");

                    // Fresh result lists and a zero finished count give the loop below a clean
                    // start.
                    oResultadosRecogidaDisenios.ListaBalanzasCorrectos = new List<ComunicacionesL.Balanza>();
                    oResultadosRecogidaDisenios.ListaBalanzasErrones = new List<ComunicacionesL.Balanza>();
                    oResultadosRecogidaDisenios.ListaBalanzasSinConexion = new List<ComunicacionesL.Balanza>();
                    oResultadosRecogidaDisenios.ListaBalanzasCanceladas = new List<ComunicacionesL.Balanza>();
                    oResultadosRecogidaDisenios.ListaBalanzasAReintentar = new List<ComunicacionesL.Balanza>();

                    iNumBalanzasFinalizadasRecogidaDisenios = 0;
                    // The loop repeats until the scale is counted finished or appears in the
                    // cancelled, correct or erroneous lists. Each pass calls
                    // RecogerDiseniosBalanzaTradicional, which either counts the scale finished or
                    // queues it for retry after raising its attempt counter. For example, with
                    // iNumReintentos = 2 and no response, the counter goes 0, 1, 2 and the third
                    // call ends the loop.
                    int profundidadColaReintento = 0;
                    // Mientras no terminen de recogerse los diseños de todas las balanzas
                    while (iNumBalanzasFinalizadasRecogidaDisenios == 0 && oResultadosRecogidaDisenios.ListaBalanzasCanceladas.Count +
                        oResultadosRecogidaDisenios.ListaBalanzasCorrectos.Count + oResultadosRecogidaDisenios.ListaBalanzasErrones.Count == 0)
                    {
                        // Se recogen los diseños de las balanzas que queden pendientes.
                        if (iNumBalanzasFinalizadasRecogidaDisenios == 0)
                        {
                            this.oLog.GuardaLog("Se van a recoger los diseños de " + balanza.NombreBalanzaMaestra + " (" + balanza.IdEmpresa
                                   + "-" + balanza.IdTienda + "-" + balanza.IdBalanzaMaestra + ")");
                            // A scale of type TIPO_NINGUNO is not contacted.
                            if (balanza.TipoBalanza != Balanza.TIPO_NINGUNO)
                            {
                                respuesta = RecogerDiseniosBalanzaTradicional(balanza, todos, numeroFormato);
                            }
                            else
                            {
                                break;
                            }
                        }
                        else if ((profundidadColaReintento < oResultadosRecogidaDisenios.ListaBalanzasAReintentar.Count))
                        {
                            // profundidadColaReintento indexes the ListaBalanzasAReintentar entry
                            // that is logged and type-checked here, and advances by one per pass.
                            this.oLog.GuardaLog("Se van a recoger los diseños de " + oResultadosRecogidaDisenios.ListaBalanzasAReintentar[profundidadColaReintento].NombreBalanzaMaestra + " ("
                            + oResultadosRecogidaDisenios.ListaBalanzasAReintentar[profundidadColaReintento].IdEmpresa + "-" + oResultadosRecogidaDisenios.ListaBalanzasAReintentar[profundidadColaReintento].IdTienda + "-" + oResultadosRecogidaDisenios.ListaBalanzasAReintentar[profundidadColaReintento].IdBalanzaMaestra + ")");
                            if (oResultadosRecogidaDisenios.ListaBalanzasAReintentar[profundidadColaReintento].TipoBalanza != Balanza.TIPO_NINGUNO)
                            {
                                respuesta = RecogerDiseniosBalanzaTradicional(balanza, todos, numeroFormato);
                            }
                            ++profundidadColaReintento;
                        }
                    }
                }
            }
            finally
            {
                // When this call started the collection, the state becomes PARADO, handlers receive the results object, and
                // only then does InicializarResultados run, so handlers see the lists as filled by
                // this run.
                this.oLog.GuardaLog("FIN RECOGIDA DE DISEÑOS");
                if (bArrancada)
                {
                    this.oResultadosRecogidaDisenios.Estado = Estado.PARADO;
                    if (GetDesignFinalized != null)
                        GetDesignFinalized(oResultadosRecogidaDisenios, new EventArgs());
                    InicializarResultados();
                }
            }

            return respuesta;
        }

        private string RecogerDiseniosBalanzaTradicional(ComunicacionesL.Balanza oBalanza, Boolean todos, int numeroFormato)
        {
            // Makes one attempt at collecting designs from oBalanza and files the scale in
            // oResultadosRecogidaDisenios. The returned response also decides, in finally, whether
            // the scale counts as finished.
            string respuesta = string.Empty;
            Boolean cancelado = false;
            // There is no operation suffix here, so this counter is kept apart from the
            // start-of-day counter of the same scale; ids 1, 2 and 3 give the key "1-2-3".
            String identificador = oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra;
            LogApp oLog;
            String nombre_fichero;

            // This local oLog hides the shared field, so messages of this attempt go only to the
            // per-scale log. Its naming follows the same DFS and non-DFS schemes as start of day,
            // under PATH_LOG_RECOGIDA_DISENIOS.
            if (DatosComunes.DFS)
            {
                oLog = new LogApp(PATH_LOG_RECOGIDA_DISENIOS, oBalanza.DireccionLogica + "_" + oBalanza.NombreBalanzaMaestra
                    + "_" + oBalanza.DirIPBalanza + "_" + oBalanza.IdTienda, "yyyyMMdd");
                nombre_fichero = Application.StartupPath + "\\" + PATH_LOG_RECOGIDA_DISENIOS + "\\" + DateTime.Now.ToString("yyyyMMdd") + "_" +
                    oBalanza.DireccionLogica + "_" + oBalanza.NombreBalanzaMaestra + "_" + oBalanza.DirIPBalanza + "_" + oBalanza.IdTienda + "_commL.log";
            }
            else
            {
                oLog = new LogApp(PATH_LOG_RECOGIDA_DISENIOS, oBalanza.NombreBalanzaMaestra + "(" + oBalanza.IdEmpresa
                    + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra + ")");
                nombre_fichero = Application.StartupPath + "\\" + PATH_LOG_RECOGIDA_DISENIOS + "\\" + DateTime.Now.ToString("yyyyMMdd") + "_" +
                    oBalanza.NombreBalanzaMaestra + "(" + oBalanza.IdEmpresa + "-"
                    + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra + ")_commL.log";
            }
            oLog.BorraLogsDiasAnteriores();

            try
            {
                //Incrementamos el número de intentos al recoger los diseños
                if (oHashEstados[identificador] == null)
                {
                    oHashEstados.Add(identificador, 0);
                }
                else
                {
                    int num = Convert.ToInt32(oHashEstados[identificador]);
                    num++;
                    oHashEstados[identificador] = num;
                }

                // A FinDeDia object, created with the offline flag false and a reference to this
                // Comunicador, performs the design transfer.
                ComunicacionesL.FinDeDia oRecVentasL = new ComunicacionesL.FinDeDia(oLog, nombre_fichero, false, this);

                // Recogemos los diseños
                int numdesenios = 0;
                int numelementos = 0;

                // numdesenios and numelementos start at 0 and are filled through ref.
                respuesta = oRecVentasL.RecogerDiseniosBalanza(oBalanza, todos, numeroFormato, ref numdesenios, ref numelementos);

                // ¿Fin? de la recogida de diseños
                if (oRecVentasL.RecogidaFinalizada)
                {
                    // The correct list depends on RecogidaFinalizada, whereas finishing in finally
                    // depends on a non-empty respuesta.
                    oLog.GuardaLog("Recogida de diseños correcta de " + oBalanza.NombreBalanzaMaestra + " (" + oBalanza.IdEmpresa
                        + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra + ")");
                    this.oResultadosRecogidaDisenios.ListaBalanzasCorrectos.Add(oBalanza);
                }
                else
                {
                    oLog.GuardaLog("Recogida de diseños incorrecto de " + oBalanza.NombreBalanzaMaestra + " (" + oBalanza.IdEmpresa
                        + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra + ")");
                    // Below iNumReintentos, a failure is recorded here only as a cancellation, and
                    // only when bPararRecogidaVentas is set; otherwise finally puts the scale on
                    // the retry list.
                    if (oHashEstados[identificador] != null && Convert.ToInt32(oHashEstados[identificador]) >= iNumReintentos)
                    {
                        this.oResultadosRecogidaDisenios.ListaBalanzasErrones.Add(oBalanza);
                    }
                    else if (bPararRecogidaVentas)
                    {
                        this.oResultadosRecogidaDisenios.ListaBalanzasCanceladas.Add(oBalanza);
                        cancelado = true;
                    }
                }
            }
            catch (CancelarException e)
            {
                cancelado = true;
                // A cancellation counts whatever the attempt number, and it ends the scale in
                // finally.
                this.oResultadosRecogidaDisenios.ListaBalanzasCanceladas.Add(oBalanza);

                oLog.GuardaLog("CANCELADA la recogida de diseños de " + oBalanza.NombreBalanzaMaestra + " (" + oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra + ")");
                oLog.GuardaLog(e.Message);
            }
            catch (AbrirConexionException e)
            {
                // At the limit, a connection failure lands in both the erroneous and the
                // no-connection lists.
                if (oHashEstados[identificador] != null && Convert.ToInt32(oHashEstados[identificador]) >= iNumReintentos)
                {
                    this.oResultadosRecogidaDisenios.ListaBalanzasErrones.Add(oBalanza);
                    this.oResultadosRecogidaDisenios.ListaBalanzasSinConexion.Add(oBalanza);
                }
                else if (bPararRecogidaVentas)
                {
                    this.oResultadosRecogidaDisenios.ListaBalanzasCanceladas.Add(oBalanza);
                    cancelado = true;
                }
                oLog.GuardaLog("Error recogiendo los diseños de " + oBalanza.NombreBalanzaMaestra
                    + " (" + oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra + ")");
                oLog.GuardaLog("Error Function: RecogerVentasBalanzaL --> " + e.Message, e.StackTrace);
                oLog.GuardaLog("Se ha finalizado de recoger las ventas de " + oBalanza.NombreBalanzaMaestra);
            }
            catch (Exception e)
            {
                // Any other exception follows the same limit-or-stop rule as an unfinished
                // collection.
                if (oHashEstados[identificador] != null && Convert.ToInt32(oHashEstados[identificador]) >= iNumReintentos)
                {
                    this.oResultadosRecogidaDisenios.ListaBalanzasErrones.Add(oBalanza);
                }
                else if (bPararRecogidaVentas)
                {
                    this.oResultadosRecogidaDisenios.ListaBalanzasCanceladas.Add(oBalanza);
                    cancelado = true;
                }
                oLog.GuardaLog("Error recogiendo los diseños de " + oBalanza.NombreBalanzaMaestra
                    + " (" + oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra + ")");
                oLog.GuardaLog("Error Function: RecogerDiseniosBalanzaTradicional --> " + e.Message, e.StackTrace);
                oLog.GuardaLog("Se ha finalizado de recoger los diseños de " + oBalanza.NombreBalanzaMaestra
                + " (" + oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra + ")");
            }
            finally
            {
                // The log is closed on every path. A non-empty response, a cancellation or a
                // reached limit then counts the scale finished, which ends the loop in
                // GetDiseniosEtiqueta; anything else queues the scale in ListaBalanzasAReintentar.
                oLog.CerrarLog();

                //Si ha finalizado se suma una balanza a las balanzas finalizadas
                if (!String.IsNullOrEmpty(respuesta) || cancelado || (oHashEstados[identificador] != null && Convert.ToInt32(oHashEstados[identificador]) >= iNumReintentos))
                {
                    iNumBalanzasFinalizadasRecogidaDisenios++;
                }
                else
                {
                    this.oResultadosRecogidaDisenios.ListaBalanzasAReintentar.Add(oBalanza);
                }
            }

            // Returned even after a caught exception; it is empty when RecogerDiseniosBalanza
            // itself threw.
            return respuesta;
        }
        #endregion "Recogida Diseños"
    }
}
