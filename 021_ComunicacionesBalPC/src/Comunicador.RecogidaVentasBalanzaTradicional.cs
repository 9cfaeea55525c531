/*
 * Collects the day's sales from one traditional scale on a worker thread. It bumps the scale's
 * attempt count in the shared oHashEstados table, reports it through EstadoCambiado, builds a
 * per-scale log and runs a FinDeDia collector that it registers in lstRecogidaVentas. The outcome
 * sorts the scale into the shared result lists for done, failed, unreachable or cancelled scales,
 * locking each list before changing it. The finally block decides whether the scale is finished.
 * If it is, the block frees a thread slot and then hands the scale to the sniffer or starts its
 * start-of-day or initialization request. If not, it requeues the scale in
 * ListaBalanzasAComunicar, and it ends by setting the scale's state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Timers;
using MySql.Data.MySqlClient;
using FuncionesCom;
using ComunicacionesBalPC.ComunicacionesL;
using ComunicacionesBalPC.Excepciones;

namespace ComunicacionesBalPC
{
	public partial class Comunicador
	{
		#region RecogidaVentas
		/// <summary>
		/// The argument is cast to Balanza at every use. The first cast runs before the try block,
		/// so an argument of another type throws without any logging or list update.
		/// </summary>
		private void RecogerVentasBalanzaTradicional(object oBalanza)
		{
			// Both flags are read in finally. bPararYEmpezar marks the scale as finished without
			// success, so finally counts it as done but skips the follow-up requests.
			bool bCorrecto = false;
			bool bPararYEmpezar = false;

			ActualizarEstadoBalanza((Balanza)oBalanza, EstadoBalanza.RECIBIENDO);

			// This stays NINGUNA unless the collector returns normally, and finally acts only on
			// COMIENZO_DIA or INICIALIZACION.
			Operacion oPeticion = Operacion.NINGUNA;

			// The status key is company, store and master scale, then the numeric value of
			// RECOGIDA_VENTAS. For example, IdEmpresa 1, IdTienda 5 and IdBalanzaMaestra 3 give
			// "1-5-3-" followed by that number.
			string strNombreHashEstado = ((Balanza)oBalanza).IdEmpresa + "-" + ((Balanza)oBalanza).IdTienda + "-"
				+ ((Balanza)oBalanza).IdBalanzaMaestra + "-" + Convert.ToString(Convert.ToInt32(Operacion.RECOGIDA_VENTAS));

			LogApp oLogAppRecogidaVentas;

			string strLogRecogidaVentas;
			// DFS picks how logs are named. With DFS, the name uses the logical address, scale
			// name, IP and store. Otherwise it uses the name plus (company-store-master).
			// strLogRecogidaVentas is the path of the dated commL log passed to FinDeDia.
			if (DatosComunes.DFS)
			{
				oLogAppRecogidaVentas = new LogApp(PATH_LOG_RECOGIDA_VENTAS, ((Balanza)oBalanza).DireccionLogica + "_" + ((Balanza)oBalanza).NombreBalanzaMaestra + "_" + ((Balanza)oBalanza).DirIPBalanza + "_" + ((Balanza)oBalanza).IdTienda, "yyyyMMdd");
				strLogRecogidaVentas = Application.StartupPath + @"\" + PATH_LOG_RECOGIDA_VENTAS + @"\" + DateTime.Now.ToString("yyyyMMdd") + "_" + ((Balanza)oBalanza).DireccionLogica + "_" + ((Balanza)oBalanza).NombreBalanzaMaestra + "_" + ((Balanza)oBalanza).DirIPBalanza + "_" + ((Balanza)oBalanza).IdTienda + "_commL.log";
			}
			else
			{
				oLogAppRecogidaVentas = new LogApp(PATH_LOG_RECOGIDA_VENTAS, ((Balanza)oBalanza).NombreBalanzaMaestra + "(" + ((Balanza)oBalanza).IdEmpresa + "-" + ((Balanza)oBalanza).IdTienda + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + ")");
				strLogRecogidaVentas = Application.StartupPath + @"\" + PATH_LOG_RECOGIDA_VENTAS + @"\" + DateTime.Now.ToString("yyyyMMdd") + "_" + ((Balanza)oBalanza).NombreBalanzaMaestra + "(" + ((Balanza)oBalanza).IdEmpresa + "-" + ((Balanza)oBalanza).IdTienda + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + ")_commL.log";
			}
			// This runs before any entry is written for this attempt.
			oLogAppRecogidaVentas.BorraLogsDiasAnteriores();

			FinDeDia oFinDeDia;
			int iLineasTicket, iLineasFin;
			bool bCerrarLog;
			try
			{
				#region ACTUALIZAMOS LA CANTIDAD DE VECES QUE SE HA INTENTADO LA RECOGIDA DE VENTAS A LA BALANZA
				// On the first call the key is missing, so 0 is stored and reported. Each later
				// call adds one, so the third call stores and reports 2.
				if (oHashEstados[strNombreHashEstado] == null)
				{
					if (EstadoCambiado != null)
					{
						EstadoCambiado(Operacion.RECOGIDA_VENTAS, ((Balanza)oBalanza).IdEmpresa, ((Balanza)oBalanza).IdTienda, ((Balanza)oBalanza).IdBalanzaMaestra, 0);
					}
					oHashEstados.Add(strNombreHashEstado, 0);
				}
				else
				{
					int iIntentosBalanzaMaestra = Convert.ToInt32(oHashEstados[strNombreHashEstado]);
					iIntentosBalanzaMaestra++;
					if (EstadoCambiado != null)
					{
						EstadoCambiado(Operacion.RECOGIDA_VENTAS, ((Balanza)oBalanza).IdEmpresa, ((Balanza)oBalanza).IdTienda, ((Balanza)oBalanza).IdBalanzaMaestra, iIntentosBalanzaMaestra);
					}
					oHashEstados[strNombreHashEstado] = iIntentosBalanzaMaestra;
				}
				#endregion

				// Both event handlers are attached before the collector is published in
				// lstRecogidaVentas. That list is shared across threads, hence the lock.
				oFinDeDia = new FinDeDia(this, oLogAppRecogidaVentas, strLogRecogidaVentas, false, bRecogidaVentasContinua, bPararConTimer);
				oFinDeDia.TicketCompletado += new FinDeDia.TicketCompletadoEventHandler(oFinDeDia_TicketCompletado);
				oFinDeDia.NewFinDia += new FinDeDia.NewFinDiaEventHandler(event_NewTicketNewEndDay);
				lock (lstRecogidaVentas)
				{
					lstRecogidaVentas.Add(oFinDeDia);
				}

				iLineasTicket = 0;
				iLineasFin = 0;
				bCerrarLog = false;
				// bCerrarLog is set only on a retry outside continuous mode. With a count of 0 it
				// stays false; with a count of 1 or more it becomes true.
				if (Convert.ToInt32(oHashEstados[strNombreHashEstado]) > 0 && !bRecogidaVentasContinua)
				{
					bCerrarLog = true;
				}
				// The line counters are filled by ref. The boolean result alone chooses the
				// success or failure branch below.
				bCorrecto = oFinDeDia.RecogerVentasBalanza((Balanza)oBalanza, ref iLineasTicket, ref iLineasFin, true, bCerrarLog);

				oPeticion = oFinDeDia.Peticion;

				if (bCorrecto)
				{
					oLogAppRecogidaVentas.GuardaLog("Recogida de ventas correcta de " + ((Balanza)oBalanza).NombreBalanzaMaestra + " (" + ((Balanza)oBalanza).IdEmpresa + "-" + ((Balanza)oBalanza).IdTienda + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + ")");
					oLogAppRecogidaVentas.CerrarLog();
					lock (oResultadosRecogidaVentas.ListaBalanzasCorrectos)
					{
						oResultadosRecogidaVentas.ListaBalanzasCorrectos.Add((Balanza)oBalanza);
					}
				}
				else
				{
					// If the failed count is at or above REINTENTOS_FIN_DIA, the scale is listed
					// as failed. Otherwise a pending stop lists it as cancelled. Otherwise it goes
					// in no list and finally requeues it. With a limit of 3, a count of 3 or more
					// on this failure lists the scale as failed.
					oLogAppRecogidaVentas.GuardaLog("Recogida de ventas incorrecta de " + ((Balanza)oBalanza).NombreBalanzaMaestra + " (" + ((Balanza)oBalanza).IdEmpresa + "-" + ((Balanza)oBalanza).IdTienda + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + ")");
					oLogAppRecogidaVentas.CerrarLog();
					//Si el numero de veces que se ha mandado la peticion a la balanza es mayor que el parametro que hemos leido, lo metemos en la lista de errones.
					if (oHashEstados[strNombreHashEstado] != null && Convert.ToInt32(oHashEstados[strNombreHashEstado]) >= REINTENTOS_FIN_DIA)
					{
						lock (oResultadosRecogidaVentas.ListaBalanzasErrones)
						{
							oResultadosRecogidaVentas.ListaBalanzasErrones.Add((Balanza)oBalanza);
						}
					}
					else if (bPararRecogidaVentas)
					{
						lock (oResultadosRecogidaVentas.ListaBalanzasCanceladas)
						{
							oResultadosRecogidaVentas.ListaBalanzasCanceladas.Add((Balanza)oBalanza);
						}
						bPararYEmpezar = true;
					}
				}
			}
			catch (CancelarException e)
			{
				// A cancellation always counts as finished through bPararYEmpezar, whatever the
				// attempt count. The return still runs finally.
				oLogAppRecogidaVentas.GuardaLog("CANCELADA la recogida de ventas de " + ((Balanza)oBalanza).NombreBalanzaMaestra + " (" + ((Balanza)oBalanza).IdEmpresa + "-" + ((Balanza)oBalanza).IdTienda + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + ")");
				oLogAppRecogidaVentas.GuardaLog(e.Message);
				oLogAppRecogidaVentas.CerrarLog();
				bPararYEmpezar = true;
				lock (oResultadosRecogidaVentas.ListaBalanzasCanceladas)
				{
					oResultadosRecogidaVentas.ListaBalanzasCanceladas.Add((Balanza)oBalanza);
				}
				return;
			}
			catch (FuncionesCom.AbrirConexionException e)
			{
				// In continuous mode, or once the limit is reached, the scale is listed both as
				// failed and as unreachable. It is marked finished only if a stop was also
				// requested in continuous mode; otherwise continuous mode leads finally to hand it
				// back to the sniffer.
				oLogAppRecogidaVentas.GuardaLog("Error recogiendo las ventas de " + ((Balanza)oBalanza).NombreBalanzaMaestra + " (" + ((Balanza)oBalanza).IdEmpresa + "-" + ((Balanza)oBalanza).IdTienda + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + ")");
				oLogAppRecogidaVentas.GuardaLog("Error Function: RecogerVentasBalanzaL --> " + e.Message, e.StackTrace);
				oLogAppRecogidaVentas.GuardaLog("Se ha finalizado de recoger las ventas de " + ((Balanza)oBalanza).NombreBalanzaMaestra);
				oLogAppRecogidaVentas.CerrarLog();
				//si estamos continuamente recogiendo ventas o el numero de veces que se ha mandado la peticion a la balanza
				//es mayor que el parametro que hemos leido, lo metemos en la lista de erroneos.
				if (bRecogidaVentasContinua || (oHashEstados[strNombreHashEstado] != null && Convert.ToInt32(oHashEstados[strNombreHashEstado]) >= REINTENTOS_FIN_DIA))
				{
					lock (oResultadosRecogidaVentas.ListaBalanzasErrones)
					{
						oResultadosRecogidaVentas.ListaBalanzasErrones.Add((Balanza)oBalanza);
					}
					lock (oResultadosRecogidaVentas.ListaBalanzasSinConexion)
					{
						oResultadosRecogidaVentas.ListaBalanzasSinConexion.Add((Balanza)oBalanza);
					}
					if (bRecogidaVentasContinua && bPararRecogidaVentas)
					{
						bPararYEmpezar = true;
					}
				}
				else if (bPararRecogidaVentas)
				{
					lock (oResultadosRecogidaVentas.ListaBalanzasCanceladas)
					{
						oResultadosRecogidaVentas.ListaBalanzasCanceladas.Add((Balanza)oBalanza);
					}
					bPararYEmpezar = true;
				}
				
				return;
			}
			catch (Exception e)
			{
				// This branch follows the same rules as the connection failure, but the scale goes
				// only into the failed list, not the unreachable list.
				oLogAppRecogidaVentas.GuardaLog("Error recogiendo las ventas de " + ((Balanza)oBalanza).NombreBalanzaMaestra + " (" + ((Balanza)oBalanza).IdEmpresa + "-" + ((Balanza)oBalanza).IdTienda + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + ")");
				oLogAppRecogidaVentas.GuardaLog("Error Function: RecogerVentasBalanzaL --> " + e.Message, e.StackTrace);
				oLogAppRecogidaVentas.GuardaLog("Se ha finalizado de recoger las ventas de " + ((Balanza)oBalanza).NombreBalanzaMaestra + " (" + ((Balanza)oBalanza).IdEmpresa + "-" + ((Balanza)oBalanza).IdTienda + "-" + ((Balanza)oBalanza).IdBalanzaMaestra + ")");
				oLogAppRecogidaVentas.CerrarLog();
				//si estamos continuamente recogiendo ventas o el numero de veces que se ha mandado la peticion a la balanza
				//es mayor que el parametro que hemos leido, lo metemos en la lista de erroneos.
				if (bRecogidaVentasContinua || (oHashEstados[strNombreHashEstado] != null && Convert.ToInt32(oHashEstados[strNombreHashEstado]) >= REINTENTOS_FIN_DIA))
				{
					lock (oResultadosRecogidaVentas.ListaBalanzasErrones)
					{
						oResultadosRecogidaVentas.ListaBalanzasErrones.Add((Balanza)oBalanza);
					}
					if (bRecogidaVentasContinua && bPararRecogidaVentas)
					{
						bPararYEmpezar = true;
					}
				}
				else if (bPararRecogidaVentas)
				{
					lock (oResultadosRecogidaVentas.ListaBalanzasCanceladas)
					{
						oResultadosRecogidaVentas.ListaBalanzasCanceladas.Add((Balanza)oBalanza);
					}
					bPararYEmpezar = true;
				}
				
				return;
			}
			finally
			{
				/*Terminado la petición a una balanza, la eliminamos de las listas para saber a cuales aun se tiene que mandar peticeon*/
				if (bCorrecto || bPararYEmpezar || (oHashEstados[strNombreHashEstado] != null && Convert.ToInt32(oHashEstados[strNombreHashEstado]) >= REINTENTOS_FIN_DIA))
				{
					// A scale is finished when collection succeeded, a stop or cancel set
					// bPararYEmpezar, or its count reached REINTENTOS_FIN_DIA. A count of -1 tells
					// listeners it is finished.
					if (EstadoCambiado != null)
					{
						EstadoCambiado(Operacion.RECOGIDA_VENTAS, ((Balanza)oBalanza).IdEmpresa, ((Balanza)oBalanza).IdTienda, ((Balanza)oBalanza).IdBalanzaMaestra, -1);
					}
					// Each finished scale adds one to the finished count and frees one worker
					// slot.
					System.Threading.Interlocked.Increment(ref iNumBalanzasFinalizadasRecogidaVentas);
					System.Threading.Interlocked.Increment(ref iNumHilosLibresRecogidaVentas);
					
					/*cuando terminamos una balanza, empezamos con ella la petición de comiezo de dia o inicializacion, ya que 
					 * estas solo consisten en mandar una linea, no merece la pena dedicarles un hilo entero*/
					if (!bPararRecogidaVentas && !bPararYEmpezar)
					{
						// This step runs only in continuous mode while the results are ARRANCADO.
						// It reports -2 and passes the scale to the sniffer for monitoring.
						if (bRecogidaVentasContinua && oResultadosRecogidaVentas.Estado == Estado.ARRANCADO)
						{
							if (EstadoCambiado != null)
							{
								EstadoCambiado(Operacion.RECOGIDA_VENTAS, ((Balanza)oBalanza).IdEmpresa, ((Balanza)oBalanza).IdTienda, ((Balanza)oBalanza).IdBalanzaMaestra, -2);
							}
							sniffer.AniadirBalanza((Balanza)oBalanza);
						}
						// The follow-up comes from the collector's Peticion. It runs on this
						// thread instead of getting a thread of its own.
						if (oPeticion == Operacion.COMIENZO_DIA)
						{
							GestionarPeticionComienzoDia((Balanza)oBalanza);
						}
						else if (oPeticion == Operacion.INICIALIZACION)
						{
							GestionarPeticionInicializacion((Balanza)oBalanza);
						}
					}
				}
				else if (bRecogidaVentasContinua)
				{
					// An unfinished scale in continuous mode frees its slot and goes back to the
					// sniffer without being counted as finished.
					System.Threading.Interlocked.Increment(ref iNumHilosLibresRecogidaVentas);
					sniffer.AniadirBalanza((Balanza)oBalanza);
				}
				else
				{
					// For a retry, the scale is cleared from the unreachable and failed lists so a
					// later attempt can sort it again. Clearing it from the failed list also takes
					// one off the finished count. It is then queued in ListaBalanzasAComunicar.
					if (oResultadosRecogidaVentas.ListaBalanzasSinConexion.Contains((Balanza)oBalanza))
					{
						lock (oResultadosRecogidaVentas.ListaBalanzasSinConexion)
						{
							oResultadosRecogidaVentas.ListaBalanzasSinConexion.Remove((Balanza)oBalanza);
						}
					}
					if (oResultadosRecogidaVentas.ListaBalanzasErrones.Contains((Balanza)oBalanza))
					{
						lock (oResultadosRecogidaVentas.ListaBalanzasErrones)
						{
							oResultadosRecogidaVentas.ListaBalanzasErrones.Remove((Balanza)oBalanza);
							System.Threading.Interlocked.Decrement(ref iNumBalanzasFinalizadasRecogidaVentas);
						}
					}
					lock (oResultadosRecogidaVentas.ListaBalanzasAComunicar)
					{
						oResultadosRecogidaVentas.ListaBalanzasAComunicar.Add((Balanza)oBalanza);
					}
				}
				// Only a successful collection leaves the scale PARADA. Failure, cancellation or
				// an exception leaves it SINCONEXION.
				if (bCorrecto)
				{
					ActualizarEstadoBalanza((Balanza)oBalanza, EstadoBalanza.PARADA);
				}
				else
				{
					ActualizarEstadoBalanza((Balanza)oBalanza, EstadoBalanza.SINCONEXION);
				}
			}
		}
		#endregion
	}
}
