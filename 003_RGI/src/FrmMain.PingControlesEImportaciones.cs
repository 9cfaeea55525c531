/*
 * Runs the import cycle and the recovery of scales that lost connection for the main form.
 * ProcesarArchivosImportaciones works on the design at numDisenio: it checks the time window,
 * finds that design's file, waits for ingredient and nutrition companion files, then either
 * registers the file for a later cycle or processes it and moves numDisenio on. PingImport runs on
 * hiloPing and checks resulImport.ListaBalanzasSinConexion until one scale answers, then records
 * one send-changes order for the whole list. The haciendoPing flag is how MatarHiloPing stops it.
 * Because that thread updates the form, the cambiar* helpers marshal every control change onto the
 * UI thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using CommonClasses;
using UpgradeDB;
using ComunicacionesBalPC.ComunicacionesL;
using GeneralIntegration;
using ComunicacionesBalPC;
using FuncionesCom;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using AccesoDatosGenerico = GeneralIntegration.AccesoDatosGenerico;
using FuncionesComunes = GeneralIntegration.FuncionesComunes;
using ComunicacionesCS1000 = ComunicacionesBalPC.ComunicacionesCS1000;

namespace RGI
{
    public partial class FrmMain : System.Windows.Forms.Form
    {

        /// <summary>
        /// Returns true only if a connection built from sCadenaConexion, with its server replaced,
        /// reaches the Open state within the 10-second timeout. A port of 0 or less keeps the port
        /// already in the string. Every exception is swallowed, so a bad string, an unknown
        /// provider or an unreachable host all give false.
        /// </summary>
        public static bool ComprobarConexion(string server, int port, string sCadenaConexion)
        {
            bool resul = false;
            try
            {
                IDbConnection conexion;
                GarbeLor.MySqlConnectionStringBuilder builder = new GarbeLor.MySqlConnectionStringBuilder(sCadenaConexion);
                // The provider is read before the key is removed, because it picks the connection
                // class in the switch below.
                string proveedor = builder.Provider;
                builder.Server = server;
                if (port > 0)
                    builder.Port = port;
                // The provider key is taken out so that the string handed to the driver carries
                // only connection settings.
                builder.Remove("provider");
                builder.ConnectionTimeout = 10;

                switch (proveedor)
                {
                    case provider_sqlclient:
                        conexion = new System.Data.SqlClient.SqlConnection(builder.ToString());
                        break;
                    case provider_oledb:
                        conexion = new System.Data.OleDb.OleDbConnection(builder.ToString());
                        break;
                    case provider_odbc:
                        conexion = new System.Data.Odbc.OdbcConnection(builder.ToString());
                        break;
                    case provider_mysql:
                        conexion = new MySql.Data.MySqlClient.MySqlConnection(builder.ToString());
                        break;
                    // An unknown provider is logged and gets a MySQL connection with no settings,
                    // so the open-and-dispose steps below still have an object to work on.
                    default:
                        LogApl.GuardaLog(server + " --> Proveedor incorrecto");
                        conexion = new MySql.Data.MySqlClient.MySqlConnection();
                        break;
                }

                try
                {
                    // A newly created connection starts closed, so Open is the usual path. The
                    // result is decided in the finally block from the state reached.
                    if (conexion.State != ConnectionState.Open)
                        conexion.Open();
                    else
                        resul = true;
                }
                catch (Exception)
                {
                    LogApl.GuardaLog("ComprobarConexion --> no es posible cmprobar la conexión, revise los datos");
                }
                finally
                {
                    if (conexion != null)
                    {
                        // Success is read from the state after Open, and the connection is closed
                        // and disposed whatever the outcome.
                        if (conexion.State == ConnectionState.Open)
                        {
                            resul = true;
                            conexion.Close();
                        }
                        conexion.Dispose();
                    }
                }
            }
            catch { }

            return resul;
        }
        
        /// <summary>
        /// Body of the hiloPing thread. Each round walks the disconnected scales. A status file
        /// reading PC_SON_IGUALES counts as connected, EN_IMPORTACION skips the scale, and an
        /// unreadable file also skips it. Other scales are pinged, then checked by a database
        /// connection (CS1000) or a TCP connect. When any scale answers, one ENVIO_MODIFICACIONES
        /// order is written for the whole list and the thread ends. Otherwise it waits about 30
        /// seconds and repeats.
        /// </summary>
        private void PingImport()
        {
            IDbConnection dbConnection = null;
            try
            {
                // Set at start. MatarHiloPing clears it to end the loop between scales or during
                // the wait.
                haciendoPing = true;
                LogApl.GuardaLog("(RGI) Se inicia el hilo Ping Import");
                dbConnection = AccesoDatosGenerico.CreateConnection(null);
                while (haciendoPing)
                {
                    bool encontradaBalanza = false;
                    string fichStatus;

                    foreach (Balanza balanza in resulImport.ListaBalanzasSinConexion)
                    {
                        try
                        {
                            // Checked before each scale so a stop request is not held up by the
                            // pings of the remaining scales.
                            if (!haciendoPing) break;

                            if (!Directory.Exists(Application.StartupPath + @"\tmp"))
                                Directory.CreateDirectory(Application.StartupPath + @"\tmp");
                
                            // With company 1, shop 2 and scale 3 this gives
                            // tmp\EstadoBalanza_1_2_3.combal under the startup folder.
                            fichStatus = Application.StartupPath + @"\tmp\EstadoBalanza_" + balanza.IdEmpresa.ToString() + "_" + balanza.IdTienda.ToString() + "_" + balanza.IdBalanzaMaestra.ToString() + ".combal";

                            if (File.Exists(fichStatus))
                            {
                                try
                                {
                                    StreamReader fichTemp = new StreamReader(fichStatus);
                                    string resTemp = fichTemp.ReadLine();
                                    fichTemp.Close();
                                    fichTemp.Dispose();
                                    // Only the first line counts. Text that is not a number
                                    // throws, and the catch below skips this scale for the round.
                                    int estadoBalanza = Convert.ToInt32(resTemp);

                                    // A matching status counts as recovered without a ping, and
                                    // the break stops checking the other scales.
                                    if (estadoBalanza == (int)ComunicacionesBalPC.Comunicador.EstadoBalanza.RECIBIENDO)
                                    {
                                        encontradaBalanza = true;
                                        break;
                                    }
                                    else if (estadoBalanza == (int)ComunicacionesBalPC.Comunicador.EstadoBalanza.TESTEANDO)
                                        continue;
                                }
                                catch 
                                { 
                                    continue; 
                                }
                            }

                            //Comprobación de conexion con la balanza
                            Ping pingSender = new Ping();
                            // Ping timeout is 2000 ms. A scale that does not answer is skipped
                            // until the next round.
                            if (pingSender.Send(balanza.DirIPBalanza, 2000).Status != IPStatus.Success)
                                continue;

                            // CS1000 scales are checked by opening a database connection at the
                            // scale's address. This branch does not break, so later scales are
                            // still checked; the TCP branch below stops at the first answer.
                            if (balanza.TipoBalanza == Balanza.TIPO_BALANZA.PC)
                            {
                                if (dbConnection != null)
                                    dbConnection.Dispose();
                                dbConnection = AccesoDatosGenerico.CreateConnection(null);
                                CadenaConexion cadenaConexionTemporal = ComunicacionesCS1000.Ordenes.CrearCadenaConexion(ConfiguracionApp.IDENTIDAD.Master, new string[] { balanza.IdEmpresa.ToString(), balanza.IdTienda.ToString(), balanza.IdBalanzaMaestra.ToString() }, true, dbConnection);
                                // Port 0 keeps whatever port the built connection string already
                                // holds.
                                if (RGI.FrmMain.ComprobarConexion(balanza.DirIPBalanza, 0, cadenaConexionTemporal.ConnectionString))
                                    encontradaBalanza = true;
                            }
                            else
                            {
                                TimeOutSocket tos = new TimeOutSocket();
                                int puertoPing = 0;
                                puertoPing = balanza.PuertoRecepcion;
                                // Connects to the scale's reception port with a 3000 ms limit. A
                                // null client is taken as no answer.
                                TcpClient tclient = tos.Connect(balanza.DirIPBalanza, puertoPing, 3000);

                                if (tclient != null)
                                {
                                    tclient.Close();
                                    encontradaBalanza = true;
                                    break;
                                }
                            }
                        }
                        catch { }
                    }

                    // A stop request leaves without writing any order.
                    if (!haciendoPing)
                        break;

                    if (encontradaBalanza)
                    {
                        LogApl.GuardaLog("(RGI) Recuperada conexión con las balanzas. Ping Import");
                        dbConnection = AccesoDatosGenerico.CreateConnection(dbConnection);
                        // The order covers every scale in the list, not only the one that
                        // answered. Breaking afterwards ends the thread, so another recovery needs
                        // IniciarHiloPingImport again.
                        RGIComs.Server.GrabarOrden(RGIComs.Accion.ENVIO_MODIFICACIONES, resulImport.ListaBalanzasSinConexion, dbConnection);
                        LogApl.GuardaLog("(RGI) Grabada Orden de Comienzo de Día. Ping Import");
                        dbConnection.Close();
                        break;
                    }
                    else
                    {
                        // The no-connection message is shown only while there are scales in the
                        // list.
                        if (resulImport.ListaBalanzasSinConexion != null && resulImport.ListaBalanzasSinConexion.Count > 0)
                            cambiarTextoControl(lblDescripcionEstado, AccesoMensajes.ObtenerTraduccion("ScalesNoConnection"));
                    }

                    System.Diagnostics.Stopwatch sw = new Stopwatch();
                    sw.Reset();
                    sw.Start();

                    // Waits up to 30 seconds in 10 ms steps, so clearing haciendoPing ends the
                    // wait almost at once.
                    while (haciendoPing && sw.Elapsed.Seconds < 30)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        System.Threading.Thread.Sleep(10);
                    }

                    sw.Stop();
                }

                LogApl.GuardaLog("(RGI) Se finaliza el hilo Ping Import");
                return;
            }
            catch (Exception ex)
            {
                LogApl.GuardaLog("Error en el hilo Ping Import: " + ex.Message + " - " + ex.StackTrace);
                return;
            }
            finally
            {
                // Closes and disposes whichever connection the variable holds last, whether the
                // loop ended normally or by an exception.
                if (dbConnection != null && dbConnection.State != ConnectionState.Closed)
                {
                    dbConnection.Close();
                    dbConnection.Dispose();
                }
                else if (dbConnection != null)
                    dbConnection.Dispose();

                dbConnection = null;
            }
        }

        /// <summary>
        /// Starts hiloPing unless it is still alive, and only when the database
        /// has the sys_ordenes_rgi table. The thread takes the culture returned for the user so
        /// that the messages it translates match the form's language.
        /// </summary>
        private void IniciarHiloPingImport()
        {
            if (hiloPing != null && hiloPing.IsAlive)
                return;

            if (!FuncionesComunes.ExisteTabla(AccesoDatosGenerico.Connection, "sys_ordenes_rgi"))
                return;

            System.Globalization.CultureInfo cultura = FuncionesComunes.ObtenerCulturaIdiomaUsuario(62);
            hiloPing = new Thread(PingImport);
            hiloPing.CurrentUICulture = cultura;
            hiloPing.Start();
        }

        /// <summary>
        /// Clears haciendoPing and blocks until the thread exits, pumping messages meanwhile.
        /// PingImport updates the form through Invoke, so a UI thread that only waited could never
        /// run that call and the thread would not finish. The wait can last up to one ping plus one
        /// connect timeout.
        /// </summary>
        private void MatarHiloPing()
        {
            LogApl.GuardaLog("(RGI) Se da la orden de cerrar Hilo Ping Import");
            if (hiloPing != null && hiloPing.IsAlive == true)
            {
                haciendoPing = false;
                while (hiloPing != null && hiloPing.IsAlive)
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(1);
                }
            }

            hiloPing = null;
        }

        /// <summary>
        /// Stops the export ping thread the same way, pumping messages until it exits so its calls
        /// back into the form can complete.
        /// </summary>
        private void MatarHiloPingExport()
        {
            LogApl.GuardaLog("(RGI) Se da la orden de cerrar Hilo Ping Export");
            if (hiloPingExport != null && hiloPingExport.IsAlive == true)
            {
                haciendoPingExport = false;
                while (hiloPingExport != null && hiloPingExport.IsAlive)
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(1);
                }
            }

            hiloPingExport = null;
        }

        private delegate void ActualizarcambiarIconoControl(System.Windows.Forms.Form frm, System.Windows.Forms.NotifyIcon ni, Icon icono);
        /// <summary>
        /// Sets the icon of the form and of the tray icon; either may be null and is then left
        /// alone. Like every helper below, when called from another thread it re-invokes itself on
        /// the UI thread and blocks until that call ends.
        /// </summary>
        private void cambiarIconoControl(System.Windows.Forms.Form frm, System.Windows.Forms.NotifyIcon ni, Icon icono)
        {
            if (this.InvokeRequired)
            {
                ActualizarcambiarIconoControl DelegadoInvoke = new ActualizarcambiarIconoControl(cambiarIconoControl);
                this.Invoke(DelegadoInvoke, new object[] { frm, ni, icono });
            }
            else
            {
                if (frm != null)
                    frm.Icon = icono;

                if (ni != null)
                    ni.Icon = icono;
            }
        }

        private delegate void ActualizarcambiarTextoControl(System.Windows.Forms.Control ctrl, string texto);
        /// <summary>
        /// Replaces a control's text from any thread.
        /// </summary>
        private void cambiarTextoControl(System.Windows.Forms.Control ctrl, string texto)
        {
            if (this.InvokeRequired)
            {
                ActualizarcambiarTextoControl DelegadoInvoke = new ActualizarcambiarTextoControl(cambiarTextoControl);
                this.Invoke(DelegadoInvoke, new object[] { ctrl, texto });
            }
            else
            {
                ctrl.Text = texto;
            }
        }

        private delegate void ActualizarRefrescarControl(System.Windows.Forms.Control ctrl);
        /// <summary>
        /// Forces a repaint of a control from any thread.
        /// </summary>
        private void RefrescarControl(System.Windows.Forms.Control ctrl)
        {
            if (this.InvokeRequired)
            {
                ActualizarRefrescarControl DelegadoInvoke = new ActualizarRefrescarControl(RefrescarControl);
                this.Invoke(DelegadoInvoke, new object[] { ctrl });
            }
            else
            {
                ctrl.Refresh();
            }
        }

        private delegate void ActualizarcambiarAddTextoControl(System.Windows.Forms.Control ctrl, string texto);
        /// <summary>
        /// Appends the text after a space, so "Importing" plus "file.txt" becomes "Importing
        /// file.txt".
        /// </summary>
        private void cambiarAddTextoControl(System.Windows.Forms.Control ctrl, string texto)
        {
            if (this.InvokeRequired)
            {
                ActualizarcambiarAddTextoControl DelegadoInvoke = new ActualizarcambiarAddTextoControl(cambiarAddTextoControl);
                this.Invoke(DelegadoInvoke, new object[] { ctrl, texto });
            }
            else
            {

                ctrl.Text += " " + texto;
            }
        }

        private delegate void ActualizarcambiarTextoColorControl(System.Windows.Forms.Control ctrl, string texto, System.Drawing.Color colorFondo);
        /// <summary>
        /// Sets the text and background colour together in one UI-thread call.
        /// </summary>
        private void cambiarTextoColorControl(System.Windows.Forms.Control ctrl, string texto, System.Drawing.Color colorFondo)
        {
            if (this.InvokeRequired)
            {
                ActualizarcambiarTextoColorControl DelegadoInvoke = new ActualizarcambiarTextoColorControl(cambiarTextoColorControl);
                this.Invoke(DelegadoInvoke, new object[] { ctrl, texto, colorFondo });
            }
            else
            {
                ctrl.Text = texto;
                ctrl.BackColor = colorFondo;
            }
        }

        private delegate void ActualizarcambiarEstadoControl(System.Windows.Forms.Control ctrl, bool habilitar);
        /// <summary>
        /// Enables or disables a control from any thread.
        /// </summary>
        private void cambiarEstadoControl(System.Windows.Forms.Control ctrl, bool habilitar)
        {
            if (this.InvokeRequired)
            {
                ActualizarcambiarEstadoControl DelegadoInvoke = new ActualizarcambiarEstadoControl(cambiarEstadoControl);
                this.Invoke(DelegadoInvoke, new object[] { ctrl, habilitar });
            }
            else
            {
                ctrl.Enabled = habilitar;
            }
        }

        private delegate void ActualizarcambiarEstadoToolStrip(System.Windows.Forms.ToolStripMenuItem ctrl, bool habilitar);
        /// <summary>
        /// Enables or disables a menu item. When HIDE_WINDOW is set, items named showReport and
        /// showStatus are always disabled, whatever habilitar says.
        /// </summary>
        private void cambiarEstadoToolStrip(System.Windows.Forms.ToolStripMenuItem ctrl, bool habilitar)
        {
            if (this.InvokeRequired)
            {
                ActualizarcambiarEstadoToolStrip DelegadoInvoke = new ActualizarcambiarEstadoToolStrip(cambiarEstadoToolStrip);
                this.Invoke(DelegadoInvoke, new object[] { ctrl, habilitar });
            }
            else
            {
                if (ctrl.Name == "showReport" || ctrl.Name == "showStatus")
                    if (HIDE_WINDOW)
                    {
                        ctrl.Enabled = false;
                        return;
                    }

                ctrl.Enabled = habilitar;
            }
        }

        private delegate void ActualizarcambiarVisibilidadToolStrip(System.Windows.Forms.ToolStripMenuItem menu, bool visible);
        /// <summary>
        /// Shows or hides a menu item from any thread.
        /// </summary>
        private void cambiarVisibilidadToolStrip(System.Windows.Forms.ToolStripMenuItem menu, bool visible)
        {
            if (this.InvokeRequired)
            {
                ActualizarcambiarVisibilidadToolStrip DelegadoInvoke = new ActualizarcambiarVisibilidadToolStrip(cambiarVisibilidadToolStrip);
                this.Invoke(DelegadoInvoke, new object[] { menu, visible });
            }
            else
            {
                menu.Visible = visible;
            }
        }

        private delegate void ActualizarcambiarVisibilidadControl(System.Windows.Forms.Control ctrl, bool visible);
        /// <summary>
        /// Shows or hides a control from any thread.
        /// </summary>
        private void cambiarVisibilidadControl(System.Windows.Forms.Control ctrl, bool visible)
        {
            if (this.InvokeRequired)
            {
                ActualizarcambiarVisibilidadControl DelegadoInvoke = new ActualizarcambiarVisibilidadControl(cambiarVisibilidadControl);
                this.Invoke(DelegadoInvoke, new object[] { ctrl, visible });
            }
            else
            {
                ctrl.Visible = visible;
            }
        }

        /// <summary>
        /// Handles at most one import design per call, and only inside the time window. It returns
        /// procesarOtro, which becomes true once a file or a pending send action was found and the
        /// folder was not locked. procesandoFicheroImportaciones is true while this runs.
        /// </summary>
        private bool ProcesarArchivosImportaciones()
        {
            procesandoFicheroImportaciones = true;

            bool procesarOtro = false;

            try
            {
                if (HayImportacionesDefinidas())
                {
                    enMargenHorario = EnMargenHorarioImportacion();
                    if (enMargenHorario)
                    {
                        for (int pos = 0; pos < ficheroDiseniosImportacion.lstFileConfig.Count; pos++)
                        {
                            // Each pass works on the design at numDisenio, not on pos.
                            // SiguienteDisenio moves that index on, wrapping to 0.
                            pos = numDisenio;
                            
                            FileConfig fileConfig = ficheroDiseniosImportacion.lstFileConfig[pos];

                            // Image designs must write into a destination inside the pictures
                            // folder named here. pathIncorrecto latches, so the error is logged
                            // and reported once.
                            if (fileConfig.typeFile == FileConfig.TypeDataFile.bmp && !ContienePathRelativo(RUTA_DESTINO_BMP + @"\", @"..\PicturesDibal\") && !pathIncorrecto)
                            {
                                 pathIncorrecto = true;
                                LogApl.GuardaLog("(RGI-I) Funcion: " + "ProcesarArchivo" + ", Error: " + "El directorio de destino de imágenes no es válido. Debe estar contenido en PicturesDibal");
                                Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("Error") + ": " + AccesoMensajes.ObtenerTraduccion("ErrorDirectorioImagen") + ". " + AccesoMensajes.ObtenerTraduccion("ErrorContenidoPicturesDibal"));
                                cambiarTextoControl(lblDescripcionEstado, AccesoMensajes.ObtenerTraduccion("ErrorDirectorioImagen"));
                            }

                            // Once the path is marked wrong, image designs are passed over without
                            // being processed.
                            if (fileConfig.typeFile == FileConfig.TypeDataFile.bmp && pathIncorrecto)
                                SiguienteDisenio();
                            else
                            {
                                // A handled design ends this call. Otherwise the next design is
                                // tried.
                                if (ProcesarArchivoImportacionDatos(fileConfig, ref procesarOtro))
                                    break;

                                SiguienteDisenio();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The user-closed message leads to a controlled shutdown. Other errors are only
                // logged.
                if (ex.Message.Equals(LogApl.userClosed))
                    CierreControladoAplicacion(true);
                else
                    LogApl.GuardaLog("ProcesarArchivosImportaciones. Error: " + ex.Message, ex.StackTrace);
            }

            // Reset after the catch as well, since every exception is handled above.
            procesandoFicheroImportaciones = false;
                        
            return procesarOtro;
        }

        private bool EsFicheroImagen(GeneralIntegration.FileConfig.TypeDataFile tipoFichero)
        {
            bool resul = false;
            switch (tipoFichero)
            {
                case FileConfig.TypeDataFile.jpg:
                case FileConfig.TypeDataFile.bmp:
                case FileConfig.TypeDataFile.gif:
                case FileConfig.TypeDataFile.png:
                    resul = true;
                    break;
            }

            return resul;
        }

        /// <summary>
        /// If either limit of the window is unset (DateTime.MinValue), imports are allowed at any
        /// time.
        /// </summary>
        private bool EnMargenHorarioImportacion()
        {
            bool resul = false;
            if (ficheroDiseniosImportacion.iniTime != DateTime.MinValue && ficheroDiseniosImportacion.endTime != DateTime.MinValue)
                resul = ficheroDiseniosImportacion.DentroDeMargenHorario();
            else
                resul = true;

            return resul;
        }

        private bool HayImportacionesDefinidas()
        {
            bool resul = false;
            if (ficheroDiseniosImportacion != null && ficheroDiseniosImportacion.lstFileConfig.Count > 0)
                resul = true;

            return resul;
        }


        /// <summary>
        /// Returns true when the design was acted on, either registered for a later cycle or
        /// processed now. It returns false when there is nothing to load, when the lock file exists
        /// in the file's folder, or when the general file must wait for its companion files. In
        /// that last case procesarOtro is still set to true.
        /// </summary>
        private bool ProcesarArchivoImportacionDatos(FileConfig dl, ref bool procesarOtro)
        {
            bool resul = false;
            try
            {
                string ficheroCarga = string.Empty;

                // Image designs are read from their folder in order. Other types go through the
                // check that may first download over FTP.
                if (EsFicheroImagen(dl.typeFile))
                    ficheroCarga = CargarImagenesOrdenadas(dl.PATH_FILE);
                else
                    ficheroCarga = ExisteFichero_DescargaFtp(dl.PATH_FILE, dl.typeFile, dl.regularFile);

                // A pending send action in the database is enough to go on even when no file was
                // found.
                if (!string.IsNullOrEmpty(ficheroCarga) || RGIComs.Server.ExisteAccionEnviar(AccesoDatosGenerico.Connection))
                {
                    if (!File.Exists(Path.Combine(Path.GetDirectoryName(dl.PATH_FILE), IMPORT_LOCK_FILE)))
                    {
                        // The preview picture is cleared only when a real file is about to be
                        // loaded.
                        if (!string.IsNullOrEmpty(ficheroCarga))
                            picImg.Image = null;
                        procesarOtro = true;
                        if (SiIngredientesoNutricionalesProcesarFichero(dl.typeFile))
                        {                            
                            // When the file is registered for a later cycle it is renamed and the
                            // process waits. Otherwise any end-of-day export is cancelled, the
                            // file is processed now and the design index moves on.
                            if (RegistrarFicheroImportacionCiclo(dl.typeFile, dl.importName, ficheroCarga))
                            {
                                RenombrarFichero(ficheroCarga, dl);
                                EstadoProcesoImportacion = enumEstadoProceso.ESPERANDO;                                
                                resul = true;
                            }
                            else
                            {
                                SiExportandoCancelarFinDia();
                                ProcesarArchivo(dl.PATH_FILE, ficheroCarga, dl.importName, dl.typeFile, dl);
                                SiguienteDisenio();
                                resul = true;
                            }

                        }
                    }                    
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return resul;
        }

        /// <summary>
        /// Only general files are held back, and not for the PRILATOR client setting. If ingredient
        /// or nutrition files are configured, the result is true only when none of the configured
        /// files exist after a 3-second wait and a recheck. Example: ingredients configured and its
        /// file present gives false; file absent twice gives true. This sleep blocks the calling
        /// thread.
        /// </summary>
        private bool SiIngredientesoNutricionalesProcesarFichero(GeneralIntegration.FileConfig.TypeDataFile tipoFichero)
        {
            bool resul = true;
            try
            {
                if (tipoFichero == GeneralIntegration.FileConfig.TypeDataFile.general && CLIENTE_ACTUAL != CommonClasses.Globales.Cliente.PRILATOR)
                {

                    bool existeIngredientes = false;
                    bool existeNutricionales = false;
                    if (configuradoFicheroIngredientes)
                    {
                        existeIngredientes = ExisteFicheroIngredientes();
                    }
                    if (configuradoFicheroNutricionales)
                    {
                        existeNutricionales = ExisteFicheroNutricionales();
                    }
                    
                    if (tipoFichero == FileConfig.TypeDataFile.general)
                    {
                        if (configuradoFicheroIngredientes || configuradoFicheroNutricionales)
                        {
                            resul = false;
                            if ((configuradoFicheroIngredientes && !existeIngredientes) || (configuradoFicheroNutricionales && !existeNutricionales))
                            {
                                Thread.Sleep(3000);
                                if (configuradoFicheroIngredientes)
                                {
                                    existeIngredientes = ExisteFicheroIngredientes();
                                }
                                if (configuradoFicheroNutricionales)
                                {
                                    existeNutricionales = ExisteFicheroNutricionales();
                                }                              
                                if (!existeIngredientes && !existeNutricionales)
                                {
                                    resul = true;
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return resul;
        }


        /// <summary>
        /// Moves to the next design and wraps at the end. With 3 designs the index goes 0, 1, 2, 0.
        /// </summary>
        private void SiguienteDisenio()
        {
            if (numDisenio >= ficheroDiseniosImportacion.lstFileConfig.Count - 1)
                numDisenio = 0;
            else
                numDisenio++;
        }

        /// <summary>
        /// True when any ingredient design's file exists on disk. The first match ends the search.
        /// </summary>
        private bool ExisteFicheroIngredientes()
        {
            bool resul = false;
            if (ficheroDiseniosImportacion != null && ficheroDiseniosImportacion.lstFileConfig.Count > 0)
                foreach (FileConfig fConfig in ficheroDiseniosImportacion.lstFileConfig)
                    if (fConfig.typeFile == GeneralIntegration.FileConfig.TypeDataFile.INGREDIENTS && File.Exists(fConfig.PATH_FILE))
                    {
                        resul = true;
                        break;
                    }


            return resul;
        }

        /// <summary>
        /// True when any nutrition design's file exists on disk.
        /// </summary>
        private bool ExisteFicheroNutricionales()
        {
            bool resul = false;
            if (ficheroDiseniosImportacion != null && ficheroDiseniosImportacion.lstFileConfig.Count > 0)
                foreach (FileConfig fConfig in ficheroDiseniosImportacion.lstFileConfig)
                    if (fConfig.typeFile == GeneralIntegration.FileConfig.TypeDataFile.NUTRITIONALS && File.Exists(fConfig.PATH_FILE))
                    {
                        resul = true;
                        break;
                    }


            return resul;
        }

        /// <summary>
        /// True when any extra-information design's file exists on disk.
        /// </summary>
        private bool ExisteFicheroInforExtra()
        {
            bool resul = false;
            if (ficheroDiseniosImportacion != null && ficheroDiseniosImportacion.lstFileConfig.Count > 0)
                foreach (FileConfig fConfig in ficheroDiseniosImportacion.lstFileConfig)
                    if (fConfig.typeFile == GeneralIntegration.FileConfig.TypeDataFile.EXTRA_INFORMATION && File.Exists(fConfig.PATH_FILE))
                    {
                        resul = true;
                        break;
                    }


            return resul;
        }
    }
}
