/*
 * Handles the events that the scale communicator raises on the main form when a start-of-day send,
 * a data send, a file send, a sales collection or the end-of-day close finishes or reports
 * progress. Each handler re-enters itself on the UI thread and stores the result object passed as
 * sender in a form field. It then calls MostrarResultadosComunicacion, which sorts the scales into
 * correct, cancelled, unconnected and error lines for the report and the log. Flags such as
 * ordenParar, enviandoDatos, finDiaAutomatico and cerrarAplicacion carry state between these
 * handlers and the sales timer. The timer tick decides whether to collect sales or drive the
 * close. Shutdown goes through CierreControladoAplicacion and CerrarConexiones.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Threading;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Serialization;
using ComunicacionesBalPC;
using MySql.Data.MySqlClient;
using System.Web;
using GeneralIntegration;
using CommonClasses;
using Microsoft.Win32;
using System.Diagnostics;
using FuncionesCom;
using RGI;
using Balanza = ComunicacionesBalPC.ComunicacionesL.Balanza;

namespace RGI
{
    public partial class FrmMain : System.Windows.Forms.Form
    {
        #region Declarations

        #region estados del proceso

        /// <summary>
        /// States shared by the import side (EstadoProcesoImportacion) and the export side
        /// (EstadoProcesoExportacion). The finished handlers set ESPERANDO so a new operation may
        /// start. The timer starts nothing while the export state is EXPORTANDO.
        /// </summary>
        public enum enumEstadoProceso
        {
            INICIAL,
            ESPERANDO,
            IMPORTANDO,
            EXPORTANDO,
            CANCELANDO,
            PARADO
        }

        #endregion

        #endregion Declarations

        #region Comunicator events process

        /// <summary>
        /// Delegate with the event's own signature, so the handler can pass itself to Invoke when
        /// it is raised off the UI thread.
        /// </summary>
        private delegate void ActualizarComunicador_ImportacionFinalizado(object sender, EventArgs e);
        /// <summary>
        /// Runs when the start-of-day import finishes, and sender is the ResultComienzoDia with the
        /// per-scale lists. It clears the send flags, updates the per-file log for one client and
        /// writes the results file. Then, unless images are still pending or the application is
        /// closing, it shows the results and either returns to waiting or closes.
        /// </summary>
        private void Comunicador_ImportacionFinalizado(object sender, EventArgs e)
        {
            // The communicator raises its events on its own thread. Invoke calls this same method
            // again on the UI thread and blocks the raising thread until it returns, so the else
            // branch always runs on the UI thread and may touch controls.
            if (this.InvokeRequired)
            {
                ActualizarComunicador_ImportacionFinalizado del = new ActualizarComunicador_ImportacionFinalizado(Comunicador_ImportacionFinalizado);
                this.Invoke(del, new object[] { sender, e });
            }
            else
            {
                try
                {
                    //si llegamos aqui ya no podremos cancelar ninguna acción de envio.
                    string s = AccesoMensajes.ObtenerTraduccion("SendRecord").Replace("*", Convert.ToString(comunicationImportacion.Comunicador.RegistrosEnviados));
                    // This reads comunicationImportacion, which is set to null further down, so
                    // this step must stay before that assignment or the catch would only log the
                    // resulting exception.
                    cambiarTextoControl(lblEnviados, s);

                    // Clearing these flags marks that no send is running, so the stop order and
                    // the next manual start of day see a finished state.
                    ordenParar = false;
                    enviandoDatos = false;
                    comienzoDiaManual = false;

                    //Quitamos el Flag de Crear la plantilla
                    if (ComunicacionesBalPC.ComunicacionesL.ComienzoDeDia.CrearOrdenRegeneracionPlantilla)
                        ComunicacionesBalPC.ComunicacionesL.ComienzoDeDia.CrearOrdenRegeneracionPlantilla = false;

                    // Stored in a field because MostrarResultadosComunicacion reads resulImport
                    // instead of taking it as an argument, so this must happen before that call.
                    resulImport = (ComunicacionesBalPC.Comunicador.ResultComienzoDia)sender;
                    
                    // The per-file log handling applies to one client only; every other client
                    // goes straight on to the results file.
                    if (CLIENTE_ACTUAL == Globales.Cliente.BRARITO)
                    {
                        // The per-file log is only touched when one of the three files was
                        // processed in this run or its log already holds records.
                        if (procesadoGPO || procesadoIMG || procesadoTEC || LogBrarito.FicheroTEC.NumRegCRT > 0 ||
                            LogBrarito.FicheroGPO.NumRegCRT > 0 || LogBrarito.FicheroIMG.NumRegCRT > 0)
                        {
                            // One unconnected or failing scale is enough. Each processed file
                            // still marked CORRECTO becomes ERROR_COMUNICACION, while a file
                            // already in another state keeps that state.
                            if (resulImport.ListaBalanzasSinConexion.Count > 0 || resulImport.ListaBalanzasErrones.Count > 0)//si todas las balanzas han dado error en la comunicación
                            {
                                if (procesadoIMG && LogBrarito.FicheroIMG.Estado == EstadoFicheroBrarito.ESTADO.OK)
                                    LogBrarito.FicheroIMG.Estado = EstadoFicheroBrarito.ESTADO.ERROR_COMUNICACION;
                                if (procesadoGPO && LogBrarito.FicheroGPO.Estado == EstadoFicheroBrarito.ESTADO.OK)
                                    LogBrarito.FicheroGPO.Estado = EstadoFicheroBrarito.ESTADO.ERROR_COMUNICACION;
                                if (procesadoTEC && LogBrarito.FicheroTEC.Estado == EstadoFicheroBrarito.ESTADO.OK)
                                    LogBrarito.FicheroTEC.Estado = EstadoFicheroBrarito.ESTADO.ERROR_COMUNICACION;
                            }
                            // Writes the log with the collected error lines, then resets the
                            // processed and image flags so the next run starts with none set.
                            LogBrarito.GrabarFichero(lstLineasErrorBrarito);
                            procesadoIMG = false;
                            procesadoTEC = false;
                            procesadoGPO = false;
                            hayImagenesBrarito = false;
                        }
                    }
                    bool errorFicheroIntegracion = false;
                    // A non-empty error list from the design file makes the current result format
                    // report an error even if every scale answered.
                    if (ficheroDiseniosImportacion.lstError.Count > 0)
                        errorFicheroIntegracion = true;

                    //Obtenemos los datos de la operación
                    if (TIPO_FICHERO_RESULTADOS == 1) //antiguo que se utiliza con sistemas de integracion los datos : Id sistem, IpBalanza 
                    {
                        // The two older formats receive only the result, and the design-file error
                        // flag is used only by the current format.
                        Result.FicheroComunicacionBalanzas(resulImport); 
                    }
                    else if (TIPO_FICHERO_RESULTADOS == 2) //antiguo que se utiliza con sistemas de integracion los datos : Id balanza, IpBalanza
                    {
                        Result.FicheroComunicacionBalanzas2(resulImport);
                    }
                    else
                    {
                        // Any other value of TIPO_FICHERO_RESULTADOS, including 0, takes the
                        // current format.
                        Result.TratarResultadoIntegracion(resulImport, errorFicheroIntegracion);
                    }

                    // Clearing both names ends the link to the processed integration file before
                    // anything else can run.
                    nombreFicheroIntegracion = string.Empty;
                    pathCompletoFicheroIntegracion = string.Empty;


                    //si el envio de imagenes no está pendiente y no se cierra la aplicación...
                    if (!envioImagenesPendiente && !cerrarAplicacion)
                    {
                        // Restores the user's UI culture so the translated report titles read
                        // below come out in the user's language.
                        GeneralIntegration.FuncionesComunes.SetUICulture(culturaUsuario);

                        // Writes the per-scale results to the report and the log. The false
                        // argument marks this as a real run, not a test.
                        MostrarResultadosComunicacion(ComunicacionesBalPC.Comunicador.Operacion.COMIENZO_DIA, false);

                        // The communicator is dropped only here, after the label above has read
                        // its sent-records count.
                        comunicationImportacion = null;


                        //comprobación de que existe alguna acción pendiente en el balance
                        if (!RGIComs.Server.ExisteAccionEnviar(GeneralIntegration.AccesoDatosGenerico.Connection))
                        {
                            // The close-file check result goes into cerrarAplicacion.
                            // CierreControladoAplicacion does nothing unless that flag is true, so
                            // it must be set before the call.
                            cerrarAplicacion = HayCerrarFichero_TratamientoFicheroControlBeltalix();
                            if (!cerrarAplicacion)
                            {
                                //al finalizar nos ponemos a esperar nuevas operaciones
                                this.EstadoProcesoImportacion = enumEstadoProceso.ESPERANDO;

                                this.HabilitarMenus(true);
                            }
                            else
                            {
                                // Passing true logs the close as user-requested and only closes
                                // the connections.
                                this.CierreControladoAplicacion(true);
                            }
                        }
                    }
                }
                catch (Exception exc)
                {
                    // Errors are logged and swallowed, so any state change after the failing step,
                    // such as returning to ESPERANDO, is not made.
                    LogApl.GuardaLog("Comunicador_ImportacionFinalizado: " + exc.Message, exc.StackTrace);
                }
            }
        }

        private delegate void ActualizarComunicador_EnvioDatosFinalizado(object sender, EventArgs e);
        /// <summary>
        /// Runs when a data send finishes, and sender is the ResultEnvioDatos. Unlike the import
        /// handler, this one re-enables the menus even while the application is closing.
        /// </summary>
        private void Comunicador_EnvioDatosFinalizado(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                ActualizarComunicador_EnvioDatosFinalizado del = new ActualizarComunicador_EnvioDatosFinalizado(Comunicador_EnvioDatosFinalizado);
                this.Invoke(del, new object[] { sender, e });
            }
            else
            {
                try
                {
                    //si llegamos aqui ya no podremos cancelar ninguna acción de envio.
                    lblEnviados.Text = AccesoMensajes.ObtenerTraduccion("SendRecord").Replace("*", Convert.ToString(comunicationImportacion.Comunicador.RegistrosEnviados));

                    ordenParar = false;
                    enviandoDatos = false;
                    // While closing, resulEnvioDatos is not updated, nothing is reported and the
                    // import state is left as it was.
                    if (!cerrarAplicacion)
                    {
                        GeneralIntegration.FuncionesComunes.SetUICulture(culturaUsuario);

                        // Cast and stored before the results call, because
                        // MostrarResultadosComunicacion reads resulEnvioDatos.
                        resulEnvioDatos = (ComunicacionesBalPC.Comunicador.ResultEnvioDatos)sender;

                        //Mostramos los resultados
                        MostrarResultadosComunicacion(ComunicacionesBalPC.Comunicador.Operacion.ENVIO_DATOS, false);

                        //al finalizar nos ponemos a esperar nuevas operaciones
                        this.EstadoProcesoImportacion = enumEstadoProceso.ESPERANDO;
                    }
                    this.HabilitarMenus(true);
                }
                catch (Exception exc)
                {
                    LogApl.GuardaLog("Comunicador_EnvioDatosFinalizado: " + exc.Message, exc.StackTrace);
                }
            }
        }

        private delegate void ActualizarComunicador_RegistrosEnviadosChange(object sender, EventArgs e);
        /// <summary>
        /// Progress event whose sender carries the running count of sent records. The count is
        /// turned to text, parsed back to an int and placed at the "*" mark of the translated text;
        /// for example, sender 250 shows the "SendRecord" text with 250 in place of "*".
        /// </summary>
        private void Comunicador_RegistrosEnviadosChange(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                ActualizarComunicador_RegistrosEnviadosChange del = new ActualizarComunicador_RegistrosEnviadosChange(Comunicador_RegistrosEnviadosChange);
                this.Invoke(del, new object[] { sender, e });
            }
            else
            {
                // int.Parse throws if the sender's text is not a whole number, and this handler
                // has no catch.
                int iRegistrosEnviados = int.Parse(Convert.ToString(sender));
                string s = AccesoMensajes.ObtenerTraduccion("SendRecord").Replace("*", iRegistrosEnviados.ToString());
                cambiarTextoControl(lblEnviados, s);
            }
        }

        private delegate void ActualizarComunicador_EnvioFicherosFinalizado(object sender, EventArgs e);
        /// <summary>
        /// Runs when the tx file send finishes. It moves the files of this load to the processed
        /// folder, then shows the results and returns to waiting.
        /// </summary>
        private void Comunicador_EnvioFicherosFinalizado(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                ActualizarComunicador_EnvioFicherosFinalizado del = new ActualizarComunicador_EnvioFicherosFinalizado(Comunicador_EnvioFicherosFinalizado);
                this.Invoke(del, new object[] { sender, e });
            }
            else
            {
                bool renombrar = true; //por defecto renombraremos siempre       

                // Files are left unrenamed in one case only: synchronising is on, a send was
                // running and a stop was ordered. In that case the pending files keep their names
                // and place.
                if (sincronizarConDFS && enviandoDatos && ordenParar) //caso 1:
                    renombrar = false; //he parado el proceso y no quiero asignar SQL a los ficheros pendientes de envio, entonces, no los renombro.

                // The flags are cleared after the rename decision, because that decision reads
                // them.
                ordenParar = false;
                enviandoDatos = false;

                if (renombrar) //caso 2: Además, para evitar la concurrencia del API con el servicio de promociones en el que ambos acceden a la carpeta de txSDF que puede estar llena de ficheros tx,
                    //solo renombraré los ficheros de la ultima carga
                    foreach (string s in lstFicherosTx)
                    {
                        // Only names in lstFicherosTx are renamed, so other files in the same
                        // folder stay where they are.
                        RenombrarFichero(s, dlProcessed);
                    }

                if (!cerrarAplicacion)
                {
                    GeneralIntegration.FuncionesComunes.SetUICulture(culturaUsuario);
                    // Stored for MostrarResultadosComunicacion, which reads resulEnvioFicheros.
                    resulEnvioFicheros = (ComunicacionesBalPC.Comunicador.ResultEnvioFicheros)sender;

                    //Mostramos los resultados
                    MostrarResultadosComunicacion(ComunicacionesBalPC.Comunicador.Operacion.ENVIO_FICHEROS, false);

                    //al finalizar nos ponemos a esperar nuevas operaciones
                    this.EstadoProcesoImportacion = enumEstadoProceso.ESPERANDO;
                }
                this.HabilitarMenus(true);


            }
        }

        /// <summary>
        /// Sales timer. With the form loaded, it first checks whether an automatic end-of-day close
        /// is due. Then, if no export is running, it either collects sales or drives the close. For
        /// example, with continuous export off, the hour not reached and no close due, nothing runs
        /// and the timer is simply re-enabled.
        /// </summary>
        void timerExportacionVentas_Tick(object sender, EventArgs e)
        {
            
            //se va a desactivar el timer para que  SOLAMENTE se llame a este evento cuando el proceso haya finalizado en la función: EndExportVTL
            //y no puede ocurrir que el proceso se vuelva a comprobar antes de haber finalizado (cuando las balanzas tardan mas en responder o hay errores)
            timerExportacionVentas.Enabled = false;
            // Before the form has loaded nothing is started, but the timer is still re-enabled at
            // the end.
            if (cargadoFormulario)
            {              
                //si el día está marcado para realizar el fin de día; cerraremos por la fuerza los procesos de ventas
                if (hayFinDia || File.Exists(Application.StartupPath + @"\findia.ord"))
                {
                    //conseguir la hora de ejecutar el fin de dia y lanzarlo en caso de que sea la hora ejecutada (o superior)
                    //fin dias automático
                    if (!finDiaAutomatico && !cancelandoFinDia)
                    {
                        // This block runs once per close, because finDiaAutomatico is set to true
                        // inside it and checked on later ticks.
                        if (EsHoraFinDia())
                        {

                            //ponemos el boton deshabilitado, porque el usuario puede pulsar sobre el, pensando que ese click puede ejecutar ventas o incluso generará un fin de día manual.
                            cambiarEstadoToolStrip(endOfDay, false);
                            //indicamos que estamos realizando el proceso de fin de dia automático
                            finDiaAutomatico = true;

                            // Any sales collection in progress is cancelled so the close can take
                            // over the scales.
                            SiExportandoCancelarRecogidaVentas();


                            //poner ha esperando el proceso exportación                            
                            this.EstadoProcesoExportacion = enumEstadoProceso.ESPERANDO;
                        }
                    }

                }

                // Nothing starts while the export is still marked EXPORTANDO. The running export
                // ends through its finished event.
                if (this.estadoProcesoExportacion != enumEstadoProceso.EXPORTANDO)
                {
                    // The else branch runs when either flag is set, so a close that is being
                    // cancelled also goes through ProcesoFinDia.
                    if (!finDiaAutomatico && !cancelandoFinDia)
                    {
                        // Under continuous export, sales are collected on every tick. Otherwise
                        // they are collected only when EsHoraExportacion reports the hour. Nothing
                        // is collected when no exports are defined.
                        if (HayExportacionesDefinidas() && (esExportacionContinua || (!esExportacionContinua && EsHoraExportacion())))
                        {
                            ProcesoExportacion(false);
                        }
                    }
                    else
                    {
                        ProcesoFinDia(false);
                    }

                }
            }



            //si no estamos en el proceso fin dia automático, activaremos otra vez para que puedan seguir el proceso de ventas
            if (!finDiaAutomatico)
                timerExportacionVentas.Enabled = true; //todo el proceso ha finalizado, 
        }

        private delegate void ActualizarComunicador_RegistrosRecibidosChange(object sender, EventArgs e);
        /// <summary>
        /// Same as the sent-records counter, but for records received from the scales, and it
        /// writes to lblRecibidos.
        /// </summary>
        private void Comunicador_RegistrosRecibidosChange(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                ActualizarComunicador_RegistrosRecibidosChange del = new ActualizarComunicador_RegistrosRecibidosChange(Comunicador_RegistrosRecibidosChange);
                this.Invoke(del, new object[] { sender, e });
            }
            else
            {
                int iRegistrosRecibidos = int.Parse(Convert.ToString(sender));
                string s = AccesoMensajes.ObtenerTraduccion("ReceivedRecord").Replace("*", iRegistrosRecibidos.ToString());
                cambiarTextoControl(lblRecibidos, s);
            }
        }

        private delegate void ActualizarComunicador_ExportacionFinalizado(object sender, EventArgs e);
        /// <summary>
        /// Runs when a sales collection ends, and sender is the ResultRecogidaVentas. The finally
        /// block always clears llamadaIniciarRecogidaVentas and sets cancelandoExportacionVentas to
        /// true, whether or not the results could be shown.
        /// </summary>
        private void Comunicador_ExportacionFinalizado(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                ActualizarComunicador_ExportacionFinalizado del = new ActualizarComunicador_ExportacionFinalizado(Comunicador_ExportacionFinalizado);
                this.Invoke(del, new object[] { sender, e });
            }
            else
            {
                try
                {
                    Thread.Sleep(1);
                    GeneralIntegration.FuncionesComunes.SetUICulture(culturaUsuario);
                    if (comunicationExportacion != null)
                    {                        
                        // Drops the finished communicator, so a later collection works with a new
                        // one.
                        comunicationExportacion = null;
                    }

                    // With RECOGER_VENTAS off, no label, result field or report is written here.
                    if (RECOGER_VENTAS)
                    {
                        // A cancelled collection shows the cancel text. Otherwise the status shows
                        // the upper-cased "End" text, and lblRecibidos keeps its count text with "
                        // - " and that same end text appended.
                        if (cancelandoRecogidaVentas)
                        {
                            cambiarTextoControl(lblDescripcionEstadoExport, AccesoMensajes.ObtenerTraduccion("ReceptionCancelled"));
                        }
                        else
                        {
                            cambiarTextoControl(lblDescripcionEstadoExport, AccesoMensajes.ObtenerTraduccion("End").ToUpper());
                            string s = lblRecibidos.Text;
                            cambiarTextoControl(lblRecibidos, s + " - " + AccesoMensajes.ObtenerTraduccion("End").ToUpper());
                        }

                        // Stored for MostrarResultadosComunicacion. Under continuous export, that
                        // method writes this result only to the log, not to the report.
                        resulExport = (ComunicacionesBalPC.Comunicador.ResultRecogidaVentas)sender;

                        //Mostramos los resultados
                        MostrarResultadosComunicacion(ComunicacionesBalPC.Comunicador.Operacion.RECOGIDA_VENTAS, false);
                    }

                }
                catch (Exception exc)
                {                    
                    LogApl.GuardaLog("Comunicador_ExportacionFinalizado: " + exc.Message, exc.StackTrace);
                }
                finally
                {
                    // Cleared in finally, so a failure above cannot leave the start-collection
                    // call marked as pending.
                    this.llamadaIniciarRecogidaVentas = false;

                    this.cancelandoExportacionVentas = true;                               

                }
            }
        }

        /// <summary>
        /// Runs on the raising thread without Invoke, since it only sets a field and touches no
        /// control.
        /// </summary>
        private void Comunicador_NewTicketNewEndDay(object sender, EventArgs e)
        {
            this.avisoNuevoTicket = true;
        }

        private delegate void ActualizarComunicador_EnvioMensaje(object sender, EventArgs e);
        /// <summary>
        /// Reacts to numbered progress messages from the communicator. Unlike the other handlers,
        /// the try here also wraps the Invoke call.
        /// </summary>
        private void Comunicador_EnvioMensaje(object sender, EventArgs e)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    ActualizarComunicador_EnvioMensaje del = new ActualizarComunicador_EnvioMensaje(Comunicador_EnvioMensaje);
                    this.Invoke(del, new object[] { sender, e });
                }
                else
                {

                    GeneralIntegration.FuncionesComunes.SetUICulture(culturaUsuario);


                    // Los códigos se han sacado del PackageMessager
                    switch (sender.ToString())
                    {
                        case "13": // Inicio testCom balanzas 
                            cambiarTextoControl(this.lblDescripcionEstadoExport, AccesoMensajes.ObtenerTraduccion("InicioTestComBalanzas"));
                            LogApl.GuardaLog("(COM-E) Inicio test comunicaciones balanzas");
                            break;
                        case "14": // Fin testCom Balanzas
                            cambiarTextoControl(this.lblDescripcionEstadoExport, AccesoMensajes.ObtenerTraduccion("FinTestComBalanzas"));
                            // For code 14, the end-of-test text is replaced at once by the next
                            // phase's text, so only the second text stays on screen.
                            if (RECOGER_VENTAS)
                            {
                                cambiarTextoControl(this.lblDescripcionEstadoExport, AccesoMensajes.ObtenerTraduccion("InicioRecepcionVentas"));
                            }
                            else
                            {
                                cambiarTextoControl(this.lblDescripcionEstadoExport, AccesoMensajes.ObtenerTraduccion("ExportandoVentas"));
                            }

                            // During continuous export, the test results are read straight from
                            // the running communicator and shown as a test, which writes them only
                            // to the log.
                            if (esExportacionContinua && this.comunicationExportacion != null)
                            {
                                resulExport = this.comunicationExportacion.Comunicador.ResultadosRecogidaVentas;
                                MostrarResultadosComunicacion(ComunicacionesBalPC.Comunicador.Operacion.RECOGIDA_VENTAS, true);
                            }

                            LogApl.GuardaLog("(COM-E) Fin test comunicaciones balanzas");
                            break;
                        case "15": //inicio rx datos ventas
                            // Codes 15 and 19 only set flags for other code to read; nothing is
                            // shown.
                            this.iniciadaRecogidaVentas = true;
                            break;
                        // Codes 17 and 18 follow 13 and 14 for the close. Code 18 logs the end of
                        // the test but shows the start of sales reception.
                        case "17":
                            cambiarTextoControl(this.lblDescripcionEstadoExport, AccesoMensajes.ObtenerTraduccion("InicioTestComBalanzasFinDia"));
                            LogApl.GuardaLog("(COM-E) Inicio test comunicaciones balanzas fin día");
                            break;
                        case "18":
                            cambiarTextoControl(this.lblDescripcionEstadoExport, AccesoMensajes.ObtenerTraduccion("InicioRecepcionVentasFinDia"));
                            LogApl.GuardaLog("(COM-E) Fin test comunicaciones balanzas fin día");
                            break;
                        case "19":
                            this.iniciadaRecogidaVentasFinDia = true;
                            LogApl.GuardaLog("(COM-E) Inicio recogida ventas fin día");
                            break;
                        case "20":
                            // Marks the close as started, and Comunicador_FinDiaFinalizado clears
                            // this flag again.
                            iniciadoFinDia = true;
                            LogApl.GuardaLog("(COM-E) Inicio fin día");
                            break;
                    }
                }
            }
            catch (Exception exc)
            {
                LogApl.GuardaLog("(RGI) Funcion: Comunicador_EnvioMensaje, Error: " + exc.Message);
            }
        }

        private delegate void ActualizarComunicador_FinDiaFinalizado(object sender, EventArgs e);
        /// <summary>
        /// Runs when the end-of-day close ends, and sender is the ResultFinDia. Only with
        /// RECOGER_VENTAS on does it show the results, reset the close flags, set the export state
        /// back to waiting and restart the sales timer.
        /// </summary>
        private void Comunicador_FinDiaFinalizado(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                ActualizarComunicador_FinDiaFinalizado del = new ActualizarComunicador_FinDiaFinalizado(Comunicador_FinDiaFinalizado);
                this.Invoke(del, new object[] { sender, e });
            }
            else
            {
                try
                {
                    Thread.Sleep(1);
                    GeneralIntegration.FuncionesComunes.SetUICulture(culturaUsuario);
                    // Cleared first, so the started mark set by code 20 is gone even if a later
                    // step fails.
                    iniciadoFinDia = false;
                    if (comunicationExportacion != null)
                    {
                        comunicationExportacion = null;
                    }

                    if (RECOGER_VENTAS)
                    {
                        // A cancelled close shows its own text, creates no enddayok.txt and leaves
                        // the end-of-day button as it is.
                        if (cancelandoFinDia)
                        {
                            cambiarTextoControl(lblDescripcionEstadoExport, AccesoMensajes.ObtenerTraduccion("FinDiaCancelado"));
                        }
                        else
                        {
                            cambiarTextoControl(lblDescripcionEstadoExport, AccesoMensajes.ObtenerTraduccion("EndFinDia").ToUpper());
                            string s = lblRecibidos.Text;
                            cambiarTextoControl(lblRecibidos, s + " - " + AccesoMensajes.ObtenerTraduccion("EndFinDia").ToUpper());


                            //creamos el fichero para que la utilidad de control export, compruebe si el fin de dia ha sido un fin de dia correcto
                            File.Create(Application.StartupPath + @"\enddayok.txt").Dispose();

                            // Re-enables the end-of-day button that the tick disabled when the
                            // automatic close began.
                            this.cambiarEstadoToolStrip(endOfDay, true);

                        }

                        // Stored for MostrarResultadosComunicacion, which reads resulFinDia.
                        resulFinDia = (ComunicacionesBalPC.Comunicador.ResultFinDia)sender;

                        //Mostramos los resultados
                        MostrarResultadosComunicacion(ComunicacionesBalPC.Comunicador.Operacion.FIN_DIA, false);

                        // Resetting these lets later ticks run normal sales collection again,
                        // because the tick checks finDiaAutomatico before collecting.
                        llamadaIniciarFinDia = false;
                        this.finDiaAutomatico = false;
                        EstadoProcesoExportacion = enumEstadoProceso.ESPERANDO;
                        // The tick leaves the timer off while finDiaAutomatico is set, so this
                        // line is what restarts it after the close.
                        timerExportacionVentas.Enabled = true;
                    }

                }
                catch (Exception exc)
                {
                    LogApl.GuardaLog("Comunicador_FinDiaFinalizado: " + exc.Message, exc.StackTrace);
                }
            }
        }

        #endregion

        /// <summary>
        /// Only the begin-of-day menu item is switched; other menus keep their state.
        /// </summary>
        private void HabilitarMenus(bool habilitar)
        {
            cambiarEstadoToolStrip(this.beginOfDayToolStripMenuItem, habilitar);
        }


        #region Results
        /// <summary>
        /// Muestra los resultados de finalización de cada una de las balanzas
        /// </summary>
        /// <param name="oOperacionActual">Tipo de operación que se ha realizado</param>
        /// <param name="esTest">Si es una operación de Test o no.</param>
        /// <remarks>Es está función se añaden cada una de las operaciones "echas" con sus en una linea del report</remarks>
        private void MostrarResultadosComunicacion(Comunicador.Operacion oOperacionActual, bool esTest)
        {
            // Every operation reads its four lists from the result field set by its finished
            // handler, so that field must be assigned before the call. An operation not in the
            // switch keeps empty lists and empty titles, and counts as a success.
            string sTituloOper = string.Empty;
            string sTituloFichero = string.Empty;
            string sTituloFichero2 = string.Empty;
            string sSeparadorFinTienda = string.Empty;
            List<Balanza> listaBalanzasResultado = new List<Balanza>();
            List<Balanza> listaCorrectos = new List<Balanza>();
            List<Balanza> listaErrones = new List<Balanza>();
            List<Balanza> listaSinConexion = new List<Balanza>();
            List<Balanza> listaCanceladas = new List<Balanza>();


            // endReport stays empty only for the test run, so no closing log line is written for a
            // test.
            string endReport = string.Empty;
            try
            {
                switch (oOperacionActual)
                {
                    case Comunicador.Operacion.COMIENZO_DIA:
                        //Obtenemos los resultados
                        listaCorrectos = resulImport.ListaBalanzasCorrectos;
                        listaErrones = resulImport.ListaBalanzasErrones;
                        listaSinConexion = resulImport.ListaBalanzasSinConexion;
                        listaCanceladas = resulImport.ListaBalanzasCanceladas;


                        //Obtenemos los datos de la operación
                        sTituloOper = AccesoMensajes.ObtenerTraduccion("ResulEnvio");
                        sTituloFichero = "IMPORTACIÓN ENVÍO DE MODIFICACIONES";
                        endReport = "FIN COMIENZO DE DÍA";

                        break;
                    case Comunicador.Operacion.RECOGIDA_VENTAS:

                        //Obtenemos los resultados
                        listaCorrectos = resulExport.ListaBalanzasCorrectos;
                        listaErrones = resulExport.ListaBalanzasErrones;
                        listaSinConexion = resulExport.ListaBalanzasSinConexion;
                        listaCanceladas = resulExport.ListaBalanzasCanceladas;


                        // Test runs come from code 14 while continuous export is active.
                        if (esTest)
                        {
                            //Obtenemos los datos de la operación
                            sTituloOper = AccesoMensajes.ObtenerTraduccion("ResulTestExportacion");
                            sTituloFichero = "TEST ESTADO BALANZAS";
                        }
                        else
                        {
                            //Obtenemos los datos de la operación
                            sTituloOper = AccesoMensajes.ObtenerTraduccion("ResulPeticionVentas");
                            sTituloFichero = "EXPORTACIÓN ESTADO BALANZAS";
                            endReport = "FIN recogida ventas";
                        }
                        break;

                    case Comunicador.Operacion.ENVIO_FICHEROS:

                        listaCorrectos = resulEnvioFicheros.ListaBalanzasCorrectos;
                        listaErrones = resulEnvioFicheros.ListaBalanzasErrones;
                        listaSinConexion = resulEnvioFicheros.ListaBalanzasSinConexion;
                        listaCanceladas = resulEnvioFicheros.ListaBalanzasCanceladas;

                        sTituloOper = AccesoMensajes.ObtenerTraduccion("ResulEnvioFicheroTx");
                        sTituloFichero = "IMPORTACIÓN ENVÍO FICHEROS TX";

                        endReport = "FIN ENVIO FICHEROS TX";

                        break;
                    case Comunicador.Operacion.FIN_DIA:
                        //Obtenemos los resultados
                        listaCorrectos = resulFinDia.ListaBalanzasCorrectos;
                        listaErrones = resulFinDia.ListaBalanzasErrones;
                        listaSinConexion = resulFinDia.ListaBalanzasSinConexion;
                        listaCanceladas = resulFinDia.ListaBalanzasCanceladas;


                        //Obtenemos los datos de la operación
                        sTituloOper = AccesoMensajes.ObtenerTraduccion("ResulFinDia");
                        sTituloFichero = "FIN DÍA ESTADO BALANZAS";

                        endReport = "FIN FIN DE DÍA";

                        break;
                    case Comunicador.Operacion.ENVIO_DATOS:

                        listaCorrectos = resulEnvioDatos.ListaBalanzasCorrectos;
                        listaErrones = resulEnvioDatos.ListaBalanzasErrones;
                        listaSinConexion = resulEnvioDatos.ListaBalanzasSinConexion;
                        listaCanceladas = resulEnvioDatos.ListaBalanzasCanceladas;

                        sTituloOper = AccesoMensajes.ObtenerTraduccion("ResulEnvioDatos");
                        sTituloFichero = "IMPORTACIÓN ENVIO DATOS";

                        endReport = "FIN ENVIO DATOS";
                        break;
                }

                // A null correct list counts as full success, and nothing is written to the report
                // or the log.
                if (listaCorrectos != null)
                {
                    // Success needs all three failure lists to be empty. Sending operations set
                    // enviadoCorrectamente and the others set recibidoCorrectamente; for example,
                    // 5 correct scales and 1 unconnected scale give false.
                    if (listaCanceladas.Count == 0 && listaErrones.Count == 0 && listaSinConexion.Count == 0)
                    {
                        if (oOperacionActual == Comunicador.Operacion.COMIENZO_DIA || oOperacionActual == Comunicador.Operacion.ENVIO_FICHEROS
                            || oOperacionActual == Comunicador.Operacion.ENVIO_DATOS)
                            this.enviadoCorrectamente = true;
                        else
                            this.recibidoCorrectamente = true;
                    }
                    else
                    {
                        if (oOperacionActual == Comunicador.Operacion.COMIENZO_DIA || oOperacionActual == Comunicador.Operacion.ENVIO_FICHEROS
                            || oOperacionActual == Comunicador.Operacion.ENVIO_DATOS)
                            this.enviadoCorrectamente = false;
                        else
                            this.recibidoCorrectamente = false;
                    }

                    // A sales collection under continuous export writes nothing to the report.
                    // Every other case writes a title, a column header, a separator and one line
                    // per scale.
                    if (oOperacionActual != Comunicador.Operacion.RECOGIDA_VENTAS || (oOperacionActual == Comunicador.Operacion.RECOGIDA_VENTAS && !esExportacionContinua))
                    {
                        Report.AddLineaReport(sTituloOper.ToUpper() + AccesoMensajes.ObtenerTraduccion("DosPuntos"));

                        sSeparadorFinTienda = string.Empty;
                        // Only the close adds the close-number column, which TextoBalanzaResultado
                        // fills when NumeroFinDia is not -1.
                        if (oOperacionActual == Comunicador.Operacion.FIN_DIA)
                            sSeparadorFinTienda = " - " + AccesoMensajes.ObtenerTraduccion("FinDia");

                        Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("Tienda") + " - " + AccesoMensajes.ObtenerTraduccion("IdBalanza") + " - " + AccesoMensajes.ObtenerTraduccion("Maestra") + " - " + AccesoMensajes.ObtenerTraduccion("IpBalanza") + sSeparadorFinTienda + " -> " + AccesoMensajes.ObtenerTraduccion("Resultado"));
                        // The separator is 28 spaces followed by 59 dashes under the header.
                        Report.AddLineaReport(new string(' ', 28) + new string('-', 59), false);

                        // The lists are walked in the order correct, cancelled, unconnected,
                        // error, and a scale already written is skipped, so a scale found in two
                        // lists keeps the first state. For example, the same shop and master id in
                        // both the correct and the error list gives one CORRECTO line.
                        foreach (Balanza b in listaCorrectos)
                        {
                            if (!EstaListaBalanzasResultado(listaBalanzasResultado, b))
                            {
                                listaBalanzasResultado.Add(b);
                                Report.AddLineaReport(TextoBalanzaResultado(b, AccesoMensajes.ObtenerTraduccion("Correcto").ToUpper()));
                            }
                        }

                        foreach (Balanza b in listaCanceladas)
                        {
                            if (!EstaListaBalanzasResultado(listaBalanzasResultado, b))
                            {
                                listaBalanzasResultado.Add(b);
                                Report.AddLineaReport(TextoBalanzaResultado(b, AccesoMensajes.ObtenerTraduccion("Cancelado").ToUpper()));
                            }
                        }

                        foreach (Balanza b in listaSinConexion)
                        {
                            if (!EstaListaBalanzasResultado(listaBalanzasResultado, b))
                            {
                                listaBalanzasResultado.Add(b);
                                Report.AddLineaReport(TextoBalanzaResultado(b, AccesoMensajes.ObtenerTraduccion("SinConexion").ToUpper()));
                            }
                        }

                        foreach (Balanza b in listaErrones)
                        {
                            if (!EstaListaBalanzasResultado(listaBalanzasResultado, b))
                            {
                                listaBalanzasResultado.Add(b);
                                Report.AddLineaReport(TextoBalanzaResultado(b, AccesoMensajes.ObtenerTraduccion("Error").ToUpper()));
                            }
                        }

                        // Sales collections get no closing line of 88 '#' and no blank line after
                        // their block.
                        if (oOperacionActual != Comunicador.Operacion.RECOGIDA_VENTAS)
                        {
                            Report.AddLineaReport(new string('#', 88), false);
                            Report.AddLineaReport(string.Empty, false);
                        }
                    }

                    // Cleared so the log pass below deduplicates from scratch; without this, every
                    // scale would be skipped in the log.
                    listaBalanzasResultado.Clear();

                    #region Log



                    // The log uses fixed texts rather than translations, so log lines read the
                    // same whatever the user's language.
                    LogApl.GuardaLog("(RGI-I) RESULTADO " + sTituloFichero + ":");
                    sSeparadorFinTienda = string.Empty;
                    if (oOperacionActual == Comunicador.Operacion.FIN_DIA)
                        sSeparadorFinTienda = " - Fin día";
                    LogApl.GuardaLog("(RGI-I) Tienda - Id. balanza - Maestra - IP balanza" + sSeparadorFinTienda + " -> Resultado");

                    foreach (Balanza b in listaCorrectos)
                    {
                        if (!EstaListaBalanzasResultado(listaBalanzasResultado, b))
                        {
                            listaBalanzasResultado.Add(b);
                            LogApl.GuardaLog("(RGI-I) " + TextoBalanzaResultado(b, "Correcto"));
                        }
                    }

                    foreach (Balanza b in listaCanceladas)
                    {
                        if (!EstaListaBalanzasResultado(listaBalanzasResultado, b))
                        {
                            listaBalanzasResultado.Add(b);
                            LogApl.GuardaLog("(RGI-I) " + TextoBalanzaResultado(b, "Cancelado"));
                        }
                    }

                    foreach (Balanza b in listaSinConexion)
                    {
                        if (!EstaListaBalanzasResultado(listaBalanzasResultado, b))
                        {
                            listaBalanzasResultado.Add(b);
                            LogApl.GuardaLog("(RGI-I) " + TextoBalanzaResultado(b, "Sin conexión"));
                        }
                    }

                    foreach (Balanza b in listaErrones)
                    {
                        if (!EstaListaBalanzasResultado(listaBalanzasResultado, b))
                        {
                            listaBalanzasResultado.Add(b);
                            LogApl.GuardaLog("(RGI-I) " + TextoBalanzaResultado(b, "Error"));
                        }
                    }

                    if (!string.IsNullOrEmpty(endReport))
                        LogApl.GuardaLog("(RGI-I) " + endReport);
                    #endregion
                }
                else
                {
                    if (oOperacionActual == Comunicador.Operacion.COMIENZO_DIA || oOperacionActual == Comunicador.Operacion.ENVIO_FICHEROS
                        || oOperacionActual == Comunicador.Operacion.ENVIO_DATOS)
                        this.enviadoCorrectamente = true;
                    else
                        this.recibidoCorrectamente = true;
                }
            }
            catch (Exception exc)
            {
                LogApl.GuardaLog(exc.Message + " " + exc.StackTrace);
                // Rethrows after logging, so the calling handler's catch logs the same error a
                // second time.
                throw exc;
            }
        }

        /// <summary>
        /// Builds one result line, leaving fields blank for a zero shop id, a zero master id, null
        /// addresses or a close number of -1. For example, shop 3, master 12, close 7 and
        /// "CORRECTO" give "03  - 000012  - " + logical address + " - IP: " + IP + " - 00007 -&gt;
        /// CORRECTO".
        /// </summary>
        private string TextoBalanzaResultado(Balanza b, string resultado)
        {
            string idTIienda = string.Empty;
            string balMaestra = string.Empty;
            string dirlogica = string.Empty;
            string dirIPBalanza = string.Empty;
            string numeroFinDia = string.Empty;

            if (b.IdTienda != 0)
                idTIienda = b.IdTienda.ToString("00");

            if (b.IdBalanzaMaestra != 0)
                balMaestra = b.IdBalanzaMaestra.ToString("000000");

            if (b.DireccionLogica != null)
                dirlogica = b.DireccionLogica;

            if (b.DirIPBalanza != null)
                dirIPBalanza = b.DirIPBalanza;

            if (b.NumeroFinDia != -1)
                numeroFinDia = " - " + b.NumeroFinDia.ToString("00000");

            return idTIienda + "  - " + balMaestra + "  - " + dirlogica + " - IP: " + dirIPBalanza + numeroFinDia + " -> " + resultado;

        }

        /// <summary>
        /// Linear search keyed on shop id and master scale id only. Logical address and IP are not
        /// compared, so two entries sharing that pair count as one scale.
        /// </summary>
        private bool EstaListaBalanzasResultado(List<Balanza> listaBalanzasResultado, Balanza b)
        {
            bool existe = false;

            try
            {
                foreach (Balanza bResultado in listaBalanzasResultado)
                {
                    if (bResultado.IdTienda.Equals(b.IdTienda))
                    {
                        if (bResultado.IdBalanzaMaestra.Equals(b.IdBalanzaMaestra))
                        {
                            existe = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                LogApl.GuardaLog(exc.Message + " " + exc.StackTrace);
                throw exc;
            }

            return existe;
        }


        #endregion

        #region Cerrar aplicacion

        /// <summary>
        /// CierreControladoAplicacion
        /// </summary>
        /// <param name="cierreManual">(true): Cierro la aplicación por petición del usuarios || (false): cierre por error; se muestra el report o, con la ventana oculta, se sale de la aplicación.</param>
        private void CierreControladoAplicacion(bool cierreManual)
        {
            //se va a cerrar la aplicación, en función de como se ha cerrado guardo una traza de ello:

            if (cerrarAplicacion)
            {
                // Nothing at all happens unless cerrarAplicacion is already true. Beyond that,
                // only the log text differs between a user close and an error close.
                if (cierreManual)
                {
                    LogApl.GuardaLog("(RGI) " + LogApl.userClosed);
                }
                else
                {
                    LogApl.GuardaLog("(RGI) " + LogApl.errorClosed);
                }

                //Se ha cerrado el programa de forma errónea
                if (!cierreManual)
                {
                    // With the window hidden, the connections are closed and the process exits.
                    // With it visible, the report window is shown and report_VisibleChanged is
                    // hooked, so whatever follows runs when the report's visibility changes.
                    if (HIDE_WINDOW)
                    {
                        this.CerrarConexiones();
                        Application.Exit();
                    }
                    else
                    {
                        this.MostrarVentanaReport();
                        frmReporte.VisibleChanged += new EventHandler(report_VisibleChanged);
                    }
                    return;
                }

                //Cierre por petición del usuario: cerramos las conexiones

                this.CerrarConexiones();
                // A user close only closes the connections; the application is not exited here.
                return;
            }
        }

        /// <summary>
        /// Each connection is checked for null and for state, so a repeated call only closes what
        /// is still open.
        /// </summary>
        private void CerrarConexiones()
        {
            if (this.oConexionExportacion != null)
            {
                if (oConexionExportacion.State != ConnectionState.Closed)
                    oConexionExportacion.Close();
            }
            if (this.oConexionImportacion != null)
            {
                if (oConexionImportacion.State != ConnectionState.Closed)
                    oConexionImportacion.Close();
            }
            if (this.oConexionExportacionFicheros != null)
            {
                if (oConexionExportacionFicheros.State != ConnectionState.Closed)
                    oConexionExportacionFicheros.Close();
            }
            if (this.oConexionFinDia != null)
            {
                if (oConexionFinDia.State != ConnectionState.Closed)
                    oConexionFinDia.Close();
            }
        }

        /// <summary>
        /// Writes one translated text to the report and to the log, then ends like an error close:
        /// it exits when hidden and otherwise shows the report. Unlike CierreControladoAplicacion,
        /// it does not check cerrarAplicacion.
        /// </summary>
        private void AddMailShowLineaReport(string claveTraduccion)
        {
            Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion(claveTraduccion));
            LogApl.GuardaLog("(RGI) " + AccesoMensajes.ObtenerTraduccion(claveTraduccion));

            if (FrmMain.HIDE_WINDOW)
            {
                this.CerrarConexiones();
                Application.Exit();
            }
            else
            {
                this.MostrarVentanaReport();
                frmReporte.VisibleChanged += new EventHandler(report_VisibleChanged);
            }
        }
        #endregion
    }
}
