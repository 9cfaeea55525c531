/*
 * Checks that the running application's configuration file, a named configuration file or an XML
 * file can be opened and parsed. Each file that passes is copied into a BackupConfig folder beside
 * it, and a file that fails or is missing is copied back from that folder. All paths are split on
 * backslashes (and slashes): CompletaRuta rebuilds the parent directory, and BackupConfig (first copy),
 * BackupConfig\BackupConfig2 (second copy) and Log.txt are joined onto it. A restore tries the
 * first copy and, if that fails to load or copy, falls back to the second copy. The checks save a
 * backup only after loading succeeds, so a file that failed to load is not copied over the good
 * copy.
 */
using System;
using System.IO;
using System.Xml;
using System.Configuration;

namespace BackupConfig
{
    public class BackUp
	{
		#region Public methods

		/// <summary>
		/// Checks the running application's own config in three steps. It opens the config to get
		/// its path, opens and closes a read stream to show the file is not locked, then reads the
		/// cnnString connection string so the file is actually parsed. On success the file is
		/// backed up. A ConfigurationErrorsException is logged, restored and rethrown. Any other
		/// exception is logged and restored, then appSettings and connectionStrings are refreshed
		/// so later reads see the restored file instead of cached values.
		/// </summary>
		public static void ComprobarConfig()
		{
			string fichero = string.Empty;
            FileStream stream = null;

			#region Procesado
            try
            {
                Configuration mappedConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
				// Saved before the steps that can fail so the general catch knows which file to
				// log and restore.
				fichero = mappedConfig.FilePath;

                // Rutina para comprobar que no está bloqueado el fichero de configuración
                stream = new FileStream(mappedConfig.FilePath, FileMode.Open, FileAccess.Read);
                // Close and Dispose do not clear the local, so the finally block closes an already
                // closed stream, which FileStream permits.
                stream.Close();
                stream.Dispose();

                #region Comprobar que la aplicación carga correctamente la configuración
                // The value is not used; reading it forces connectionStrings to load, which throws
                // if the section is malformed. If cnnString is absent, the indexer returns null
                // and reading ConnectionString throws NullReferenceException, which lands in the
                // general catch.
                string cadenaConexion = ConfigurationManager.ConnectionStrings["cnnString"].ConnectionString;
				#endregion
                try
                {
                    GuardarCopiaSeguridadFicheroConfig(mappedConfig.FilePath);
                }
                catch
                {
                    // A failed backup copy leaves the checked file as it is.
                }
            }
			#region Excepciones
			catch (ConfigurationErrorsException ex)
			{
				// ex.Filename names the file the parser blamed, which can differ from the main
				// config, so logging and restoring target that file.
				EscribeLog("Error: " + ex.Message, ex.Filename);
				RestauraCopiaSeguridadFicheroConfig(ex.Filename);
				// Rethrown after the restore so the caller still sees configuration errors; other
				// exceptions stop here.
				throw ex;
			}
			catch (Exception ex)
			{
				EscribeLog("Error " + ex.Message, fichero);
				RestauraCopiaSeguridadFicheroConfig(fichero);
				ConfigurationManager.RefreshSection("appSettings");
				ConfigurationManager.RefreshSection("connectionStrings");
            }
			#endregion
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }
			#endregion
		}

        /// <summary>
        /// Checks a config file given by path. If it exists, it is opened through a file map, which
        /// parses it, and is then backed up. If it is missing or opening it throws, it is restored
        /// from backup. Unlike the parameterless overload, it neither logs, rethrows nor refreshes
        /// sections.
        /// </summary>
        public static void ComprobarConfig(string fichero)
        {
            #region Procesado

            // Miramos si el fichero de configuració existe cargándolo
            try
            {
                // Se carga la configuración
                ExeConfigurationFileMap fileMap = new ExeConfigurationFileMap();
                fileMap.ExeConfigFilename = fichero;

                if (File.Exists(fichero))
                {
                    ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
                    try
                    {
                        GuardarCopiaSeguridadFicheroConfig(fichero);
                    }
                    catch
                    {
                        // A failed backup copy leaves the checked file as it is.
                    }
                }
                else
                {
                        RestauraCopiaSeguridadFicheroConfig(fichero);
                }
            }
            catch
            {
                RestauraCopiaSeguridadFicheroConfig(fichero);
            }
            #endregion
        }

        /// <summary>
        /// Follows the same flow as the parameterless overload, but reads cnnString and refreshes
        /// connectionStrings only when mirarBBDD is true, so a config without that connection
        /// string still passes. Failures are not logged, and only ConfigurationErrorsException is
        /// rethrown after the restore.
        /// </summary>
        public static void ComprobarConfig(bool mirarBBDD)
        {
            string fichero = string.Empty;
            FileStream stream = null;

            #region Procesado
            try
            {
                Configuration mappedConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                fichero = mappedConfig.FilePath;

                // Rutina para comprobar que no está bloqueado el fichero de configuración
                stream = new FileStream(mappedConfig.FilePath, FileMode.Open, FileAccess.Read);
                stream.Close();
                stream.Dispose();

                #region Comprobar que la aplicación carga correctamente la configuración
                if (mirarBBDD)
                {
                    string cadenaConexion = ConfigurationManager.ConnectionStrings["cnnString"].ConnectionString;
                }
                #endregion

                try
                {
                    GuardarCopiaSeguridadFicheroConfig(mappedConfig.FilePath);
                }
                catch
                {
                    // A failed backup copy leaves the checked file as it is.
                }
            }
            #region Excepciones
            catch (ConfigurationErrorsException ex)
            {
                RestauraCopiaSeguridadFicheroConfig(ex.Filename);
                throw ex;
            }
            catch
            {
                RestauraCopiaSeguridadFicheroConfig(fichero);
                ConfigurationManager.RefreshSection("appSettings");
                if (mirarBBDD)
                {
                    ConfigurationManager.RefreshSection("connectionStrings");
                }
            }
            #endregion
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }
            #endregion
        }

        /// <summary>
        /// Checks an XML file by reading every node with XmlTextReader, which throws on malformed
        /// content, so reaching the end shows the file is well formed. A good file is backed up
        /// with the same routine used for config files. A missing or unreadable file goes through
        /// the XML restore, which tests backups by parsing them rather than loading them as
        /// configuration.
        /// </summary>
        public static void ComprobarXMLScaleConfig(string fichero)
        {
            XmlTextReader xmlFile = null;

            #region Procesado
            try
            {
                // Miramos si el fichero de configuració existe cargándolo
                if (File.Exists(fichero))
                {
                    xmlFile = new XmlTextReader(fichero);
                    while (xmlFile.Read())
                    { }

                    // The reader is closed before the backup copy so its file handle is released.
                    xmlFile.Close();
                    try
                    {
                        GuardarCopiaSeguridadFicheroConfig(fichero);
                    }
                    catch
                    {
                        // A failed backup copy leaves the checked file as it is.
                    }
                }
                else
                {
                    RestauraCopiaSeguridadFicheroXML(fichero);
                }
            }
            catch
            {
                // If the constructor throws, xmlFile stays null, so only a reader that was created
                // is closed before the restore rewrites the file.
                if (xmlFile != null)
                {
                    xmlFile.Close();
                }

                RestauraCopiaSeguridadFicheroXML(fichero);
            }
            #endregion
        }

        #endregion

        #region Private methods



        /// <summary>
        /// Joins every element but the last, each followed by a backslash, giving the directory
        /// with a trailing separator. Example: {"C:", "App", "app.config"} gives "C:\App\". A path
        /// with no backslash gives an empty string, so the BackupConfig folder then resolves
        /// against the current directory.
        /// </summary>
        private static string CompletaRuta(string[] ruta)
        {
            string rutaCompleta = string.Empty;
            for (int i = 0; i < ruta.Length - 1; i++)
            {
                rutaCompleta += ruta[i];
                rutaCompleta += "\\";
            }

            return rutaCompleta;
        }

        /// <summary>
        /// Creates BackupConfig next to the file if needed and copies the file into it under the
        /// same name, replacing the previous copy. Example: C:\App\app.exe.config is copied to
        /// C:\App\BackupConfig\app.exe.config.
        /// </summary>
        public static void GuardarCopiaSeguridadFicheroConfig(string ficheroConfig)
        {
            #region Propiedades locales
            string ficheroCopia = string.Empty;
            string carpetaBackup = string.Empty;
            string nombreFichero = string.Empty;
            string[] temp = ficheroConfig.Split('\\', '/');
            nombreFichero = temp[temp.Length - 1];
            #endregion

            #region Procesado
            // Carpeta de backup
            carpetaBackup = CompletaRuta(temp) + "BackupConfig";

            // Comprobamos que tengamos la carpeta de backup, sino la creamos
            if (!Directory.Exists(carpetaBackup))
            {
                Directory.CreateDirectory(carpetaBackup);
            }

            ficheroCopia = Path.Combine(carpetaBackup, nombreFichero);

            // Hacemos una copia del ficher, si existe lo sobreescribimos
            File.Copy(ficheroConfig, ficheroCopia, true);

            #endregion
        }

        /// <summary>
        /// Writes the second-level copy that restores fall back to when the first copy is unusable.
        /// Example: C:\App\app.exe.config goes to C:\App\BackupConfig\BackupConfig2\app.exe.config.
        /// The check methods write only the first copy, so this one holds whatever was last saved
        /// through this method.
        /// </summary>
        public static void ReGuardarCopiaSeguridadFicheroConfig(string ficheroConfig)
        {
            #region Propiedades locales
            string ficheroCopia = string.Empty;
            string carpetaBackup = string.Empty;
            string nombreFichero = string.Empty;
            string[] temp = ficheroConfig.Split('\\', '/');
            nombreFichero = temp[temp.Length - 1];
            #endregion

            #region Procesado
            // Carpeta de backup
            carpetaBackup = CompletaRuta(temp) + "BackupConfig\\" + "BackupConfig2";

            // Comprobamos que tengamos la carpeta de backup, sino la creamos
            if (!Directory.Exists(carpetaBackup))
            {
                Directory.CreateDirectory(carpetaBackup);
            }

            ficheroCopia = Path.Combine(carpetaBackup, nombreFichero);

            // Hacemos una copia del ficher, si existe lo sobreescribimos
            File.Copy(ficheroConfig, ficheroCopia, true);

            #endregion
        }

        /// <summary>
        /// Restores a config file from BackupConfig. The first copy is opened as a mapped
        /// configuration and then copied back; if opening or copying throws, the BackupConfig2 copy
        /// is copied back without any check. Nothing happens when the BackupConfig folder does not
        /// exist. Errors from the first attempt are absorbed by the fallback, but a failure copying
        /// the second copy reaches the caller.
        /// </summary>
        private static void RestauraCopiaSeguridadFicheroConfig(string ficheroConfig)
        {
            #region Propiedades locales
            string directorioAplicacion = string.Empty;
            string carpetaBackup = string.Empty;
            string carpetaBackup2 = string.Empty;
            string ficheroCopia = string.Empty;
            string nombreFichero = string.Empty;
            string[] temp = ficheroConfig.Split('\\', '/');

            nombreFichero = temp[temp.Length - 1];
            directorioAplicacion = CompletaRuta(temp);
            carpetaBackup = directorioAplicacion + "BackupConfig";
            #endregion

            #region Procesado
            // Comprobamos que tengamos la carpeta de backup
            if (Directory.Exists(carpetaBackup))
            {
                ficheroCopia = Path.Combine(carpetaBackup, nombreFichero);

                try
                {
                    // The returned Configuration is discarded; opening it only ensures that a
                    // backup which fails to open is not copied back.
                    ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap() { ExeConfigFilename = ficheroCopia }, ConfigurationUserLevel.None);
                    
                    // Hacemos una copia del ficher, si existe lo sobreescribimos
                    File.Copy(ficheroCopia, ficheroConfig, true);
                }
                catch
                {
                    carpetaBackup2 = directorioAplicacion + "BackupConfig\\" + "BackupConfig2";
                    
                    string ficheroCopia2 = Path.Combine(carpetaBackup2, nombreFichero);

                    // The second copy is used only if present; otherwise the target file is left
                    // as it is.
                    if (File.Exists(ficheroCopia2))
                    {
                        // Hacemos una copia del ficher, si existe lo sobreescribimos
                        File.Copy(ficheroCopia2, ficheroConfig, true);
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Uses the same fallback order as the config restore, but tests the first backup by
        /// reading it to the end with XmlTextReader, so any well-formed XML qualifies.
        /// </summary>
        private static void RestauraCopiaSeguridadFicheroXML(string ficheroConfig)
        {
            #region Propiedades locales
            string directorioAplicacion = string.Empty;
            string carpetaBackup = string.Empty;
            string carpetaBackup2 = string.Empty;
            string ficheroCopia = string.Empty;
            string nombreFichero = string.Empty;
            string[] temp = ficheroConfig.Split('\\', '/');
            XmlTextReader xmlFile = null;
            
            nombreFichero = temp[temp.Length - 1];
            directorioAplicacion = CompletaRuta(temp);
            carpetaBackup = directorioAplicacion + "BackupConfig";
            #endregion

            #region Procesado
            // Comprobamos que tengamos la carpeta de backup
            if (Directory.Exists(carpetaBackup))
            {
                ficheroCopia = Path.Combine(carpetaBackup, nombreFichero);

                try
                {
                    xmlFile = new XmlTextReader(ficheroCopia);
                    while (xmlFile.Read())
                    { }

                    xmlFile.Close();
                    // Hacemos una copia del ficher, si existe lo sobreescribimos
                    File.Copy(ficheroCopia, ficheroConfig, true);
                }
                catch
                {
                    // Closed before the fallback so a reader left open by a parse error does not
                    // keep the backup file held.
                    if (xmlFile != null)
                    {
                        xmlFile.Close();
                    }

                    carpetaBackup2 = directorioAplicacion + "BackupConfig\\" + "BackupConfig2";

                    string ficheroCopia2 = Path.Combine(carpetaBackup2, nombreFichero);

                    if(File.Exists(ficheroCopia2))
                    {
                        // Hacemos una copia del ficher, si existe lo sobreescribimos
                        File.Copy(ficheroCopia2, ficheroConfig, true);
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Appends one timestamped line to Log.txt in the BackupConfig folder beside rutaFichero,
        /// creating the folder when needed. Example: for C:\App\app.exe.config and the message
        /// "Error: x", a line shaped "yy/MM/dd HH:mm:ss - Error: x" goes to
        /// C:\App\BackupConfig\Log.txt.
        /// </summary>
        private static void EscribeLog(string mensaje, string rutaFichero)
        {
            string linea = string.Empty;
            string nombreCarpeta = string.Empty;
            string[] temp = rutaFichero.Split('\\', '/');
            string nombreFichero = "Log.txt";

            // Carpeta de backup
            nombreCarpeta = CompletaRuta(temp) + "BackupConfig";

            // Comprobamos que tengamos la carpeta de log, sino la creamos
            if (!Directory.Exists(nombreCarpeta))
            {
                Directory.CreateDirectory(nombreCarpeta);
            }

            string nombreCompleto = Path.Combine(nombreCarpeta, nombreFichero);

            // The true argument opens the file for appending, so earlier entries are kept, and
            // creates the file if it does not exist.
            StreamWriter sw = new StreamWriter(nombreCompleto, true);
            sw.WriteLine(DateTime.Now.ToString("yy/MM/dd HH:mm:ss") + " - " + mensaje);
            sw.Close();
            sw.Dispose();
        }

        #endregion
	}

}
