/*
 * Upgrades the application's settings file, translates the form and tray texts, and shows a status
 * balloon with version and database details. It also runs an orderly shutdown that waits on shared
 * import and export flags, and starts a manual send of modifications to the scales. Small helpers
 * convert paths and numbers, register design-file watch entries, and turn a scale data file into
 * an SQL filter. The shutdown relies on state fields such as ordenParar, enviandoDatos,
 * estadoProcesoImportacion and estadoProcesoExportacion, which the background work clears as it
 * finishes. ActualizarConfig refreshes the appSettings section after saving, so later reads of the
 * settings see the upgraded keys.
 */
namespace RGI
{
    using CommonClasses;
    using GeneralIntegration;
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.Data.Common;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Windows.Forms;
    using FuncionesRelativas;

    public partial class FrmMain : Form
    {
        /// <summary>
        /// Lee la configuración del appsettings de la aplicación
        /// </summary>
        private void ActualizarConfig()
        {
            // Any failure is logged with the function name and rethrown to the caller. Save is the
            // last step in the try block, so an exception raised earlier leaves the file on disk
            // unchanged.
            try
            {
                // ConfigurationUserLevel.None opens the executable's own .config file. Every
                // change below is made to this in-memory object and is written only at the end.
                Configuration oConfiguracion = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                string pathTmp = string.Empty;

                #region Migración de las claves del appsetting
                // Each migration step runs only when the new key is missing and the legacy key
                // exists: it copies the value, removes the old key and adds the new one. A second
                // run finds the new key and does nothing, so the upgrade can run at every start.
                // If both keys exist, the legacy key is left as it is.
                if (oConfiguracion.AppSettings.Settings["CURRENT_CUSTOMER"] == null && oConfiguracion.AppSettings.Settings["CLIENTE_ACTUAL"] != null)
                {
                    pathTmp = oConfiguracion.AppSettings.Settings["CLIENTE_ACTUAL"].Value;
                    oConfiguracion.AppSettings.Settings.Remove("CLIENTE_ACTUAL");
                    oConfiguracion.AppSettings.Settings.Add("CURRENT_CUSTOMER", pathTmp);
                }
                if (oConfiguracion.AppSettings.Settings["BMP_PATH"] == null && oConfiguracion.AppSettings.Settings["RUTA_BMP"] != null)
                {
                    pathTmp = oConfiguracion.AppSettings.Settings["RUTA_BMP"].Value;
                    oConfiguracion.AppSettings.Settings.Remove("RUTA_BMP");
                    oConfiguracion.AppSettings.Settings.Add("BMP_PATH", pathTmp);
                }
                // Keys with no legacy name are only added, with a default, when absent. An
                // existing value is never overwritten, so a customised setting survives every
                // upgrade run.
                if (oConfiguracion.AppSettings.Settings["BMP_AUTOASIGN_EXTENSION"] == null)
                {
                    oConfiguracion.AppSettings.Settings.Add("BMP_AUTOASIGN_EXTENSION", string.Empty);
                }
                if (oConfiguracion.AppSettings.Settings["PROCESSED_FILES_FOLDER"] == null && oConfiguracion.AppSettings.Settings["DIRECTORIO_FICHEROS_TRATADOS"] != null)
                {
                    pathTmp = oConfiguracion.AppSettings.Settings["DIRECTORIO_FICHEROS_TRATADOS"].Value;
                    oConfiguracion.AppSettings.Settings.Remove("DIRECTORIO_FICHEROS_TRATADOS");
                    oConfiguracion.AppSettings.Settings.Add("PROCESSED_FILES_FOLDER", pathTmp);
                }
                if (oConfiguracion.AppSettings.Settings["SEND_TRANSACTIONS"] == null)
                {
                    oConfiguracion.AppSettings.Settings.Add("SEND_TRANSACTIONS", "0");
                }
                // The two obsolete file-name keys are removed only in the same step that first
                // adds DELETE_ITEM_SECTION (default 15). Once that key exists, this cleanup never
                // runs again.
                if (oConfiguracion.AppSettings.Settings["DELETE_ITEM_SECTION"] == null)
                {
                    oConfiguracion.AppSettings.Settings.Remove("NOMBRE_FICHERO_ZALRENO");
                    oConfiguracion.AppSettings.Settings.Remove("ZALRENO_FILE_NAME");
                    oConfiguracion.AppSettings.Settings.Add("DELETE_ITEM_SECTION", "15");
                }
                if (oConfiguracion.AppSettings.Settings["BMP_DESTINATION_PATH"] == null && oConfiguracion.AppSettings.Settings["RUTA_DESTINO_BMP"] != null)
                {
                    pathTmp = oConfiguracion.AppSettings.Settings["RUTA_DESTINO_BMP"].Value;
                    oConfiguracion.AppSettings.Settings.Remove("RUTA_DESTINO_BMP");
                    oConfiguracion.AppSettings.Settings.Add("BMP_DESTINATION_PATH", pathTmp);
                }
                if (oConfiguracion.AppSettings.Settings["RMS_PATH"] == null && oConfiguracion.AppSettings.Settings["RUTA_RMS"] != null)
                {
                    pathTmp = oConfiguracion.AppSettings.Settings["RUTA_RMS"].Value;
                    oConfiguracion.AppSettings.Settings.Remove("RUTA_RMS");
                    oConfiguracion.AppSettings.Settings.Add("RMS_PATH", pathTmp);
                }
                if (oConfiguracion.AppSettings.Settings["NUMBER_DAYS_FILES"] == null && oConfiguracion.AppSettings.Settings["NUMERO_DIAS_FICHEROS"] != null)
                {
                    pathTmp = oConfiguracion.AppSettings.Settings["NUMERO_DIAS_FICHEROS"].Value;
                    oConfiguracion.AppSettings.Settings.Remove("NUMERO_DIAS_FICHEROS");
                    oConfiguracion.AppSettings.Settings.Add("NUMBER_DAYS_FILES", pathTmp);
                }
                if (oConfiguracion.AppSettings.Settings["SEND_DATA"] == null && oConfiguracion.AppSettings.Settings["HACER_COMIENZO_DIA"] != null)
                {
                    pathTmp = oConfiguracion.AppSettings.Settings["HACER_COMIENZO_DIA"].Value;
                    oConfiguracion.AppSettings.Settings.Remove("HACER_COMIENZO_DIA");
                    oConfiguracion.AppSettings.Settings.Add("SEND_DATA", pathTmp);
                }
                if (oConfiguracion.AppSettings.Settings["BRING_SALES"] == null)
                {
                    oConfiguracion.AppSettings.Settings.Add("BRING_SALES", "0");
                }
                if (oConfiguracion.AppSettings.Settings["NUMBER_CHARACTERS_LABEL"] == null && oConfiguracion.AppSettings.Settings["NUMERO_CARACTERES_ETIQUETA"] != null)
                {
                    pathTmp = oConfiguracion.AppSettings.Settings["NUMERO_CARACTERES_ETIQUETA"].Value;
                    oConfiguracion.AppSettings.Settings.Remove("NUMERO_CARACTERES_ETIQUETA");
                    oConfiguracion.AppSettings.Settings.Add("NUMBER_CHARACTERS_LABEL", pathTmp);
                }
                if (oConfiguracion.AppSettings.Settings["NUMBER_CHARACTERS_LONG_LABEL"] == null && oConfiguracion.AppSettings.Settings["NUMERO_CARACTERES_ETIQUETA_LARGA"] != null)
                {
                    pathTmp = oConfiguracion.AppSettings.Settings["NUMERO_CARACTERES_ETIQUETA_LARGA"].Value;
                    oConfiguracion.AppSettings.Settings.Remove("NUMERO_CARACTERES_ETIQUETA_LARGA");
                    oConfiguracion.AppSettings.Settings.Add("NUMBER_CHARACTERS_LONG_LABEL", pathTmp);
                }
                if (oConfiguracion.AppSettings.Settings["SECTIONS_LONG_LABEL"] == null && oConfiguracion.AppSettings.Settings["SECCIONES_ETIQUETA_LARGA"] != null)
                {
                    pathTmp = oConfiguracion.AppSettings.Settings["SECCIONES_ETIQUETA_LARGA"].Value;
                    oConfiguracion.AppSettings.Settings.Remove("SECCIONES_ETIQUETA_LARGA");
                    oConfiguracion.AppSettings.Settings.Add("SECTIONS_LONG_LABEL", pathTmp);
                }
                if (oConfiguracion.AppSettings.Settings["TALRETIA_ERROR_PATH"] == null && oConfiguracion.AppSettings.Settings["RUTA_TALRETIA_ERROR"] != null)
                {
                    pathTmp = oConfiguracion.AppSettings.Settings["RUTA_TALRETIA_ERROR"].Value;
                    oConfiguracion.AppSettings.Settings.Remove("RUTA_TALRETIA_ERROR");
                    oConfiguracion.AppSettings.Settings.Add("TALRETIA_ERROR_PATH", pathTmp);
                }
                if (oConfiguracion.AppSettings.Settings["RESULT_PATH"] == null)
                {
                    oConfiguracion.AppSettings.Settings.Add("RESULT_PATH", string.Empty);
                }
                if (oConfiguracion.AppSettings.Settings["RESULT_PATH_BD"] == null)
                {
                    oConfiguracion.AppSettings.Settings.Add("RESULT_PATH_BD", string.Empty);
                }
                if (oConfiguracion.AppSettings.Settings["NOT_SEND_BATCH"] == null)
                {
                    oConfiguracion.AppSettings.Settings.Add("NOT_SEND_BATCH", "0");
                }
                if (oConfiguracion.AppSettings.Settings["RESULT_FILE_TYPE"] == null)
                {
                    oConfiguracion.AppSettings.Settings.Add("RESULT_FILE_TYPE", "0");
                }
                if (oConfiguracion.AppSettings.Settings["RESULT_FILE_TYPE_BD"] == null)
                {
                    oConfiguracion.AppSettings.Settings.Add("RESULT_FILE_TYPE_BD", "0");
                }
                if (oConfiguracion.AppSettings.Settings["RGI_WATCHER"] == null)
                {
                    oConfiguracion.AppSettings.Settings.Add("RGI_WATCHER", "0");
                }
                // START_SENDING and SEND_ONLY_GROUPS default to "1", unlike most other new flags,
                // which default to "0".
                if (oConfiguracion.AppSettings.Settings["START_SENDING"] == null)
                {
                    oConfiguracion.AppSettings.Settings.Add("START_SENDING", "1");
                }
                if (oConfiguracion.AppSettings.Settings["IMPORT_LOCK_FILE"] == null)
                {
                    oConfiguracion.AppSettings.Settings.Add("IMPORT_LOCK_FILE", string.Empty);
                }
                if (oConfiguracion.AppSettings.Settings["EXPORT_LOCK_FILE"] == null)
                {
                    oConfiguracion.AppSettings.Settings.Add("EXPORT_LOCK_FILE", string.Empty);
                }
                if (oConfiguracion.AppSettings.Settings["CAN_CLOSE"] == null)
                {
                    oConfiguracion.AppSettings.Settings.Add("CAN_CLOSE", "0");
                }
                if (oConfiguracion.AppSettings.Settings["SEND_ONLY_GROUPS"] == null)
                {
                    oConfiguracion.AppSettings.Settings.Add("SEND_ONLY_GROUPS", "1");
                }
                if (oConfiguracion.AppSettings.Settings["HIDE_WINDOW"] == null)
                {
                    oConfiguracion.AppSettings.Settings.Add("HIDE_WINDOW", "0");
                }
                if (oConfiguracion.AppSettings.Settings["DIRECT_KEY_MODE"] == null)
                {
                    oConfiguracion.AppSettings.Settings.Add("DIRECT_KEY_MODE", "0");
                }

                // These calls come after the renames, so they see the new key names even when the
                // values were just copied from legacy keys.
                Relative.ActualizarPathRelativo(oConfiguracion, "BMP_PATH");
                Relative.ActualizarPathRelativo(oConfiguracion, "BMP_DESTINATION_PATH");
                Relative.ActualizarPathRelativo(oConfiguracion, "RMS_PATH");
                Relative.ActualizarPathRelativo(oConfiguracion, "TALRETIA_ERROR_PATH");
                #endregion
                #region Nuevos parámetros
                if (oConfiguracion.AppSettings.Settings["END_OF_DAY"] == null)
                {
                    oConfiguracion.AppSettings.Settings.Add("END_OF_DAY", "0");
                }
                #endregion
                #region Guardar cambios
                // Full mode writes every section back (on Mono, Modified and Minimal drop the
                // sections that did not change). RefreshSection drops the cached
                // appSettings; without it, ConfigurationManager.AppSettings would keep returning
                // the pre-upgrade values for the rest of the process.
                oConfiguracion.Save(ConfigurationSaveMode.Full);
                ConfigurationManager.RefreshSection("appSettings");
                #endregion
            }
            catch (Exception exc)
            {
                LogApl.GuardaLog("(RGI) Funcion: ActualizarConfig, Error: " + exc.Message);
                throw exc;
            }
        }

        /// <summary>
        /// Traducción del formulario
        /// </summary>
        private void TraducirPantalla()
        {
            #region Información del formulario
            // The tray tooltip text depends on the Globales.EsValrorex flag. In .NET Framework,
            // NotifyIcon.Text throws if the text is longer than 63 characters, so both strings
            // must stay short.
            if (Globales.EsValrorex)
            {
                notifyIcon1.Text = "S61 Run Export/Import Data";                
            }
            else
            {
                notifyIcon1.Text = "Run General Integration";
            }
            #endregion
            #region Mensajes iniciales
            // Every label and menu text is looked up by message id through
            // AccesoMensajes.ObtenerTraduccion. A new control needs its own id here, or it keeps
            // its designer text.
            lblTitleForm.Text = AccesoMensajes.ObtenerTraduccion("Status");

            lblReadFile.Text = AccesoMensajes.ObtenerTraduccion("ReadFile");
            lblGenerateRecords.Text = AccesoMensajes.ObtenerTraduccion("GenerateRecords");
            lblComunication.Text = AccesoMensajes.ObtenerTraduccion("Comunication");
            btnShowReport.Text = AccesoMensajes.ObtenerTraduccion("ShowReport");
            #endregion
            #region Mensajes para la exportación
            lblComunicacionExportacion.Text = AccesoMensajes.ObtenerTraduccion("ComunicationReceive");
            lblGenerateRecordsExport.Text = AccesoMensajes.ObtenerTraduccion("Exportando");
            lblGenerateFile.Text = AccesoMensajes.ObtenerTraduccion("TicketsGenerados");
            lblGenerateFileFtp.Text = AccesoMensajes.ObtenerTraduccion("Ftp");
            #endregion
            #region Mensajes de MenuStrim
            showStatus.Text = AccesoMensajes.ObtenerTraduccion("ShowStatus");
            showReport.Text = AccesoMensajes.ObtenerTraduccion("ShowReport");
            close.Text = AccesoMensajes.ObtenerTraduccion("Close");
            beginOfDayToolStripMenuItem.Text = AccesoMensajes.ObtenerTraduccion("EnvioModificaciones");
            endOfDay.Text = AccesoMensajes.ObtenerTraduccion("FinDia");
            #endregion
        }

        /// <summary>
        /// Mover formulario con el ratón arrastrando
        /// </summary>
        private void MoverForm()
        {
            // Releasing mouse capture and sending WM_SYSCOMMAND with the MOUSE_MOVE command hands
            // the drag to Windows' own window-move loop, so the form follows the mouse without its
            // own tracking code.
            ReleaseCapture();
            SendMessage(Handle, WM_SYSCOMMAND, MOUSE_MOVE, 0);
        }

        /// <summary>
        /// Muestra el estado de la importación
        /// </summary>
        private void MuestraInformacionProceso()
        {
            // The title starts as "Waiting". An active export replaces it, and then any import
            // state (importing or stopped) replaces that. For example, with export EXPORTANDO and
            // import IMPORTANDO, the balloon shows Importing followed by the import status label.
            string tituloMensaje = AccesoMensajes.ObtenerTraduccion("Waiting");
            
            if (estadoProcesoExportacion == enumEstadoProceso.EXPORTANDO)
            {
                tituloMensaje = AccesoMensajes.ObtenerTraduccion("Exporting");
                tituloMensaje += "\t" + lblDescripcionEstadoExport.Text;
            }
            
            if (estadoProcesoImportacion == enumEstadoProceso.IMPORTANDO)
            {
                tituloMensaje = AccesoMensajes.ObtenerTraduccion("Importing");
                tituloMensaje += "\t" + lblDescripcionEstado.Text;
            }
            else if (estadoProcesoImportacion == enumEstadoProceso.PARADO)
            {
                tituloMensaje = AccesoMensajes.ObtenerTraduccion("Parado");
                tituloMensaje += ".   " + lblDescripcionEstado.Text;
            }

            string versionRGI = string.Empty;
            string versionCOMUNICACIONES = string.Empty;
            string versionNucleoCOMUNICACIONES = string.Empty;
            // A version is read only for a file that exists; a missing file leaves an empty
            // version string in the balloon. The core communications library is the only one read
            // with the second argument set to true.
            if (File.Exists(Application.ExecutablePath))
            {
                versionRGI = AcercaDe.ObtenerVersion(Application.ExecutablePath, false);
            }
            if (File.Exists(Application.StartupPath + "\\ComunicacionesBalPC.dll"))
            {
                versionCOMUNICACIONES = AcercaDe.ObtenerVersion(Application.StartupPath + "\\ComunicacionesBalPC.dll", false);
            }
            if (File.Exists(Application.StartupPath + "\\commL.dll"))
            {
                versionNucleoCOMUNICACIONES = AcercaDe.ObtenerVersion(Application.StartupPath + "\\commL.dll", true);
            }
            string textoMensaje = string.Empty;
            if (Globales.EsValrorex)
            {
                textoMensaje += Globales.RGI_Valrorex;
            }
            else
            {
                textoMensaje += AccesoMensajes.ObtenerTraduccion("VersionRGI");
            }
            // The message body has the product label, then one line for each component version,
            // then the connection description, which is empty when no connection exists.
            textoMensaje += " " + versionRGI + "\n" + AccesoMensajes.ObtenerTraduccion("VersionComunicaciones") + " " + versionCOMUNICACIONES + "\n" + AccesoMensajes.ObtenerTraduccion("VersionNucleoComunicaciones") + " " + versionNucleoCOMUNICACIONES + "\n" + CargarBaseDatosConectada();
            // The balloon is requested for 2000 milliseconds. Windows may enforce its own minimum
            // or maximum display time.
            notifyIcon1.ShowBalloonTip(2000, tituloMensaje, textoMensaje, ToolTipIcon.Info);
        }

        /// <summary>
        /// Obtiene los parámetros de la conexión
        /// </summary>
        /// <returns></returns>
        string CargarBaseDatosConectada()
        {
            string basesDatos = string.Empty;
            // With no open connection object the result is an empty string. Otherwise it joins the
            // database name, server and port with translated connecting words.
            if (AccesoDatosGenerico.Connection != null)
            {
                basesDatos = AccesoDatosGenerico.Connection.Database + " " + AccesoMensajes.ObtenerTraduccion("en") + " " + AccesoDatosGenerico.Server + " " + AccesoMensajes.ObtenerTraduccion("puerto") + " " + AccesoDatosGenerico.Port;
            }
            return basesDatos;
        }

        /// <summary>
        /// Realiza las acciones de cierre de la aplicación
        /// </summary>
        /// <param name="cierreManual"></param>
        /// <param name="cerrarRGI"></param>
        private void SetCerrarAplicacion(bool cierreManual, bool cerrarRGI)
        {
            // ordenParar is always set, so a call that does not close the application still stops
            // the current import. Only cerrarRGI also raises the application-exit and export-stop
            // flags.
            ordenParar = true;
            if (cerrarRGI)
            {
                cerrarAplicacion = true;
                ordenPararExportacion = true;
            }
            #region Cancelar envío de modificaciones
            //Cancelamos el envío de modificaciones
            if (estadoProcesoImportacion == enumEstadoProceso.IMPORTANDO && enviandoDatos)
            {
                //Cancelar la importacion del botón pide confirmación por el técnico, si vamos a cerrar la aplicación no debemos pedir la confirmación
                CanceloEnvioModificaciones();
                // The wait has no timeout: it ends only when the sending code clears
                // enviandoDatos. DoEvents keeps the UI thread pumping messages, so work that other
                // threads marshal onto this form with Invoke (as setEstadoTimer does) can finish
                // and let the flag change. Sleep(1) keeps the loop from spinning at full speed.
                while (enviandoDatos)
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(1);
                }
            }
            #endregion
            #region Cancelar recogida de ventas
            //Cancelamos la recogida de ventas
            if (estadoProcesoExportacion == enumEstadoProceso.EXPORTANDO)
            {
                // Ordinary sales collection and the automatic end-of-day collection are cancelled
                // on separate paths, each watching its own set of flags.
                if (!finDiaAutomatico)
                {
                    if (llamadaIniciarRecogidaVentas)
                    {
                        if (RECOGER_VENTAS)
                        {
                            if (!iniciadaRecogidaVentas)
                            {
                                // The loop waits until collection has actually started, because
                                // only a started collection can be cancelled.
                                // ComunicationManager.permitirCerrarAplicacion equal to 1 is the
                                // only other way out of the loop.
                                while (!iniciadaRecogidaVentas && ComunicationManager.permitirCerrarAplicacion != 1)
                                {
                                    System.Windows.Forms.Application.DoEvents();
                                    System.Threading.Thread.Sleep(1);
                                }
                            }

                            if (iniciadaRecogidaVentas)
                            {
                                //Cancelar la recogida de ventas, si vamos a cerrar la aplicación no debemos pedir la confirmación
                                CanceloRecogidaVentas();
                                while (llamadaIniciarRecogidaVentas)
                                {
                                    System.Windows.Forms.Application.DoEvents();
                                    System.Threading.Thread.Sleep(1);
                                }
                            }

                            // When the communications layer reports that closing is allowed, the
                            // collection flags are reset here and the export is told to stop, even
                            // if cancellation never ran.
                            if (ComunicationManager.permitirCerrarAplicacion == 1)
                            {
                                iniciadaRecogidaVentas = false;
                                llamadaIniciarRecogidaVentas = false;
                                pararExportacion = true;
                            }
                        }
                        else
                        {
                            // With RECOGER_VENTAS off, no collection is running through the
                            // scales, so the flags are reset directly without a cancel call.
                            iniciadaRecogidaVentas = false;
                            llamadaIniciarRecogidaVentas = false;
                            pararExportacion = true;
                        }
                    }
                    // These waits end only when the export thread and the FTP upload thread set
                    // their fields back to null. A thread that finishes without nulling its field
                    // would keep this loop running.
                    while (hiloExportacionVentas != null)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        System.Threading.Thread.Sleep(1);
                    }
                    while (hiloSubirFtp != null)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        System.Threading.Thread.Sleep(1);
                    }
                }
                else
                {
                    //Cancelamos la recogida de ventas de fin de día
                    if (llamadaIniciarFinDia)
                    {
                        if (!iniciadoFinDia)
                        {
                            if (!iniciadaRecogidaVentasFinDia)
                            {
                                // Unlike the wait for ordinary collection, this loop has no second
                                // exit condition. The end-of-day collection must always set
                                // iniciadaRecogidaVentasFinDia for shutdown to continue.
                                while (!iniciadaRecogidaVentasFinDia)
                                {
                                    System.Windows.Forms.Application.DoEvents();
                                    System.Threading.Thread.Sleep(1);
                                }
                            }

                            // iniciadoFinDia is checked again because it can change while the loop
                            // above is waiting. The end of day is cancelled only if it still has
                            // not started.
                            if (!iniciadoFinDia)
                            {
                                //Cancelar la recogida de ventas del fin de día, si vamos a cerrar la aplicación no debemos pedir la confirmación
                                CanceloFinDia();
                            }
                        }
                        // This waits for the end-of-day call to finish, whether it was cancelled
                        // or had already started before this point.
                        while (llamadaIniciarFinDia)
                        {
                            System.Windows.Forms.Application.DoEvents();
                            System.Threading.Thread.Sleep(1);
                        }
                    }
                }
            }
            #endregion
            #region Cerrar la aplicación
            // The ping thread is stopped before the controlled close. The close receives
            // cierreManual so it can tell a user-requested exit apart from an automatic one.
            if (cerrarRGI)
            {
                MatarHiloPing();
                CierreControladoAplicacion(cierreManual);
            }
            #endregion
        }       

        /// <summary>
        /// Envío manual de las modificaciones a las balanzas indicadas o a las seleccionadas
        /// </summary>
        /// <param name="lstBalanzas"></param>
        private void ProcesarEnvioModificaciones(List<ComunicacionesBalPC.ComunicacionesL.Balanza> lstBalanzas)
        {
            // comienzoDiaManual is set before the try block and is cleared here only on the error
            // path. A successful start leaves it set.
            comienzoDiaManual = true;
            try
            {
                // This acts as a re-entry guard: if an import is already running, the call does
                // nothing at all.
                if (estadoProcesoImportacion != enumEstadoProceso.IMPORTANDO)
                {
                    EstadoProcesoImportacion = enumEstadoProceso.IMPORTANDO;
                    Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("ComienzoDiaManual").ToUpper());
                    LogApl.GuardaLog("(RGI-I) ENVÍO DE MODIFICACIONES MANUAL");
                    bool comunicar = true;
                    // With no list given, the selection comes from CargarBalanzasSeleccionadasDFS,
                    // which also decides through comunicar whether to send anything. With a list
                    // given, that list replaces the shared DataManager list, and the SQL selection
                    // is cleared so no filter from an earlier call remains.
                    if (lstBalanzas == null)
                    {
                        sqlListaBalanzasSeleccionadasDFS = CargarBalanzasSeleccionadasDFS(ConexionImportacion, out comunicar);
                    }
                    else
                    {
                        // The new list is assigned while holding the lock on the current list
                        // object, so readers that lock that same object do not see the swap
                        // halfway through.
                        lock (DataManager.ListaBalanzasEnviarModificaciones)
                        {
                            DataManager.ListaBalanzasEnviarModificaciones = lstBalanzas;
                        }
                        sqlListaBalanzasSeleccionadasDFS = null;
                    }
                    // When no sending is wanted, the user gets the no-communication message
                    // instead, and the import state stays IMPORTANDO.
                    if (comunicar)
                    {
                        EnvioModificacionesListaBalanzas(AccesoDatosGenerico.Connection, sqlListaBalanzasSeleccionadasDFS, true, 0);
                    }
                    else
                    {
                        MensajeNoComunicar(string.Empty, null);
                    }
                }
            }
            catch (Exception exc)
            {
                Report.AddLineaReport(exc.Message);
                LogApl.GuardaLog("(RGI-I) Funcion: ProcesarEnvioModificaciones, Error: " + exc.Message);
                // The error handling acts only when no data is being sent at that moment. A
                // user-closed error is rethrown straight away, which skips the menu re-enable
                // below. A hidden window shuts the application down. A visible one shows the
                // report and watches for it to be closed.
                if (!enviandoDatos)
                {
                    if (exc.Message.Equals(LogApl.userClosed))
                    {
                        throw exc;
                    }
                    if (HIDE_WINDOW)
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
                // These lines run for every other caught error, so the manual flag is cleared and
                // the menus become usable again.
                comienzoDiaManual = false;
                HabilitarMenus(true);
            }
        }

        /// <summary>
        /// The comparison ignores case by upper-casing both sides. It first checks the absolute
        /// form of the second path, then the literal text. For example, with current directory
        /// C:\App\bin, "..\Data" resolves to C:\App\Data, so "C:\App\Data\x.txt" returns true. A
        /// null argument throws.
        /// </summary>
        public static bool ContienePathRelativo(string pathCompleto1, string pathRelativo2)
        {
            bool contiene = false;
            if (pathCompleto1.ToUpper().Contains(ObtenerPathCompleto(pathRelativo2).ToUpper()))
            {
                contiene = true;
            }
            else if (pathCompleto1.ToUpper().Contains(pathRelativo2.ToUpper()))
            {
                contiene = true;
            }
            return contiene;
        }

        /// <summary>
        /// Path.GetFullPath resolves a relative path against the process's current directory, not
        /// the executable's folder. It throws on an empty path or on invalid characters.
        /// </summary>
        public static string ObtenerPathCompleto(string path)
        {
            return Path.GetFullPath(path);
        }


        /// <summary>
        /// The base is the parent of the startup folder, and every case-insensitive occurrence of
        /// it is replaced with "..". For example, with startup C:\RGI\bin, C:\RGI\Bmp becomes
        /// ..\Bmp, which resolves back to C:\RGI\Bmp from the startup folder. A path that does not
        /// contain the base is returned unchanged.
        /// </summary>
        public static string ObtenerPathRelativo(string path)
        {
            string pathRetorno = path;
            string pathLocal = Path.GetDirectoryName(Application.StartupPath);
            if (path.ToLower().Contains(pathLocal.ToLower()))
            {
                pathRetorno = ReplaceInsensitive(path, pathLocal, "..");
            }
            return pathRetorno;
        }

        /// <summary>
        /// Reemplaza un texto sin distinguir mayúsculas y minúsculas
        /// </summary>
        /// <param name="input"></param>
        /// <param name="oldValue"></param>
        /// <param name="newValue"></param>
        /// <returns></returns>
        public static string ReplaceInsensitive(string input, string oldValue, string newValue)
        {
            // Regex.Escape makes the backslashes and dots in oldValue match literally. newValue is
            // still a replacement pattern, so a '$' in it would be read as a substitution.
            Regex regex = new Regex(Regex.Escape(oldValue), RegexOptions.IgnoreCase);
            return regex.Replace(input, newValue);
        }

        /// <summary>
        /// Convierte un double a una cadena y le quito los separadores decimales
        /// </summary>
        /// <param name="source"></param>
        /// <param name="Decimales"></param>
        /// <param name="Digitos"></param>
        /// <returns></returns>
        public static string FormatearDoubleAStringEntero(double source, int Decimales, int Digitos)
        {
            // The current culture's decimal separator is found by formatting 1.1 and checking for
            // a comma; otherwise a dot is assumed.
            double db = 1.1;
            string dbSeparadorDecimal = db.ToString("0.0");
            char verificadorDecimal = ',';
            if (!dbSeparadorDecimal.Contains(verificadorDecimal.ToString()))
            {
                verificadorDecimal = '.';
            }
            // The pattern has one integer digit plus Decimales fixed decimals, so ToString rounds
            // to that many places and pads with zeros. For example, Decimales 2 gives "0.00".
            string pattern = "0";

            if (Decimales > 0)
            {
                pattern += "." + new string('0', Decimales);
            }

            // Digitos gives the minimum width. Zero-padding never cuts off digits: 1250 formatted
            // with "00" stays "1250".
            string scaleArticleCode = string.Empty;
            if (Digitos > 0)
            {
                scaleArticleCode = new string('0', Digitos);
            }
            if (!string.IsNullOrEmpty(scaleArticleCode))
            {
                // Example in a dot culture: 12.5 with Decimales 2 and Digitos 6 gives "12.50",
                // then "1250", then 1250, then "001250". Convert.ToInt32 throws OverflowException
                // when the joined digits exceed the int range.
                scaleArticleCode = Convert.ToInt32(source.ToString(pattern).Replace(verificadorDecimal.ToString(), String.Empty)).ToString(scaleArticleCode);
            }
            else
            {
                scaleArticleCode = source.ToString(pattern).Replace(verificadorDecimal.ToString(), String.Empty);
            }
            // The sign is always dropped. For example, -3.25 with Decimales 2 and Digitos 0 gives
            // "-325", which becomes "325".
            if (scaleArticleCode.StartsWith("-"))
            {
                scaleArticleCode = scaleArticleCode.Replace("-", String.Empty);
            }
            return scaleArticleCode;
        }

        /// <summary>
        /// Delegado que permite el cambio del estado de un timer indistintamente si lo llama un hilo diferente al que lo ha instanciado
        /// </summary>
        /// <param name="timer"></param>
        /// <param name="estado"></param>
        private void setEstadoTimer(System.Windows.Forms.Timer timer, bool estado)
        {
            // A Windows Forms timer must be switched on the thread that owns the form, so calls
            // from other threads are marshalled with Invoke. Invoke is synchronous, so the calling
            // thread blocks until the UI thread handles the call.
            if (this.InvokeRequired)
            {
                CambiarEstadoTimer d = new CambiarEstadoTimer(setEstadoTimer);
                this.Invoke(d, new object[] { timer, estado });
            }
            else
            {
                timer.Enabled = estado;
            }
        }

        /// <summary>
        /// Borramos los ficheros donde se guarda el estado de las balanzas
        /// </summary>
        public void BorrarFicherosEstadoBalanzas()
        {
            //Borramos el directorio donde se guardan los ficheros con el estado de las balanzas
            if (Directory.Exists(Application.StartupPath + "\\tmp"))
            {
                // Only *.combal files directly inside the tmp folder are deleted. Subfolders and
                // the folder itself remain. A file that cannot be deleted throws and stops the
                // loop, leaving the rest of the files in place.
                string[] listaFicherosExistentes = Directory.GetFiles(Application.StartupPath + "\\tmp", "*.combal");
                foreach (string ficheroExistente in listaFicherosExistentes)
                {
                    File.Delete(ficheroExistente);
                }
            }
        }

        /// <summary>
        /// Dependencias de las diseños para las balanzas iCS1000
        /// </summary>
        private void AddDesignsCS1000()
        {
            // The image folder and its processed-files subfolder are created when missing, so the
            // watch entry added below always points at existing folders.
            if (!string.IsNullOrEmpty(RUTA_BMP) && !Directory.Exists(RUTA_BMP))
            {
                Directory.CreateDirectory(RUTA_BMP);
            }
            if (!string.IsNullOrEmpty(RUTA_BMP) && !Directory.Exists(RUTA_BMP + "\\" + DIRECTORIO_FICHEROS_TRATADOS))
            {
                Directory.CreateDirectory(RUTA_BMP + "\\" + DIRECTORIO_FICHEROS_TRATADOS);
            }
            if (!string.IsNullOrEmpty(RUTA_BMP))
            {
                //Cargamos las dependencias de las tarifas de los ficheros
                FileConfig campoFileConfig = new FileConfig();
                string pathWatcherTarifasXml = RUTA_BMP;
                // The watch path always ends with a backslash; both branches produce the same
                // trailing-separator form.
                if (RUTA_BMP.Trim().EndsWith("\\"))
                {
                    pathWatcherTarifasXml = RUTA_BMP;
                }
                else
                {
                    pathWatcherTarifasXml = RUTA_BMP + "\\";
                }
                campoFileConfig.PATH_FILE = pathWatcherTarifasXml;
                // This entry has no file mask, and processed files of any name go to the processed
                // subfolder.
                campoFileConfig.regularFile = null;
                campoFileConfig.typeFile = FileConfig.TypeDataFile.DiseniosTarifa;
                campoFileConfig.processedDefault = 0;
                campoFileConfig.processedFolder = RUTA_BMP + "\\" + DIRECTORIO_FICHEROS_TRATADOS;
                campoFileConfig.processedFile = "*.*";
                ficheroDiseniosImportacion.lstFileConfig.Add(campoFileConfig);
            }
            // The RMS entry is added only when that folder already exists. Path.GetDirectoryName
            // removes the last segment, so "C:\X\Rms" watches "C:\X\*.*", while "C:\X\Rms\"
            // watches "C:\X\Rms\*.*".
            if (!string.IsNullOrEmpty(RUTA_RMS) && Directory.Exists(RUTA_RMS))
            {
                FileConfig campoFileConfig = new FileConfig();
                campoFileConfig.PATH_FILE = Path.GetDirectoryName(RUTA_RMS) + "\\*.*";
                campoFileConfig.regularFile = "*.*";
                campoFileConfig.typeFile = FileConfig.TypeDataFile.DiseniosReg;
                ficheroDiseniosImportacion.lstFileConfig.Add(campoFileConfig);
            }
        }

        /// <summary>
        /// Dependencias de las diseños para las balanzas IA
        /// </summary>
        private void AddDesignFicheroControl()
        {
            // Fixed default folders are used unless an Imagenes entry is already registered. In
            // that case the first one found supplies both the watch path and the processed folder.
            // This means the method must run after those entries are added.
            string pathWathcher = @"C:\Balanzas\IA\entrada\";
            string processedFolder = @"C:\Balanzas\IA\entrada\Procesados\";
            foreach (FileConfig fieLeerConfig in ficheroDiseniosImportacion.lstFileConfig)
            {
                if (fieLeerConfig.typeFile == FileConfig.TypeDataFile.IMAGES)
                {
                    pathWathcher = fieLeerConfig.PATH_FILE;
                    processedFolder = fieLeerConfig.processedFolder;
                    break;
                }
            }

            FileConfig campoFileConfig = new FileConfig();
            campoFileConfig.PATH_FILE = pathWathcher;
            // regularFile is set to null here and then to "CRT*.*" below, so the entry only picks
            // up files whose names start with CRT.
            campoFileConfig.regularFile = null;
            campoFileConfig.typeFile = FileConfig.TypeDataFile.Tarifas;
            campoFileConfig.processedDefault = 0;
            campoFileConfig.processedFolder = processedFolder;
            campoFileConfig.regularFile = "CRT*.*";
            campoFileConfig.processedFile = "*.*";
            ficheroDiseniosImportacion.lstFileConfig.Add(campoFileConfig);
        }

        /// <summary>
        /// Fichero con la lista de las balanzas donde se importa
        /// </summary>
        /// <param name="conexion"></param>
        /// <param name="transaccion"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private string ImportarListaBalanzasFichero(IDbConnection conexion, IDbTransaction transaccion, string fileName)
        {
            string sqlSeleccionBalanzasXml = string.Empty;
            #region 14/07/2009 (11:56:31) - Obtención de la lista de balanzas a enviar las modificaciones
            try
            {
                // An empty file name returns an empty string, which means no scale filter at all.
                if (string.IsNullOrEmpty(fileName))
                {
                    return sqlSeleccionBalanzasXml;
                }

                // The scale data file is looked for in the import file's folder. Its name is
                // appended directly to the folder path rather than joined with Path.Combine.
                string pathScaleData = Path.GetDirectoryName(fileName) + GeneralIntegration.FileScale.fileDatosBalanza;
                if (File.Exists(pathScaleData))
                {
                    Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("DetectadoFicheroBalanzas") + ": " + Path.GetFileName(pathScaleData));
                    LogApl.GuardaLog("(RGI-I) DETECTADO EL FICHERO DE BALANZAS: " + Path.GetFileName(pathScaleData));
                    int idBalanza = 0;
                    int idTienda = 0;
                    ficheroBalanza = GeneralIntegration.FileScale.Cargar(pathScaleData);
                    if (ficheroBalanza != null)
                    {
                        #region DataScale
                        // A file with a per-scale list takes priority; the shop list is used only
                        // when that list is empty.
                        if (ficheroBalanza.lstDataScale.Count > 0)
                        {
                            LogApl.GuardaLog("(RGI-I) Tienda - Id. balanza - Maestra - IP balanza -> Resultado");
                            int nTiendaActual = 0;
                            for (int i = 0; i < ficheroBalanza.lstDataScale.Count; i++)
                            {
                                GeneralIntegration.DataScale pcScales = ficheroBalanza.lstDataScale[i];
                                foreach (GeneralIntegration.DataScale.Scale pcEscala in pcScales.listScales)
                                {
                                    DataScaleManager dsmData = new DataScaleManager(pcEscala);
                                    dsmData.CargarConexion(conexion, transaccion);
                                    // nTiendaActual counts scales across every entry, so the PC
                                    // address is saved only for the very first scale processed.
                                    if (nTiendaActual == 0)
                                    {
                                        dsmData.GuardarIpPc(pcScales.ipPcAddress);
                                    }
                                    dsmData.GuardarBalanza(out idBalanza, out idTienda);
                                    // Only scales saved with both ids non-zero join the filter.
                                    // Example: ids (3,1) and (4,1) build " AND ((A.IdBalanza = 3
                                    // AND A.IdTienda = 1) OR (A.IdBalanza = 4 AND A.IdTienda =
                                    // 1)", and the outer parenthesis is closed at the end.
                                    if (idBalanza != 0 && idTienda != 0)
                                    {
                                        if (sqlSeleccionBalanzasXml == string.Empty)
                                        {
                                            sqlSeleccionBalanzasXml = " AND ((A.IdBalanza = " + idBalanza + " AND A.IdTienda = " + idTienda + ")";
                                        }
                                        else
                                        {
                                            sqlSeleccionBalanzasXml += " OR (A.IdBalanza = " + idBalanza + " AND A.IdTienda = " + idTienda + ")";
                                        }
                                    }
                                    nTiendaActual++;
                                    // The '*' in the translated progress text is replaced with the
                                    // running count of scales read.
                                    this.cambiarTextoControl(this.lblFichero, Path.GetFileName(pathScaleData) + " " + AccesoMensajes.ObtenerTraduccion("Reading").Replace("*", nTiendaActual.ToString()));                                    
                                }
                            }
                            this.cambiarTextoControl(this.lblFichero, Path.GetFileName(pathScaleData) + " " + AccesoMensajes.ObtenerTraduccion("Readed").Replace("*", nTiendaActual.ToString()));
                        }
                        #endregion
                        #region DataShop
                        else
                        {
                            if (ficheroBalanza.lstDataShops.Count > 0)
                            {
                                // Only the first shop entry is used. Its shop list is split on
                                // commas, and parts that do not parse or are not positive are
                                // skipped. Example: "2,x,5" builds "AND (IdTienda = 2 OR IdTienda
                                // = 5".
                                GeneralIntegration.DataScale pcScales = ficheroBalanza.lstDataShops[0];
                                string sqlSeleccionTiendas = string.Empty;
                                if (pcScales.shopsList != null)
                                {
                                    LogApl.GuardaLog("(RGI-I) Enviar a las balanzas de las tiendas: " + pcScales.shopsList);
                                    foreach (string tienda in pcScales.shopsList.Split(','))
                                    {
                                        int.TryParse(tienda, out idTienda);
                                        if (idTienda > 0)
                                        {
                                            if (sqlSeleccionTiendas == string.Empty)
                                            {
                                                sqlSeleccionTiendas += "AND (IdTienda = " + idTienda;
                                            }
                                            else
                                            {
                                                sqlSeleccionTiendas += " OR IdTienda = " + idTienda;
                                            }
                                        }
                                    }
                                    if (!string.IsNullOrEmpty(sqlSeleccionTiendas))
                                    {
                                        // The query is limited to company 1 and skips scale rows
                                        // whose Operacion is 'B'. The scales found are then added
                                        // to the filter in the same way as the per-scale list.
                                        sqlSeleccionTiendas += ") AND Operacion <> 'B' ";
                                        string sqlBalanzasDatos = "SELECT IdBalanza, IdTienda FROM dat_balanza WHERE IdEmpresa = 1 " + sqlSeleccionTiendas;
                                        DataSet dsDatos = AccesoDatosGenerico.EjecutaQuery(conexion, sqlBalanzasDatos);
                                        foreach (DataRow rowDatos in dsDatos.Tables[0].Rows)
                                        {
                                            int.TryParse(Convert.ToString(rowDatos["IdBalanza"]), out idBalanza);
                                            int.TryParse(Convert.ToString(rowDatos["IdTienda"]), out idTienda);
                                            if (idBalanza != 0 && idTienda != 0)
                                            {
                                                if (sqlSeleccionBalanzasXml == string.Empty)
                                                {
                                                    sqlSeleccionBalanzasXml = " AND ((A.IdBalanza = " + idBalanza + " AND A.IdTienda = " + idTienda + ")";
                                                }
                                                else
                                                {
                                                    sqlSeleccionBalanzasXml += " OR (A.IdBalanza = " + idBalanza + " AND A.IdTienda = " + idTienda + ")";
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
            // The outer parenthesis is closed only when at least one scale was added, so an empty
            // result stays empty.
            if (sqlSeleccionBalanzasXml != string.Empty)
            {
                sqlSeleccionBalanzasXml += ")";
                LogApl.GuardaLog("(RGI-I) SQL BALANZAS ScaleData.xml: " + sqlSeleccionBalanzasXml);
            }
            #endregion
            return sqlSeleccionBalanzasXml;
        }

        /// <summary>
        /// Genera un XML de las balanzas de prueba
        /// </summary>
        /// <returns></returns>
        public bool GeneraXmlBalanzasPrueba()
        {
            // The sample file holds one PC entry with two scales and is saved in the startup
            // folder under the same name that ImportarListaBalanzasFichero looks for. Any
            // exception is swallowed and reported as false.
            bool generado = false;
            GeneralIntegration.FileScale fileScale = new GeneralIntegration.FileScale();
            try
            {
                GeneralIntegration.DataScale pcScales = new GeneralIntegration.DataScale();
                pcScales.ipPcAddress = "10.1.2.35";
                pcScales.listScales = new GeneralIntegration.DataScale.Scale[2];
                pcScales.listScales[0].name = "Scale 1";
                pcScales.listScales[0].masterAddress = "00";
                pcScales.listScales[0].ipAddress = "192.168.10.1";
                pcScales.listScales[0].rxPort = "3000";
                pcScales.listScales[0].txPort = "3001";
                pcScales.listScales[0].model = "500RANGE";
                pcScales.listScales[0].configuration = 1;
                pcScales.listScales[0].typeDisplay = "ALPHANUMERIC";
                pcScales.listScales[0].sectionsList = "0,1";


                pcScales.listScales[1].name = "Scale 1";
                pcScales.listScales[1].masterAddress = "02";
                pcScales.listScales[1].ipAddress = "192.168.10.2";
                pcScales.listScales[1].rxPort = "3000";
                pcScales.listScales[1].txPort = "3001";
                pcScales.listScales[1].model = "500RANGE";
                pcScales.listScales[1].configuration = 1;
                pcScales.listScales[1].typeDisplay = "ALPHANUMERIC";
                pcScales.listScales[1].sectionsList = "0";


                fileScale.lstDataScale.Add(pcScales);
                fileScale.Guardar(Application.StartupPath + GeneralIntegration.FileScale.fileDatosBalanza);
                generado = true;
            }
            catch
            {
                generado = false;
            }
            return generado;
        }
    }
}
