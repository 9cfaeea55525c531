/*
 * Writes timestamped lines to a log file in a Logs folder under the startup path, rotates the file
 * by size and purges old files on a configured schedule. Each write takes the shared mutex, checks
 * that logging is on, rotates the file if it has grown past the limit and then appends the line.
 * Thresholds come from ConfiguracionComun and fall back to the constants here. The class also logs
 * the active licence and stores a store id in Globales.idTiendaMono. Callers poll
 * EsHoraBorradoFicheros and, when it returns true, run BorraLogsDiasAnteriores.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Data;
using GeneralIntegration;
using System.Data.OleDb;
using System.Xml.Serialization;

namespace CommonClasses
{
    public static class LogApl
    {
        private static string sWorkingPath = Application.StartupPath;
        private static string sLogDirectory = "Logs";
        /// <summary>
        /// When set, all lines go to this one file name. When empty, a file named yyyyMMdd.log for
        /// the current day is used, and logging happens only if Log_Activado is 1.
        /// </summary>
        private static string sNombreLog;


        #region Tags configurables del fichero logEQlogin.xml

        // defectos
        private const int DEFECTO_LOG_DIAS = 3;
        private const int DEFECTO_TAMANIO_MAX = 30;
        private const int DEFECTO_NUM_MAX = 10;
        private static int DEFECTO_LOG_ACTIVADO = 0;
        /// <summary>
        /// Only the time of day is used, so the default schedules cleanup at 23:00.
        /// </summary>
        private static string DEFECTO_HORA_BORRADO = "0001-01-01T23:00:00";

        // Log activado
        private static int LOG_ACTIVADO
        {
            get 
            {
                int valorLog = 0;
                // Any value other than 1, or a non-numeric value that falls back to 0, leaves
                // logging off unless a log name is set.
                var settingLog = ConfiguracionComun.Config.AppSettings.Settings["Log_Activado"];
                if (settingLog == null || !int.TryParse(settingLog.Value, out valorLog))
                    return DEFECTO_LOG_ACTIVADO;
                else
                    return valorLog;
            }
        }

        // número de días máximo a mantener logs y reports
        private static int N_DIAS_LOGS
        {
            get
            {
                int nDias = 0;
                // Zero disables deletion in BorraLogsDiasAnteriores; a non-numeric setting gives 3
                // days.
                if (!int.TryParse(ConfiguracionComun.LOG_DIAS_MANTENIMIENTO_FICHEROS, out nDias))
                    return DEFECTO_LOG_DIAS;
                else
                    return nDias;
            }
        }

        // tamaño máximo del fichero en Mb antes de pasar al siguiente
        private static string N_TAMANIO_MAX
        {
            get
            {
                int tamMax = 0;
                if (!int.TryParse(ConfiguracionComun.LOG_TAMANIO_MAXIMO, out tamMax))
                    return Convert.ToString(DEFECTO_TAMANIO_MAX);
                else
                    return Convert.ToString(tamMax);
            }
        }

        // número máx de logs que se guardarán al pasar al siguiente
        private static string N_NUM_MAX_LOGS
        {
            get
            {
                int numMax = 0;
                // Number of numbered backups kept when rotating; with 10, at most files .1 to .10
                // exist next to the live file.
                if (!int.TryParse(ConfiguracionComun.LOG_NUMERO_MAXIMO, out numMax))
                    return Convert.ToString(DEFECTO_NUM_MAX);
                else
                    return Convert.ToString(numMax);
            }
        }

        // hora a la que borrar los logs antiguos y los reports
        // el formato admitido es aaaa-MM-ddTHH:mm:ss (formato xml)
        private static DateTime HORA_BORRADO_LOGS_REPORTS
        {
            get
            {
                DateTime horaDefecto = DateTime.MinValue;
                DateTime.TryParse(DEFECTO_HORA_BORRADO, out horaDefecto);
                if (!string.IsNullOrEmpty(ConfiguracionComun.LOG_HORA_BORRADO))
                {
                    DateTime hora = DateTime.MinValue;
                    DateTime.TryParse(ConfiguracionComun.LOG_HORA_BORRADO, out hora);

                    // A time that fails to parse stays DateTime.MinValue and falls back to 23:00;
                    // a configured value equal to MinValue, such as "0001-01-01T00:00:00", falls
                    // back to 23:00 as well.
                    if (hora != DateTime.MinValue)
                        return hora;
                    else
                        return horaDefecto;
                }
                else
                    return horaDefecto;
            }
        }
        #endregion

        #region Atributos

        // última vez que se borraron los ficheros antiguos
        private static DateTime fechaUltimoBorradoFicheros;
        // mutex para exclusión mutua
        private static Mutex mutexLog = new Mutex();

        /// <summary>
        /// Obtiene el nombre del fichero de Log
        /// </summary>
        public static string SNombreLog
        {
            get { return LogApl.sNombreLog; }
            set { LogApl.sNombreLog = value; }
        }

        /// <summary>
        /// Obtiene el mutex para la exclusión mutua
        /// </summary>
        public static Mutex MutexLog
        {
            // Replacing the mutex changes the lock that every later GuardaLog call uses.
            get { return LogApl.mutexLog; }
            set { LogApl.mutexLog = value; }
        }

        #endregion

        //Texto mensajes de errores
        public static string userClosed = "Cerrado por el usuario";
        public static string errorClosed = "Cierre automático por un error en comunicaciones";
        public static string finExportacion = "FinExportacion";
        public static string finAplicacion = "FinAplicacion";
        public static string connectFailure = "Fallo en la conexión";
        public static string memoryError = "Memoria insuficiente";

        /// <summary>
        /// Función para comprobar y mostrar en el Log el estado de la licencia
        /// </summary>
        public static void ComprobarLicencia()
        {
            // The two flags give four outcomes, each logged once. Only when DFS_MTT is not
            // reported active is the store id looked up and written to Globales.idTiendaMono.
            if (!FuncionesComunes.EstadoLicencia("DFS_MTT", false))
            {
                if (!FuncionesComunes.EstadoLicencia("DFS_DLD", false))
                    GuardaLog("(RGI) Licencia DFS: básica");
                else
                    GuardaLog("(RGI) Licencia DFS: sólo DLD");

                //Control de las balanzas pertenecientes a la tienda de Monotienda
                Globales.idTiendaMono = ObtenerTiendaLicenciaMonotienda();
            }
            else
            {
                if (!FuncionesComunes.EstadoLicencia("DFS_DLD", false))
                    GuardaLog("(RGI) Licencia DFS: completa");
                else
                    GuardaLog("(RGI) Licencia DFS: completa + DLD");
            }

        }

        /// <summary>
        /// Función que devuelve la tienda en licencias 'MTT'
        /// </summary>
        private static int ObtenerTiendaLicenciaMonotienda()
        {
            // Kept when the table has no rows; a non-numeric or null IdTienda makes TryParse set
            // it to 0 instead.
            int tiendaMono = 1;

            // Takes the IdTienda of whichever balanza row the database returns first.
            string queryBalanzas = "SELECT IdTienda FROM dat_balanza LIMIT 1";
            DataTable dt = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, queryBalanzas).Tables[0];

            if (dt.Rows.Count > 0)
                int.TryParse(Convert.ToString(dt.Rows[0]["IdTienda"]), out tiendaMono);

            return tiendaMono;
        }

        /// <summary>
        /// Guarda una nueva fila en el log
        /// </summary>
        /// <param name="sMensaje">mensaje que se guardará</param>
        public static void GuardaLog(string sMensaje)
        {
            bool bMutexAcquired = false;
            try
            {
                // Waits at most 5 seconds for the mutex; on timeout the message is dropped and
                // nothing is written.
                if (!mutexLog.WaitOne(5000, false)) return;
                bMutexAcquired = true;
                // This check runs after the mutex is taken, so the finally block releases it on
                // this early return.
                if (string.IsNullOrEmpty(sNombreLog) && LOG_ACTIVADO != 1)
                    return;
                DirectoryInfo dLogDirectory = new DirectoryInfo(sWorkingPath + "\\" + sLogDirectory);
                //Si el directorio no existe, se crea.
                if (!dLogDirectory.Exists) dLogDirectory.Create();

                // Rotation happens before the append, so a line that crosses the size limit lands
                // in a fresh file.
                ComprobarTamanioLog();

                DateTime dtSysDate = DateTime.Now;
                // Each line holds the date, the time to the microsecond and the message, separated
                // by "| ".
                sMensaje = dtSysDate.ToString("dd/MM/yyyy") + "| " + dtSysDate.ToString("HH:mm:ss.ffffff") + "| " + sMensaje;

                string sLogFullPath;
                if (!string.IsNullOrEmpty(sNombreLog))
                    sLogFullPath = sWorkingPath + "\\" + sLogDirectory + "\\" + sNombreLog + ".log";
                else
                    sLogFullPath = sWorkingPath + "\\" + sLogDirectory + "\\" + DateTime.Now.ToString("yyyyMMdd") + ".log";
                using (StreamWriter sw = new StreamWriter(sLogFullPath, true, System.Text.Encoding.UTF8))
                {
                    sw.AutoFlush = true;
                    sw.WriteLine(sMensaje);
                    sw.Close();
                    sw.Dispose();
                }
                // Released here and the flag cleared so the finally block does not release a
                // second time; any exception is swallowed, so a failed write never reaches the
                // caller.
                mutexLog.ReleaseMutex();
                bMutexAcquired = false;
            }
            catch (Exception)
            {
            }
            finally
            {
                if (bMutexAcquired)
                    mutexLog.ReleaseMutex();
            }
        }

        /// <summary>
        /// Guarda una nueva fila en el log
        /// </summary>
        /// <param name="sMensaje">mensaje que se guardará</param>
        /// <param name="sPilaLlamadas">pila de llamadas que se guardará junto al mensaje</param>
        public static void GuardaLog(string sMensaje, string sPilaLlamadas)
        {
            bool bMutexAcquired = false;
            try
            {
                if (!mutexLog.WaitOne(5000, false)) return;
                bMutexAcquired = true;
                if (string.IsNullOrEmpty(sNombreLog) && LOG_ACTIVADO != 1)
                    return;
                DirectoryInfo dLogDirectory = new DirectoryInfo(sWorkingPath + "\\" + sLogDirectory);
                //Si el directorio no existe, se crea.
                if (!dLogDirectory.Exists) dLogDirectory.Create();

                ComprobarTamanioLog();

                DateTime dtSysDate = DateTime.Now;
                sMensaje = dtSysDate.ToString("dd/MM/yyyy") + "| " + dtSysDate.ToString("HH:mm:ss.ffffff") + "| " + sMensaje;

                string sLogFullPath;
                if (!string.IsNullOrEmpty(sNombreLog))
                    sLogFullPath = sWorkingPath + "\\" + sLogDirectory + "\\" + sNombreLog + ".log";
                else
                    sLogFullPath = sWorkingPath + "\\" + sLogDirectory + "\\" + DateTime.Now.ToString("yyyyMMdd") + ".log";
                using (StreamWriter sw = new StreamWriter(sLogFullPath, true, System.Text.Encoding.UTF8))
                {
                    sw.AutoFlush = true;
                    // With a call stack, the entry takes two lines: the message prefixed "Error: " and
                    // the stack prefixed "Pila llamadas: ".
                    if (string.IsNullOrEmpty(sPilaLlamadas))
                        sw.WriteLine(sMensaje);
                    else
                    {
                        sw.WriteLine("Error: " + sMensaje);
                        sw.WriteLine("Pila llamadas: " + sPilaLlamadas);
                    }
                    sw.Close();
                    sw.Dispose();
                }
                mutexLog.ReleaseMutex();
                bMutexAcquired = false;
            }
            catch (Exception)
            {
            }
            finally
            {
                if (bMutexAcquired)
                    mutexLog.ReleaseMutex();
            }
        }

        /// <summary>
        /// Borra los logs más antiguos a N_DIAS_LOGS días
        /// </summary>
        public static void BorraLogsDiasAnteriores()
        {
            if (string.IsNullOrEmpty(sNombreLog) && LOG_ACTIVADO != 1)
                return;
            // A setting of 0 keeps every file.
            if (N_DIAS_LOGS == 0)
                return;
            try
            {
                // hallar la fecha máxima que puede antigüedad el fichero para mantenerlo
                DateTime fechaMaxima = DateTime.Now.AddDays(-N_DIAS_LOGS);
                DirectoryInfo dLogDirectory = new DirectoryInfo(sWorkingPath + "\\" + sLogDirectory);
                //Si el directorio no existe, se crea.
                if (!dLogDirectory.Exists) dLogDirectory.Create();

                // hallar la lista de ficheros del directorio de logs
                FileInfo[] files = dLogDirectory.GetFiles();

                // Every file in the folder is checked, rotated .N backups included, and judged by
                // its creation time; with 3 days, a file created 73 hours ago is deleted.
                foreach (FileInfo f in files)
                {
                    // borrar si es antiguo
                    if (DateTime.Compare(f.CreationTime, fechaMaxima) < 0)
                        f.Delete();
                }

            }
            catch (Exception e)
            {
                // Failures are logged through GuardaLog, which takes the mutex itself because this
                // method never holds it.
                GuardaLog("Error borrar logs días anteriores : " + e.Message);
            }
        }

        /// <summary>
        /// Función que comprueba si es la hora de borrar los ficheros de logs y reports antiguos
        /// </summary>
        public static bool EsHoraBorradoFicheros()
        {
            // The last-run time starts at DateTime's default value, so the first matching minute
            // after start-up returns true.
            bool esHoraBorrado = false;
            DateTime now = DateTime.Now;
            DateTime horaConfigurada = HORA_BORRADO_LOGS_REPORTS;

            // hora borrado
            if (horaConfigurada.Hour.Equals(now.TimeOfDay.Hours))
            {
                // minuto borrado
                if (horaConfigurada.Minute.Equals(now.TimeOfDay.Minutes))
                {
                    // mismo día
                    if (!fechaUltimoBorradoFicheros.Day.Equals(now.Day) ||
                        !fechaUltimoBorradoFicheros.Month.Equals(now.Month) ||
                        !fechaUltimoBorradoFicheros.Year.Equals(now.Year) ||
                        !fechaUltimoBorradoFicheros.Hour.Equals(now.Hour) ||
                        !fechaUltimoBorradoFicheros.Minute.Equals(now.Minute))
                    {
                        fechaUltimoBorradoFicheros = now;
                        esHoraBorrado = true;
                    }
                }
            }
            return esHoraBorrado;
        }

        /// <summary>
        /// Cierre del mutex
        /// </summary>
        public static void CerrarMutex()
        {
            if (mutexLog != null)
            {
                // After this the field is null, so later GuardaLog calls fail inside their try and
                // write nothing.
                mutexLog.Close();
                mutexLog = null;
            }
        }

         /// <summary>
        /// Si el fichero sobrepasa N_TAMANIO_MAX Mb, se renombra y se cambia de fichero
        /// </summary>
        private static void ComprobarTamanioLog()
        {
            string sLogFullPath;
            if (!string.IsNullOrEmpty(sNombreLog))
                sLogFullPath = sWorkingPath + "\\" + sLogDirectory + "\\" + sNombreLog + ".log";
            else
                sLogFullPath = sWorkingPath + "\\" + sLogDirectory + "\\" + DateTime.Now.ToString("yyyyMMdd") + ".log";
            FileInfo f = new FileInfo(sLogFullPath);
            if (f.Exists && !string.IsNullOrEmpty(N_TAMANIO_MAX) && !string.IsNullOrEmpty(N_NUM_MAX_LOGS)
                            // hallar el tamaño en Mbs
                            && ((f.Length / 1024) / 1024) >= Convert.ToDouble(N_TAMANIO_MAX))
            { 
                //renombra el existente con el sufijo del número máximo-1
                for (int i = Convert.ToInt32(N_NUM_MAX_LOGS) - 1; i > 0; i--)
                {
                    //comprueba si existe el fichero
                    f = new FileInfo(sLogFullPath + "." + Convert.ToString(i));
                    if (f.Exists)
                    {
                        //renombrarlo
                        f.CopyTo(sLogFullPath + "." + Convert.ToString(i + 1), true);
                    }
                }

                //borrar el principal
                f = new FileInfo(sLogFullPath);
                // The live file becomes .1 and is then deleted, so the append that follows creates
                // a new file.
                f.CopyTo(sLogFullPath + ".1", true);
                f.Delete();
            }
        }
    }
}
