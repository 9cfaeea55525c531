/*
 * Reads unexported tickets, payment lines, end-of-day totals and lot traceability from the sales
 * database, formats each row into an export line, and then marks the exported records in the
 * database. Each query result becomes a DataTable with an added HayError column that starts at 0,
 * and MarcarExportadas marks only the rows whose HayError is still 0, in batched UPDATE statements
 * of up to 500 conditions. Each row passes through FileConfigExport.TratarDatosLineaVenta to
 * become a line of text, and AddLineaFichero then writes or buffers that line. The destination
 * depends on whether PATH_FILE is an FTP URL. File names join a date part with a per-day
 * consecutive number kept in dat_exportacion. BorrarVentasDias runs at most once per calendar day
 * and deletes old sales in a single transaction; all these methods share
 * ConexionExportacionFicheros, ficheroExportacion.lstError, CLIENTE_ACTUAL and the cancellation
 * flags.
 */
#define PANTALLA_INTEGRACION

using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Timers;
using System.Threading;
using System.Windows.Forms;
using CommonClasses;
using GeneralIntegration;

namespace RGI
{
	public partial class FrmMain : System.Windows.Forms.Form
	{	
		/// <summary>
		/// Metodo que obtiene un DataTable de los tickets que estan sin exportar.
		/// </summary>
		/// <returns>Devuelve un DataTable con los tickets sin exportar.</returns>
		private DataTable ObtenerTablaTicketsSinExportar()
		{
			DataTable dtTickets;
			string strQuerySQL;
			
			strQuerySQL = ObtenerSQLTicket();
			// Tables[0] is the only result set. ObtenerSQLTicket joins each header with its lines,
			// so there is one row per ticket line, and a ticket with three lines gives three rows.
			dtTickets = AccesoDatosGenerico.EjecutaQuery(ConexionExportacionFicheros, strQuerySQL).Tables[0];

			// Insertamos la columna de control de errores
			DataColumn dcTabla = new DataColumn("HayError", typeof(int));
			// Because HayError defaults to 0, every row starts as exportable. A row whose HayError
			// is later set to a non-zero value is skipped by MarcarExportadas and stays
			// unexported.
			dcTabla.DefaultValue = 0;
			dtTickets.Columns.Add(dcTabla);
			
			return dtTickets;
		}

		/// <summary>
		/// Metodo que obtiene un DataTable con los fines de dia que estan sin exportar.
		/// </summary>
		/// <returns>Devuelve un DataTable con los fines de dia sin exportar.</returns>
		private DataTable ObtenerTablaFinesDiaSinExportar()
		{
			DataTable dtFinesDia;
			string strQuerySQL;
			
			// Only the ALRERIA client takes the per-article query. Every other client uses
			// ObtenerSQLAcumulado, whose columns depend on Globales.CS_1000.
			if (CLIENTE_ACTUAL == Globales.Cliente.ALRERIA)
			{
				strQuerySQL = ObtenerSQLAcumuladoArticulo();
			}
			else
			{
				strQuerySQL = ObtenerSQLAcumulado();
			}
			
			// With ObtenerSQLAcumulado and CS_1000 false there is one row per article of each end
			// of day, so a single IdFinDeDia can appear on many rows.
			dtFinesDia = AccesoDatosGenerico.EjecutaQuery(ConexionExportacionFicheros, strQuerySQL).Tables[0];

			// Insertamos la columna de control de errores
			DataColumn dcTabla = new DataColumn("HayError", typeof(int));
			dcTabla.DefaultValue = 0;
			dtFinesDia.Columns.Add(dcTabla);
			
			return dtFinesDia;
		}
		
		/// <summary>
		/// Metodo que obtiene un DataTable de los codigos de Articulo que estan sin exportar.
		/// </summary>
		/// <returns>Devuelve un DataTable con los codigos de Articulo sin exportar.</returns>
		private DataTable ObtenerTablaArticulosVentaSinExportar()
		{
			DataTable dtArticulos;
			string strQuerySQL;
			
			strQuerySQL = ObtenerSQLAcumuladoVenta();
			dtArticulos = AccesoDatosGenerico.EjecutaQuery(ConexionExportacionFicheros, strQuerySQL).Tables[0];

			// Insertamos la columna de control de errores
			DataColumn dcTabla = new DataColumn("HayError", typeof(int));
			dcTabla.DefaultValue = 0;
			dtArticulos.Columns.Add(dcTabla);
			
			return dtArticulos;
		}
		
		/// <summary>
		/// Metodo que devuelve el numero de tickets exportados.
		/// </summary>
		/// <param name="dtTickets">DataTable con los tickets.</param>
		/// <returns>Numero de tickets exportados.</returns>
		private int ObtenerNumeroTickets(DataTable dtTickets)
		{
			string[] strColumnasTabla;
			
			strColumnasTabla = new string[] { 
												"IdEmpresa",
												"IdTienda",
												"IdBalanzaMaestra",
												"IdBalanzaEsclava",
												"IdTicket"
											};
			
			// ToTable(true, ...) keeps only distinct combinations of the five key columns, so the
			// result counts tickets, not lines. For example, key rows (1,1,1,1,7), (1,1,1,1,7) and
			// (1,1,1,1,8) give 2. The count goes through DefaultView, so any filter set on the
			// view also applies.
			return dtTickets.DefaultView.ToTable(true, strColumnasTabla).Rows.Count;
		}
		
		/// <summary>
		/// Metodo que devuelve el numero de fines de dia exportados.
		/// </summary>
		/// <param name="dtFinesDia">DataTable con los fines de dia.</param>
		/// <returns>Numero de fines de dia exportados.</returns>
		private int ObtenerNumeroFinesDia(DataTable dtFinesDia)
		{
			string[] strColumnasTabla;
			
			strColumnasTabla = new string[] { 
												"IdEmpresa",
												"IdTienda",
												"IdBalanzaMaestra",
												"IdFinDeDia"
											};
			
			// The end-of-day key has no IdBalanzaEsclava, so rows that differ only in article
			// collapse into one. Five article rows of the same end of day count as 1.
			return dtFinesDia.DefaultView.ToTable(true, strColumnasTabla).Rows.Count;
		}

		/// <summary>
		/// Metodo que obtiene el numero consecutivo de la exportacion, este numero lo guarda en la tabla y si hay que cambiar el dia del fichero entonces lo incrementa
		/// </summary>
		public int ObtenerNumeroConsecutivoExportacion(FileConfigExport dFileExport, string nombreExportacion)
		{
			// Returns 0 when the file-name layout has no NumeroConsecutivo field, or when
			// dat_exportacion has no row for this export name.
			int numeroConsecutivo = 0;

			// The counter is only read and advanced when the file-name layout contains a field
			// named NumeroConsecutivo. After the first such field the inner break leaves the loop,
			// so a second field with the same name is ignored.
			for (int i = 0; i < dFileExport.listFieldsFileName.Length; i++)
			{
				if (dFileExport.listFieldsFileName[i].name.Equals("NumeroConsecutivo"))
				{
					// Backslashes and single quotes are doubled so the name can sit inside a MySQL
					// string literal. A null name is treated as an empty string.
					string nombreExportacionSql = (nombreExportacion ?? string.Empty).Replace("\\", "\\\\").Replace("'", "''");
					string strQuerySQL = "SELECT NumeroConsecutivo, FechaUltimaExportacion from dat_exportacion WHERE NombreExportacion = '" + nombreExportacionSql + "' AND IdEmpresa = 1";

					DataTable dtNumeroConsecutivo = AccesoDatosGenerico.EjecutaQuery(ConexionExportacionFicheros, strQuerySQL).Tables[0];

					if (dtNumeroConsecutivo.Rows.Count > 0)
					{
						// A null or non-numeric stored value leaves numeroConsecutivo at 0.
						int.TryParse(Convert.ToString(dtNumeroConsecutivo.Rows[0]["NumeroConsecutivo"]), out numeroConsecutivo);

						DateTime dtFechaUltimaExportacion = DateTime.MinValue;

						// A null or empty FechaUltimaExportacion leaves the date at MinValue,
						// which the checks below treat as no previous export.
						if (!string.IsNullOrEmpty(Convert.ToString(dtNumeroConsecutivo.Rows[0]["FechaUltimaExportacion"])))
						{
							DateTime.TryParse(Convert.ToString(dtNumeroConsecutivo.Rows[0]["FechaUltimaExportacion"]), out dtFechaUltimaExportacion);
						}

						DateTime dHoy = DateTime.Now;
						// The time of day is dropped; only Year, Month and Day are compared below.
						dHoy = new DateTime(dHoy.Year, dHoy.Month, dHoy.Day, 0, 0, 0);

						if (dtFechaUltimaExportacion != DateTime.MinValue)
						{
							//Si ha cambiado el dia entonces se suma un numero consecutivo
							if (dtFechaUltimaExportacion.Day != dHoy.Day || dtFechaUltimaExportacion.Month != dHoy.Month || dtFechaUltimaExportacion.Year != dHoy.Year)
							{
								// Example: the stored counter is 5 and the last export was
								// yesterday, so 6 is returned and 6 is written with the current
								// date. A second call on the same day then finds today's date and
								// returns 6 unchanged.
								numeroConsecutivo++;
							}
						}

						//Si la fecha de ultima exportacion es la actual, entonces no se toca el NumeroConsecutivo ni la fecha de UltimaExportacion
						if ((dtFechaUltimaExportacion != DateTime.MinValue) &&
							(dtFechaUltimaExportacion.Day == dHoy.Day && dtFechaUltimaExportacion.Month == dHoy.Month && dtFechaUltimaExportacion.Year == dHoy.Year))
						{
							// When the last export was today, this break skips the UPDATE.
							// Repeated calls within one day therefore return the same number
							// without touching the row.
							break;
						}

						// Reached in two cases: when there is no previous date (the counter is
						// kept as read and only the date is set) and when the day has changed (the
						// counter was incremented). Now() takes the date from the MySQL server's
						// clock, while the day comparison above uses the local clock.
						string strSQL = "UPDATE dat_exportacion SET NumeroConsecutivo = " + numeroConsecutivo + ", FechaUltimaExportacion = Now() where NombreExportacion = '" + nombreExportacionSql + "' AND IdEmpresa = 1";
						AccesoDatosGenerico.EjecutaNonQuery(ConexionExportacionFicheros, strSQL);
					}

					break;
				}
			}
			
			return numeroConsecutivo;
		}

		/// <summary>
		/// Exporta una linea de venta al fichero de exportacion.
		/// </summary>
		/// <param name="fila">Linea de la venta</param>
		/// <param name="filaContenido">Datos del ticket al que pertenece la linea</param>
		/// <param name="dFileExport">Configuracion del fichero</param>
		/// <param name="lugar">Parte de la venta que se exporta</param>
		/// <param name="addAhora">Si hay que añadir la linea AHORA o almacenarla en un buffer</param>
		/// <returns>Devuelve true si se ha exportado correctamente la linea</returns>
		private bool ExportaLineaVenta(System.Data.DataRow fila, ContenidoFila filaContenido, FileConfigExport dFileExport, Venta.enuLugar lugar, bool addAhora)
		{
			// The result is true only when both formatting and writing the line succeed.
			bool bResultado = true;

			string strLinea = String.Empty;
			string strPathFichero = String.Empty;

			// Local destinations are built from the tmp_tickets folder under the application's
			// startup path plus exportName. FTP destinations pass PATH_FILE through unchanged. The
			// file name itself travels separately in NombreFicheroExportacion.
			if (!dFileExport.PATH_FILE.StartsWith("ftp://"))
			{
				strPathFichero = Application.StartupPath + "\\tmp_tickets\\" + dFileExport.exportName;
			}
			else
			{
				strPathFichero = dFileExport.PATH_FILE;
			}
			
			// TratarDatosLineaVenta formats the row into strLinea for the given part of the sale
			// (lugar), using the client and the section equivalence table. If it fails, nothing is
			// written and false is returned.
			if (dFileExport.TratarDatosLineaVenta(ficheroExportacion.lstError, lugar, fila, out strLinea, CLIENTE_ACTUAL, dtSeccionesEquivalentes))
			{
				// When addAhora is false, AddLineaFichero may hold the line in a buffer instead of
				// writing it immediately. A write failure turns into a false result here.
				if (!AddLineaFichero(ficheroExportacion.lstError, strLinea, strPathFichero, filaContenido.NombreFicheroExportacion, filaContenido.IdCarpetaFtpLocal, addAhora))
				{
					bResultado = false;
				}
			} 
			else 
			{
				bResultado = false;
			}

			return bResultado;
		}

		/// <summary>
		/// Exporta una linea de final de dia al fichero de exportacion.
		/// </summary>
		/// <param name="fila">Linea del final de dia</param>
		/// <param name="filaContenido">Datos del final de dia al que pertenece la linea</param>
		/// <param name="dFileExport">Configuracion del fichero</param>
		/// <param name="lugar">Parte de la venta que se exporta</param>
		/// <param name="addAhora">Si hay que añadir la linea AHORA o almacenarla en un buffer</param>
		/// <returns>Devuelve true si se ha exportado correctamente la linea</returns>
		private bool ExportaLineaVenta(System.Data.DataRow fila, ContenidoFilaFinDia filaContenido, FileConfigExport dFileExport, Venta.enuLugar lugar, bool addAhora)
		{
			// Same steps as the ticket overload. Only the file name and the IdCarpetaFtpLocal
			// folder are taken from the end-of-day data.
			bool bResultado = true;

			string strLinea = String.Empty;
			string strPathFichero = String.Empty;

			if (!dFileExport.PATH_FILE.StartsWith("ftp://"))
			{
				strPathFichero = Application.StartupPath + "\\tmp_tickets\\" + dFileExport.exportName;
			}
			else
			{
				strPathFichero = dFileExport.PATH_FILE;
			}
			
			if (dFileExport.TratarDatosLineaVenta(ficheroExportacion.lstError, lugar, fila, out strLinea, CLIENTE_ACTUAL, dtSeccionesEquivalentes))
			{
				if (!AddLineaFichero(ficheroExportacion.lstError, strLinea, strPathFichero, filaContenido.NombreFicheroExportacion, filaContenido.IdCarpetaFtpLocal, addAhora))
				{
					bResultado = false;
				}
			} 
			else 
			{
				bResultado = false;
			}

			return bResultado;
		}
		
		/// <summary>
		/// Metodo que exporta de la Forma de Pago de un ticket a un fichero .txt
		/// </summary>
		/// <param name="fila">Forma de Pago del Ticket</param>
		/// <param name="filaTicket">Ficha del ticket</param>
		/// <param name="dFileExport">configuración</param>
		/// <param name="addAhora">Si hay que añadir la linea AHORA o almacenarla en un buffer</param>
		/// <returns>Resultado de la exportacion</returns>
		private bool ExportaTicketFormaPago(DataRow fila, ContenidoFila filaTicket, FileConfigExport dFileExport, bool addAhora)
		{
			bool resultado = true;
			DataTable dtTickets;
			// Allows two queries in total. If both find no payment rows, the error is logged twice
			// and the method still returns true.
			int numReintentos = 2;
			
			string strQuerySQL = string.Empty;

			strQuerySQL = ObtenerSQLFormaPago(fila);
			while (numReintentos > 0)
			{
				// Each attempt runs the query again for this single ticket, so a payment row
				// inserted between attempts is picked up.
				dtTickets = AccesoDatosGenerico.EjecutaQuery(ConexionExportacionFicheros, strQuerySQL).Tables[0];
				int iTotalElementos = dtTickets.Rows.Count;
				// Insertamos la columna de control de errores
				DataColumn dcTabla = new DataColumn("HayError", typeof(int));
				dcTabla.DefaultValue = 0;
				dtTickets.Columns.Add(dcTabla);

				if (iTotalElementos == 0)
				{
					LogApl.GuardaLog("(RGI) Error, el ticket no tiene modo de pago, ticket: " + filaTicket.idTicket.ToString()
									 + ", empresa: " + filaTicket.idEmpresa.ToString() + ", tienda: " + filaTicket.idTienda.ToString() + ", id balanza: " + filaTicket.idBalanzaMaestra.ToString()
						             + ", tipo venta: " + filaTicket.tipoVenta.ToString());

					//Esto se hace porque si la base de datos está muy ocupada la forma de pago del ticket puede estar insertada después de la cabecera
					//Con lo que no da tiempo a que la BBDD inserte la forma de pago del ticket
					Application.DoEvents();
					// DoEvents keeps the form responsive, and Sleep(1) pauses briefly before the
					// next attempt.
					System.Threading.Thread.Sleep(1);

					//Se le ponen dos intentos más con la esperanza de que la forma de pago haya sido insertada despues del ticket
					numReintentos--;
				}
				else
				{
					// Setting the counter to 0 ends the while loop after this pass.
					numReintentos = 0;
					
					for(int Año = 0; Año < iTotalElementos; Año++)
					{
						DataRow dr = dtTickets.Rows[Año];

						// Stops at the first payment line that fails, leaving the ticket's later
						// payment lines unwritten.
						if (!ExportaLineaVenta(dr, filaTicket, dFileExport, Venta.enuLugar.FormaPago, addAhora))
						{
							resultado = false;
							break;
						}
					}
				}
			}

			return resultado;
		}
		
		/// <summary>
		/// Exporta la trazabilidad de un lote al fichero de exportacion y lo marca como exportado.
		/// </summary>
		/// <param name="lote"></param>
		/// <param name="NombreFicheroExportacion"></param>
		/// <param name="IdCarpetaFtpLocal"></param>
		/// <param name="dFileExport"></param>
		/// <returns>Resultado de la exportacion</returns>
		private bool ExportaTrazabilidad(LoteElemAsociado lote, string NombreFicheroExportacion, int IdCarpetaFtpLocal, FileConfigExport dFileExport)
		{
			bool resultado = true;
			string textoLinea = string.Empty;

			// The call with a null sub-lot formats the lot's own line. The loop below adds one
			// line for each LoteMultilote in ListaLotes, reusing textoLinea for each.
			if (dFileExport.TratarDatosTrazabilidad(ficheroExportacion.lstError, lote, out textoLinea, null))
			{				
				if (!AddLineaFichero(ficheroExportacion.lstError, textoLinea, dFileExport.PATH_FILE, NombreFicheroExportacion, IdCarpetaFtpLocal, true))
				{
					resultado = false;
				}
				if (lote.ListaLotes.Count > 0)
				{
					foreach (LoteMultilote loteSub in lote.ListaLotes)
					{

						// A sub-lot that fails to format is skipped without changing resultado;
						// only write failures make the result false.
						if (dFileExport.TratarDatosTrazabilidad(ficheroExportacion.lstError, lote, out textoLinea, loteSub))
						{

							if (!AddLineaFichero(ficheroExportacion.lstError, textoLinea, dFileExport.PATH_FILE, NombreFicheroExportacion, IdCarpetaFtpLocal, true))
							{
								resultado = false;
							}
						}
					}
				}
				if(resultado)
				{
					// The file is closed and the lot marked only when every line was written.
					// After any write failure the lot's Exportado flag is left untouched.
					CerrarFichero();
				//Si se ha cerrado correctamente el fichero (todavía no se ha subido al Ftp), entonces marcamos el lote como exportado.
					string sqlMarcarExportado = "UPDATE dat_elem_asociado Set Exportado = 1 where IdElemAsociado=" + lote.IdLote + " and IdClase= " + lote.IdClase + ";";
					// The lot is matched by both IdElemAsociado and IdClase.
					AccesoDatosGenerico.EjecutaNonQuery(ConexionExportacionFicheros, sqlMarcarExportado);
				}
			}
			else
			{
				resultado = false;
			}

			return resultado;
		}

		/// <summary>
		/// Obtiene el nombre del fichero de la venta que se quiere exportar.
		/// </summary>
		/// <param name="fila">Linea de la venta para obtener los campos.</param>
		/// <param name="esFinDia">Indica si la venta es un FinDeDia o no</param>
		/// <returns>Nombre del fichero de la exportacion.</returns>
		private string ObtenerNombreFicheroExportacion(FileConfigExport dFileExport, DataRow fila, bool esFinDia)
		{
			string nombreFicheroExportacion = string.Empty;
			string parteFecha = string.Empty;
			string parteConsecutivo = string.Empty;
			string parteFinal = string.Empty;

			bool resultado = true;

			// End-of-day rows use the accumulated header and counter parts; tickets use CABECERA
			// and NUMEROCONSECUTIVO.
			if (esFinDia)
			{
				resultado = dFileExport.TratarDatosLineaVenta(ficheroExportacion.lstError, Venta.enuLugar.NombreFicheroFinDia, fila, out parteFecha);
			}
			else
			{
				resultado = dFileExport.TratarDatosLineaVenta(ficheroExportacion.lstError, Venta.enuLugar.NombreFichero, fila, out parteFecha);
			}

			if (resultado)
			{
				//Obtenemos el numero consecutivo del dia
				if (esFinDia)
				{
					resultado = dFileExport.TratarDatosLineaVenta(ficheroExportacion.lstError, Venta.enuLugar.ExtensionFicheroFinDia, fila, out parteConsecutivo);
				}
				else
				{
					resultado = dFileExport.TratarDatosLineaVenta(ficheroExportacion.lstError, Venta.enuLugar.ExtensionFichero, fila, out parteConsecutivo);
				}

				if (resultado)
				{
					// The two parts are joined with a dot; for example, a date part "X" and a
					// counter part "12" give "X.12".
					parteFinal = parteFecha + "." + parteConsecutivo;
				}
			}

			if (resultado)
			{
				nombreFicheroExportacion = parteFinal;
			}

			// An empty string signals that either part failed to format.
			return nombreFicheroExportacion;

		}
		
		/// <summary>
		/// Indica si se exportan líneas del tipo pasado
		/// </summary>
		/// <param name="tipoLineasExport"></param>
		/// <param name="tipoTicketEtiqueta">Si es "T" es un Ticket, si es "E" es una linea de Etiqueta</param>
		/// <returns>Si hay que exportar o no el tipo de Ticket pasado</returns>
		private bool ExportarAFichero(int tipoLineasExport, string tipoTicketEtiqueta)
		{
			bool resultado = false;

			// 0 exports every row, 1 only rows of type T, and 2 only rows of type E. Any other
			// value exports nothing. ToUpper makes the comparison case-insensitive, but it also
			// means tipoTicketEtiqueta must not be null when tipoLineasExport is 1 or 2.
			if (tipoLineasExport == 0)
			{
				resultado = true;
			} 
			else if (tipoLineasExport == 1 && tipoTicketEtiqueta.ToUpper() == "T")
			{
				resultado = true;
			}
			else if (tipoLineasExport == 2 && tipoTicketEtiqueta.ToUpper() == "E")
			{
				resultado = true;
			}
			return resultado;
		}

		/// <summary>
		/// Metodo que chequea si hay que enteimpedir que la integración prosiga o no
		/// </summary>
		/// <returns>si se puede enteimpedir que la integración prosiga o no</returns>
		private bool ChequeaCancelarExportacion(int contadorLineasTickets)
		{
			bool resultado = true;
			
			// Cancellation applies only while the application is closing or an export cancel is
			// pending, and only when llamadaIniciarRecogidaVentas is false.
			if ((cerrarAplicacion || cancelandoExportacionVentas) && !llamadaIniciarRecogidaVentas)
			{
				// Fires only when the counter is 0 or above 100, so at 50 lines the export
				// continues. Cancellation is signalled by an exception whose message is
				// LogApl.finExportacion; otherwise the method returns true.
				if(contadorLineasTickets > 100 || contadorLineasTickets == 0)
				{
					resultado = false;
					
					//Se devuelve el mensaje de que se ha cancelado la exportacion
					throw new Exception(LogApl.finExportacion);
				}
			}

			return resultado;
		}
		
		/// <summary>
		/// Metodo que se encarga de borrar las ventas si estaba marcado.
		/// </summary>
		private void BorrarVentasDias()
		{
			string strQuerySQL;
			DataTable dtTickets;
			int numDias = 0;
			DateTime fechaUltimoBorrado = DateTime.MinValue;

			// Automatic deletion is enabled only by the row with Indice 1 and CheckBorradoAuto =
			// 1. When that row is missing, nothing is deleted.
			strQuerySQL = "SELECT DiasBorradoVentasAuto, FechaUltimoBorradoAuto FROM dat_borrado_ventas WHERE Indice = 1 and CheckBorradoAuto = 1";
			dtTickets = AccesoDatosGenerico.EjecutaQuery(ConexionExportacionFicheros, strQuerySQL).Tables[0];

			if (dtTickets.Rows.Count > 0)
			{
				DataRow fila = dtTickets.Rows[0];
				// Unparseable values leave numDias at 0 and fechaUltimoBorrado at MinValue.
				int.TryParse(Convert.ToString(fila["DiasBorradoVentasAuto"]), out numDias);
				DateTime.TryParse(Convert.ToString(fila["FechaUltimoBorradoAuto"]), out fechaUltimoBorrado);
				
				DateTime ahora = DateTime.Now;
				DateTime fechaValor = ahora.AddDays(-numDias);
				// The cutoff is midnight numDias days ago. Example: numDias 30 deletes tickets
				// whose Fecha is before the start of the day 30 days back and keeps that day and
				// later. numDias 0 cuts at midnight today.
				fechaValor = new DateTime(fechaValor.Year, fechaValor.Month, fechaValor.Day, 0, 0, 0);
				
				string fechaActual = fechaValor.ToString("yyyy-MM-dd HH:mm:ss");
				// Runs at most once per calendar day: it is skipped when the last deletion date
				// equals today's date, and always runs when there is no previous date.
				if (fechaUltimoBorrado == DateTime.MinValue || fechaUltimoBorrado.Day != ahora.Day || fechaUltimoBorrado.Month != ahora.Month || fechaUltimoBorrado.Year != ahora.Year)
				{
					//Si no es CS_1000 se borran las ventas de la base de datos
					if(!Globales.CS_1000)
					{
						IDbTransaction tran = null;
						
						try
						{
							cambiarTextoControl(lblFicheroExportacion, AccesoMensajes.ObtenerTraduccion("BorradoVentas"));
							Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("BorradoVentas"));
							// All three deletes and the date update share one transaction, so a
							// failure in any of them rolls everything back.
							tran = ConexionExportacionFicheros.BeginTransaction();
							
							//Borramos formas de pago
							string strQuerySQLDelete = "DELETE tfp FROM dat_ticket_cabecera AS tc " +    
							" INNER JOIN dat_ticket_forma_pago AS tfp " +
							" ON (tc.IdTicket = tfp.IdTicket and tc.IdEmpresa = tfp.IdEmpresa and tc.IdTienda = tfp.IdTienda and tc.IdBalanzaMaestra = tfp.IdBalanzaMaestra and tc.IdBalanzaEsclava = tfp.IdBalanzaEsclava) " +
							" WHERE tc.Fecha <'"+fechaActual+"';";
							// Payment lines and ticket lines are deleted by joining them to their
							// header before the headers are removed. Once the headers are gone,
							// the Fecha filter could no longer find those child rows.
							IDbCommand cmd0 = AccesoDatosGenerico.CreateCommand(ConexionExportacionFicheros, strQuerySQLDelete);
							cmd0.Transaction = tran;
							cmd0.ExecuteNonQuery();

							//Borramos lineas tickets
							strQuerySQLDelete = "DELETE tl FROM dat_ticket_cabecera AS tc " +    
							" INNER JOIN dat_ticket_linea AS tl " +
							" ON (tc.IdTicket = tl.IdTicket and tc.IdEmpresa = tl.IdEmpresa and tc.IdTienda = tl.IdTienda and tc.IdBalanzaMaestra = tl.IdBalanzaMaestra and tc.IdBalanzaEsclava = tl.IdBalanzaEsclava) " +
							" WHERE tc.Fecha <'"+fechaActual+"';";
							IDbCommand cmd1 = AccesoDatosGenerico.CreateCommand(ConexionExportacionFicheros, strQuerySQLDelete);
							cmd1.Transaction = tran;
							cmd1.ExecuteNonQuery();
							
							//Borramos las cabeceras del ticket
							strQuerySQLDelete = "DELETE tc FROM dat_ticket_cabecera AS tc " + 
							" WHERE tc.Fecha <'"+fechaActual+"';";
							IDbCommand cmd2 = AccesoDatosGenerico.CreateCommand(ConexionExportacionFicheros, strQuerySQLDelete);
							cmd2.Transaction = tran;
							cmd2.ExecuteNonQuery();
							
							//Se actualiza la fecha de ultimo borrado
							string strSQLUpdate = "UPDATE dat_borrado_ventas SET FechaUltimoBorradoAuto = Now() WHERE Indice = 1;" ;
							// The date is updated inside the transaction, so a failed delete keeps
							// the old date and the deletion is attempted again on a later run.
							IDbCommand cmd5 = AccesoDatosGenerico.CreateCommand(ConexionExportacionFicheros, strSQLUpdate);
							cmd5.Transaction = tran;
							cmd5.ExecuteNonQuery();

							cambiarTextoControl(lblFicheroExportacion, AccesoMensajes.ObtenerTraduccion("VentasBorradas"));
							LogApl.GuardaLog("(RGI) Ventas borradas");
							
							tran.Commit();
							// tran is cleared after Commit, so an exception from
							// BorrarBckTicketsSubidosFtp reaches the catch without calling
							// Rollback on a committed transaction.
							tran = null;
                            //Ahora borrar también en la carpeta Backup
                            BorrarBckTicketsSubidosFtp(numDias);
						}
						catch (Exception ex)
						{
							if (tran != null)
								tran.Rollback();
							LogApl.GuardaLog("(RGI) Error, no se han podido borrar las ventas. " + ex.Message);
						}
					}
					else
					{
						try
						{
							Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("BorradoVentas"));
							// Only the backup files older than numDias are pruned here. A failure
							// is logged and not passed on.
							BorrarBckTicketsSubidosFtp(numDias);
						}
						catch (Exception ex)
						{
							LogApl.GuardaLog("(RGI) Error, no se han podido borrar las ventas de la carpeta BCK. " + ex.Message);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Metodo que marca las ventas como exportadas.
		/// </summary>
		/// <param name="dtTabla">Tabla con las ventas.</param>
		/// <param name="esAcumulado">Indica si la exportacion es de acumulados.</param>
		private void MarcarExportadas(DataTable dtTabla, bool esAcumulado)
		{
			int venta = 0;
			int contadorLineas = 1;
			
			StringBuilder strQuerySQL = new StringBuilder();
			int numFilas = dtTabla.Rows.Count;
			
			if (numFilas > 0)
			{
				if (numFilas > 100)
				{
					// The progress message is shown only for more than 100 rows, both before and
					// after marking.
					SetRegistroExportacion(AccesoMensajes.ObtenerTraduccion("MarcandoExportados"));
				}

				for(int i = 0; i < numFilas; i++)
				{
					// Pauses briefly on every row, so large tables take noticeably longer to mark.
					System.Threading.Thread.Sleep(1);
					// Rows with a non-zero HayError are left unexported.
					if (Convert.ToInt32(dtTabla.Rows[i]["HayError"]) == 0)
					{
						if (esAcumulado)
						{
							int.TryParse(Convert.ToString(dtTabla.Rows[i]["IdFinDeDia"]), out venta);
						}
						else
						{
							int.TryParse(Convert.ToString(dtTabla.Rows[i]["IdTicket"]), out venta);
						}
						
						// Rows whose key does not parse to a positive number are skipped and do
						// not use a place in the batch.
						if (venta > 0)
						{
							// contadorLineas is the 1-based position of this condition in the
							// current statement: 1 starts a new UPDATE, and higher positions add
							// an OR.
							if (contadorLineas == 1)
							{
								if (esAcumulado)
								{
									strQuerySQL.Append("UPDATE dat_fin_de_dia SET Exportado = 1 WHERE ");
								}
								else
								{
									strQuerySQL.Append("UPDATE dat_ticket_cabecera SET Exportado = 1 WHERE ");
								}
							}
							else
							{
								strQuerySQL.Append(" OR ");
							}
							
							if (esAcumulado)
							{
								strQuerySQL.Append("(IdEmpresa = " + dtTabla.Rows[i]["IdEmpresa"] +
								                   " AND IdTienda = " + dtTabla.Rows[i]["IdTienda"] +
								                   " AND IdBalanzaMaestra = " + dtTabla.Rows[i]["IdBalanzaMaestra"] +
								                   " AND IdFinDeDia = " + venta + ")");
							}
							else
							{
								// A ticket is identified by six columns, including
								// IdBalanzaEsclava and TipoVenta; an end of day by four.
								strQuerySQL.Append("(IdEmpresa = " + dtTabla.Rows[i]["IdEmpresa"] +
								                   " AND IdTienda = " + dtTabla.Rows[i]["IdTienda"] +
								                   " AND IdBalanzaMaestra = " + dtTabla.Rows[i]["IdBalanzaMaestra"] +
								                   " AND IdBalanzaEsclava = " + dtTabla.Rows[i]["IdBalanzaEsclava"] +
								                   " AND TipoVenta = " + dtTabla.Rows[i]["TipoVenta"] +
								                   " AND IdTicket = " + venta + ")");
							}
							
							// At 500 conditions the statement is executed and a new one started.
							// Resetting to 0 and then incrementing makes the next row position 1.
							// Example: 1200 valid rows run statements of 500, 500 and, after the
							// loop, 200.
							if (contadorLineas == 500)
							{
								AccesoDatosGenerico.EjecutaNonQuery(ConexionExportacionFicheros, strQuerySQL.ToString());
								Application.DoEvents();
								System.Threading.Thread.Sleep(1);
								strQuerySQL = new StringBuilder();
								contadorLineas = 0;
							}
							contadorLineas++;
						}
					}
				}
				// A value above 1 means a partial statement is still pending.
				if (contadorLineas > 1)
				{
					AccesoDatosGenerico.EjecutaNonQuery(ConexionExportacionFicheros, strQuerySQL.ToString());
				}
				if (numFilas > 100)
				{
					SetRegistroExportacion(AccesoMensajes.ObtenerTraduccion("MarcandoExportados"));
				}
			}
		}

		/// <summary>
		/// Construye el StringBuilder con el SQL para marcar como exportados
		/// </summary>
		/// <param name="drTicket">Linea del ticket a marcar como exportada</param>
		/// <param name="esAcumulado">Indica si la exportacion es de acumulados.</param>
		/// <param name="sbMarcarExportados">SQL que marca los tickets como exportados</param>
		/// <param name="contMarcar">Cantidad actual de registros a marcar como exportados</param>
		private void ConstruirMarcarExportados(DataRow drTicket, bool esAcumulado, ref StringBuilder sbMarcarExportados, ref int contMarcar)
		{
			// Builds the same batched UPDATE as MarcarExportadas, one row per call. The caller
			// keeps sbMarcarExportados and contMarcar between calls, starting contMarcar at 1.
			// Only full batches of 500 are executed here, and because both parameters are ref, the
			// new StringBuilder and the reset counter reach the caller. A shorter pending
			// statement stays in sbMarcarExportados for the caller to run.
			int venta = 0;

			// A null row is ignored and leaves the counter unchanged.
			if (drTicket == null)
			{
				return;
			}
	
			if (esAcumulado)
			{
				int.TryParse(Convert.ToString(drTicket["IdFinDeDia"]), out venta);
			}
			else
			{
				int.TryParse(Convert.ToString(drTicket["IdTicket"]), out venta);
			}
			
			if (venta > 0)
			{
				if (contMarcar == 1)
				{
					if (esAcumulado)
					{
						sbMarcarExportados.Append("UPDATE dat_fin_de_dia SET Exportado = 1 WHERE ");
					}
					else
					{
						sbMarcarExportados.Append("UPDATE dat_ticket_cabecera SET Exportado = 1 WHERE ");
					}
				}
				else
				{
					sbMarcarExportados.Append(" OR ");
				}
				
				if (esAcumulado)
				{
					sbMarcarExportados.Append("(IdEmpresa = " + drTicket["IdEmpresa"] +
					                          " AND IdTienda = " + drTicket["IdTienda"] +
					                          " AND IdBalanzaMaestra = " + drTicket["IdBalanzaMaestra"] +
					                          " AND IdFinDeDia = " + venta + ")");
				}
				else
				{
					sbMarcarExportados.Append("(IdEmpresa = " + drTicket["IdEmpresa"] +
					                          " AND IdTienda = " + drTicket["IdTienda"] +
					                          " AND IdBalanzaMaestra = " + drTicket["IdBalanzaMaestra"] +
					                          " AND IdBalanzaEsclava = " + drTicket["IdBalanzaEsclava"] +
					                          " AND TipoVenta = " + drTicket["TipoVenta"] +
					                          " AND IdTicket = " + venta + ")");
				}
				
				if (contMarcar == 500)
				{
					AccesoDatosGenerico.EjecutaNonQuery(ConexionExportacionFicheros, sbMarcarExportados.ToString());
					Application.DoEvents();
					System.Threading.Thread.Sleep(1);
					sbMarcarExportados = new StringBuilder();
					contMarcar = 0;
				}
				contMarcar++;
			}
		}
		
		/// <summary>
		/// Construye el StringBuilder con el SQL para marcar como exportados
		/// </summary>
		/// <param name="drTicket">Linea del ticket a marcar como exportada</param>
		/// <param name="esAcumulado">Indica si la exportacion es de acumulados.</param>
		/// <param name="sbMarcarExportados">SQL que marca los tickets como exportados</param>
		/// <param name="contMarcar">Cantidad actual de registros a marcar como exportados</param>
		private void ConstruirMarcarExportadosTormelia(DataRow drTicket, bool esAcumulado, ref StringBuilder sbMarcarExportados, ref int contMarcar)
		{
			int venta = 0;

			if (drTicket == null)
			{
				return;
			}
	
			if (esAcumulado)
			{
				int.TryParse(Convert.ToString(drTicket["IdFinDeDia"]), out venta);
			}
			else
			{
				int.TryParse(Convert.ToString(drTicket["IdTicket"]), out venta);
			}
			
			if (venta > 0)
			{
				if (contMarcar == 1)
				{
					if (esAcumulado)
					{
						sbMarcarExportados.Append("UPDATE dat_fin_de_dia SET Exportado = 1 WHERE ");
					}
					else
					{
						sbMarcarExportados.Append("UPDATE dat_ticket_cabecera SET Exportado = 1 WHERE ");
					}
				}
				else
				{
					sbMarcarExportados.Append(" OR ");
				}
				
				if (esAcumulado)
				{
					// End-of-day rows are matched by IdFinDeDia alone, unlike
					// ConstruirMarcarExportados, which also filters by company, store and master
					// scale.
					sbMarcarExportados.Append("(IdFinDeDia = " + venta + ")");
				}
				else
				{
					sbMarcarExportados.Append("(IdEmpresa = " + drTicket["IdEmpresa"] +
					                          " AND IdTienda = " + drTicket["IdTienda"] +
					                          " AND IdBalanzaMaestra = " + drTicket["IdBalanzaMaestra"] +
					                          " AND IdBalanzaEsclava = " + drTicket["IdBalanzaEsclava"] +
					                          " AND TipoVenta = " + drTicket["TipoVenta"] +
					                          " AND IdTicket = " + venta + ")");
				}
				
				if (contMarcar == 500)
				{
					AccesoDatosGenerico.EjecutaNonQuery(ConexionExportacionFicheros, sbMarcarExportados.ToString());
					Application.DoEvents();
					System.Threading.Thread.Sleep(1);
					sbMarcarExportados = new StringBuilder();
					contMarcar = 0;
				}
				contMarcar++;
			}
		}
		
		/// <summary>
		/// Metodo para obtener el SQL de los tickets.
		/// </summary>
		/// <returns>Las lineas de las ventas con sus ventas a ser exportadas.</returns>
		private string ObtenerSQLTicket()
		{
			// l.Importe is also returned as ImporteUnitario, and NumTicket as NumeroClave. Because
			// l.* comes first, the header columns listed after it appear alongside the line's own
			// columns.
			string sql = "SELECT l.*, l.Importe as ImporteUnitario, b.DireccionLogica, b.Dir_IP, d.Grupo, b.IdConfiguracion, c.NombreTienda, c.IdTicket, c.IdEmpresa, c.IdBalanzaMaestra, c.IdBalanzaEsclava, c.TipoVenta, c.NumTicket, c.Tipo, c.IdVendedor, c.ImporteTotal, c.Fecha, c.DuracionTicket, c.NumLineas, c.Exportado, c.NumTicket as NumeroClave, c.IdCliente, c.CodigoBarras, c.PorcDescuento, c.ImporteDescuento";
			
			// SignoTotal and ImporteTotalAbsoluto are selected only when Globales.CS_1000 is
			// false, so the column set differs between the two cases.
			if(!Globales.CS_1000)
			{
				sql += ", c.SignoTotal, c.ImporteTotalAbsoluto ";
			}
			
			// Only unexported tickets with NumTicket above 0 are read. Ordering by NumTicket and
			// then IdTicket keeps the lines that share both values next to each other.
			sql += " FROM " +
					" dat_ticket_cabecera c" +
			        " INNER JOIN dat_ticket_linea l" +
			        " ON (l.IdTicket = c.IdTicket " +
			          "  and l.IdEmpresa = c.IdEmpresa " + 
			          "  and l.IdTienda = c.IdTienda " + 
			          "  and l.IdBalanzaMaestra = c.IdBalanzaMaestra " + 
			          "  and l.IdBalanzaEsclava = c.IdBalanzaEsclava " + 
			          "  and l.TipoVenta = c.TipoVenta)" +
			        " INNER JOIN dat_balanza b" +
			        " ON (b.IdBalanza = c.IdBalanzaMaestra)" +
			        " AND (b.IdTienda = c.IdTienda)" +
			        " AND (b.IdEmpresa = c.IdEmpresa)" +
			        " INNER JOIN dat_configuracion d" +
			        " ON (b.IdConfiguracion = d.IdConfiguracion)" +
			        " AND (b.IdEmpresa = d.IdEmpresa)" +
			        " WHERE (c.Exportado = 0 OR c.Exportado = false) AND c.NumTicket > 0 " +
			        " ORDER BY c.NumTicket, c.IdTicket";

			return sql;
		}
		
		/// <summary>
		/// Metodo para obtener el SQL de los tickets.
		/// </summary>
		/// <returns>Las lineas de las ventas con sus ventas a ser exportadas.</returns>
		private string ObtenerSQLCabeceras()
		{
			// Returns one row per unexported ticket header, with no line columns. It adds IdTienda
			// and ImporteDelRedondeo to the header columns.
			string sql = "SELECT b.DireccionLogica, b.Dir_IP, d.Grupo, c.NombreTienda, c.IdTicket, c.IdTienda, c.IdEmpresa, c.IdBalanzaMaestra, c.IdBalanzaEsclava, c.TipoVenta, c.NumTicket, c.Tipo, c.IdVendedor, c.ImporteTotal, c.Fecha, c.DuracionTicket, c.NumLineas, c.Exportado, c.NumTicket as NumeroClave, c.IdCliente, c.CodigoBarras, c.PorcDescuento, c.ImporteDelRedondeo ";
			
			if(!Globales.CS_1000)
			{
				sql += ", c.SignoTotal, c.ImporteTotalAbsoluto ";
			}
			
			sql += " FROM " +
					" dat_ticket_cabecera c" +
			        " INNER JOIN dat_balanza b" +
			        " ON (b.IdBalanza = c.IdBalanzaMaestra)" +
			        " AND (b.IdTienda = c.IdTienda)" +
			        " AND (b.IdEmpresa = c.IdEmpresa)" +
			        " INNER JOIN dat_configuracion d" +
			        " ON (b.IdConfiguracion = d.IdConfiguracion)" +
			        " AND (b.IdEmpresa = d.IdEmpresa)" +
			        " WHERE (c.Exportado = 0 OR c.Exportado = false) AND c.NumTicket > 0 " +
			        " ORDER BY c.NumTicket";

			return sql;
		}
		
		/// <summary>
		/// Metodo para obtener el SQL de los tickets.
		/// </summary>
		/// <param name="Condicion">Condicion SQL por la que se van a filtrar los tickets.</param>
		/// <returns>Las lineas de las ventas con sus ventas a ser exportadas.</returns>
		private string ObtenerLineasTicket(string Condicion)
		{
			string sql = "SELECT l.*, b.DireccionLogica, b.Dir_IP, c.NombreTienda, c.IdTicket, c.IdEmpresa, c.IdBalanzaMaestra, c.IdBalanzaEsclava, c.TipoVenta, c.NumTicket, c.Tipo, c.IdVendedor, c.ImporteTotal, c.Fecha, c.NumLineas, c.Exportado, c.NumTicket as NumeroClave, c.IdCliente, c.CodigoBarras ";
			
			if(!Globales.CS_1000)
			{
				sql += ", c.SignoTotal, c.ImporteTotalAbsoluto ";
			}
			
			// Condicion is appended directly after the Exportado filter as raw SQL, so it must
			// begin with AND, for example " AND c.IdTienda = 2", or be empty. This query does not
			// join dat_configuracion, so Grupo is not returned.
			sql +=	" FROM " +
					" dat_ticket_cabecera c" +
			        " INNER JOIN dat_ticket_linea l" +
			        " ON (l.IdTicket = c.IdTicket " +
			          "  and l.IdEmpresa = c.IdEmpresa " + 
			          "  and l.IdTienda = c.IdTienda " + 
			          "  and l.IdBalanzaMaestra = c.IdBalanzaMaestra " + 
			          "  and l.IdBalanzaEsclava = c.IdBalanzaEsclava " + 
			          "  and l.TipoVenta = c.TipoVenta)" +
			        " INNER JOIN dat_balanza b" +
			        " ON (b.IdBalanza = c.IdBalanzaMaestra)" +
			        " AND (b.IdTienda = c.IdTienda)" +
			        " AND (b.IdEmpresa = c.IdEmpresa)" +
			        " WHERE (c.Exportado = 0 OR c.Exportado = false) " + Condicion + " ORDER BY c.NumTicket";

			return sql;
		}

		/// <summary>
		/// Metodo para marcar como exportado directamente con un update.
		/// </summary>
		private void MarcarComoExportado()
		{
			// Marks every header still at 0 as exported in one statement, using
			// AccesoDatosGenerico.Connection rather than ConexionExportacionFicheros.
			string sql = "UPDATE dat_ticket_cabecera SET Exportado = 1 Where (Exportado = 0)";
						
			AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sql);
		}
		
		/// <summary>
		/// Metodo para obtener el SQL de la forma de pago
		/// </summary>
		/// <returns>Las lineas de la forma de pago de una venta a ser exportadas.</returns>
		/// <param name="fila">Linea con los datos para obtener la Forma de Pago</param>
		private string ObtenerSQLFormaPago(DataRow fila)
		{
			// Key values are converted to strings and concatenated without quotes, so they must be
			// numeric for the query to be valid.
			string idTicket = Convert.ToString(fila["IdTicket"]);
			string idEmpresa = Convert.ToString(fila["IdEmpresa"]);
			string idTienda  = Convert.ToString(fila["IdTienda"]);
			string idBalMaestra = Convert.ToString(fila["IdBalanzaMaestra"]);
			string idBalEsclava = Convert.ToString(fila["IdBalanzaEsclava"]);
			string tipoVenta    = Convert.ToString(fila["TipoVenta"]);
		
			// The payment table is aliased l, like the line table in the ticket queries. The six
			// key columns select a single ticket, giving one row per payment method.
			string sql = "SELECT l.*, b.DireccionLogica, b.Dir_IP, c.NombreTienda, c.IdTicket, c.IdEmpresa, c.IdBalanzaMaestra, c.IdBalanzaEsclava, c.TipoVenta, c.NumTicket, c.Tipo, c.IdVendedor, c.ImporteTotal, c.Fecha, c.NumLineas, c.Exportado, c.NumTicket as NumeroClave, c.IdCliente " +
					" FROM " +
					" dat_ticket_cabecera c" +
			        " INNER JOIN dat_ticket_forma_pago l" +
			        " ON (l.IdTicket = c.IdTicket " +
			          "  and l.IdEmpresa = c.IdEmpresa " + 
			          "  and l.IdTienda = c.IdTienda " + 
			          "  and l.IdBalanzaMaestra = c.IdBalanzaMaestra " + 
			          "  and l.IdBalanzaEsclava = c.IdBalanzaEsclava " + 
			          "  and l.TipoVenta = c.TipoVenta)" +
			        " INNER JOIN dat_balanza b" +
			        " ON (b.IdBalanza = c.IdBalanzaMaestra)" +
			        " AND (b.IdTienda = c.IdTienda)" +
			        " AND (b.IdEmpresa = c.IdEmpresa)" +
			        " WHERE c.IdTicket = " + idTicket +
			        " AND c.IdEmpresa = " + idEmpresa +
			        " AND c.IdTienda = " + idTienda +
			        " AND c.IdBalanzaMaestra = " + idBalMaestra +
			        " AND c.IdBalanzaEsclava = " + idBalEsclava +
			        " AND c.TipoVenta = " + tipoVenta;

			return sql;
		}
		
		/// <summary>
		/// Metodo para obtener los datos de los Acumulados.
		/// </summary>
		/// <returns>Las lineas de las ventas con sus ventas a ser exportadas.</returns>
		private string ObtenerSQLAcumulado()
		{
			string sql = String.Empty;
			
			// With CS_1000 only headers are read, one row per end of day. Otherwise there is one
			// row per article of each end of day.
			if(Globales.CS_1000)
			{
				sql = "SELECT c.*, c.NumFinDeDia as NumeroClave ";
				
				// The LEFT OUTER JOIN on dat_tienda keeps end-of-day rows whose store has no
				// match; their NombreTienda is then null.
				sql += " , b.DireccionLogica, b.Dir_IP, t.Nombre as NombreTienda " +
						" FROM " +
						" dat_fin_de_dia c" +
				        " INNER JOIN dat_balanza b" +
				        " ON (b.IdBalanza = c.IdBalanzaMaestra)" +
				        " AND (b.IdTienda = c.IdTienda)" +
				        " AND (b.IdEmpresa = c.IdEmpresa)" +
				        " LEFT OUTER JOIN dat_tienda t" +
				        " ON (t.IdTienda = c.IdTienda)" +
				        " AND (t.IdEmpresa = c.IdEmpresa)" +
				        " WHERE c.Exportado = 0 " +
				        " ORDER BY c.NumFinDeDia";
				
			}
			else {
				sql = "SELECT c.*, c.NumFinDeDia as NumeroClave ";
				
				// The filter l.IdArticulo is not null removes end-of-day records that have no
				// article rows, so the LEFT JOIN returns only matched rows. ImporteSecundario,
				// IdSeccion and EANScanner come from the article row.
				sql += " , l.IdArticulo, l.Peso, l.Importe, l.NumeroOperaciones " +
				" , l.ImporteSecundario as ImporteSecundario, l.IdSeccion, l.EANScanner " +
				" , b.DireccionLogica, b.Dir_IP, t.Nombre as NombreTienda " +
				" FROM " +
				" dat_fin_de_dia c" +
				" LEFT JOIN dat_fin_de_dia_articulo l" +
				" ON (l.IdFinDeDia = c.IdFinDeDia " +
				"  and l.IdEmpresa = c.IdEmpresa " + 
				"  and l.IdTienda = c.IdTienda " + 
				"  and l.IdBalanzaMaestra = c.IdBalanzaMaestra) " +
				" INNER JOIN dat_balanza b" +
				" ON (b.IdBalanza = c.IdBalanzaMaestra)" +
				" AND (b.IdTienda = c.IdTienda)" +
				" AND (b.IdEmpresa = c.IdEmpresa)" +
				" LEFT OUTER JOIN dat_tienda t" +
				" ON (t.IdTienda = c.IdTienda)" +
				" AND (t.IdEmpresa = c.IdEmpresa)" +
				" WHERE c.Exportado = 0 AND l.IdArticulo is not null" +
				" ORDER BY c.NumFinDeDia";
			}

			return sql;
		}
	}
}
