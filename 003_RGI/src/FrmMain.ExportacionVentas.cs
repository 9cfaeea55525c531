/*
 * Exports sales to configured files, collecting them either from the scales over the network or
 * straight from the local database. ProcesoExportacion picks the mode and calls
 * InicioRecogidaVentas or InicioRecogidaVentasLocal. Both start a background thread running
 * GenerarFicherosExportacionVentas, plus an FTP upload thread when FTP sites are set. That thread
 * repeatedly writes ticket and end-of-day files inside a lock-file window, and
 * GenerarFicherosTickets marks the exported rows in one batched SQL run. The form, the
 * scale-communication callbacks and the threads share flags such as llamadaIniciarRecogidaVentas,
 * esTiempoExportacion, avisoNuevoTicket and the ticket counters. Label updates are marshalled to
 * the UI thread through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.Data;
using System.Net.Sockets;
using System.Security.Permissions;

using CommonClasses;
using GeneralIntegration;
using ComunicacionesBalPC;
using ComunicacionesL = ComunicacionesBalPC.ComunicacionesL;
using TimeOutSocket = FuncionesCom.TimeOutSocket;

namespace RGI
{
    public partial class FrmMain : Form
    {
        #region LOCK file
        /// <summary>
        /// Creates an empty marker file named EXPORT_LOCK_FILE while export files are being
        /// written, and does nothing when that name is empty. The full path is built once from the
        /// folder of the first export configuration and cached in exportLockFile, so
        /// BorrarFicheroExportLockFile deletes the same file. An empty configuration list throws on
        /// index 0 and falls into the catch, so no lock file is made.
        /// </summary>
        private void CrearFicheroExportLockFile()
        {
            if (!string.IsNullOrEmpty(EXPORT_LOCK_FILE))
            {
                try
                {
                    // Crea el fichero de bloqueo durante el proceso de exportación
                    if (string.IsNullOrEmpty(exportLockFile))
                    {
                        nombreFicheroExportacion = this.ficheroExportacion.lstFileConfigExport[0].PATH_FILE;
                        exportLockFile = Path.Combine(nombreFicheroExportacion, EXPORT_LOCK_FILE);
                    }

                    // With append set to false, any existing file is truncated to zero length.
                    // Nothing is written, and closing the writer releases the handle so other
                    // processes can see or remove the file.
                    StreamWriter strWriter = new StreamWriter(exportLockFile, false, Encoding.GetEncoding(Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage));
                    strWriter.Close();
                    strWriter.Dispose();
                }
                catch (Exception ex)
                {
                    // Any failure, such as a missing folder or denied access, is swallowed, so the
                    // export goes on without a lock file.
                    string m = ex.Message;
                }
            }
        }

        /// <summary>
        /// Removes the marker created by CrearFicheroExportLockFile. If exportLockFile was never
        /// set, File.Exists returns false for the null or empty path, so nothing is deleted.
        /// </summary>
        private void BorrarFicheroExportLockFile()
        {
            if (!string.IsNullOrEmpty(EXPORT_LOCK_FILE))
            {
                try
                {
                    // Borra el fichero de bloqueo al finalizar el proceso de exportación
                    if (File.Exists(exportLockFile))
                    {
                        File.Delete(exportLockFile);
                    }
                }
                catch (Exception ex)
                {
                    // Errors are ignored here too, so a file that cannot be deleted stays in the
                    // folder.
                    string m = ex.Message;
                }
            }
        }
        #endregion
        #region PingExport

        /// <summary>
        /// Comprobar conexion balanzas de exportación
        /// </summary>
        private void PingExport()
        {
            // Runs as its own loop until another thread clears haciendoPingExport or one
            // unreachable scale answers. Each pass tries a TCP connection with a 3000 ms timeout
            // to every scale in resulExport.ListaBalanzasSinConexion. Between passes it waits
            // about 30 seconds.
            haciendoPingExport = true;
            LogApl.GuardaLog("(RGI) Se inicia el hilo Ping Export");
            while (haciendoPingExport)
            {
                // Reset at the start of every pass, so only a connection made in the current scan
                // counts.
                bool recuperandoConexion = false;
                // Comprobar que haya balanzas conectadas
                foreach (ComunicacionesL.Balanza balanza in resulExport.ListaBalanzasSinConexion)
                {
                    if (!haciendoPingExport)
                    {
                        break;
                    }

                    try
                    {
                        // Both a null client and an exception from Connect are treated as the
                        // scale still being unreachable; the empty catch below simply moves on to
                        // the next scale.
                        TimeOutSocket soc = new TimeOutSocket();
                        TcpClient cliTcp = soc.Connect(balanza.DirIPBalanza, balanza.PuertoRecepcion, 3000);

                        // Si no salta la excepcion ponemos los mensajes sin conexión
                        if (cliTcp != null)
                        {
                            // The connection is used only to prove the scale is reachable, so it
                            // is closed straight away.
                            cliTcp.Close();

                            // Se han recuperado las comunicaciones con balanzas.                            
                            recuperandoConexion = true;
                            // One reachable scale is enough, so the rest of the list is not tried.
                            break;
                        }
                    }
                    catch
                    {

                    }
                }

                // Checked again after the scan, so a stop request made during the scan exits
                // without restarting collection or waiting.
                if (!haciendoPingExport)
                {
                    break;
                }

                if (recuperandoConexion)
                {
                    LogApl.GuardaLog("(RGI) Recuperada conexión con las balanzas. Export");
                    // Reloads the scales that receive sales, passing a null connection, and
                    // restarts collection only if some are usable. The call passes false so an
                    // empty list gives no message. The break then ends this loop whatever the
                    // outcome.
                    int balRecibirVentas = DataManager.CargarBalanzasRecibirVentas(null);
                    if (HayBalanzasRecibirVentas(balRecibirVentas, "PingExport", false))
                    {
                        InicioRecogidaVentas();
                    }
                    break;
                }
                else
                {
                    // While scales are still unreachable, the export status label keeps showing
                    // the no-connection message.
                    if (resulExport.ListaBalanzasSinConexion != null && resulExport.ListaBalanzasSinConexion.Count > 0)
                    {
                        this.cambiarTextoControl(lblDescripcionEstadoExport, AccesoMensajes.ObtenerTraduccion("ScalesNoConnection"));
                    }
                }

                // Hacemos una pausa de 30 seg
                var stopwatch = new Stopwatch();
                stopwatch.Start();
                // Restart zeroes the stopwatch and starts it again. The loop pumps window messages
                // every 10 ms until the seconds part of Elapsed (0–59) reaches 30 or
                // haciendoPingExport is cleared.
                stopwatch.Restart();
                while (haciendoPingExport && (stopwatch.Elapsed.Seconds < 30))
                {                    
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                stopwatch.Stop();                
            }

            // Logged when the loop ends, whether it was stopped or connection was recovered.
            LogApl.GuardaLog("(RGI) Se finaliza el hilo Ping Export");
        }
        #endregion        
        #region ExportarVentas

        /// <summary>
        /// Proceso de exportación
        /// </summary>
        private void ProcesoExportacion(bool reanudandoExportacion)
        {
            // Handles two entry modes. For a new run, it does nothing unless export files are
            // configured, loads the sale scales, and then either collects from scales
            // (RECOGER_VENTAS) or exports from the local database. When resuming, it skips loading
            // and reuses DataManager.ListaBalanzasRecibirVentas as it stands.
            try
            {                
                // Cargar balanzas para exportar ventas y ver si hay que exportar
                if (!reanudandoExportacion)
                {
                    if (HayExportacionesDefinidas())
                    {
                        // Negative results are the error codes that HayBalanzasRecibirVentas turns
                        // into messages. Otherwise the scales to use are in
                        // DataManager.ListaBalanzasRecibirVentas.
                        int balRecibirVentas = DataManager.CargarBalanzasRecibirVentas(this.ConexionExportacion);

                        if (RECOGER_VENTAS)
                        {                            
                            // HayBalanzasRecibirVentas is called here only for its message and log
                            // side effects. The process state is left unchanged and the run ends.
                            if (balRecibirVentas < 0)
                            {
                                // 1.- o 2.- no hay balanzas con las que comunicar, return
                                HayBalanzasRecibirVentas(balRecibirVentas, "ProcesoExportacion", true);
                                return;
                            }

                            RefrescarControl(panelVentas);
                            // The state is set to EXPORTANDO before any scale is contacted. If the
                            // list then turns out empty, it drops back to ESPERANDO below.
                            EstadoProcesoExportacion = enumEstadoProceso.EXPORTANDO;

                            cambiarTextoControl(lblDescripcionEstadoExport, AccesoMensajes.ObtenerTraduccion("CargaBalanzasExportacion"));
                            RefrescarControl(panelVentas);

                            if (HayBalanzasRecibirVentas(balRecibirVentas, "ProcesoExportacion", true))
                            {
                                InicioRecogidaVentas();
                            }
                            else
                            {
                                EstadoProcesoExportacion = enumEstadoProceso.ESPERANDO;
                            }
                        }
                        else
                        {
                            RefrescarControl(panelVentas);
                            EstadoProcesoExportacion = enumEstadoProceso.EXPORTANDO;
                            this.cambiarTextoControl(this.lblDescripcionEstadoExport, AccesoMensajes.ObtenerTraduccion("InicioProcesoExportacion"));

                            // Local mode never contacts scales; the generation thread reads
                            // pending sales directly from the database.
                            InicioRecogidaVentasLocal();

                            this.cambiarTextoControl(lblDescripcionEstadoExport, AccesoMensajes.ObtenerTraduccion("ExportandoVentas"));
                        }
                    }
                }
                else
                {                    
                    EstadoProcesoExportacion = enumEstadoProceso.EXPORTANDO;

                    if (RECOGER_VENTAS)
                    {                       
                        InicioRecogidaVentas();
                        // Acts on whichever manager comunicationExportacion holds after the call.
                        // That is a new one if collection started, otherwise the one left by an
                        // earlier run.
                        comunicationExportacion.Comunicador.InicializarResultados();
                    }
                    else
                    {
                        InicioRecogidaVentasLocal();

                        cambiarTextoControl(lblDescripcionEstadoExport, AccesoMensajes.ObtenerTraduccion("ExportandoVentas"));
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are reported only when no collection call is flagged as started. A
                // user-close message, or running with the window hidden, closes the connections
                // and exits the application. Otherwise the report window is shown and
                // report_VisibleChanged is attached to its visibility change.
                if (!llamadaIniciarRecogidaVentas)
                {
                    Report.AddLineaReport(ex.Message);
                    LogApl.GuardaLog("(RGI-E) " + ex.Message);
                    if (ex.Message.Equals(LogApl.userClosed))
                    {
                        CerrarConexiones();
                        Application.Exit();
                    }
                    else if (HIDE_WINDOW)
                    {
                        CerrarConexiones();
                        Application.Exit();
                    }
                    else
                    {                        
                        MostrarVentanaReport();
                        frmReporte.VisibleChanged += new EventHandler(report_VisibleChanged);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when ficheroExportacion exists and holds at least one file
        /// configuration.
        /// </summary>
        private bool HayExportacionesDefinidas()
        {
            bool HER = false;

			if (this.ficheroExportacion != null && this.ficheroExportacion.lstFileConfigExport.Count > 0)
            {
                HER = true;
            }
            return HER;
        }

        /// <summary>
        /// Maps the scale-load result to true or false. -1 means no scales, -2 means no scale
        /// selected, and any other value with an empty list means no scales, reported only when
        /// mensajeConCeroBalanzas is set. A message is written only if the label shows something
        /// else or haCambiadoAImportando is set, so repeated cycles do not flood the report and
        /// log. For example, PingExport passes false, so an empty list returns false silently.
        /// </summary>
        private bool HayBalanzasRecibirVentas(int res, string nombreFuncion, bool mensajeConCeroBalanzas)
        {
            bool HER = false;

            if (res == -1)
            {
                if (this.lblDescripcionEstadoExport.Text != AccesoMensajes.ObtenerTraduccion("NoBalanzasRecibirVentas") || haCambiadoAImportando)
                {
                    haCambiadoAImportando = false;
                    cambiarTextoControl(this.lblDescripcionEstadoExport, AccesoMensajes.ObtenerTraduccion("NoBalanzasRecibirVentas"));
                    Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("NoBalanzasRecibirVentas"));
                    LogApl.GuardaLog("(RGI-E) " + nombreFuncion + ": No hay balanzas para recoger las ventas");
                }                
            }
            else if (res == -2)
            {
                if (this.lblDescripcionEstadoExport.Text != AccesoMensajes.ObtenerTraduccion("noScaleSelectedExp") || haCambiadoAImportando)
                {
                    haCambiadoAImportando = false;
                    cambiarTextoControl(this.lblDescripcionEstadoExport, AccesoMensajes.ObtenerTraduccion("noScaleSelectedExp"));
                    Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("noScaleSelectedExp"));
                    LogApl.GuardaLog("(RGI-E) " + nombreFuncion + ": No hay balanzas seleccionadas para la exportación");
                }                
            }
            else if (DataManager.ListaBalanzasRecibirVentas.Count == 0)
            {
                if (mensajeConCeroBalanzas && (this.lblDescripcionEstadoExport.Text != AccesoMensajes.ObtenerTraduccion("NoBalanzasRecibirVentas") || haCambiadoAImportando))
                {
                    haCambiadoAImportando = false;
                    cambiarTextoControl(this.lblDescripcionEstadoExport, AccesoMensajes.ObtenerTraduccion("NoBalanzasRecibirVentas"));
                    Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("NoBalanzasRecibirVentas"));
                    LogApl.GuardaLog("(RGI-E) " + nombreFuncion + ": No hay balanzas para recoger las ventas");
                }                
            }
            else
            {
                HER = true;
            }

            return HER;
        }

        /// <summary>
        /// Starts scale collection only when the application is not closing and
        /// llamadaIniciarRecogidaVentas is not already set. Setting that flag below makes a second
        /// call do nothing until it is cleared.
        /// </summary>
        private void InicioRecogidaVentas()
        {
            try
            {
                if (!cerrarAplicacion && !llamadaIniciarRecogidaVentas)
                {
                    if (ChequearDatosValidosComunicar(DataManager.ListaBalanzasRecibirVentas))
                    {
                        // Old scale status files are removed before a new run writes fresh ones.
                        BorrarFicherosEstadoBalanzas();

                        cancelandoRecogidaVentas = false;
                        llamadaIniciarRecogidaVentas = true;
                        iniciadaRecogidaVentas = false;

                        // Al cambiar de idioma, reiniciamos el culture del proceso                    
                        FuncionesComunes.SetUICulture(new CultureInfo(Convert.ToString(FuncionesComunes.ObtenerIdiomaUsuario(59))));

                        this.cambiarTextoControl(lblDescripcionEstadoExport, AccesoMensajes.ObtenerTraduccion("InicioRecepcionVentas"));
                        Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("InicioRecepcionVentas"));
                        LogApl.GuardaLog("(RGI-E) INICIO recogida ventas");


                        // A new manager is created for every run. Both handlers are attached
                        // before ArrancarComunicacion, so events raised during the run reach the
                        // form.
                        comunicationExportacion = new ComunicationManager(this.ConexionExportacion);

                        // Delegado post recogida venta
                        comunicationExportacion.Comunicador.NewTicketNewEndDay += new Comunicador.NewTicketNewEndDayEventHandler(Comunicador_NewTicketNewEndDay);
                        // Delegado fin recogida venta
                        comunicationExportacion.Comunicador.RecogidaVentasFinalizada += new ComunicacionesBalPC.Comunicador.RecogidaVentasFinalizadaEventHandler(Comunicador_ExportacionFinalizado);

                        comunicationExportacion.LstFicherosTX = null;
                        // The scale list, the continuous-export flag and the export operation are
                        // handed to the communication layer, which runs collection with them.
                        comunicationExportacion.ArrancarComunicacion(ComunicacionesBalPC.Comunicador.Operacion.RECOGIDA_VENTAS, DataManager.ListaBalanzasRecibirVentas, esExportacionContinua, false);

                        // File generation starts right after collection is launched and runs
                        // alongside it.
                        InicioGeneracionFicherosExportacion();
                    }
                    else
                    {
                        // A validation failure is reported only when the list has scales; an empty
                        // list was already reported by HayBalanzasRecibirVentas.
                        if (DataManager.ListaBalanzasRecibirVentas.Count > 0)
                        {
                            cambiarTextoControl(this.lblDescripcionEstadoExport, AccesoMensajes.ObtenerTraduccion("BalanzasNoValidas"));
                            Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("BalanzasNoValidas"));
                            LogApl.GuardaLog("(RGI-E) Balanzas no válidas");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, and any flags set before the failure keep
                // their values.
                LogApl.GuardaLog("(RGI-E) Error InicioRecogidaVentas: " + ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Starts the generation thread only when hiloExportacionVentas is null. The thread sets
        /// the field back to null when it ends, so at most one runs at a time. avisoNuevoTicket is
        /// set to true so the first pass exports at once in scale mode. esTiempoExportacion keeps
        /// the thread loop alive.
        /// </summary>
        private void InicioGeneracionFicherosExportacion()
        {
            if (hiloExportacionVentas == null)
            {
                avisoNuevoTicket = true;
                esTiempoExportacion = true;
                cancelandoExportacionVentas = false;
                // Lets the message loop run briefly before the thread starts.
                Application.DoEvents();
                Thread.Sleep(1);
                hiloExportacionVentas = new Thread(new ThreadStart(GenerarFicherosExportacionVentas));
                // The worker uses the same UI culture as the user, so translated texts match.
                hiloExportacionVentas.CurrentUICulture = culturaUsuario;
                hiloExportacionVentas.Start();
            }
            else
            {
                Application.DoEvents();
                Thread.Sleep(1);
            }

            // The FTP upload thread follows the same rule: it starts only when sites are
            // configured and no upload thread exists yet.
            if (dtSitiosFtpExport != null && dtSitiosFtpExport.Rows.Count > 0)
            {
                if (hiloSubirFtp == null)
                {
                    avisoSubirFtp = true;
                    esTiempoSubirFtp = true;
                    Application.DoEvents();
                    Thread.Sleep(1);
                    hiloSubirFtp = new Thread(new ThreadStart(SubirFicherosFtp));
                    hiloSubirFtp.CurrentUICulture = culturaUsuario;
                    hiloSubirFtp.Start();
                }
                else
                {
                    Application.DoEvents();
                    Thread.Sleep(1);
                }
            }
        }

        /// <summary>
        /// Local-mode start: it skips the scale validation and the re-entry check, sets the same
        /// flags, resets the culture and starts the generation threads.
        /// </summary>
        private void InicioRecogidaVentasLocal()
        {
            try
            {
                cancelandoRecogidaVentas = false;
                llamadaIniciarRecogidaVentas = true;

                // Al cambiar de idioma, reiniciamos el culture del proceso                    
                FuncionesComunes.SetUICulture(new CultureInfo(Convert.ToString(FuncionesComunes.ObtenerIdiomaUsuario(59))));

                this.cambiarTextoControl(lblDescripcionEstadoExport, AccesoMensajes.ObtenerTraduccion("ExportandoVentas"));
                Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("ExportandoVentas"));
                LogApl.GuardaLog("(RGI-E) INICIO la exportanción de ventas");

                InicioGeneracionFicherosExportacion();
            }
            catch (Exception ex)
            {
                LogApl.GuardaLog("(RGI-E) Error InicioRecogidaVentas: " + ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Comprobar que los datos sean válidos
        /// </summary>        
        /// <returns></returns>
        private bool ChequearDatosValidosComunicar(List<ComunicacionesL.Balanza> lstBalanzas)
        {
            // Returns false for an empty list. Otherwise it requires a valid PC address from
            // dat_empresa and then checks each scale's database row. A scale with no matching row
            // is skipped rather than rejected. One scale with a non-master logical address, an
            // invalid IP or an invalid send or receive port makes the whole list fail. For
            // example, with two scales where only the second has a bad port, the result is false.
            try
            {
                bool HER = true;

                if (lstBalanzas.Count == 0)
                {
                    return false;
                }

                #region Ip del PC
                string Query = "";
                string sIpPC = string.Empty;
                // Reads the company row with IdEmpresa 1, excluding rows whose Operacion is 'B'.
                Query = "SELECT Dir_IP from dat_empresa WHERE Operacion <> 'B' and IdEmpresa = 1";
                DataSet ds = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, Query);
                // With no row, sIpPC stays empty and fails the IP check below.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sIpPC = Convert.ToString(ds.Tables[0].Rows[0]["Dir_IP"]);
                }
                
                // Comprobar ip pc
                if (!FuncionesComunes.IsValidIpDirection(sIpPC))
                {
                    LogApl.GuardaLog("Dirección IP del PC no válida");
                    Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("IPPcNoValida"));
                    return false;
                }
                #endregion

                #region Direccion balanzas
                string DireccionLogica = string.Empty;
                string IpBalanza = string.Empty;
                string PuertoTCPEnvio = string.Empty;
                string PuertoTCPRecepcion = string.Empty;

                foreach (ComunicacionesL.Balanza balanza in lstBalanzas)
                {
                    // Only rows with BalanzaTradicional greater than zero are read, so other
                    // scales find no row and are not checked.
                    Query = "SELECT DireccionLogica, Dir_IP, PuertoEnvio_Tx, PuertoRecepcion_Rx from dat_balanza "
                        + "WHERE IdEmpresa = 1 AND IdTienda = " + balanza.IdTienda
                        + " AND IdBalanza = " + balanza.IdBalanzaMaestra + " AND BalanzaTradicional > 0";
                    ds = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, Query);
                    // Zero rows means this scale is skipped, not failed.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DireccionLogica = Convert.ToString(ds.Tables[0].Rows[0]["DireccionLogica"]);
                        IpBalanza = Convert.ToString(ds.Tables[0].Rows[0]["Dir_IP"]);
                        PuertoTCPEnvio = Convert.ToString(ds.Tables[0].Rows[0]["PuertoEnvio_Tx"]);
                        PuertoTCPRecepcion = Convert.ToString(ds.Tables[0].Rows[0]["PuertoRecepcion_Rx"]);

                        // Comprobar que son maestras
                        if (!FuncionesComunes.IsMasterDirection(DireccionLogica))
                        {
                            return false;
                        }

                        // Comprobar ip balanza
                        if (!FuncionesComunes.IsValidIpDirection(IpBalanza))
                        {
                            return false;
                        }

                        // Comprobar puertos
                        if (!FuncionesComunes.IsValidPort(PuertoTCPEnvio))
                        {
                            return false;
                        }
                        if (!FuncionesComunes.IsValidPort(PuertoTCPRecepcion))
                        {
                            return false;
                        }
                    }
                }
                #endregion

                // HER never changes from true, so reaching this line means every scale found in
                // the database passed all four checks.
                return HER;
            }
            catch (AbrirConexionException ex)
            {
                // Only AbrirConexionException is caught, and it is rethrown. Any other exception
                // also propagates to the caller.
                throw ex;
            }
        }

        private void GenerarFicherosExportacionVentas()
        {
            // Stopping right after StartNew leaves the timer stopped, so the first local-mode
            // iteration starts it.
            Stopwatch timer = Stopwatch.StartNew();
            timer.Stop();
            // Stores this thread's UI culture in the shared culturaUsuario field, which later
            // threads are started with.
            culturaUsuario = Thread.CurrentThread.CurrentUICulture;

            // In scale mode, a pass runs whenever avisoNuevoTicket is set. In local mode, the
            // timer makes a pass run about every 2 seconds. Trace: the first iteration starts the
            // timer without exporting. A later iteration at 2.1 s exports, then stops and resets
            // the timer. The next iteration starts it again.
            while (esTiempoExportacion)
            {
                try
                {
                    bool ExportarAFicheros = false;

                    if (RECOGER_VENTAS)
                    {
                        ExportarAFicheros = avisoNuevoTicket;
                    }
                    else
                    {
						if (!timer.IsRunning) timer.Start();

						else if (timer.Elapsed.TotalSeconds > 2)
                        {
                            ExportarAFicheros = true;
                            timer.Stop();
                            timer.Reset();
                        }
                    }

                    if (ExportarAFicheros)
                    {
                        // The flag is cleared before generating, so a ticket signalled during the
                        // pass triggers another pass.
                        avisoNuevoTicket = false;

                        // For PRIDATIA, tickets are written either as the journal variant or
                        // normally, then come BorrarVentasDias and the end-of-day files. Other
                        // clients always use the normal tickets and also write the Mitevia
                        // end-of-day file. In both cases the lock file exists only while these
                        // steps run.
                        if (CLIENTE_ACTUAL == Globales.Cliente.PRIDATIA)
                        {
                            CrearFicheroExportLockFile();
                            try
                            {

                            // Exportamos partes de venta si está configurado o ticktes si no lo está
                            FileConfigExport fcePartesVenta = ficheroExportacion.lstFileConfigExport[0];                            

							// The choice depends on whether the lenght value of the first
							// file-name field of the first configuration reads "JOUR". An empty
							// list at either index throws and is handled by the catch below.
							if ( "JOUR".Equals(Convert.ToString(fcePartesVenta.listFieldsFileName[0].lenght)) )// parámetro para generar fichero journalizado
                            {
                                this.GenerarFicherosTicketsTormelia();
                            }
                            else
                            {
                                this.GenerarFicherosTickets();
                            }

                            BorrarVentasDias();
                            GenerarFicherosFinesDia();
                            }
                            finally
                            {
                                BorrarFicheroExportLockFile();
                            }
                        }
                        else
                        {
                            CrearFicheroExportLockFile();
                            try
                            {

                            this.GenerarFicherosTickets();
                            BorrarVentasDias();
                            GenerarFicherosFinesDia();
                            this.GenerarFicheroFinDiaMitevia();
                            }
                            finally
                            {
                                BorrarFicheroExportLockFile();
                            }
                        }
                    }
                    else
                    {
                        // Called with a count of zero while idle; any exception it throws is
                        // handled by the catches below.
                        ChequeaCancelarExportacion(0);
                    }

                    Application.DoEvents();
                    Thread.Sleep(1);

                    // Local mode stops when pararExportacion is set. The flag is reset, the loop
                    // is ended and the state is set to ESPERANDO. For a run that is neither
                    // continuous nor cancelled, a summary with the exported ticket count is also
                    // written to the report.
                    if (!RECOGER_VENTAS)
                    {
                        // Si hemos pasado desde activado a desactivado, finalizar el hilo
                        if (pararExportacion)
                        {
                            pararExportacion = false;
                            esTiempoExportacion = false;

                            EstadoProcesoExportacion = enumEstadoProceso.ESPERANDO;

                            if (!esExportacionContinua && !cancelandoRecogidaVentas)
                            {
                                if (estadoProcesoImportacion != enumEstadoProceso.IMPORTANDO)
                                {
                                    comunicationExportacion.Comunicador.InicializarResultados();
                                }
                                Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("TicketsExportados") + AccesoMensajes.ObtenerTraduccion("DosPuntos") + this.contadorTickets);
                                // A line of 88 '#' characters plus a blank line separates this
                                // run's summary in the report.
                                Report.AddLineaReport((new String('#', 88)), false);
                                Report.AddLineaReport("", false);

                                EstadoProcesoExportacion = enumEstadoProceso.ESPERANDO;
                            }
                        }
                    }
                }
                catch (InvalidOperationException ex)
                {
                    // Logged only; the loop keeps going.
                    System.Diagnostics.Debug.Print("InvalidOperationException en GenerarFicherosExportacionVentas");
                    LogApl.GuardaLog("InvalidOperationException en GenerarFicherosExportacionVentas -> " + ex.Message);
                }
                catch (Exception ex)
                {
                    // Only an exception whose message equals LogApl.finExportacion ends the loop;
                    // every other exception is ignored and the next iteration runs. For a run that
                    // is neither continuous nor cancelled, the scale list is cleared under a lock
                    // on the list itself. Communication results are reset unless an import is
                    // running, and the summary is written.
                    if (ex.Message.Equals(LogApl.finExportacion))
                    {
                        esTiempoExportacion = false;

                        if (!esExportacionContinua && !cancelandoRecogidaVentas)
                        {
                            lock (DataManager.ListaBalanzasRecibirVentas)
                            {
                                DataManager.ListaBalanzasRecibirVentas.Clear();
                            }

                            if (estadoProcesoImportacion != enumEstadoProceso.IMPORTANDO)
                            {
                                comunicationExportacion.Comunicador.InicializarResultados();
                            }
                            Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("TicketsExportados") + AccesoMensajes.ObtenerTraduccion("DosPuntos") + this.contadorTickets);
                            Report.AddLineaReport((new String('#', 88)), false);
                            Report.AddLineaReport("", false);

                            EstadoProcesoExportacion = enumEstadoProceso.ESPERANDO;
                        }                        
                    }
                }
            }

            // Clearing the field lets InicioGeneracionFicherosExportacion start a new thread next
            // time.
            hiloExportacionVentas = null;
        }

        /// <summary>
        /// Shows exported over total tickets, for example "3/10", and removes the status image.
        /// Calls from worker threads are re-run on the UI thread through Invoke, which blocks the
        /// caller until the label is updated.
        /// </summary>
        private void SetContadorExportacion()
        {
            if (this.InvokeRequired)
            {
                ActualizarSetContadorExportacion d = new ActualizarSetContadorExportacion(SetContadorExportacion);
                this.Invoke(d);
            }
            else
            {
                lblFicheroExportacion.Text = contadorTickets.ToString() + "/" + contadorTicketsTotal.ToString();
                lblFicheroExportacion.Image = null;
            }
        }

        /// <summary>
        /// Adds six spaces in front of the current counter text to make room for the first status
        /// image, which is drawn in the label.
        /// </summary>
        private void SetResultadosExportacion()
        {
            if (this.InvokeRequired)
            {
                ActualizarSetResultadosExportacion d = new ActualizarSetResultadosExportacion(SetResultadosExportacion);
                this.Invoke(d);
            }
            else
            {
                lblFicheroExportacion.Text = "      " + lblFicheroExportacion.Text;
                lblFicheroExportacion.Image = imgEstado.Images[0];
            }
        }

        /// <summary>
        /// Same as SetContadorExportacion but shows the traceability counters, for example "5/12".
        /// </summary>
        private void SetContadorExportacionTrazabilidad()
        {
            if (this.InvokeRequired)
            {
                ActualizarSetContadorExportacionTrazabilidad d = new ActualizarSetContadorExportacionTrazabilidad(SetContadorExportacionTrazabilidad);
                this.Invoke(d);
            }
            else
            {
                lblFicheroExportacion.Text = contadorTrazabilidad.ToString() + "/" + contadorTrazabilidadTotal.ToString();
                lblFicheroExportacion.Image = null;
            }
        }
        /// <summary>
        /// Passes the message through Invoke's argument array, so the same text reaches the
        /// UI-thread call.
        /// </summary>
        private void SetRegistroExportacion(string mensaje)
        {
            if (this.InvokeRequired)
            {
                ActualizarSetRegistroExportacion d = new ActualizarSetRegistroExportacion(SetRegistroExportacion);
                this.Invoke(d, new object[] { mensaje });
            }
            else
            {
                lblRegistroExport.Text = mensaje;
            }
        }
        #region Exportar fichero
        private void GenerarFicherosTickets()
        {
            // sbSql collects the statements that mark tickets as exported. The batch runs only
            // when cantidadSql has moved above its start value of 1 and sbSql is not empty.
            StringBuilder sbSql = new StringBuilder();
            int cantidadSql = 1;
            // Becomes true when any BL0 configuration exists, and then this method marks no rows.
            bool utilFicheroSalida = false;

            try
            {
                if (HayExportacionTicketsDefinida())
                {

                    // Rows are grouped into tickets by adjacency of claveTicket, so all rows of a
                    // ticket must come together. A ticket split into two runs is handled as two
                    // tickets.
                    DataTable dtVentasSinExportar = ObtenerTablaTicketsSinExportar();
                    string sql = ObtenerSQLCabeceras();
                    DataTable dtCabeceras = AccesoDatosGenerico.EjecutaQuery(this.ConexionExportacionFicheros, sql).Tables[0];

                    // Exportar Registro BV/BL/TZ
                    for (int iFich = 0; iFich < this.ficheroExportacion.lstFileConfigExport.Count; iFich++)
                    {
                        GeneralIntegration.FileConfigExport fce = this.ficheroExportacion.lstFileConfigExport[iFich];

                        // First pass: the whole-batch formats (BL0, BV, traceability, and the LA
                        // and LY registers) are written once per call, before the row-by-row
                        // formats.
                        switch (fce.exportationFileType)
                        {
                            case GeneralIntegration.FileConfigExport.TypeExportation.DIBALCOM_BL0:
                                this.ExportarAFicheroBL0(fce, dtCabeceras);
                                utilFicheroSalida = true;
                                break;
                            case GeneralIntegration.FileConfigExport.TypeExportation.ANIMALSTATUS_BV:
                                this.ExportarAFicheroBV(fce);
                                break;
                            case GeneralIntegration.FileConfigExport.TypeExportation.TRACEABILITY:
                                this.ExportarAFicheroTrazabilidad(fce);
                                break;
                            default:
                                #region Exportar Registros LA, LY
                                // Only the codes "LA" and "LY" are handled; any other register
                                // code is ignored.
                                if (fce.exportRegisters != null && fce.exportRegisters.Length > 0)
                                {
                                    switch (fce.exportRegisters)
                                    {
                                        case "LA":
                                            ExportarARegistroLA(fce, dtCabeceras);
                                            break;
                                        case "LY":
                                            this.ExportarARegistroLY(fce, dtCabeceras);
                                            break;
                                    }
                                }
                                #endregion
                                break;
                        }
                    }
                    // The BL0, BV and traceability files written for an FTP site go up as the tickets' files do.
                    PasarTicketCompletoCarpetaFtp();

                    #region Exportar Registros Principales
                    // Exportar Registros Principales
                    int numTransaccionSinExportar = dtVentasSinExportar.Rows.Count;

                    if (numTransaccionSinExportar > 0)
                    {
                        this.ChequeaCancelarExportacion(numTransaccionSinExportar);

                        int numTicketsExportar = ObtenerNumeroTickets(dtVentasSinExportar);
                        // The total accumulates across passes. For example, a total of 10 plus 4
                        // new tickets gives 14, which is then passed through
                        // CompruebaLimiteTickets.
                        this.contadorTicketsTotal = CompruebaLimiteTickets(this.contadorTicketsTotal + numTicketsExportar);
                        this.SetContadorExportacion();

                        RefrescarControl(this.panelVentas);

                        // Errors are collected fresh for each batch and reported at the end by
                        // ReportarErroresExportacion.
                        this.ficheroExportacion.lstError = new List<FileErrorExport>();
                        DataRow drAnterior = null;
                        string claveTicketAnterior = string.Empty;
                        string infoNumTicketAnterior = string.Empty;
                        bool ticketExportadoAFicheros = false;

                        for (int i = 0; i < dtVentasSinExportar.Rows.Count; i++)
                        {
                            DataRow dr = dtVentasSinExportar.Rows[i];

                            ContenidoFila registro = new ContenidoFila(dr);

                            // Rows with no ticket id are logged and skipped. They do not update
                            // drAnterior or claveTicketAnterior, so they do not break the
                            // grouping.
                            if (string.IsNullOrEmpty(registro.idTicket))
                            {
                                LogApl.GuardaLog("(RGI) " + "Error ticket : " + registro.infoNumTicket 
									+ ", tienda: " + registro.idTienda 
									+ ", id balanza: " + registro.idBalanzaMaestra.ToString() 
									+ ", tipo venta: " + registro.tipoVenta.ToString());
                                Application.DoEvents();
                                Thread.Sleep(1);
                                continue;
                            }

                            // A change of key marks the first row of a new ticket; header and
                            // payment records are written only for that row. The previous ticket
                            // is finished first, so temporary files hold one ticket. Trace for
                            // keys A, A, B: row 0 is a header with nothing to finish, row 1 is a
                            // plain line, and row 2 is a header that first finishes A.
                            if (claveTicketAnterior != registro.claveTicket)
                            {
                                registro.EsLineaCabecera = true;
                                if (!string.IsNullOrEmpty(claveTicketAnterior))
                                {
                                    this.TranspasarFicheroTemporalesADestino(false);
                                    #region Marcar transacción exportada

                                    // Marking uses drAnterior, the last row of the finished
                                    // ticket.
                                    if (!utilFicheroSalida)
                                    {
                                        this.ConstruirMarcarExportados(drAnterior, false, ref sbSql, ref cantidadSql);
                                    }

                                    #endregion

                                    this.contadorTickets = IncrementaContadorTickets(contadorTickets);
                                    this.SetContadorExportacion();
                                    RefrescarControl(this.panelVentas);

                                    if (ticketExportadoAFicheros)
                                    {                                        
                                        LogApl.GuardaLog("(RGI-E) ---Ticket exportado: " + infoNumTicketAnterior);

                                        // Copied only when the last row of the finished ticket
                                        // went to at least one file.
                                        PasarTicketCompletoCarpetaFtp();
                                    }
                                    this.ChequeaCancelarExportacion(numTransaccionSinExportar);
                                }
                            }

                            // Second pass, per row: LA configurations are skipped because the
                            // first pass already wrote them, and BL0 and BV are batch-only. Other
                            // types are written only when they define header, line or payment
                            // fields.
                            for (int iFich = 0; iFich < this.ficheroExportacion.lstFileConfigExport.Count; iFich++)
                            {
                                GeneralIntegration.FileConfigExport fce = this.ficheroExportacion.lstFileConfigExport[iFich];
                                bool registroLA = false;
                                #region Exportar Registros LA, LY
                                if (fce.exportRegisters != null && fce.exportRegisters.Length > 0)
                                {
                                    string variable = fce.exportRegisters;
                                    switch (variable)
                                    {
                                        case "LA":
                                            registroLA = true;
                                            break;
                                    }
                                }
                                #endregion

                                if (!registroLA)
                                {
                                    GeneralIntegration.FileConfigExport.TypeExportation typeFile = fce.exportationFileType;
                                    switch (typeFile)
                                    {
                                        case GeneralIntegration.FileConfigExport.TypeExportation.DIBALCOM_BL0:
                                        case GeneralIntegration.FileConfigExport.TypeExportation.ANIMALSTATUS_BV:
                                            break;

                                        default:
                                            if ((fce.listFieldsHeader != null && fce.listFieldsHeader.Length != 0) || (fce.listFieldsLine != null && fce.listFieldsLine.Length != 0) || (fce.listFieldsPaymentMode != null && fce.listFieldsPaymentMode.Length != 0))
                                            {

                                                // The consecutive number is refreshed for every row
                                                // and configuration before the file name is built.
                                                fce.consecutiveNumber = this.ObtenerNumeroConsecutivoExportacion(fce, fce.exportName);

                                                registro.NombreFicheroExportacion = ObtenerNombreFicheroExportacion(fce, dr, false);
                                                // Fichero por ticket (FicheroTicket 1): cada ticket en su fichero, con su número tras el nombre del diseño; si no, todos en uno
                                                if (fce.fileTicket == 1 && !string.IsNullOrEmpty(registro.NombreFicheroExportacion))
                                                    registro.NombreFicheroExportacion = Path.GetFileNameWithoutExtension(registro.NombreFicheroExportacion) + "_" + registro.infoNumTicket + Path.GetExtension(registro.NombreFicheroExportacion);

                                                if (!string.IsNullOrEmpty(registro.NombreFicheroExportacion))
                                                {
                                                    // Coger datos de empresa para enviar a ftp, es aquí donde se determina la carpeta temporal local de FTP
                                                    if (CLIENTE_ACTUAL == Globales.Cliente.BELTADOR && registro.NombreFicheroExportacion.StartsWith(ficheroFinDiaMitevia))
                                                    {
                                                        fce.PATH_FILE = pathFicheroHex + "\\" + carpetaTicketsHex;
                                                    }

                                                    // The local FTP folder id comes from the site whose
                                                    // path matches PATH_FILE. It is 0 when no site
                                                    // matches or the value does not parse.
                                                    DataRow filaSitio = this.ObtenerLineaSitioFtp(this.dtSitiosFtpExport, fce.PATH_FILE);
                                                    int idCarpetaLocal = 0;
                                                    if (filaSitio != null)
                                                    {
                                                        int.TryParse(Convert.ToString(filaSitio["IdCarpetaLocal"]), out idCarpetaLocal);
                                                    }
                                                    registro.IdCarpetaFtpLocal = idCarpetaLocal;

                                                    // Only rows whose ticket or label type matches the
                                                    // configuration's typeLines are written. Any match
                                                    // sets ExportadoAFichero for the row.
                                                    if (ExportarAFichero(fce.typeLines, registro.tipoTicketEtiqueta))
                                                    {
                                                        registro.ExportadoAFichero = true;

                                                        bool primeraLineaConcatenada = true;
                                                        bool lineaFormaPagoConcatenada = true;

                                                        // A value of 1 in concatenFistLineToTotal passes
                                                        // false as the concatenation flag for the header
                                                        // line.
                                                        if (fce.concatenFistLineToTotal == 1)
                                                        {
                                                            primeraLineaConcatenada = false;
                                                        }

                                                        // Header, then payment modes, then line are written
                                                        // in that order, each only while HayError is false.
                                                        // The flag lives on the row's registro, so one
                                                        // failure also stops this row for the remaining
                                                        // configurations.
                                                        if ((fce.listFieldsHeader != null && fce.listFieldsHeader.Length != 0) && !registro.HayError)
                                                        {
                                                            if (registro.EsLineaCabecera)
                                                            {
                                                                if (!ExportaLineaVenta(dr, registro, fce, Venta.enuLugar.Cabecera, primeraLineaConcatenada))
                                                                {
                                                                    registro.HayError = true;
                                                                }
                                                            }
                                                        }

                                                        if ((fce.listFieldsPaymentMode != null && fce.listFieldsPaymentMode.Length != 0) && !registro.HayError)
                                                        {
                                                            if (registro.EsLineaCabecera)
                                                            {
                                                                if (!ExportaTicketFormaPago(dr, registro, fce, lineaFormaPagoConcatenada))
                                                                {
                                                                    registro.HayError = true;
                                                                }
                                                            }
                                                        }

                                                        if ((fce.listFieldsLine != null && fce.listFieldsLine.Length != 0) && !registro.HayError)
                                                        {
                                                            if (!ExportaLineaVenta(dr, registro, fce, Venta.enuLugar.Linea, lineaFormaPagoConcatenada))
                                                            {
                                                                registro.HayError = true;
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    registro.HayError = true;
                                                }


                                                // On success the current output file is closed. On
                                                // error, the row's HayError column is set to 1, so
                                                // the table must have that column.
                                                if (!registro.HayError)
                                                {
                                                    this.CerrarFichero();
                                                }
                                                else
                                                {
                                                    dtVentasSinExportar.Rows[i]["HayError"] = 1;
                                                }
                                            }
                                            break;
                                    }
                                }
                            }

                            // Kept so the next key change, or the final block, can finish this
                            // ticket.
                            drAnterior = dr;
                            claveTicketAnterior = registro.claveTicket;
                            infoNumTicketAnterior = registro.claveTicketMostrar;

                            // Reflects only the current row, so at a key change it describes the
                            // last row of the previous ticket.
                            ticketExportadoAFicheros = registro.ExportadoAFichero;

                            if (ticketExportadoAFicheros)
                            {
                                this.SetRegistroExportacion(AccesoMensajes.ObtenerTraduccion("Ticket") + ": " + registro.infoNumTicket);
                            }

                            this.SetContadorExportacion();
                            RefrescarControl(this.panelVentas);

                            Application.DoEvents();
                            Thread.Sleep(1);
                        }
                        #region Ultima transacción
                        // Final flush with true for the last ticket. It runs even when every row
                        // was skipped.
                        this.TranspasarFicheroTemporalesADestino(true);

                        if (!string.IsNullOrEmpty(claveTicketAnterior))
                        {
                            #region Marcar transacción exportada
                            if (!utilFicheroSalida)
                            {
                                this.ConstruirMarcarExportados(drAnterior, false, ref sbSql, ref cantidadSql);
                            }
                            #endregion

                            this.contadorTickets = IncrementaContadorTickets(contadorTickets);
                            this.SetContadorExportacion();
                            RefrescarControl(this.panelVentas);

                            if (ticketExportadoAFicheros)
                            {
                                LogApl.GuardaLog("(RGI-E) ---Ticket exportado: " + infoNumTicketAnterior);
                            }
                        }
                        #endregion
                        // All marking SQL runs once, after every ticket in the batch has been
                        // written.
                        if (cantidadSql > 1)
                        {
                            if (!string.IsNullOrEmpty(sbSql.ToString()))
                            {
                                AccesoDatosGenerico.EjecutaNonQuery(this.ConexionExportacionFicheros, sbSql.ToString());
                            }
                        }

                        // Copiar ticket completo
                        if (!string.IsNullOrEmpty(claveTicketAnterior) & ticketExportadoAFicheros)
                        {
                            // Only the last ticket is copied here; earlier ones were copied when
                            // their key changed.
                            PasarTicketCompletoCarpetaFtp();
                        }

                        ReportarErroresExportacion(true);
                    }
                    #endregion

                    // A separate copy request that runs even when there were no pending rows.
                    if (avisoCopiarFicheroTicket)
                    {
                        PasarTicketCompletoCarpetaFtp();
                    }
                }
            }
            catch (Exception ex)
            {
                // Marks the tickets already written before logging and rethrowing. In
                // GenerarFicherosExportacionVentas, any rethrown exception other than the
                // finExportacion one is ignored.
                if (cantidadSql > 1)
                {
                    if (!string.IsNullOrEmpty(sbSql.ToString()))
                    {
                        AccesoDatosGenerico.EjecutaNonQuery(this.ConexionExportacionFicheros, sbSql.ToString());
                    }
                }

                LogApl.GuardaLog("(RGI-E) Salgo de generar ficheros tickets. Error: " + ex.Message);
                throw ex;
            }
        }
        #endregion

        #endregion
    }
}
