/*
 * Brings the application's appSettings and connection strings up to date in steps chosen by a
 * numeric configuration version, then keeps the Windows startup entry in line. Actualizar walks a
 * switch-driven loop that runs the version steps in order. Each step opens the running
 * executable's configuration, adds or overwrites keys, saves only the modified entries and
 * refreshes the cached appSettings section. If the software version is still ahead after the loop,
 * ActualizarAppConfig applies the final defaults, either to that configuration or to a file given
 * by path. It also renames an old log key, converts the keyboard path to a relative one and checks
 * the registry Run entry. The path helpers share no state and only compute strings for
 * ActualizarPathRelativo.
 */
using System;
using System.IO;
using System.Configuration;
using System.Windows.Forms;






namespace FuncionesCom
{
    /// <summary>
    /// Stateless: every method opens and saves the configuration itself, so the steps can run one
    /// after another without sharing a Configuration object.
    /// </summary>
    public static class ActualizarConfig
    {
        /// <summary>
        /// Does nothing unless iVersionConfig is below iVersionSW. Both numbers are compared as
        /// given; they are not read from the config_version strings that the steps write.
        /// </summary>
        public static void Actualizar(int iVersionConfig, int iVersionSW)
        {
            /* Va actualizar de la version de configuracion a la actual */
            if (iVersionConfig < iVersionSW)
            {
                // A negative version skips every numbered step and goes straight to the final
                // defaults below, provided iVersionSW is larger.
                if (iVersionConfig > -1)
                {
                    // The loop visits every value up to 102, but only 0, 101 and 102 have steps. A
                    // start between 1 and 100 idles until x reaches 101 and then runs the 101 and
                    // 102 steps. A start of 103 or more skips the loop entirely.
                    for (int x = iVersionConfig; x < 103; x++)
                    {
                        switch (x)
                        {
                            case 0:
                                ActualizarDe_0_a_101();
                                iVersionConfig = 101;
                                // Setting x to 100 lets the loop increment land on 101, so version
                                // 0 runs all three steps in one pass: 0 to 101, then 102, then
                                // 103.
                                x = 100;
                                break;
                            case 101:
                                ActualizarDe_101_a_102();
                                iVersionConfig = 102;
                                break;
                            case 102:
                                ActualizarDe_102_a_103();
                                iVersionConfig = 103;
                                break;
                        }
                    }
                }
                // Any start from 0 to 102 leaves iVersionConfig at 103, so the final defaults run
                // only when iVersionSW exceeds 103. A negative start keeps its value and reaches
                // this test unchanged.
                if (iVersionConfig < iVersionSW)
                {
                    ActualizarAppConfig();
                }

            }
        }

        /// <summary>
        /// Follows the same sequence as the two-argument overload. The numbered steps still open
        /// the running executable's configuration; only the final defaults go to the file at
        /// rutaConfig.
        /// </summary>
        public static void Actualizar(int iVersionConfig, int iVersionSW, string rutaConfig )
        {
            /* Va actualizar de la version de configuracion a la actual */
            if (iVersionConfig < iVersionSW)
            {
                if (iVersionConfig > -1)
                {
                    for (int x = iVersionConfig; x < 103; x++)
                    {
                        switch (x)
                        {
                            case 0:
                                ActualizarDe_0_a_101();
                                iVersionConfig = 101;
                                x = 100;
                                break;
                            case 101:
                                ActualizarDe_101_a_102();
                                iVersionConfig = 102;
                                break;
                            case 102:
                                ActualizarDe_102_a_103();
                                iVersionConfig = 103;
                                break;
                        }
                    }
                }
                if (iVersionConfig < iVersionSW)
                {
                    ActualizarAppConfig( rutaConfig );
                }
            }
        }

        /// <summary>
        /// Adds keys only where they are absent, so an existing config_version, keyboard path or
        /// initialization password is left as it is. The version written here is the string 101.2.
        /// </summary>
        private static void ActualizarDe_0_a_101()
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(
                ConfigurationUserLevel.None);
            if (config.AppSettings.Settings["config_version"] == null)
                config.AppSettings.Settings.Add("config_version", "101.2");
            if (config.AppSettings.Settings["RutaTeclado"] == null)
                config.AppSettings.Settings.Add("RutaTeclado", @"C:\windows\system32\osk.exe");
            if (config.AppSettings.Settings["PasswordInitialization"] == null)
                config.AppSettings.Settings.Add("PasswordInitialization","<password>");
            // Modified mode writes only the entries changed since opening. RefreshSection makes
            // later ConfigurationManager.AppSettings reads see the saved values instead of the
            // cached ones.
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }

        /// <summary>
        /// Unlike ActualizarDe_101_a_102, this step overwrites any existing retry counts and timer
        /// values with fixed numbers rather than only filling gaps.
        /// </summary>
        private static void ActualizarDe_101_2_a_101_3()
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(
                ConfigurationUserLevel.None);
            if (config.AppSettings.Settings["config_version"] == null)
                config.AppSettings.Settings.Add("config_version", "101.3");
            else
                config.AppSettings.Settings["config_version"].Value = "101.3";

            if (config.AppSettings.Settings["ReintentosFinDia"] == null)
                config.AppSettings.Settings.Add("ReintentosFinDia", "10");
            else
                config.AppSettings.Settings["ReintentosFinDia"].Value = "10";

            if (config.AppSettings.Settings["ReintentosComienzoDia"] == null)
                config.AppSettings.Settings.Add("ReintentosComienzoDia", "10");
            else
                config.AppSettings.Settings["ReintentosComienzoDia"].Value = "10";

            if (config.AppSettings.Settings["ReintentosInicializacion"] == null)
                config.AppSettings.Settings.Add("ReintentosInicializacion", "10");
            else
                config.AppSettings.Settings["ReintentosInicializacion"].Value = "10";

            if (config.AppSettings.Settings["TIMER_LECTURA"] == null)
                config.AppSettings.Settings.Add("TIMER_LECTURA", "5");
            else
                config.AppSettings.Settings["TIMER_LECTURA"].Value = "5";

            if (config.AppSettings.Settings["TIMER_ESCRITURA"] == null)
                config.AppSettings.Settings.Add("TIMER_ESCRITURA", "5");
            else
                config.AppSettings.Settings["TIMER_ESCRITURA"].Value = "5";

            if (config.AppSettings.Settings["TIMER_CONEXION_SERVIDOR"] == null)
                config.AppSettings.Settings.Add("TIMER_CONEXION_SERVIDOR", "30");
            else
                config.AppSettings.Settings["TIMER_CONEXION_SERVIDOR"].Value = "30";

            if (config.AppSettings.Settings["TIMER_CONEXION_CLIENTE"] == null)
                config.AppSettings.Settings.Add("TIMER_CONEXION_CLIENTE", "20");
            else
                config.AppSettings.Settings["TIMER_CONEXION_CLIENTE"].Value = "20";

            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }

        /// <summary>
        /// Only moves config_version to 101.4; no other key changes.
        /// </summary>
        private static void ActualizarDe_101_3_a_101_4()
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(
                ConfigurationUserLevel.None);
            if (config.AppSettings.Settings["config_version"] == null)
                config.AppSettings.Settings.Add("config_version", "101.4");
            else
                config.AppSettings.Settings["config_version"].Value = "101.4";

            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }

        /// <summary>
        /// As in the previous step, only the version string changes, here to 101.5.
        /// </summary>
        private static void ActualizarDe_101_4_a_101_5()
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(
                ConfigurationUserLevel.None);
            if (config.AppSettings.Settings["config_version"] == null)
                config.AppSettings.Settings.Add("config_version", "101.5");
            else
                config.AppSettings.Settings["config_version"].Value = "101.5";

            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }
        /// <summary>
        /// Sets the version to 101.6 and adds NotificarFinDeDia as 0 where it is missing; an
        /// existing value is kept.
        /// </summary>
        private static void ActualizarDe_101_5_a_101_6()
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(
                ConfigurationUserLevel.None);
            if (config.AppSettings.Settings["config_version"] == null)
                config.AppSettings.Settings.Add("config_version", "101.6");
            else
                config.AppSettings.Settings["config_version"].Value = "101.6";
            if(config.AppSettings.Settings["NotificarFinDeDia"] == null)
                config.AppSettings.Settings.Add("NotificarFinDeDia", "0");
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }

        /// <summary>
        /// Sets the version to 101.7 and adds an empty Password where it is missing.
        /// </summary>
        private static void ActualizarDe_101_6_a_101_7()
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(
                ConfigurationUserLevel.None);
            if (config.AppSettings.Settings["config_version"] == null)
                config.AppSettings.Settings.Add("config_version", "101.7");
            else
                config.AppSettings.Settings["config_version"].Value = "101.7";
            if (config.AppSettings.Settings["Password"] == null)
                config.AppSettings.Settings.Add("Password", string.Empty);
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }

        /// <summary>
        /// Brings a 101 configuration to 102.1 by adding, only where absent, the retry counts,
        /// timers, NotificarFinDeDia and Password. Values already present are kept, so a timer the
        /// user has tuned survives this step.
        /// </summary>
        private static void ActualizarDe_101_a_102()
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(
                ConfigurationUserLevel.None);
            if (config.AppSettings.Settings["config_version"] == null)
                config.AppSettings.Settings.Add("config_version", "102.1");
            else
                config.AppSettings.Settings["config_version"].Value = "102.1";

            if (config.AppSettings.Settings["ReintentosFinDia"] == null)
                config.AppSettings.Settings.Add("ReintentosFinDia", "10");
            if (config.AppSettings.Settings["ReintentosComienzoDia"] == null)
                config.AppSettings.Settings.Add("ReintentosComienzoDia", "10");
            if (config.AppSettings.Settings["ReintentosInicializacion"] == null)
                config.AppSettings.Settings.Add("ReintentosInicializacion", "10");

            if (config.AppSettings.Settings["TIMER_LECTURA"] == null)
                config.AppSettings.Settings.Add("TIMER_LECTURA", "5");
            if (config.AppSettings.Settings["TIMER_ESCRITURA"] == null)
                config.AppSettings.Settings.Add("TIMER_ESCRITURA", "5");
            if (config.AppSettings.Settings["TIMER_CONEXION_SERVIDOR"] == null)
                config.AppSettings.Settings.Add("TIMER_CONEXION_SERVIDOR", "30");
            if (config.AppSettings.Settings["TIMER_CONEXION_CLIENTE"] == null)
                config.AppSettings.Settings.Add("TIMER_CONEXION_CLIENTE", "20");

            if (config.AppSettings.Settings["NotificarFinDeDia"] == null)
                config.AppSettings.Settings.Add("NotificarFinDeDia", "0");
            if (config.AppSettings.Settings["Password"] == null)
                config.AppSettings.Settings.Add("Password", string.Empty);
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }

        /// <summary>
        /// Only the version string changes, to 103.1.
        /// </summary>
        private static void ActualizarDe_102_a_103()
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(
                ConfigurationUserLevel.None);
            if (config.AppSettings.Settings["config_version"] == null)
                config.AppSettings.Settings.Add("config_version", "103.1");
            else
                config.AppSettings.Settings["config_version"].Value = "103.1";

            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }

        /// <summary>
        /// Leaves the key untouched when it is missing, or when the helper returns an empty string,
        /// which is how the helper signals that no conversion applies.
        /// </summary>
        private static void ActualizarPathRelativo( Configuration config, string clave )
        {
            if( config.AppSettings.Settings[clave] != null )
            {
                string nuevoPath = ObtenerNuevoPathRelativo(config.AppSettings.Settings[clave].Value);
                if (!string.IsNullOrEmpty(nuevoPath))
                {
                    config.AppSettings.Settings[clave].Value = nuevoPath;
                }
            }
        }

        /// <summary>
        /// Returns empty for a path that already starts with .. or for a blank one, so a converted
        /// value is never converted again. Any other path is tried against the Teclado folder.
        /// </summary>
        private static string ObtenerNuevoPathRelativo( string ruta )
        {
            string ret = string.Empty;
            if (!ruta.ToLower().StartsWith(".."))
            {
                if (!string.IsNullOrEmpty(ruta.Trim()))
                {
                    ret = NuevoPathRelativo(ruta, "Teclado");
                }
            }
            return ret;
        }

        /// <summary>
        /// Both tests are case-insensitive prefix checks on a lowered copy. Example:
        /// C:\Teclado\osk.exe matches the first test and becomes ..\Teclado\osk.exe.
        /// c:\SW-1000\Teclado\x.exe matches the second and becomes ..\Teclado\x.exe. The default
        /// C:\windows\system32\osk.exe matches neither and yields empty, so it stays absolute.
        /// </summary>
        private static string NuevoPathRelativo(string ruta, string carpeta)
        {
            string ret = String.Empty;
            if (!String.IsNullOrEmpty(carpeta))
            {
                if (ruta.ToLower().StartsWith(@"c:\" + carpeta.ToLower()))
                {
                    // ReplaceInsensitive changes every occurrence of the drive prefix in the
                    // string, not only the leading one.
                    ret = ReplaceInsensitive(ruta, @"c:\", @"..\");
                }
                else if (ruta.ToLower().StartsWith(@"c:\sw-1000\" + carpeta.ToLower()))
                {
                    ret = ReplaceInsensitive(ruta, @"c:\sw-1000", @"..");
                }
            }
            else
            {
                // With no folder given, only the bare root c:\ is converted, to ..\.
                if (ruta.ToLower().Equals(@"c:\"))
                {
                    ret = ReplaceInsensitive(ruta, @"c:\", @"..\");
                }
            }
            return ret;
        }

        /// <summary>
        /// Escaping makes the backslashes in the search text literal, and IgnoreCase lets c:\ match
        /// C:\. The rest of the input keeps its original casing.
        /// </summary>
        private static string ReplaceInsensitive(string input, string oldValue, string newValue)
        {
            System.Text.RegularExpressions.Regex replace = new System.Text.RegularExpressions.Regex(
                                                System.Text.RegularExpressions.Regex.Escape(oldValue),
                                                System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            return replace.Replace(input, newValue);
        }

        /// <summary>
        /// Opens the configuration file at rutaApp through a file map instead of the running
        /// executable's own file, then applies the same defaults.
        /// </summary>
        private static void ActualizarAppConfig(string rutaApp)
        {
            ExeConfigurationFileMap fileMap = new ExeConfigurationFileMap();
            fileMap.ExeConfigFilename = rutaApp;
            
            // Get the mapped configuration file.
            Configuration config =
              ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
            ActualizarAppConfig(config);
        }

        /// <summary>
        /// Targets the running executable's own configuration file.
        /// </summary>
        private static void ActualizarAppConfig()
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(
                ConfigurationUserLevel.None);
            ActualizarAppConfig(config);
        }

        /// <summary>
        /// Overwrites config_version with -1; every other key is only added when absent, so
        /// existing user values stay. It then saves, refreshes appSettings and checks the
        /// Comunicaciones entry under the current user's Run key.
        /// </summary>
        private static void ActualizarAppConfig(Configuration config)
        {
            if (config.AppSettings.Settings["config_version"] == null)
                config.AppSettings.Settings.Add("config_version", "-1");
            else
                config.AppSettings.Settings["config_version"].Value = "-1";
            if (config.AppSettings.Settings["ShowInTaskBar"] == null)
                config.AppSettings.Settings.Add("ShowInTaskBar", "1");
            // The old key spelled with ñ is replaced by Log_Tamanio_Max carrying its value; with
            // no old key, the new one defaults to 30. If both keys exist, the old one is removed
            // and its value dropped, and the new key keeps its own value.
            string sLogMax="30";
            if (config.AppSettings.Settings["Log_Tamaño_Max"] != null)
            {
                sLogMax = config.AppSettings.Settings["Log_Tamaño_Max"].Value;
                config.AppSettings.Settings.Remove("Log_Tamaño_Max");
            }
            if (config.AppSettings.Settings["Log_Tamanio_Max"] == null)
                config.AppSettings.Settings.Add("Log_Tamanio_Max", sLogMax);
            if (config.AppSettings.Settings["TiempoMaximoRecogidaVentas"] == null)
                config.AppSettings.Settings.Add("TiempoMaximoRecogidaVentas", "60");
            if (config.AppSettings.Settings["NumberThreads"] == null)
                config.AppSettings.Settings.Add("NumberThreads", "10");
            if (config.AppSettings.Settings["CambioDivisa"] == null)
                config.AppSettings.Settings.Add("CambioDivisa", "1");
            if (config.AppSettings.Settings["SendGetUpdates"] == null)
                config.AppSettings.Settings.Add("SendGetUpdates", "0");
            // cnnStringMaster is seeded from cnnString only when the master is missing and
            // cnnString exists; otherwise no connection string is added.
            if (config.ConnectionStrings.ConnectionStrings["cnnStringMaster"] == null)
            {
                if (config.ConnectionStrings.ConnectionStrings["cnnString"] != null)
                {
                    config.ConnectionStrings.ConnectionStrings.Add(new ConnectionStringSettings("cnnStringMaster",
                        config.ConnectionStrings.ConnectionStrings["cnnString"].ConnectionString));
                }
            }
            

            // Runs before Save, so the converted keyboard path is written in the same save.
            ActualizarPathRelativo(config, "RutaTeclado");

            config.Save(ConfigurationSaveMode.Modified);
            // Only appSettings is refreshed; the connection strings section is not reloaded here.
            ConfigurationManager.RefreshSection("appSettings");

            // CreateSubKey opens the Run key with write access, creating it if absent, so SetValue
            // below can change it.
            Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");
            object valor = rk.GetValue("Comunicaciones", null);
            // The entry is rewritten only when it still holds the executable path followed by 1;
            // an absent entry is never created. The new value points at Start.vbs in the
            // application folder, so later calls leave it as it is.
            if (valor != null && Convert.ToString(valor) == Application.ExecutablePath + " 1")
            {
                rk.SetValue("Comunicaciones",
                            Application.StartupPath + @"\Start.vbs 1");
            }            
            rk.Close();
        }
    }
}
