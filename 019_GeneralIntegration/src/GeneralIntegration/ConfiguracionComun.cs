/*
 * Exposes logging and report-file settings read from CommonClasses.config in the application's
 * startup folder. The configuration is opened on the first read of Config and kept in a static
 * field for the rest of the process; each property then looks up its appSettings key on every
 * access. Only LOG_ACTIVADO is parsed, and the others return the raw text for the caller to
 * interpret.
 */
using System;
using System.Configuration;
namespace GeneralIntegration
{
    // Clase que encapsula todos los settings de la configuración
    static public class ConfiguracionComun
    {
        #region Declaraciones
        static private System.Configuration.Configuration config = null;
        static public System.Configuration.Configuration Config
        {
            get
            {
                // The loaded object is reused, so edits made to the file later are not seen until
                // the process restarts.
                if (config == null)
                {
                    System.Configuration.ExeConfigurationFileMap exeMap = new System.Configuration.ExeConfigurationFileMap();
                    exeMap.ExeConfigFilename = System.Windows.Forms.Application.StartupPath + "\\CommonClasses.config";
                    System.Configuration.Configuration cfg = System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(exeMap, System.Configuration.ConfigurationUserLevel.None);
                    config = cfg;
                }
                return config;
            }
        }

        #region Datos Log
        public static int LOG_ACTIVADO
        {
            get
            {
                int iLogActive = 0;
                // A missing key makes Settings return null and the Value access throw, so every
                // key read in this class must exist; here a value that is not an integer gives 0.
                Int32.TryParse(Config.AppSettings.Settings["Log_Activado"].Value, out iLogActive);
                return iLogActive;
            }
        }
        //Número de días de mantenimiento de los ficheros del log
        public static String LOG_DIAS_MANTENIMIENTO_FICHEROS
        {
            get
            {
                return Config.AppSettings.Settings["Log_DiasMantenimientoFicheros"].Value;
            }
        }

        public static String LOG_TAMANIO_MAXIMO
        {
            get
            {
                return Config.AppSettings.Settings["Log_Tamanio_Max"].Value;
            }
        }

        public static String LOG_NUMERO_MAXIMO
        {
            get
            {
                return Config.AppSettings.Settings["Log_Num_Max"].Value;
            }
        }

        #endregion Datos Log
        #region Datos Report
        //Número de días de mantenimiento de los ficheros del report
        public static String REPORT_DIAS_MANTENIMIENTO_FICHEROS
        {
            get
            {
                return Config.AppSettings.Settings["Report_DiasMantenimientoFicheros"].Value;
            }
        }

        public static String REPORT_TAMANIO_MAXIMO
        {
            get
            {
                return Config.AppSettings.Settings["Report_Tamanio_Max"].Value;
            }
        }

        public static String REPORT_NUMERO_MAXIMO
        {
            get
            {
                return Config.AppSettings.Settings["Report_Num_Max"].Value;
            }
        }

        #endregion Datos Report

        public static String LOG_HORA_BORRADO
        {
            get
            {
                return Config.AppSettings.Settings["Log_Hora_Borrado"].Value;
            }
        }
        #endregion
    }
}
