/*
 * Process-wide static state: the logged-in company and user, company data loaded from
 * DataCompany.xml, scale series and model constants, folder paths under the startup folder, and
 * flags read by other forms. Path fields are joined once, when the class initializes, so they
 * follow that run's startup folder.
 */
using System.Threading;
using System.Windows.Forms;

namespace LBS
{
	internal static class Globales
    {
        /// <summary>
        /// Id de la Empresa con la que se ha hecho login en los componentes del proyecto y en la aplicación final
        /// </summary>
		public static int IdEmpresa;

        /// <summary>
        /// Nombre de la Empresa con la que se ha hecho login en la aplicación final
        /// </summary>
		public static string NombreEmpresa;

        /// <summary>
        /// Usuario con el que se ha hecho login en la aplicación final
        /// </summary>
		public static Usuario UsuarioActual;
        
        public static bool PC_Chino = false;

        /// <summary>
        /// Loaded when the class initializes, before EsEvlanix and EsValrorex read its Existe and
        /// CompanyName.
        /// </summary>
        public static ConfigCompany.Company company = ConfigCompany.Company.Cargar(Application.StartupPath + @"\DataCompany.xml");

        public static int altoPantalla;

        #region Model

        public enum TIPO_BALANZA
        {
            /// <summary>
            /// TODAS LAS BALANZAS DE LA SERIE L:
            /// L41, L41-CN, L41-G, L41-L, L61, L61-CN, L61-G, L61-L, L71, L71-CN, L71-G, L71-L
            /// </summary>
            SERIE_L = 1,
            /// <summary>
            /// TODAS LAS BALANZAS DE LA SERIE H Y C2W Y PT: C2W31, C2W61, PT-7600
            /// </summary>
            SERIE_H = 20,
            /// <summary>
            /// LA BALANZA DE LA SERIE D900: D900
            /// </summary>
            SERIE_D900 = 40
        }

        #endregion

        /// <summary>
        /// Folder that DesignConfig writes design_config.xml into, creating it when it is missing.
        /// </summary>
        public static readonly string RUTA_DIRECTORIO_CONFIG = Application.StartupPath + @"\Config";

        #region Constantes de modelos

        public const string MODEL_500RANGE  = "500RANGE";
        public const string MODEL_LSERIES   = "LSERIES";
        public const string MODEL_D900RANGE = "D900RANGE";

        #endregion

        #region TIMEOUTS

        public const int TIMEOUT_READ_REGISTER = 10;

        #endregion
                
        public static int salirCom = 0;
        public static bool PitidosAplicacion = true;
        public static int FrecuenciaPitidos = 3000;
        /// <summary>
        /// The leading backslash lets the value be appended directly to a folder path such as
        /// Application.StartupPath.
        /// </summary>
        public static string fileDatosComunicar = @"\ComData.xml";
        public static string LBS_Valrorex = @"S61BS";

        /// <summary>
        /// Ports of a scale that ComData.xml does not give: the scale sends on 3001 and listens on 3000.
        /// </summary>
        public const int DEFAULT_TX_PORT = 3001;
        public const int DEFAULT_RX_PORT = 3000;

        #region BackUps y Restore

        public static string directoryBCKFiles = @"\Backups";
        /// <summary>
        /// Computed once from the initial directoryBCKFiles, so later assignments to
        /// directoryBCKFiles do not change it.
        /// </summary>
        public static string RutaBCKFILES = Application.StartupPath + directoryBCKFiles;
        public static string directoryBackupLogs = @"\Backup_log";
        public static string directoryRestoreLogs = @"\Restore_log";
        
        #endregion

        #region Logs

        /// <summary>
        /// Same folder that Log builds on its own in getRutaLog; Log does not read this field.
        /// </summary>
        public static string RutaLogFiles = Application.StartupPath + @"\Logs";

        #endregion

        /// <summary>
        /// Método que devuelve por parámetro true si el idioma es derecha a izquierda o false en caso contrario
        /// </summary>
        public static bool GetRightToLeft
        {
            get
            {
                // Read on every call, so it follows the UI culture that SetUICulture sets on the
                // calling thread.
                return Thread.CurrentThread.CurrentUICulture.TextInfo.IsRightToLeft;
            }
        }


		public static bool EsEvlanix
		{
			get
			{
				// True only when company data is loaded and its lower-cased name contains the
				// tested word; a null or empty name gives false.
				if (company.Existe && !string.IsNullOrEmpty(company.CompanyName) && company.CompanyName.ToLower().Contains("evlanix"))
				{
					return true;
				}
				return false;
			}
		}

		public static bool EsValrorex
		{
			get
			{
				// Same test as EsEvlanix, with another word.
				if (company.Existe && !string.IsNullOrEmpty(company.CompanyName) && company.CompanyName.ToLower().Contains("valrorex"))
				{
					return true;
				}
				return false;
			}
		}

        public static int SHOW_WINDOW = 0;
		public static int CLOSE_WINDOW_TIME = 0;

    }
}
