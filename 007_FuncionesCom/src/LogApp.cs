/*
 * Writes timestamped lines to daily log files under a folder relative to the application's startup
 * path, and prunes old files. A LogApp built with a file name keeps one append writer open from
 * construction until CerrarLog. One built with only a folder opens, writes and closes the day's
 * file on each GuardaLog call. Before each write, the general day file is rotated into numbered
 * copies once it reaches the size limit, and BorraLogsDiasAnteriores deletes files older than the
 * configured number of days. Limits are read from ConfiguracionApp on first use, falling back to
 * the constants when the text does not parse as an integer.
 */
using System;
using System.Text;
using System.IO;
using FuncionesCom;
using System.Windows.Forms; 

namespace FuncionesCom 
{
	public class LogApp
	{

        #region Constantes

        /// <summary>
        /// Fallbacks used when the ConfiguracionApp values are not integers: days to keep, size
        /// limit in whole megabytes, and the number of numbered rotated copies.
        /// </summary>
        private const int DEFECTO_LOG_DIAS = 2;
        private const int DEFECTO_TAMANIO_MAX = 30;
        private const int DEFECTO_NUM_MAX_LOGS = 10;

        #endregion

        #region Atributos

        string sNombreLog;
				/// <summary>
				/// Every path is built as this folder plus sLogDirectory, so sLogDirectory is
				/// treated as relative.
				/// </summary>
				string sWorkingPath = Application.StartupPath;
                string sLogDirectory = string.Empty;
                string sFormatoFecha = "yyyyMMdd";
                /// <summary>
                /// int.MinValue marks a value not yet read from ConfiguracionApp; the properties
                /// below replace it on first access.
                /// </summary>
                int N_Dias_Logs = int.MinValue;
                int N_Tamanio = int.MinValue;
                int N_Num_max_log = int.MinValue;
                int count;

                /// <summary>
                /// Copied from ConfiguracionApp.LOG_ACTIVADO in the constructor, so GuardaLog keeps
                /// the value seen at construction, while BorraLogsDiasAnteriores reads it afresh on
                /// each call.
                /// </summary>
                int logActivado = int.MinValue;

                /// <summary>
                /// Non-null only between a successful AbrirLog and CerrarLog; while it is set,
                /// GuardaLog writes to it instead of opening the file on each call.
                /// </summary>
                StreamWriter oWriter = null;

        #endregion


        #region Propiedades

        /// <summary>
        /// Ruta de la carpeta que contiene los Logs
        /// </summary>
        public string LOG_DIRECTORY
        {
            get { return sLogDirectory; }
        }

        private int N_DIAS_LOGS
        {
            get
            {
                if (this.N_Dias_Logs == int.MinValue)
                {
                    // TryParse writes 0 into the field on failure, so the default has to be
                    // assigned afterwards to keep the field off both 0 and the sentinel.
                    if (!int.TryParse(ConfiguracionApp.LOG_DIAS_MANTENIMIENTO_FICHEROS, out this.N_Dias_Logs))
                    {
                        N_Dias_Logs = DEFECTO_LOG_DIAS;
                        return DEFECTO_LOG_DIAS;                        
                    }
                    else
                    {
                        return this.N_Dias_Logs;
                    }
                }
                return this.N_Dias_Logs;
            }
        }

        private String N_TAMANIO_MAX
        {
            get
            {
                if (this.N_Tamanio == int.MinValue)
                {
                    if (!int.TryParse(ConfiguracionApp.LOG_TAMANIO_MAXIMO, out this.N_Tamanio))
                    {
                        N_Tamanio = DEFECTO_TAMANIO_MAX;
                        return Convert.ToString(DEFECTO_TAMANIO_MAX);
                    }
                    else
                    {
                        return Convert.ToString(this.N_Tamanio);
                    }
                }
                return Convert.ToString(this.N_Tamanio);
            }
        }

        private String N_NUM_MAX_LOGS
        {
            get
            {
                if (this.N_Num_max_log == int.MinValue)
                {
                    if (!int.TryParse(ConfiguracionApp.LOG_NUMERO_MAXIMO, out this.N_Num_max_log))
                    {
                        N_Num_max_log = DEFECTO_NUM_MAX_LOGS;
                        return Convert.ToString(DEFECTO_NUM_MAX_LOGS);
                    }
                    else
                    {
                        return Convert.ToString(this.N_Num_max_log);
                    }
                }
                return Convert.ToString(this.N_Num_max_log);
            }
        }
        #endregion


        #region Constructores
          
        /// <summary>
        /// Constructor utilizando una ruta para la carpeta log. No tiene fichero de escritura asociado.
        /// </summary>
        public LogApp(string sLog_Directory_)
        {
            this.sLogDirectory = sLog_Directory_;
            this.sNombreLog = string.Empty;
            this.logActivado = ConfiguracionApp.LOG_ACTIVADO;
        }


        /// <summary>
        /// Constructor utilizando una ruta para la carpeta log y nombre de fichero de log. Tendrá fichero de escritura asociado.
        /// </summary>
        /// <param name="sLog_Directory_">Ruta de la carpeta de logs</param>
        /// <param name="sNombreLog_">Nombre del fichero de log</param>
        public LogApp(string sLog_Directory_, string sNombreLog_)
        {
            this.sLogDirectory = sLog_Directory_;
            this.sNombreLog = sNombreLog_;
            this.logActivado = ConfiguracionApp.LOG_ACTIVADO;
            AbrirLog();
        }

        /// <summary>
        /// Same as the two-argument constructor, but the file is named with sFormatoFecha;
        /// GuardaLog's per-call path and the rotation still use yyyyMMdd.
        /// </summary>
        public LogApp(string sLog_Directory_, string sNombreLog_, string sFormatoFecha_)
        {
            this.sFormatoFecha = sFormatoFecha_;
            this.sLogDirectory = sLog_Directory_;
            this.sNombreLog = sNombreLog_;
            this.logActivado = ConfiguracionApp.LOG_ACTIVADO;
            AbrirLog();
        }

        #endregion


        #region Métodos Públicos


        public  void GuardaLog(string sMensaje) 
        {
            GuardaLog(sMensaje,string.Empty);
        }


        public void GuardaLog(string sMensaje, string sPilaLlamadas)
        {
            try
            {
                if (String.IsNullOrEmpty(sLogDirectory))
                { return; }

                if (logActivado == 0)
                { return; }

                DirectoryInfo di = new DirectoryInfo(sWorkingPath + @"\" + sLogDirectory);
                if (!di.Exists)
                {
                    di.Create();
                }

                // Rotation runs before the write, so in per-call mode the line goes into a fresh
                // general day file once the limit has been reached.
                ComprobarTamanioLog();
                DateTime dt = DateTime.Now;
                // Each line becomes day/month/year, then the time to microseconds, then the
                // message, separated by "| ".
                sMensaje = dt.ToString("dd/MM/yyyy") + "| " +  dt.ToString("HH:mm:ss.ffffff") + "| " + sMensaje;

                if (oWriter == null)
                {
                    string sLogFilename;
                    if (String.IsNullOrEmpty(sNombreLog))
                    {//El log es general
                        // The date in the name comes from the current call, so an instance in this
                        // mode moves to a new file each day, while an open oWriter stays on the
                        // file of the day it was constructed.
                        sLogFilename = sWorkingPath + @"\" + sLogDirectory + @"\" + System.DateTime.Now.ToString("yyyyMMdd") + ".log";
                    }
                    else
                    {//El log es a partir de un proceso
                        sLogFilename = sWorkingPath + @"\" + sLogDirectory + @"\" + System.DateTime.Now.ToString("yyyyMMdd") + "_" + sNombreLog + ".log";
                    }

                    bool bLogAbierto = false;
                    int iIntentos = 0;

                    StreamWriter sw = null;
                    // Up to five immediate attempts with no delay. The fifth failure is rethrown,
                    // but the outer catch swallows it, so GuardaLog never throws and the message
                    // is dropped.
                    while (!bLogAbierto)
                    {
                        try
                        {
                            sw = new StreamWriter(sLogFilename, true, Encoding.UTF8);
                            bLogAbierto = true;
                        }
                        catch (Exception ex)
                        {
                            iIntentos++;
                            if (iIntentos >= 5) throw ex;
                        }
                    }

                    sw.AutoFlush = true;
                    if(string.IsNullOrEmpty(sPilaLlamadas))
                    {
                        sw.WriteLine(sMensaje);
                    }
                    else
                    {
                        // When a stack trace is supplied, the entry takes two lines: the message
                        // prefixed "Error: " and the trace on a line of its own.
                        sw.WriteLine("Error: " + sMensaje);
                        sw.WriteLine("Pila llamadas: " + sPilaLlamadas);
                    }
                                        
                    sw.Close();
                    sw.Dispose();
                }
                else // Si el writer esta abierto escribe sobre el.
                {
                    if (string.IsNullOrEmpty(sPilaLlamadas))
                    {
                        oWriter.WriteLine(sMensaje);
                    }
                    else
                    {
                        oWriter.WriteLine("Error: " + sMensaje);
                        oWriter.WriteLine("Pila llamadas: " + sPilaLlamadas);
                    }
                }
            }
            catch(Exception)
            {
            }
        }


        /// <summary>
        /// Deletes every file in the log folder whose creation time is more than N_DIAS_LOGS days
        /// before now, not only .log files; a value of 0 days disables deletion. With 2 days, a run
        /// at 10:00 removes files created before 10:00 two days earlier.
        /// </summary>
        public void BorraLogsDiasAnteriores() {

            if (ConfiguracionApp.LOG_ACTIVADO == 0)
            { return; }

            if (N_DIAS_LOGS == 0)
            {
                return; 
            }

            try
            {
               DateTime fFecha = DateTime.Now.AddDays(-N_DIAS_LOGS);
                DirectoryInfo di = new DirectoryInfo(sWorkingPath + @"\" + sLogDirectory);
                if (!di.Exists)
                {
                    di.Create();
                }
               foreach (FileInfo fi in di.GetFiles())
               {
                    if( DateTime.Compare( fi.CreationTime ,fFecha)<0)
                    {
                        fi.Delete();
                    }
                }
            }
            catch(Exception ex) 
            {
                // Any failure stops the loop and leaves later files in place; it is recorded
                // through GuardaLog as an error entry with its stack trace.
                GuardaLog("BorraLogsDiasAnteriores : " + ex.Message, ex.StackTrace);
            }
        }

        public void CerrarLog()
        {
            try
            {
                if (oWriter != null)
                {
                    oWriter.Close();
                    oWriter.Dispose();
                    // Clearing the field returns the instance to per-call mode, so GuardaLog still
                    // works after closing.
                    oWriter = null;
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion


        #region Métodos Privados
        
        /// <summary>
        /// Descarta el log actual para generar uno nuevo si se ha superado el tamaño máximo.
        /// Además se encarga de renombrar log antiguos tras el descarte del log actual.
        /// </summary>
        private void ComprobarTamanioLog()
        {
            // Only the general day file, always named with yyyyMMdd, is checked; files named after
            // a process or with another date format are never rotated.
            string sLogActual = sWorkingPath + @"\" + sLogDirectory + @"\" + System.DateTime.Now.ToString("yyyyMMdd") + ".log";
            FileInfo fiLog = new FileInfo(sLogActual);
            // Size is compared in whole megabytes by integer division. With the default of 30, a
            // file of 31,457,279 bytes counts as 29 and stays, while one of 31,457,280 bytes
            // counts as 30 and is rotated.
            if (fiLog.Exists && !String.IsNullOrEmpty(N_TAMANIO_MAX) && !String.IsNullOrEmpty(N_NUM_MAX_LOGS) && ((fiLog.Length / 1024) / 1024) >= Convert.ToDouble(N_TAMANIO_MAX))
            {
                // Walking down from the highest number shifts each copy up by one before it could
                // be overwritten. With 10 copies, .9 goes to .10 (replacing the old .10), then .8
                // to .9, down to .1 to .2, and finally the current file becomes .1 and is deleted.
                for (int i = (Convert.ToInt32(N_NUM_MAX_LOGS) - 1); i > 0; i--) // Renombra los logs antigüos una posición.
                {
                    fiLog = new FileInfo(sLogActual + "." + Convert.ToString(i));
                    if (fiLog.Exists)
                    {
                        fiLog.CopyTo(sLogActual + "." + Convert.ToString(i + 1), true);
                    }
                }
                // An open writer on the general file is closed so it can be deleted, then reopened.
                bool bReabrir = oWriter != null && String.IsNullOrEmpty(sNombreLog);
                if (bReabrir) CerrarLog();
                fiLog = new FileInfo(sLogActual);
                fiLog.CopyTo(sLogActual + ".1", true); // Se crea una copia del .log actual.
                fiLog.Delete(); // Se borra el .log actual.
                if (bReabrir) AbrirLog();
            }
        }

        private void AbrirLog()
        {
            // On failure the method calls itself again, counting failures in count. Failures seen
            // with count 0 to 4 retry, and the one seen with count 5 is rethrown, so there are six
            // attempts in all before the exception leaves the constructor.
            try
            {
                 string sLogFilename;
                if (String.IsNullOrEmpty(sNombreLog))
                {//El log es general
                    sLogFilename = sWorkingPath + @"\" + sLogDirectory + @"\" + System.DateTime.Now.ToString(sFormatoFecha) + ".log";
                }
                else
                {//El log es a partir de un proceso
                    sLogFilename =  sWorkingPath + @"\" + sLogDirectory + @"\" + System.DateTime.Now.ToString(sFormatoFecha) + "_" + sNombreLog + ".log";
                }

                if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(sLogFilename)))
                {
                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(sLogFilename));
                }


                // Opened for append in UTF-8 with AutoFlush, so each line reaches the file as soon
                // as it is written; count is reset for any later call.
                oWriter = new StreamWriter(sLogFilename, true, Encoding.UTF8);
                oWriter.AutoFlush = true;
                count = 0;
            }catch (Exception ex)
            {
                //Si intentamos abrir el log 5 veces y no se soluciona el error, throw exception
                if (count == 5) throw ex;

                //Increment
                count++;
                //Retry the above code
                AbrirLog();
            }
        }


        #endregion
	}
}
