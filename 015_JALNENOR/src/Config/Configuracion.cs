/*
 * Wraps the application configuration as typed properties. The getters read the in-memory
 * appSettings and connectionStrings sections through ConfigurationManager, and the setters assign
 * into a writable copy of the in-memory appSettings collection, or hold the main connection string
 * in a field. Nothing reaches disk until Guardar runs. Guardar opens the
 * executable's configuration file, copies every in-memory appSettings key into it with the value
 * of that copy, rebuilds its connection strings from the two connection properties and saves it.
 * Callers can set any number of properties first and then call Guardar once, while changes made
 * without Guardar are lost.
 */
using System;
using System.Configuration;

namespace JALNENOR.Config
{
    internal class Configuracion
    {
        private static string cadenaConexion;
        // The runtime appSettings are read-only, so the setters write to this copy of them.
        private static System.Collections.Specialized.NameValueCollection ajustes = new System.Collections.Specialized.NameValueCollection(ConfigurationManager.AppSettings);

        public string CadenaConexion
        {
            get { return cadenaConexion ?? ConfigurationManager.ConnectionStrings["cnnString"].ConnectionString; }
            set { cadenaConexion = value; }
        }

        public string CadenaConexionAccess
        {
            //parametrizar el directorio donde se esta la base de datos
            get
            {
                // When the file has no cnnStringAccess entry, a fixed Jet provider string pointing
                // at a fixed file path is built instead. ToString on ConnectionStringSettings
                // yields just its connection string, so callers and Guardar receive that value.
                if (System.Configuration.ConfigurationManager.ConnectionStrings["cnnStringAccess"] == null)
                {
                    string valor = "Provider=Microsoft.Jet.OLEDB.4.0;Data source= " + @"C:\Program Files (x86)\DalbebexRMS\Dalbebex.mdb;";
                    ConnectionStringSettings c = new ConnectionStringSettings("cnnStringAccess", valor);
                    return c.ToString();
                }
                else
                    return ConfigurationManager.ConnectionStrings["cnnStringAccess"].ConnectionString;
            }
        }

        public bool GridLines
        {
            get
            {
                bool gl = false;
                // Only the exact text "1" counts as true, so a missing key, "0", "true" or any
                // other text gives false. The setter stores true as "1" and false as "0" via
                // Convert.ToInt16, so values written here and saved read back unchanged.
                if ("1".Equals(Convert.ToString(ConfigurationManager.AppSettings["GridLines"])))
                {
                    gl = true;
                }
                return gl;
            }
            set { ajustes["GridLines"] = Convert.ToString(Convert.ToInt16(value)); }
        }

        public int Measure
        {
            get
            {
                int valor = 0;
                // TryParse leaves valor at 0 when the key is missing or not an integer, so "abc" or
                // no entry reads as 0, while "250" reads as 250. The splitter and margin
                // properties below repeat this pattern.
                int.TryParse(Convert.ToString(ConfigurationManager.AppSettings["Measure"]), out valor);
                return valor;
            }
            set { ajustes["Measure"] = Convert.ToString(value); }
        }

        public int SplitterLeft
        {
            get
            {
                int valor = 0;
                int.TryParse(Convert.ToString(ConfigurationManager.AppSettings["SplitterLeft"]), out valor);
                return valor;
            }
            set { ajustes["SplitterLeft"] = Convert.ToString(value); }
        }

        public int SplitterRight
        {
            get
            {
                int valor = 0;
                int.TryParse(Convert.ToString(ConfigurationManager.AppSettings["SplitterRight"]), out valor);
                return valor;
            }
            set { ajustes["SplitterRight"] = Convert.ToString(value); }
        }
        public int SplitterProperties
        {
            get
            {
                int valor = 0;
                int.TryParse(Convert.ToString(ConfigurationManager.AppSettings["SplitterProperties"]), out valor);
                return valor;
            }
            set { ajustes["SplitterProperties"] = Convert.ToString(value); }
        }

        public int SplitterPrevisualization
        {
            get
            {
                int valor = 0;
                int.TryParse(Convert.ToString(ConfigurationManager.AppSettings["SplitterPrevisualization"]), out valor);
                return valor;
            }
            set { ajustes["SplitterPrevisualization"] = Convert.ToString(value); }
        }

        public bool RealData
        {
            get
            {
                bool rd = false;
                // Same rule as GridLines: only "1" reads as true, and the setter writes "1" or
                // "0".
                if ("1".Equals(Convert.ToString(ConfigurationManager.AppSettings["RealData"])))
                {
                    rd = true;
                }
                return rd;
            }
            set { ajustes["RealData"] = Convert.ToString(Convert.ToInt16(value)); }
        }

        public string IP
        {
            // Returns the stored text as is, with no format check, and a missing key gives null.
            get { return Convert.ToString(ConfigurationManager.AppSettings["IP"]); }
            set { ajustes["IP"] = Convert.ToString(value); }
        }

        public int MarginOffset
        {
            get
            {
                int valor = 0;
                int.TryParse(Convert.ToString(ConfigurationManager.AppSettings["MarginOffset"]), out valor);
                return valor;
            }
            set { ajustes["MarginOffset"] = Convert.ToString(value); }
        }

        public bool Minimize
        {
            get
            {
                bool gl = false;
                if ("1".Equals(Convert.ToString(ConfigurationManager.AppSettings["Minimize"])))
                {
                    gl = true;
                }
                return gl;
            }
            set { ajustes["Minimize"] = Convert.ToString(Convert.ToInt16(value)); }
        }

        public void Guardar()
        {
            Configuration configuration = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
            // Only keys present in the in-memory collection are copied, each with the value the
            // setters left in ajustes, and each one is looked up in the file's own appSettings
            // section under the same key.
            foreach (string key in System.Configuration.ConfigurationManager.AppSettings.Keys)
            {
                configuration.AppSettings.Settings[key].Value = ajustes[key];
            }

            //la config no es accesible con el metodo ConfigurationManager.ConnectionStrings[...]=
            configuration.ConnectionStrings.ConnectionStrings.Clear();
            // The file's connection string list was just cleared, so after these two adds it holds
            // exactly cnnString and cnnStringAccess, and any other entry it had is dropped.
            // cnnStringAccess is written even when it came from the fixed fallback, so the
            // fallback becomes a stored entry from then on.
            ConnectionStringSettings c = new ConnectionStringSettings("cnnString", this.CadenaConexion.ToString());
            ConnectionStringSettings cnnStringAccess = new ConnectionStringSettings("cnnStringAccess", this.CadenaConexionAccess.ToString());
            configuration.ConnectionStrings.ConnectionStrings.Add(c);
            configuration.ConnectionStrings.ConnectionStrings.Add(cnnStringAccess);

            // Full mode writes all properties, not only changed ones. The backup call comes after
            // it, so the copy is taken of the file as just saved.
            configuration.Save(ConfigurationSaveMode.Full);
            BackupConfig.BackUp.GuardarCopiaSeguridadFicheroConfig(configuration.FilePath);
        }
    }
}
