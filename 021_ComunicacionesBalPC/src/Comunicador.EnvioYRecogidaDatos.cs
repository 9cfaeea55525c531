/*
 * Runs send and collect operations against a list of scales with a bounded number of worker
 * threads, then emails a summary and raises a completion event. EnvioDatos and RecogidaDatos each
 * act as a dispatcher. They reset the shared result lists and start one thread per scale while
 * free slots remain. They then poll every 10 ms and start again any scale that lands on the retry
 * list. EnviarDatosBalanza is the send worker. It reads the table, offline flag and rows that
 * EnvioDatos stored in fields, and counts its attempts per scale in oHashEstados. It reports
 * through the result lists and the shared counters, which is how the dispatcher knows that a slot
 * is free or a scale is done.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Data;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using FuncionesCom;
using SendMail;
using ComunicacionesBalPC.Excepciones;
using ComunicacionesBalPC.ComunicacionesL;


namespace ComunicacionesBalPC
{
    public partial class Comunicador
    {
    
        #region Métodos privados

        #region Inicializacion

        /// <summary>
        /// Método para envíar los datos a la balanza (EnvioDatos)
        /// </summary>
        /// <param name="oBalanza">Balanza a la que se enviarán los datos</param>
        private void EnviarDatosBalanza(Object oBalanza)
        {
            // bOK and bCancelado decide in the finally block whether this attempt is final or
            // whether the scale goes back on the retry list.
            bool bOK = false;
            bool bCancelado = false;

            // Key for the attempt counter in oHashEstados, built from company, shop and master
            // scale ids plus the operation number, which keeps it apart from counters for other
            // operations on the same scale.
            string cClave = ((Balanza)oBalanza).IdEmpresa + "-" + ((Balanza)oBalanza).IdTienda + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + "-" + Convert.ToInt32(Operacion.ENVIO_DATOS);
            LogApp oLogTmp;

            string PATH;
            // With DFS the log is named by logical address, scale name, IP and shop and rotated
            // with a yyyyMMdd pattern; otherwise it is named by scale name and ids, and older
            // days' logs are purged first. PATH follows the same naming with a date prefix and a
            // _commL.log suffix and is handed to Inicializacion.
            if (DatosComunes.DFS)
            {
                oLogTmp = new LogApp(PATH_LOG_ENVIO_DATOS, ((Balanza)oBalanza).DireccionLogica.ToString() + "_" + ((Balanza)oBalanza).NombreBalanzaMaestra + "_" + ((Balanza)oBalanza).DirIPBalanza + "_" + ((Balanza)oBalanza).IdTienda, "yyyyMMdd");
                PATH = Application.StartupPath + "\\" + PATH_LOG_ENVIO_DATOS + "\\" + DateTime.Now.ToString("yyyyMMdd") + "_" + ((Balanza)oBalanza).DireccionLogica.ToString() + "_" + ((Balanza)oBalanza).NombreBalanzaMaestra + "_" + ((Balanza)oBalanza).DirIPBalanza + "_" + ((Balanza)oBalanza).IdTienda + "_commL.log";
            }
            else
            {
                oLogTmp = new LogApp(PATH_LOG_ENVIO_DATOS, ((Balanza)oBalanza).NombreBalanzaMaestra + "(" + ((Balanza)oBalanza).IdEmpresa + "-" + ((Balanza)oBalanza).IdTienda + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + ")");
                oLogTmp.BorraLogsDiasAnteriores();
                PATH = Application.StartupPath + "\\" + PATH_LOG_ENVIO_DATOS + "\\" + DateTime.Now.ToString("yyyyMMdd") + "_" + ((Balanza)oBalanza).NombreBalanzaMaestra + "(" + ((Balanza)oBalanza).IdEmpresa + "-" + ((Balanza)oBalanza).IdTienda + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + ")_commL.log";
            }

            try
            {
                // On the first attempt the counter starts at 0 and listeners get 0. Each later
                // attempt for the same key raises it by one, so the value reported is the number
                // of retries so far.
                if (oHashEstados[cClave] == null)
                {
                    if (EstadoCambiado != null)
                    {
                        EstadoCambiado(Operacion.ENVIO_DATOS, ((Balanza)oBalanza).IdEmpresa, ((Balanza)oBalanza).IdTienda, ((Balanza)oBalanza).IdBalanzaMaestra, 0);
                    }
                    oHashEstados.Add(cClave, 0);
                }
                else
                {
                    int tmp = Convert.ToInt32(oHashEstados[cClave]);
                    tmp++;

                    if (EstadoCambiado != null)
                    {
                        EstadoCambiado(Operacion.ENVIO_DATOS, ((Balanza)oBalanza).IdEmpresa, ((Balanza)oBalanza).IdTienda, ((Balanza)oBalanza).IdBalanzaMaestra, tmp);
                    }
                    oHashEstados[cClave] = tmp;
                }

                // Registered in lstEnvioDatos under a lock because several workers add to it at
                // once; EnvioDatos replaces the list at the start of each run.
                Inicializacion oInicializacion = new Inicializacion(oLogTmp, PATH, bEnvioDatosOffline, this);

                lock (lstEnvioDatos) lstEnvioDatos.Add(oInicializacion);

                // oTabla, bEnvioDatosOffline and drDatos are the fields EnvioDatos set before
                // starting any worker. Only Articulos and Taras receive the rows, and those two
                // plus Logos and Macros get the negated offline flag. A table with no case sends
                // nothing and still counts as success.
                switch (oTabla)
                {
                    case Tablas.Articulos:
                        if (drDatos == null) oInicializacion.EnviarArticulos((Balanza)oBalanza, !bEnvioDatosOffline);
                        else oInicializacion.EnviarArticulos((Balanza)oBalanza, !bEnvioDatosOffline, drDatos); 
                        break;
                    case Tablas.CodigoBarras:
                        oInicializacion.EnviarCodBarras((Balanza)oBalanza);
                        break;
                    case Tablas.Departamentos:
                        oInicializacion.EnviarDepartamentos((Balanza)oBalanza);
                        break;
                    case Tablas.IVAs:
                        oInicializacion.EnviarIVAS((Balanza)oBalanza);
                        break;
                    case Tablas.Secciones:
                        oInicializacion.EnviarSecciones((Balanza)oBalanza);
                        break;
                    case Tablas.Vendedores:
                        oInicializacion.EnviarVendedores((Balanza)oBalanza);
                        break;
                    case Tablas.Taras:
                        oInicializacion.EnviarTaras((Balanza)oBalanza, !bEnvioDatosOffline, drDatos);
                        break;
                    case Tablas.Publicidad:
                        oInicializacion.EnviarPublicidad((Balanza)oBalanza);
                        break;
                    case Tablas.Divisas:
                        oInicializacion.EnviarDivisas((Balanza)oBalanza);
                        break;
                    case Tablas.Logos:
                        oInicializacion.EnviarLogos((Balanza)oBalanza,!bEnvioDatosOffline);
                        break;
                    case Tablas.Clases_Animal:
                        oInicializacion.EnviarClases((Balanza)oBalanza);
                        break;
                    case Tablas.Animales:
                        oInicializacion.EnviarAnimales((Balanza)oBalanza);
                        break;
                    case Tablas.PuntosFidelidad:
                        oInicializacion.EnviarPuntosFidelidad((Balanza)oBalanza);
                        break;
                    case Tablas.Mensajes:
                        oInicializacion.EnviarMensajes((Balanza)oBalanza);
                        break;
                    case Tablas.Macros:
                        oInicializacion.EnviarMacros((Balanza)oBalanza,!bEnvioDatosOffline);
                        break;
                    case Tablas.PreguntasNutricionales:
                        oInicializacion.EnviarPreguntasNutricionales((Balanza)oBalanza);
                        break;
                    case Tablas.NumeroTicket:
                        oInicializacion.EnviarNumeroTicket((Balanza)oBalanza);
                        break;
                    case Tablas.Clientes:
                        oInicializacion.EnviarClientes((Balanza)oBalanza);
                        break;
                    case Tablas.OfertasTemporales:
                        oInicializacion.EnviarOfertasTemporales((Balanza)oBalanza);
                        break;
                    case Tablas.PasswordsBalanza:
                        oInicializacion.EnviarPasswordsBalanza((Balanza)oBalanza);
                        break;
                    case Tablas.Recetas:
                        oInicializacion.EnviarRecetas((Balanza)oBalanza);
                        break;
                    case Tablas.Configuracion:
                        oInicializacion.EnviarConfiguracion((Balanza)oBalanza);
                        break;
                    case Tablas.ModosPago:
                        oInicializacion.EnviarModosPago((Balanza)oBalanza);
                        break;
                   
                }
                // Reached only when the send method returned without throwing.
                bOK = true;

                oLogTmp.GuardaLog("Envio datos correcto a " + ((Balanza)oBalanza).NombreBalanzaMaestra + " (" + ((Balanza)oBalanza).IdEmpresa + "-" + ((Balanza)oBalanza).IdTienda + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + ")");
                // Result lists are shared by all workers and the dispatcher, so every add takes
                // the lock of that list.
                lock (oResultadosEnvioDatos.ListaBalanzasCorrectos) oResultadosEnvioDatos.ListaBalanzasCorrectos.Add((Balanza)oBalanza);
            }
            catch (CancelarException ex)
            {
                // A cancellation is always final: the scale is not retried, and the finally block
                // counts it as finished.
                bCancelado = true;
                oLogTmp.GuardaLog("CANCELADO el envío de datos a " + ((Balanza)oBalanza).NombreBalanzaMaestra);
                oLogTmp.GuardaLog(ex.Message);
                lock (oResultadosEnvioDatos.ListaBalanzasCanceladas) oResultadosEnvioDatos.ListaBalanzasCanceladas.Add((Balanza)oBalanza);
            }
            catch (AbrirConexionException abex)
            {
                // Once the counter has reached REINTENTOS_INICIALIZACION the failure is final, and
                // the scale goes on both the no-connection and the error list. The dispatcher sums
                // errors, not no-connection, so it is counted once. With a limit of 2, failures at
                // counts 0 and 1 are retried and a failure at count 2 is final, three attempts in
                // all. If neither branch applies, nothing is recorded here and the finally block
                // queues a retry.
                if (oHashEstados[cClave] != null && Convert.ToInt32(oHashEstados[cClave]) >= REINTENTOS_INICIALIZACION)
                {
                    lock (oResultadosEnvioDatos.ListaBalanzasSinConexion) oResultadosEnvioDatos.ListaBalanzasSinConexion.Add((Balanza)oBalanza);
                    lock (oResultadosEnvioDatos.ListaBalanzasErrones) oResultadosEnvioDatos.ListaBalanzasErrones.Add((Balanza)oBalanza);
                }
                else if (bPararEnvioDatos)
                {
                    lock (oResultadosEnvioDatos.ListaBalanzasCanceladas) oResultadosEnvioDatos.ListaBalanzasCanceladas.Add((Balanza)oBalanza);
                    bCancelado = true;
                }

                // Logged for every connection failure, whether final or about to be retried.
                oLogTmp.GuardaLog("Error enviando datos a " + ((Balanza)oBalanza).NombreBalanzaMaestra);
                oLogTmp.GuardaLog("Error: " + abex.Message, abex.StackTrace);
                oLogTmp.GuardaLog("Se ha finalizado de enviar datos " + ((Balanza)oBalanza).NombreBalanzaMaestra);
            }
            catch (Exception e)
            {
                // Same rule as for connection failures, but a final generic error goes only to the
                // error list.
                if (oHashEstados[cClave] != null && Convert.ToInt32(oHashEstados[cClave]) >= REINTENTOS_INICIALIZACION)
                {
                    lock (oResultadosEnvioDatos.ListaBalanzasErrones) oResultadosEnvioDatos.ListaBalanzasErrones.Add((Balanza)oBalanza);
                }
                else if (bPararEnvioDatos)
                {
                    lock (oResultadosEnvioDatos.ListaBalanzasCanceladas) oResultadosEnvioDatos.ListaBalanzasCanceladas.Add((Balanza)oBalanza);
                    bCancelado = true;
                }
                oLogTmp.GuardaLog("Error enviando datos a " + ((Balanza)oBalanza).NombreBalanzaMaestra);
                oLogTmp.GuardaLog("Error: " + e.Message, e.StackTrace);
                oLogTmp.GuardaLog("Se ha finalizado de enviar datos " + ((Balanza)oBalanza).NombreBalanzaMaestra);
            }
            finally
            {
                oLogTmp.CerrarLog();
                // A final outcome (success, cancel or retries used up) sends -1 to listeners,
                // counts the scale as finished and releases its thread slot. Otherwise only the
                // slot is released, and the scale is appended to the retry list, which the
                // dispatcher reads by index to start it again.
                if (bOK || bCancelado || (oHashEstados[cClave] != null && Convert.ToInt32(oHashEstados[cClave]) >= REINTENTOS_INICIALIZACION))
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

        private static int ContarBalanzas(List<Balanza> lista)
        {
            lock (lista) return lista.Count;
        }

        /// <summary>
        /// Método para envíar datos a una lista de balanzas
        /// </summary>
        /// <param name="lstBalanzas">Balanzas a las que se va a enviar los datos</param>
        private void EnvioDatos(List<Balanza> lstBalanzas, Tablas oTabla_, System.Data.DataRow[] drDatos, bool bOffline_)
        {
            // A new run log is created when none exists yet, and always under DFS.
            if (oLog == null || DatosComunes.DFS)
            {
                oLog = new LogApp(PATH_LOG_ENVIO_DATOS);
                oLog.BorraLogsDiasAnteriores();
            }
            bool bArrancado = false;
			try
			{
	            // A run starts only from PARADO. An empty list skips the threads and the email but
	            // still raises the finished event.
	            if (oResultadosEnvioDatos.Estado == Estado.PARADO)
	            {
	                if (lstBalanzas.Count > 0)
	                {
	                    oResultadosEnvioDatos.Estado = Estado.ARRANCADO;
	                    bArrancado = true;

	                    oLog.GuardaLog("INICIO ENVIO DATOS");

	                    // Kept in fields because EnviarDatosBalanza receives only the scale as its
	                    // thread argument and reads the rest from here.
	                    oTabla = oTabla_;
	                    bEnvioDatosOffline = bOffline_;

	                    // Fresh lists each run, so the results passed to the email and to the
	                    // finished event cover this run only.
	                    oResultadosEnvioDatos.ListaBalanzasErrones = new List<Balanza>();
	                    oResultadosEnvioDatos.ListaBalanzasSinConexion = new List<Balanza>();
	                    oResultadosEnvioDatos.ListaBalanzasCorrectos = new List<Balanza>();
	                    oResultadosEnvioDatos.ListaBalanzasCanceladas = new List<Balanza>();
	                    oResultadosEnvioDatos.ListaBalanzasAReintentar = new List<Balanza>();
	                    lstEnvioDatos = new List<Inicializacion>();

	                    this.drDatos = drDatos;

	                    Mensaje = "11";

	                    // Runs once, synchronously, over the whole list before any worker starts.
	                    // If it throws, the loop, email and finished event are skipped, and the
	                    // finally block still resets the state.
	                    ComunicacionesL.Inicializacion.GenerarRegistrosEnvioDatos(lstBalanzas, oTabla_, drDatos, oLog, bOffline_);

	                    Mensaje = "12";

	                    // The free slot count caps concurrent workers at NUMBER_THREADS; each
	                    // worker gives its slot back in its finally block.
	                    iNumHilosLibresEnvioDatos = ConfiguracionApp.NUMBER_THREADS;
	                    iNumBalanzasFinalizadasEnvioDatos = 0;

	                    int i = 0;
	                    int iReintentos = 0;

	                    // Asks Windows for a 10 ms timer resolution so the Sleep(10) polls below
	                    // wake close to 10 ms; it is paired with timeEndPeriod(10) after the loop.
	                    timeBeginPeriod(10);
	                    // Ends when every scale is counted finished, or when the cancelled,
	                    // correct and error lists together reach the list size. Example: 3 scales
	                    // with 2 slots start A and B. If A fails and is queued, the next free slot
	                    // goes to C first, because new scales come before retries, and then A runs
	                    // again.
	                    while (iNumBalanzasFinalizadasEnvioDatos < lstBalanzas.Count &&
	                        oResultadosEnvioDatos.ListaBalanzasCanceladas.Count + oResultadosEnvioDatos.ListaBalanzasCorrectos.Count + oResultadosEnvioDatos.ListaBalanzasErrones.Count < lstBalanzas.Count)
	                    {
	                        if (iNumHilosLibresEnvioDatos > 0)
	                        {
	                            if (i < lstBalanzas.Count)
	                            {
	                                // After a stop request, scales not yet started are marked
	                                // cancelled here without a thread.
	                                if (bPararEnvioDatos == false)
	                                {
	                                    Interlocked.Decrement(ref iNumHilosLibresEnvioDatos);
	                                    oLog.GuardaLog("Se va a realizar el envio de datos de " + lstBalanzas[i].NombreBalanzaMaestra);

	                                    Thread oThread = new Thread(this.EnviarDatosBalanza);
	                                    // Threads in .NET Framework 4.0 do not inherit the
	                                    // creator's culture, so it is copied to keep
	                                    // culture-dependent text consistent with the caller.
	                                    oThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
	                                    oThread.Start(lstBalanzas[i]);
	                                }
	                                else
	                                {
	                                    lock (oResultadosEnvioDatos.ListaBalanzasCanceladas)
	                                        oResultadosEnvioDatos.ListaBalanzasCanceladas.Add(lstBalanzas[i]);
	                                    // Counted as finished so the loop can still end when
	                                    // everything left is cancelled.
	                                    Interlocked.Increment(ref iNumBalanzasFinalizadasEnvioDatos);
	                                }

	                                i++;
	                            }
	                            else if (iReintentos < ContarBalanzas(oResultadosEnvioDatos.ListaBalanzasAReintentar))
	                            {
	                                Balanza oReintento;
	                                lock (oResultadosEnvioDatos.ListaBalanzasAReintentar) oReintento = oResultadosEnvioDatos.ListaBalanzasAReintentar[iReintentos];
	                                // iReintentos walks the retry list in order. A scale that
	                                // fails again is appended anew, so each entry is started at
	                                // most once.
	                                if (bPararEnvioDatos == false)
	                                {
	                                    Interlocked.Decrement(ref iNumHilosLibresEnvioDatos);

	                                    oLog.GuardaLog("Se va a realizar el envio de datos de " + oReintento.NombreBalanzaMaestra);

	                                    Thread oThread = new Thread(this.EnviarDatosBalanza);
	                                    oThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
	                                    oThread.Start(oReintento);
	                                }
	                                else
	                                {
	                                    lock (oResultadosEnvioDatos.ListaBalanzasCanceladas)
	                                        oResultadosEnvioDatos.ListaBalanzasCanceladas.Add(oReintento);
	                                    Interlocked.Increment(ref iNumBalanzasFinalizadasEnvioDatos);
	                                }

	                                iReintentos++;
	                            }
	                            else
	                            {
	                                // Nothing to start until a worker queues a retry or finishes.
	                                Thread.Sleep(10);
	                            }
	                        }
	                        else
	                        {
	                            // All slots are busy; poll again after 10 ms.
	                            Thread.Sleep(10);
	                        }
	                    }

	                    timeEndPeriod(10);

	                    try
	                    {
	                            oLog.GuardaLog("Inicio envío emails");
	                            // Email failures are only logged, so the finished event is still
	                            // raised.
	                            Avisos.EnviarEmailResultados(bEsIntegracion, hayErrorProcesarIntegracion, Avisos.TipoResultado.ENVIODATOS, oResultadosEnvioDatos.ListaBalanzasErrones, oResultadosEnvioDatos.ListaBalanzasSinConexion, oResultadosEnvioDatos.ListaBalanzasCanceladas, oResultadosEnvioDatos.ListaBalanzasCorrectos);
	                    }
	                    catch (Exception exAvisos)
	                    {
	                        oLog.GuardaLog("Error enviando emails: " + exAvisos.Message, exAvisos.StackTrace);
	                    }
	                    finally
	                    {
	                        oLog.GuardaLog("Fin envío emails");
	                    }
	                }

	                // Raised with the results whether or not any scale was processed.
	                if (EnvioDatosFinalizado != null)
	                {
	                    EnvioDatosFinalizado(oResultadosEnvioDatos, new EventArgs());
	                }

	                InicializarResultados();
	            }
			}
			finally
			{		
            	oLog.GuardaLog("FIN ENVIO DATOS");
            
				// A run started by this call returns the state to PARADO on every exit, including
				// after an exception, so a later call can start a new run.
				if (bArrancado)
					oResultadosEnvioDatos.Estado = Comunicador.Estado.PARADO;
			}

        }


        #endregion
        #region Recogida de datos

        /// <summary>
        /// Método para recoger los datos de una lista de balanzas
        /// </summary>
        /// <param name="lstBalanzas">Balanzas de las que se recogerán los datos</param>
        private void RecogidaDatos(List<Balanza> lstBalanzas, Campo campo_, TipoPeticion tipo_, int elemento)
        {
            // Same log rule as EnvioDatos, using the collection log folder.
            if (oLog == null || DatosComunes.DFS)
            {
                oLog = new LogApp(PATH_LOG_RECOGIDA_DATOS);
                oLog.BorraLogsDiasAnteriores();
            }
            bool bArrancado = false;
            try
            {

                if (oResultadosRecogidaDatos.Estado == Estado.PARADO)
                {
                    // Kept in fields rather than passed to the threads, which receive only the scale.
                    campo = campo_;
                    tipo = tipo_;
                    idElemento = elemento;

                    if (lstBalanzas.Count > 0)
                    {
                        oResultadosRecogidaDatos.Estado = Estado.ARRANCADO;
                        bArrancado = true;

                        oLog.GuardaLog("INICIO RECOGIDA DE DATOS");

                        oResultadosRecogidaDatos.ListaBalanzasCorrectos = new List<Balanza>();
                        oResultadosRecogidaDatos.ListaBalanzasErrones = new List<Balanza>();
                        oResultadosRecogidaDatos.ListaBalanzasSinConexion = new List<Balanza>();
                        oResultadosRecogidaDatos.ListaBalanzasCanceladas = new List<Balanza>();
                        oResultadosRecogidaDatos.ListaBalanzasAReintentar = new List<Balanza>();

                        lstRecogidaDatos = new List<FinDeDia>();

                        iNumHilosLibresRecogidaDatos = ConfiguracionApp.NUMBER_THREADS;
                        iNumBalanzasFinalizadasRecogidaDatos = 0;

                        int i = 0;
                        int iReintentos = 0;

                        timeBeginPeriod(10);
                        // Same slot, polling and retry scheme as EnvioDatos: new scales first,
                        // then the retry list by index, until all are counted finished or the
                        // outcome lists cover the list size.
                        while (iNumBalanzasFinalizadasRecogidaDatos < lstBalanzas.Count &&
                            oResultadosRecogidaDatos.ListaBalanzasCanceladas.Count + oResultadosRecogidaDatos.ListaBalanzasCorrectos.Count + oResultadosRecogidaDatos.ListaBalanzasErrones.Count < lstBalanzas.Count)
                        {
                            if (iNumHilosLibresRecogidaDatos > 0)
                            {
                                if (i < lstBalanzas.Count)
                                {
                                    if (bPararRecogidaDatos == false)
                                    {
                                        Interlocked.Decrement(ref iNumHilosLibresRecogidaDatos);
                                        oLog.GuardaLog("Se van a recoger los datos de " + lstBalanzas[i].NombreBalanzaMaestra + " (" + lstBalanzas[i].IdEmpresa + "-" + lstBalanzas[i].IdTienda + "-" + lstBalanzas[i].IdBalanzaMaestra + ")");

                                        // Only SERIE_H and D900 scales are collected, each on a
                                        // RecogerDatosBalanza500 thread. Any other type is counted
                                        // finished at once and appears in no result list, so for
                                        // those scales only the finished counter can end the loop.
                                        if (lstBalanzas[i].TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H || lstBalanzas[i].TipoBalanza == Balanza.TIPO_BALANZA.D900)
                                        {
                                            Thread oThread = new Thread(this.RecogerDatosBalanza500);
                                            oThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
                                            oThread.Start(lstBalanzas[i]);
                                        }
                                        else
                                        {
                                            Interlocked.Increment(ref iNumBalanzasFinalizadasRecogidaDatos);
                                            Interlocked.Increment(ref iNumHilosLibresRecogidaDatos);
                                            oLog.GuardaLog("Se ha finalizado de recoger los datos de " + lstBalanzas[i].NombreBalanzaMaestra + " (" + lstBalanzas[i].IdEmpresa + "-" + lstBalanzas[i].IdTienda + "-" + lstBalanzas[i].IdBalanzaMaestra + ")");
                                        }
                                    }
                                    else
                                    {
                                        lock (oResultadosRecogidaDatos.ListaBalanzasCanceladas)
                                            oResultadosRecogidaDatos.ListaBalanzasCanceladas.Add(lstBalanzas[i]);
                                        // Counted as finished so the loop ends once every
                                        // remaining scale is cancelled.
                                        Interlocked.Increment(ref iNumBalanzasFinalizadasRecogidaDatos);
                                    }

                                    i++;
                                }
                                else if (iReintentos < ContarBalanzas(oResultadosRecogidaDatos.ListaBalanzasAReintentar))
                                {
                                    Balanza oReintento;
                                    lock (oResultadosRecogidaDatos.ListaBalanzasAReintentar) oReintento = oResultadosRecogidaDatos.ListaBalanzasAReintentar[iReintentos];
                                    if (bPararRecogidaDatos == false)
                                    {
                                        Interlocked.Decrement(ref iNumHilosLibresRecogidaDatos);

                                        oLog.GuardaLog("Se van a recoger las ventas de " + oReintento.NombreBalanzaMaestra + " (" + oReintento.IdEmpresa + "-" + oReintento.IdTienda + "-" + oReintento.IdBalanzaMaestra + ")");

                                        // Retries are started only for the same two scale types.
                                        if (oReintento.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H || oReintento.TipoBalanza == Balanza.TIPO_BALANZA.D900)
                                        {
                                            Thread oThread = new Thread(this.RecogerDatosBalanza500);
                                            oThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
                                            oThread.Start(oReintento);
                                        }
                                    }
                                    else
                                    {
                                        lock (oResultadosRecogidaDatos.ListaBalanzasCanceladas)
                                            oResultadosRecogidaDatos.ListaBalanzasCanceladas.Add(oReintento);
                                        // A queued retry that is cancelled still counts towards
                                        // the finished total.
                                        Interlocked.Increment(ref iNumBalanzasFinalizadasRecogidaDatos);
                                    }

                                    iReintentos++;
                                }
                                else
                                {
                                    Thread.Sleep(10);
                                }
                            }
                            else
                            {
                                Thread.Sleep(10);
                            }
                        }
                        timeEndPeriod(10);
                        try
                        {
                            oLog.GuardaLog("Inicio envío emails");
                            // Email failures are only logged, so GetDataFinalized is still raised.
                            Avisos.EnviarEmailResultados(bEsIntegracion, hayErrorProcesarIntegracion, Avisos.TipoResultado.RECOGIDADATOS, oResultadosRecogidaDatos.ListaBalanzasErrones, oResultadosRecogidaDatos.ListaBalanzasSinConexion, oResultadosRecogidaDatos.ListaBalanzasCanceladas, oResultadosRecogidaDatos.ListaBalanzasCorrectos);
                        }
                        catch (Exception exAvisos)
                        {
                            oLog.GuardaLog("Error enviando emails: " + exAvisos.Message, exAvisos.StackTrace);
                        }
                        finally
                        {
                            oLog.GuardaLog("Fin envío emails");
                        }
                    }

                    // Raised even when the list was empty. A call made while a run is in progress
                    // only logs that and raises nothing.
                    if (GetDataFinalized != null)
                    {
                        GetDataFinalized(oResultadosRecogidaDatos, new EventArgs());
                    }

                    InicializarResultados();
                }
                else
                {
                    oLog.GuardaLog("Recogida datos ya arrancado");
                }
            }
            finally
            {
                oLog.GuardaLog("FIN RECOGIDA DE DATOS");
                // A run started by this call returns the state to PARADO on every exit, including after an exception.
                if (bArrancado)
                oResultadosRecogidaDatos.Estado = Comunicador.Estado.PARADO;                
            }

        }

        #endregion

        #endregion
    }
}
