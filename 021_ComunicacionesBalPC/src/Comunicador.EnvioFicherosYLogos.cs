/*
 * Sends files and logos to weighing scales on worker threads and starts and stops two background
 * update threads. The logo dispatcher reserves a slot from a free-thread counter before starting
 * each worker, and the worker gives the slot back in its finally block. A worker that finishes
 * also raises the finished-scale count; one that has not finished adds its scale to the retry
 * list, which the dispatcher reads after the main list. Attempt counts live in oHashEstados under
 * a company-store-master-operation key. Result lists are shared across threads, so each add takes
 * a lock on that list. The picker and sender threads are stopped by setting a reset event and
 * waiting until the thread ends.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using System.Net.Sockets;
using System.Collections;
using FuncionesCom;
using ComunicacionesBalPC;
using ComunicacionesBalPC.ComunicacionesL;
using ComunicacionesBalPC.ComunicacionesCS1000;
using ComunicacionesBalPC.Excepciones;
using System.Runtime.InteropServices;


namespace ComunicacionesBalPC
{
    /// <summary>
    /// Clase que realizará las comunicaciones (para los calculos).
    /// </summary>
    public partial class Comunicador
    {
		#region MÉTODOS DE ENVIO FICHEROS

		/// <summary>
		/// Takes object so it can be passed to Thread.Start(object). Each call is one attempt for
		/// one scale. It ends with the scale either counted as finished (correct, error,
		/// unreachable or cancelled) or put on the retry list.
		/// </summary>
		void EnviarFicheroBalanza(object oBalanza)
		{
			
			Boolean bOk = false, bCancelado = false;
			// The key is the same on every retry of this scale, so the counter in oHashEstados
			// keeps adding up across attempts.
			String sClave = ((Balanza)oBalanza).IdEmpresa + "-" + ((Balanza)oBalanza).IdTienda + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + "-" + Convert.ToInt32(Operacion.ENVIO_FICHEROS);

			LogApp oLog;
			String sFicheroLog;
			// In DFS mode the log name also holds the logical address and IP, and it rolls over by
			// yyyyMMdd. Otherwise it is the scale name followed by its ids.
			if (DatosComunes.DFS)
			{
				oLog = new LogApp(PATH_LOG_ENVIO_TX, ((Balanza)oBalanza).DireccionLogica + "_" + ((Balanza)oBalanza).NombreBalanzaMaestra + "_" + ((Balanza)oBalanza).DirIPBalanza + "_" + ((Balanza)oBalanza).IdTienda, "yyyyMMdd");
				// sFicheroLog is today's dated path with the suffix _commL.log, and it is given to
				// Inicializacion; the path is rebuilt in the same way as the name given to LogApp.
				sFicheroLog = Application.StartupPath + "\\" + PATH_LOG_ENVIO_TX + "\\" + DateTime.Now.ToString("yyyyMMdd") + "_" + ((Balanza)oBalanza).DireccionLogica + "_" + ((Balanza)oBalanza).NombreBalanzaMaestra + "_" + ((Balanza)oBalanza).DirIPBalanza + "_" + ((Balanza)oBalanza).IdTienda + "_commL.log";
			}
			else
			{
				oLog = new LogApp(PATH_LOG_ENVIO_TX, ((Balanza)oBalanza).NombreBalanzaMaestra + "(" + ((Balanza)oBalanza).IdEmpresa + "-" + ((Balanza)oBalanza).IdTienda + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + ")");
				sFicheroLog = Application.StartupPath + "\\" + PATH_LOG_ENVIO_TX + "\\" + DateTime.Now.ToString("yyyyMMdd") + "_" + ((Balanza)oBalanza).NombreBalanzaMaestra + "(" + ((Balanza)oBalanza).IdEmpresa + "-" + ((Balanza)oBalanza).IdTienda + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + ")" + "_commL.log";
			}

			oLog.BorraLogsDiasAnteriores();

			try
			{
				// The first attempt stores 0 and reports 0. Each later attempt adds one: on the
				// third attempt the stored 1 becomes 2, and 2 is reported through EstadoCambiado.
				if (oHashEstados[sClave] == null)
				{
					if (EstadoCambiado != null)
						EstadoCambiado(Operacion.ENVIO_FICHEROS, ((Balanza)oBalanza).IdEmpresa, ((Balanza)oBalanza).IdTienda, ((Balanza)oBalanza).IdBalanzaMaestra, 0);
					oHashEstados.Add(sClave, 0);
				}
				else
				{
					Int32 iReintentos = Convert.ToInt32(oHashEstados[sClave]);
					iReintentos += 1;
					if (EstadoCambiado != null)
						EstadoCambiado(Operacion.ENVIO_FICHEROS, ((Balanza)oBalanza).IdEmpresa, ((Balanza)oBalanza).IdTienda, ((Balanza)oBalanza).IdBalanzaMaestra, iReintentos);
					oHashEstados[sClave] = iReintentos;
				}

				System.Collections.IEnumerator oEnum;

				// Each attempt gets its own enumerator over the shared lstFicherosEnvio, so
				// threads do not share a cursor.
				oEnum = lstFicherosEnvio.GetEnumerator();
				Inicializacion oBalInicializacion = new Inicializacion(oLog, sFicheroLog, bEnvioFicherosOffline, this);

				// Workers run at the same time, so adding to lstEnvioFicheros is locked.
				lock (lstEnvioFicheros)
				{
					lstEnvioFicheros.Add(oBalInicializacion);
				}

				bOk = oBalInicializacion.EnviarFicherosTX((Balanza)oBalanza, oEnum, bReemplazarGrupo, EnviarPorMaestra);
				if (bOk)
				{
					oLog.GuardaLog("Envio de ficheros correcto de " + ((Balanza)oBalanza).NombreBalanzaMaestra + " (" + ((Balanza)oBalanza).IdEmpresa + "-" + ((Balanza)oBalanza).IdTienda  + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + ")");
					lock (oResultadosEnvioFicheros.ListaBalanzasCorrectos)
					{
						oResultadosEnvioFicheros.ListaBalanzasCorrectos.Add((Balanza)oBalanza);
					}
				}
				else
				{
					oLog.GuardaLog("Envio de ficheros incorrecto de " + ((Balanza)oBalanza).NombreBalanzaMaestra + " (" + ((Balanza)oBalanza).IdEmpresa + "-" + ((Balanza)oBalanza).IdTienda + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + ")");
					// Sorting a failure: once the counter has reached REINTENTOS_INICIALIZACION
					// the scale is an error. Below the limit, a stop request marks it cancelled.
					// Otherwise nothing is added here, and the finally block queues it for retry.
					// With a limit of 3, the fourth attempt (counter 3) is the last.
					if (oHashEstados[sClave] != null && Convert.ToInt32(oHashEstados[sClave]) >= REINTENTOS_INICIALIZACION)
					{
						lock (oResultadosEnvioFicheros.ListaBalanzasErrones)
						{
							oResultadosEnvioFicheros.ListaBalanzasErrones.Add((Balanza)oBalanza);
						}
					}
					else
						if (bPararEnvioFicheros)
						{
							lock (oResultadosEnvioFicheros.ListaBalanzasCanceladas)
							{
								oResultadosEnvioFicheros.ListaBalanzasCanceladas.Add((Balanza)oBalanza);
							}
							bCancelado = true;
						}
				}
			}
			catch (CancelarException ex)
			{
				// A CancelarException always ends the scale as cancelled, whatever the attempt
				// count.
				bCancelado = true;
				oLog.GuardaLog("CANCELADO el envío de ficheros de " + ((Balanza)oBalanza).NombreBalanzaMaestra);
				oLog.GuardaLog(ex.Message);
				lock (oResultadosEnvioFicheros.ListaBalanzasCanceladas)
				{
					oResultadosEnvioFicheros.ListaBalanzasCanceladas.Add((Balanza)oBalanza);
				}
			}
			catch (AbrirConexionException ex)
			{
				// A connection failure at the limit puts the scale in both the unreachable list
				// and the error list, so the error list also contains unreachable scales.
				if (oHashEstados[sClave] != null && Convert.ToInt32(oHashEstados[sClave]) >= REINTENTOS_INICIALIZACION)
				{
					lock (oResultadosEnvioFicheros.ListaBalanzasSinConexion)
					{
						oResultadosEnvioFicheros.ListaBalanzasSinConexion.Add((Balanza)oBalanza);
					}
					lock (oResultadosEnvioFicheros.ListaBalanzasErrones)
					{
						oResultadosEnvioFicheros.ListaBalanzasErrones.Add((Balanza)oBalanza);
					}
				}
				else
					if (bPararEnvioFicheros)
					{
						lock (oResultadosEnvioFicheros.ListaBalanzasCanceladas)
						{
							oResultadosEnvioFicheros.ListaBalanzasCanceladas.Add((Balanza)oBalanza);
						}
						bCancelado = true;
					}
				oLog.GuardaLog("Error enviando ficheros " + ((Balanza)oBalanza).NombreBalanzaMaestra);
				oLog.GuardaLog("Error: " + ex.Message, ex.StackTrace);
				oLog.GuardaLog("Se ha finalizado el envio de ficheros " + ((Balanza)oBalanza).NombreBalanzaMaestra);
			}
			catch (Exception  ex)
			{
				// Any other exception uses the same limit and stop rules but only adds to the
				// error list.
				if (oHashEstados[sClave] != null && Convert.ToInt32(oHashEstados[sClave]) >= REINTENTOS_INICIALIZACION)
				{
					lock (oResultadosEnvioFicheros.ListaBalanzasErrones)
					{
						oResultadosEnvioFicheros.ListaBalanzasErrones.Add((Balanza)oBalanza);
					}
				}
				else
					if (bPararEnvioFicheros)
					{
						lock (oResultadosEnvioFicheros.ListaBalanzasCanceladas)
						{
							oResultadosEnvioFicheros.ListaBalanzasCanceladas.Add((Balanza)oBalanza);
						}
						bCancelado = true;
					}
				oLog.GuardaLog("Error enviando ficheros " + ((Balanza)oBalanza).NombreBalanzaMaestra);
				oLog.GuardaLog("Error: " + ex.Message, ex.StackTrace);
				oLog.GuardaLog("Se ha finalizado el envio de ficheros " + ((Balanza)oBalanza).NombreBalanzaMaestra);
			}
			finally
			{
				// The log is closed before the bookkeeping, on every path.
				oLog.CerrarLog();
				// The scale is finished when it succeeded, was cancelled or reached the limit.
				// Then -1 is reported, the finished count goes up and the slot is freed. Otherwise
				// only the slot is freed and the scale goes to the retry list.
				if (bOk || bCancelado || (oHashEstados[sClave] != null && Convert.ToInt32(oHashEstados[sClave]) >= REINTENTOS_INICIALIZACION))
				{
					if (EstadoCambiado != null)
						EstadoCambiado(Operacion.ENVIO_FICHEROS, ((Balanza)oBalanza).IdEmpresa, ((Balanza)oBalanza).IdTienda, ((Balanza)oBalanza).IdBalanzaMaestra, -1);
					Interlocked.Increment(ref iNumBalanzasFinalizadasEnvioFicheros);
					Interlocked.Increment(ref iNumHilosLibresEnvioFicheros);
				}
				else
				{
					Interlocked.Increment(ref iNumHilosLibresEnvioFicheros);
					lock (oResultadosEnvioFicheros.ListaBalanzasAReintentar)
					{
						oResultadosEnvioFicheros.ListaBalanzasAReintentar.Add((Balanza)oBalanza);
					}
				}
			}
		}

		#endregion

		#region MÉTODOS BD

		#region UPDATES PICKER
		/// <summary>
		/// The picker object is created once and reused. A new thread starts only when none exists
		/// or the last one has ended, so a repeated call does not start a second thread.
		/// </summary>
		private void ArrancarPicker()
		{
			if (cUPicker == null)
			{
				cUPicker = new cUpdatesPicker();
			}
			if (MyThreadUPicker == null || !MyThreadUPicker.IsAlive)
			{

				m_EventThreadStopUPicker.Reset();
				MyThreadUPicker = new Thread(ArrancaUpdatePicker);
				MyThreadUPicker.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
				MyThreadUPicker.Start();
			}
		}

		private void ArrancaUpdatePicker()
		{

			// The event is reset in ArrancarPicker before the thread starts, so a stop signal left
			// over from a previous run cannot end the new loop at once.

			cUPicker.StopEvent = m_EventThreadStopUPicker;
			cUPicker.PickerThread(false);

		}

		private void PararUpdatePicker()
		{
			// Signals stop, then polls IsAlive every 5 ms while pumping Windows messages, so the
			// UI keeps responding. It returns only after the thread has exited.
			m_EventThreadStopUPicker.Set();
			// Espero a que termine el thread
			if (MyThreadUPicker != null)
			{
				if (MyThreadUPicker.IsAlive)
				{
					while (MyThreadUPicker.IsAlive)
					{
						Application.DoEvents();
						System.Threading.Thread.Sleep(5);
					}
				}

			}
			// Clearing the field lets ArrancarPicker start a fresh thread next time.
			MyThreadUPicker = null;
		}
		#endregion

		#region UPDATES SENDER
		private void ArrancarSender()
		{
			if (cUSender == null)
			{

				// The sender gets both thread fields by reference, plus this communicator.
				cUSender = new cUpdatesSender(ref MyThreadUPicker, ref MyThreadUSender, this);
			}
			if (MyThreadUSender == null || !MyThreadUSender.IsAlive)
			{

				m_EventThreadStopUSender.Reset();
				MyThreadUSender = new Thread(ArrancaUpdateSender);
				MyThreadUSender.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
				MyThreadUSender.Start();
			}
		}

		private void ArrancaUpdateSender()
		{

			// Reset in ArrancarSender for the same reason as the picker: a stale stop signal would
			// end the sender loop at once.

			cUSender.StopEvent = m_EventThreadStopUSender;
			cUSender.SenderThread(false);

		}

		private void PararUpdateSender()
		{
			// Stops and waits in the same way as PararUpdatePicker.
			m_EventThreadStopUSender.Set();
			// Espero a que termine el thread
			if (MyThreadUSender != null)
			{
				if (MyThreadUSender.IsAlive)
				{
					while (MyThreadUSender.IsAlive)
					{
						Application.DoEvents();
						System.Threading.Thread.Sleep(5);
					}
				}

			}
			MyThreadUSender = null;
		}
		#endregion


		#endregion

		#region MÉTODOS DE ENVIO DE LOGOS
		/// <summary>
		/// Método que envia los logos a los dependientes
		/// </summary>
		/// <param name="lstBalanzas">Lista de balanas DEPENDIENTES a las que se va a enviar los logos</param>
		/// <param name="logos">Ddataraow con los registros de logos a enviar</param>
		/// <param name="bOffline_">Parámetro que indica si es enviado offline o online</param>
		private void EnvioLogos(List<Balanza> lstBalanzas, DataRow[] logos, Boolean bOffline_)
		{
			// A log is created when none exists. Under DFS a new one is always created.
			if (oLog == null || DatosComunes.DFS)
			{
				oLog = new LogApp(PATH_LOG_ENVIO_DATOS);
				oLog.BorraLogsDiasAnteriores();
			}
			Boolean bIniciado = false;
				
			try
			{
				// The send body runs only when no logo send is in progress.
				if (oResultadosEnvioDatos.Estado == Estado.PARADO)
				{
					if (lstBalanzas.Count > 0)
					{
						oResultadosEnvioDatos.Estado = Estado.ARRANCADO;
						bIniciado = true;
						oLog.GuardaLog("INICIO ENVIO DATOS");
						bEnvioDatosOffline = bOffline_;
						// Each run starts with empty result lists and an empty list of
						// initialisers.
						oResultadosEnvioDatos.ListaBalanzasErrones = new List<Balanza>();
						oResultadosEnvioDatos.ListaBalanzasSinConexion = new List<Balanza>();
						oResultadosEnvioDatos.ListaBalanzasCorrectos = new List<Balanza>();
						oResultadosEnvioDatos.ListaBalanzasCanceladas = new List<Balanza>();
						oResultadosEnvioDatos.ListaBalanzasAReintentar = new List<Balanza>();
						lstEnvioDatos = new List<Inicializacion>();

						Mensaje = "11";

						// Records for the logos are generated for all scales before any worker
						// thread starts.
						ComunicacionesL.Inicializacion.GenerarRegistrosEnvioLogos(lstBalanzas, logos, oLog, bOffline_);

						Mensaje = "12";

						// NUMBER_THREADS limits how many scales are sent at the same time.
						iNumHilosLibresEnvioDatos = ConfiguracionApp.NUMBER_THREADS;

						iNumBalanzasFinalizadasEnvioDatos = 0;

						// One cursor walks the main list and one walks the retry list, which grows
						// while workers re-queue scales.
						Int32 iIndicePrincipal = 0, iIndiceReintento = 0;

						// Raises the system timer resolution so the 10 ms sleeps below are close
						// to 10 ms. It is paired with timeEndPeriod(10) after the loop.
						timeBeginPeriod(10);


						// Ends when the finished count or the terminal lists reach the scale
						// total. Example: with 5 scales, 3 correct, 1 error and 1 cancelled sum to
						// 5, so the loop stops.
						while (iNumBalanzasFinalizadasEnvioDatos < lstBalanzas.Count && oResultadosEnvioDatos.ListaBalanzasCanceladas.Count + oResultadosEnvioDatos.ListaBalanzasCorrectos.Count + oResultadosEnvioDatos.ListaBalanzasErrones.Count < lstBalanzas.Count)
						{
							if (iNumHilosLibresEnvioDatos > 0)
							{
								#region Envio inicial

								if (iIndicePrincipal < lstBalanzas.Count)
								{
									if (!bPararEnvioDatos)
									{
										// The slot is taken before the thread starts; the worker
										// gives it back when it ends.
										Interlocked.Decrement(ref iNumHilosLibresEnvioDatos);
										oLog.GuardaLog("Se va a realizar el envio de datos de " + lstBalanzas[iIndicePrincipal].NombreBalanzaMaestra);
										Thread th = new Thread(EnviarLogosBalanza);
										th.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
										th.Start(lstBalanzas[iIndicePrincipal]);
									}
									else
									{
										// Once a stop is requested, the remaining scales are
										// marked cancelled without a thread and counted as
										// finished, so the loop can still end.
										lock (oResultadosEnvioDatos.ListaBalanzasCanceladas)
										{
											oResultadosEnvioDatos.ListaBalanzasCanceladas.Add(lstBalanzas[iIndicePrincipal]);
										}
										Interlocked.Increment(ref iNumBalanzasFinalizadasEnvioDatos);
									}
									iIndicePrincipal++;

								}

								#endregion
								#region Reintentos

								else if (iIndiceReintento < ContarBalanzas(oResultadosEnvioDatos.ListaBalanzasAReintentar))
								{
									Balanza oReintento;
									lock (oResultadosEnvioDatos.ListaBalanzasAReintentar) oReintento = oResultadosEnvioDatos.ListaBalanzasAReintentar[iIndiceReintento];
									// Retries are sent only after every scale in the main list has
									// been dispatched.
									if (!bPararEnvioDatos)
									{
										Interlocked.Decrement(ref iNumHilosLibresEnvioDatos);
										oLog.GuardaLog("Se va a realizar el envio de datos de " + oReintento.NombreBalanzaMaestra);
										Thread th = new Thread(EnviarLogosBalanza);
										th.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
										th.Start(oReintento);
									}
									else
									{
										lock (oResultadosEnvioDatos.ListaBalanzasCanceladas)
										{
											oResultadosEnvioDatos.ListaBalanzasCanceladas.Add(oReintento);
										}
										Interlocked.Increment(ref iNumBalanzasFinalizadasEnvioDatos);
									}
									iIndiceReintento++;
								}

								#endregion
								#region Pequeña pausa para no consumir toda la CPU
								else
									Thread.Sleep(10);
								#endregion
							}
							else
							{
								//Ya están todos los hilos en marcha. Espero antes de realizar la siguiente comprobación
								Thread.Sleep(10);
							}
						}

						timeEndPeriod(10);
						
						#region Envío de emails
						// A failure while sending e-mail is only logged. The finished event and
						// the reset of results still follow.
						try
						{
							oLog.GuardaLog("Inicio envío emails");
							Avisos.EnviarEmailResultados(bEsIntegracion, hayErrorProcesarIntegracion, Avisos.TipoResultado.ENVIODATOS, oResultadosEnvioDatos.ListaBalanzasErrones, oResultadosEnvioDatos.ListaBalanzasSinConexion, oResultadosEnvioDatos.ListaBalanzasCanceladas, oResultadosEnvioDatos.ListaBalanzasCorrectos);
						}
						catch (Exception ex)
						{
							oLog.GuardaLog("Error enviando emails: " + ex.Message, ex.StackTrace);
						}
						finally
						{
							oLog.GuardaLog("Fin envío emails");
						}
						#endregion
						
						
					}
					// Listeners receive the result object before InicializarResultados runs.
					if (EnvioDatosFinalizado != null)
						EnvioDatosFinalizado(oResultadosEnvioDatos, new EventArgs());
					InicializarResultados();
				}
			}
			finally
			{
				// Sets the state back to PARADO when this call started the send, even after an
				// exception, so the next call can start a send.
				if (bIniciado)
					oResultadosEnvioDatos.Estado = Estado.PARADO;
				oLog.GuardaLog("FIN ENVIO DATOS");
			}
		}

		#endregion
	}
}
