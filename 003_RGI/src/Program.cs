/*
 * Starts the application only after a chain of checks, any of which can set salir so that the main
 * window never opens. It ensures the MySQL service is running, checks and updates configuration
 * files, and sets global flags from the code page and settings. It refuses to start when another
 * copy, a running DFS tool, or a scheduler with active scale tasks is found. When nothing blocks
 * and the CS_1000 flag is off, it upgrades the database before showing FrmMain. A configuration
 * error raised during this sequence restarts the application.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;

using GeneralIntegration;
using CommonClasses;

namespace RGI
{
    static class Program
    {
        /// <summary>
        /// Punto de entrada principal de la aplicación.
        /// </summary>
        [STAThread]
        static void Main()
        {
            bool salir = false;

            try
            {
                if (!MySQLArrancado())
                {
                    MessageBox.Show(AccesoMensajes.ObtenerTraduccion("MySQLNoArrancado"));
                    salir = true;
                }
                else
                {
                    BackupConfig.BackUp.ComprobarConfig();
                    BackupConfig.BackUp.ComprobarConfig(Application.StartupPath + "\\ComunicacionesBalPCInterface.exe.config");
                    BackupConfig.BackUp.ComprobarConfig(Application.StartupPath + "\\CommonClasses.config");

                    string version = Convert.ToString(Assembly.GetExecutingAssembly().GetName().Version).Replace(".", string.Empty);
                    int versionActual = 0;
                    int.TryParse(version.Substring(0, 3), out versionActual);

                    string ficheroConfig = Application.StartupPath + "\\ComunicacionesBalPCInterface.exe.config";
                    FuncionesCom.ActualizarConfig.Actualizar(-1, versionActual, ficheroConfig);

                    // Makes relative paths resolve against the program folder even when the
                    // program is launched from elsewhere.
                    Directory.SetCurrentDirectory(Application.StartupPath);
                    FuncionesRelativas.Relative.PATH_APLICACION = Application.StartupPath;

                    int paginaCodigos = Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage;
                    if (paginaCodigos == 936 || paginaCodigos == 950)
                    {
                        Globales.PC_Chino = true;
                    }

                    int cs1000;
                    // A missing or non-numeric setting parses to 0, giving false; any nonzero
                    // number, such as 2, gives true.
                    int.TryParse(Convert.ToString(ConfigurationManager.AppSettings["cs1000"]), out cs1000);
                    Globales.CS_1000 = Convert.ToBoolean(cs1000);

                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);

                    // The list includes this process, so a count above one means another copy with
                    // the same name is already running, and this one exits.
                    if (Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length <= 1)
                    {
                        AccesoDatosGenerico.ConnectionString = ConfigurationManager.ConnectionStrings["cnnString"].ConnectionString;

                        int bloqueo;
                        // MySQL GET_LOCK waits up to 2 seconds and returns 1 when the named lock
                        // is obtained, 0 on timeout, or NULL. Only success is logged, and startup
                        // continues either way.
                        int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, "select get_lock('semaforo_rgi', 2)")), out bloqueo);
                        if (bloqueo == 1)
                        {
                            LogApl.GuardaLog("(RGI) Bloqueo el semáforo rgi para iniciar el programa");
                        }

                        FuncionesComunes.SetUICulture(new CultureInfo(Convert.ToString(FuncionesComunes.ObtenerIdiomaUsuario(59))));

                        string procesoDFS = "DFS";
                        string mensaje = AccesoMensajes.ObtenerTraduccion("DFSRunning");
                        string titulo = "RGI";

                        if (Globales.EsValrorex)
                        {
                            procesoDFS = Globales.DFS_Valrorex;
                            mensaje = mensaje.Replace("DFS", Globales.DFS_Valrorex).Replace("RGI", Globales.RGI_Valrorex);
                            titulo = Globales.RGI_Valrorex;
                        }

                        Process[] procesosDFS = Process.GetProcessesByName(procesoDFS);
                        Process[] procesosScheduler = Process.GetProcessesByName("SchedulerComs");

                        // Because of the else chain, the database upgrade below is attempted only
                        // when neither DFS nor SchedulerComs is running.
                        if (procesosDFS.Length >= 1)
                        {
                            UpgradeDB.CustomMessageBox.Show(mensaje, titulo, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            salir = true;
                        }
                        else if (procesosScheduler.Length >= 1)
                        {
                            // A running scheduler blocks startup only when CS_1000 is off and at
                            // least one active programming has a scale action below 10. Otherwise
                            // startup continues, but without the upgrade.
                            if (!Globales.CS_1000 && AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, "SELECT * FROM `dat_programacion` p INNER JOIN `dat_programacion_balanzas` pb on p.`IdProgramacion`=pb.`IdProgramacion` where pb.`IdAccion`<10 and p.`Activa`=1;").Tables[0].Rows.Count > 0)
                            {
                                // Reuses the DFS warning text with SchedulerComs substituted for
                                // either tool name.
                                mensaje = mensaje.Replace("DFS", "SchedulerComs").Replace(Globales.DFS_Valrorex, "SchedulerComs");
                                UpgradeDB.CustomMessageBox.Show(mensaje, titulo, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                salir = true;
                            }
                        }
                        else if (!Globales.CS_1000)
                        {
                            bool actualizado = false;
                            ResourceManager recursos = AccesoMensajes.GetResource();
                            UpgradeDB.Upgrade.RESULT resultado = UpgradeDB.Upgrade.UpgradeDatabase(AccesoDatosGenerico.ConnectionString, recursos, ref actualizado);

                            // Only ERROR and UPGRADING stop startup; any other result lets the
                            // main window open.
                            if (resultado == UpgradeDB.Upgrade.RESULT.INCORRECT)
                            {
                                salir = true;
                            }
                            else if (resultado == UpgradeDB.Upgrade.RESULT.UPGRADING)
                            {
                                UpgradeDB.CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("Actualizando"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                salir = true;
                            }
                        }
                    }
                    else
                    {
                        salir = true;
                    }
                }

                if (!salir)
                {
                    Application.Run(new FrmMain());
                    // The mutex is closed on both paths: after the message loop ends, or after
                    // exit is requested.
                    LogApl.CerrarMutex();
                }
                else
                {
                    Application.Exit();
                    LogApl.CerrarMutex();
                }
            }
            catch (ConfigurationErrorsException)
            {
                Application.Restart();
            }
        }

        /// <summary>
        /// Comprueba que el servicio de base de datos está arrancado, intentando arrancarlo si no lo está
        /// </summary>
        /// <returns>verdadero si el servicio está en marcha</returns>
        private static bool MySQLArrancado()
        {
            bool arrancado = false;
            // Counts the seconds waited and is also read by the catch block. A failure after a
            // start attempt therefore only waits out the rest of that 30 second window.
            int espera = 1;

            try
            {
                ServiceController servicio = new ServiceController("MySQL");
                int intentos = 0;
                // Recreated each second below because ServiceController caches its status, so only
                // a fresh instance reports the current state.
                ServiceController estado = new ServiceController("MySQL");

                // At most two start attempts, each followed by up to 30 one-second checks, which
                // bounds the wait at about 60 seconds.
                while (estado.Status != ServiceControllerStatus.Running && intentos < 2)
                {
                    servicio.Start();
                    espera = 0;

                    while (estado.Status != ServiceControllerStatus.Running && espera < 30)
                    {
                        Thread.Sleep(1000);
                        espera++;
                        estado.Close();
                        estado.Dispose();
                        estado = new ServiceController("MySQL");
                    }

                    intentos++;
                }

                arrancado = servicio.Status == ServiceControllerStatus.Running;

                estado.Close();
                estado.Dispose();
                servicio.Close();
                servicio.Dispose();
            }
            catch
            {
                // Any exception, such as the service not being installed, falls back to looking
                // for a process named mysqld-nt. If none is found, it waits until espera reaches
                // 30 and looks once more. For example, a failure before any start attempt, with
                // espera at 1, waits 29 seconds.
                if (Process.GetProcessesByName("mysqld-nt").Length != 0)
                {
                    arrancado = true;
                }
                else
                {
                    while (espera < 30)
                    {
                        Thread.Sleep(1000);
                        espera++;
                    }

                    if (Process.GetProcessesByName("mysqld-nt").Length != 0)
                    {
                        arrancado = true;
                    }
                }
            }

            return arrancado;
        }
    }
}
