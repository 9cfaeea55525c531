/*
 * Exposes application settings as typed properties over ConfigurationManager.AppSettings and the
 * MySQL connection string "cnnString", and writes them back to the executable's configuration
 * file. Getters read AppSettings on every access, so they show the values last loaded or
 * refreshed. Guardar writes the current connection builder to disk (each setter writes its own value).
 * ComprobarClave adds a missing key with its default, saves the file, and reloads the appSettings
 * section so the getters see the key. Boolean settings are kept as the strings "1" and "0".
 */
using System;
using System.Configuration;
using MySql.Data.MySqlClient;

namespace GarbeLor
{
    public class Configuracion
    {        
        //Connections to BD (DFS)
        static string cadena = System.Configuration.ConfigurationManager.ConnectionStrings["cnnString"].ConnectionString;
        /// <summary>
        /// Every instance parses the same connection string, which is read once when the type is
        /// first used. A missing cnnString entry makes that static read throw a
        /// TypeInitializationException, so no instance can then be created.
        /// </summary>
        private MySqlConnectionStringBuilder _cadenaConexion = new MySqlConnectionStringBuilder(cadena);

        /// <summary>
        /// Cadena conexión.
        /// </summary>
        public MySqlConnectionStringBuilder CadenaConexion
        {
            get { return _cadenaConexion; }
            set { _cadenaConexion = value; }
        }

        #region Propiedades sobre traduccion personalizada

        /// <summary>
        /// Indica si la traduccion del software es personalizada.
        /// </summary>
        public bool TraduccionPersonalizada
        {
            // Only the exact string "1" reads as true; a missing key, "0" or "true" all read as
            // false. MultiTienda and PitidosAplicacion follow the same rule.
            get { return ConfigurationManager.AppSettings["personal_translate"] == "1"; }
            set { Escribir("personal_translate", (value == true) ? "1" : "0"); }
        }

        /// <summary>
        /// Fichero con la traduccion que quiere utilizar como traduccion.
        /// </summary>
        public string FicheroTraduccion
        {
            get { return ConfigurationManager.AppSettings["custom"]; }
            set { Escribir("custom", value); }
        }

        #endregion        

        #region Propiedades multi-tienda y logo picaje

        /// <summary>
        /// Indica si se esta trabajando en modo MultiTienda o no.
        /// </summary>
        public bool MultiTienda
        {
            get { return ConfigurationManager.AppSettings["multitienda"] == "1"; }
            set { Escribir("multitienda", (value == true) ? "1" : "0"); }
        }

        /// <summary>
        /// Logotipo para tiendas que mostraran en pantalla de envio(picaje)
        /// </summary>
        public string CompanyLogo
        {
            // Convert.ToString on a string returns it unchanged, so a missing key still gives null
            // here.
            get { return System.Convert.ToString(ConfigurationManager.AppSettings["CompanyLogo"]); }
            set { Escribir("CompanyLogo", value.ToString()); }
        }

        #endregion

        #region Fecha de origen para los listados

        /// <summary>
        /// Fecha inicio listados
        /// </summary>
        public string FechaOrigenListados
        {
            get { return Leer("DateStartListing"); }
            set { Escribir("DateStartListing", value); }
        }

        #endregion

        #region Fichero LOG

        /// <summary>
        /// ruta del fichero log
        /// </summary>
        public string RutaLog
        {
            get { return ConfigurationManager.AppSettings["LogPath"]; }
            set { Escribir("LogPath", value); }
        }

        /// <summary>
        /// Número máximo de ficheros log de la misma categoria.
        /// </summary>
        public string NumeroMaxLogs
        {
            get { return ConfigurationManager.AppSettings["numMaxLogs"]; }
            set { Escribir("numMaxLogs", value); }
        }

        /// <summary>
        /// Tamaño máximo de ficheros log.
        /// </summary>
        public string TamanioMaxFichLog
        {
            get { return ConfigurationManager.AppSettings["TamanioMaxFichLog"]; }
            set { Escribir("TamanioMaxFichLog", value); }
        }

        #endregion

        #region Teclado y comunicaciones

        /// <summary>
        /// Indicador de habilitacion de pitidos de la aplicacion
        /// </summary>
        public bool PitidosAplicacion
        {
            get { return ConfigurationManager.AppSettings["AppManBeep"] == "1"; }
            set { Escribir("AppManBeep", (value == true) ? "1" : "0"); }
        }

        /// <summary>
        /// Indica la frecuencia del pitido de la aplicación
        /// </summary>
        public string FrecuenciaPitidos
        {
            get 
            {
                // For a missing key, the getter assigns the default "3000" to AppSettings and
                // returns what AppSettings then holds, so the value is always a string of digits
                // in text form.
                if (ConfigurationManager.AppSettings["BeepFrecuency"] == null)
                {
                    Escribir("BeepFrecuency", "3000");
                }
                return ConfigurationManager.AppSettings["BeepFrecuency"]; 
            }
            // A null value throws NullReferenceException at ToString, as it does in the other
            // setters that call ToString.
            set { Escribir("BeepFrecuency", value.ToString()); }
        }

        /// <summary>
        /// Ruta del teclado en ejecución (Teclado que se mostrará en la aplicación)
        /// Controla el Id de la tienda.
        /// </summary>
        public string RutaTeclado
        {
            get { return ConfigurationManager.AppSettings["TouchScreenKeyboard_Path"]; }
            set { Escribir("TouchScreenKeyboard_Path", value.ToString()); }
        }

        /// <summary>
        /// Ruta del formulario de configuración de comunicaciones
        /// </summary>
        public string RutaConfigComunicaciones
        {
            get { return ConfigurationManager.AppSettings["CommunicationsConfig_Path"]; }
            set { Escribir("CommunicationsConfig_Path", value.ToString()); }
        }
        #endregion

        #region PrintListMngpdf Listado personalizado
      
        public string RutaUltimoDisenioListadoPersonalizado
        {
            get { return Leer("PathLastConfigurationCustomList"); }
            set { Escribir("PathLastConfigurationCustomList", value); }
        }

        #endregion

        #region Formatos de impresión
        /// <summary>
        /// Carpeta por defecto en la que se guardaran los diseños generados de formatos de impresión
        /// </summary>
        public string RutaFormatosImpresion
        {
            get
            {
                string aux = ConfigurationManager.AppSettings["PrintFormatsPath"];
                // Backslashes are trimmed from both ends, so C:\Formatos\ is returned as
                // C:\Formatos and never ends with a separator. A missing key makes Trim throw
                // NullReferenceException.
                return aux.Trim(new char[] { '\\' });
            }
            set { Escribir("PrintFormatsPath", value); }
        }

        #endregion

        /// <summary>
        /// Guarda las propiedades actuales
        /// </summary>
        public void Guardar()
        {           
            // Open App.Config of executable
            System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            // Clearing first removes every other connection string from the file, leaving
            // cnnString, built from the current CadenaConexion, as the only entry.
            config.ConnectionStrings.ConnectionStrings.Clear();
            ConnectionStringSettings cnnString = new ConnectionStringSettings("cnnString", this.CadenaConexion.ToString());
            
            config.ConnectionStrings.ConnectionStrings.Add(cnnString);            
            // Full mode writes every property of the sections, not only the ones that changed.
            config.Save(ConfigurationSaveMode.Full);
        }


        /// <summary>
        /// Reads a setting from the executable's config file as it is now (the in-memory
        /// AppSettings collection is not reloaded after a save under Mono): for the settings
        /// that a screen changes and reads again while the program runs.
        /// </summary>
        private static string Leer(string clave)
        {
            return ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings[clave]?.Value;
        }

        /// <summary>
        /// Writes a setting to the executable's config file (the in-memory AppSettings
        /// collection is read-only).
        /// </summary>
        private static void Escribir(string clave, string valor)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (config.AppSettings.Settings[clave] == null) config.AppSettings.Settings.Add(clave, valor);
            else config.AppSettings.Settings[clave].Value = valor;
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }

        /// <summary>
        /// Comprueba clave en el fichero de configuración
        /// </summary>
        public static void ComprobarClave(string clave, string valorPorDefecto)
        {
            // Existing values are never overwritten; only an absent key is added, with
            // valorPorDefecto.
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (config.AppSettings.Settings[clave] == null)
            {
                config.AppSettings.Settings.Add(clave, valorPorDefecto);
            }
            // The file is saved even when nothing was added.
            config.Save(ConfigurationSaveMode.Modified);
            // The refresh comes after the save, so the next ConfigurationManager.AppSettings read
            // loads the saved file and the getters see the new key without a restart.
            ConfigurationManager.RefreshSection("appSettings");
        }
    }
}
