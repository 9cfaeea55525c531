/*
 * Provides static helpers for the setup program's database and install steps, and they share the
 * connection strings and port kept in static fields. The connection helpers open a new MySQL
 * connection on every call and return a command or a filled DataSet. ExisteBaseDatos uses the
 * admin string to count the base tables in a schema. ActualizarPuertoEnCadenasConexion must run
 * before any of these when the server is not on the default port, because it rewrites both
 * strings. Backups find the server's bin folder in the registry, pick a free dated file name, run
 * the dump tool and turn its standard error lines into a single exception.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using MySql.Data.MySqlClient;
using System.Windows.Forms;
using System.Collections;
using System.Xml.Serialization;
using System.Data.Common;
using System.IO;
using System.Configuration;
using Microsoft.Win32;

namespace Mantenimientos
{
    class UpgradeComun
    {
        internal static string dbDatos = "sys_datos_dfs";
        internal static string dbFacturacion = "sys_datos_facturacion";
        internal static string dbTransacciones = "sys_transacciones_dfs";
        internal static string sqlDatos = "SYS_DATOS_DFS.SQL";
        internal static string sqlFacturacion = "SYS_DATOS_FACTURACION.SQL";
        internal static string BackupFolder = "BackupBD";
        /// <summary>
        /// Holds the port currently written into both connection strings; only
        /// ActualizarPuertoEnCadenasConexion changes it.
        /// </summary>
        internal static string sPuertoDalbebex = "3306";
        // Contraseñas de root y de los usuarios que se crean, de la configuración del programa
        internal static string sPasswordRoot = Convert.ToString(ConfigurationManager.AppSettings["PasswordRoot"]);
        internal static string sPasswordUsuario2 = Convert.ToString(ConfigurationManager.AppSettings["PasswordUsuario2"]);
        internal static string sPasswordLectura = Convert.ToString(ConfigurationManager.AppSettings["PasswordLectura"]);
        /// <summary>
        /// The admin string names no database, so it can query the information schema before the
        /// suite's databases exist; the string below targets sys_datos_dfs and is used by the
        /// single-argument helpers.
        /// </summary>
        internal static string sCadenaConexionAdmin = "server=localhost;user id=root;Password=" + sPasswordRoot + ";connection timeout=10000;port=3306";
        internal static string sCadenaConexion       = "server=localhost;database=sys_datos_dfs;user id=root;Password=" + sPasswordRoot + ";connection timeout=10000;port=3306";

        /// <summary>
        /// Returns true when the named schema holds at least one base table, so a schema that
        /// exists but is empty counts as missing. A null or non-numeric scalar leaves the count at
        /// zero, which gives false.
        /// </summary>
        internal static bool ExisteBaseDatos(string basededatos)
        {
            bool Existe = false;
            int iNumResult;
            string sSql = "SELECT count(table_name) FROM Information_Schema.Tables where Table_Type = 'BASE TABLE' and Table_Schema = @basededatos";
            IDbCommand objectCmd = DevuelveCommand(sSql, sCadenaConexionAdmin);
            try
            {
                AddParam(objectCmd, "@basededatos", basededatos);
                int.TryParse(Convert.ToString(objectCmd.ExecuteScalar()), out iNumResult);
            }
            finally
            {
                objectCmd.Connection.Close();
                objectCmd.Dispose();
            }
            if(iNumResult > 0)
                Existe = true;
            return Existe;
        }

        internal static string ObtenerRutaMySQL()
        {
            string sRuta = string.Empty;
            // Checks the native registry view first, then the WOW6432node path where 32-bit
            // entries sit on 64-bit Windows; the result stays empty when neither key exists.
            RegistryKey objActualizando = Registry.LocalMachine.OpenSubKey("SOFTWARE\\MySQL AB\\MySQL Server 5.0\\");
            if (objActualizando != null)
                sRuta = objActualizando.GetValue("Location").ToString();
            else
            {
                objActualizando = Registry.LocalMachine.OpenSubKey("SOFTWARE\\WOW6432node\\MySQL AB\\MySQL Server 5.0\\");
                if (objActualizando != null)
                    sRuta = objActualizando.GetValue("Location").ToString();
            }
            // Sin la clave del registro, la carpeta de MySQL de la configuración (relativa a la del programa)
            if (string.IsNullOrEmpty(sRuta) && !string.IsNullOrEmpty(ConfigurationManager.AppSettings["RutaMySQL"]))
                sRuta = Path.Combine(Application.StartupPath, ConfigurationManager.AppSettings["RutaMySQL"]);
            return sRuta;
        }

        internal static string ObtenerRutaBinMySQL()
        {
            string sRuta = string.Empty;
            RegistryKey objActualizando = Registry.LocalMachine.OpenSubKey("SOFTWARE\\MySQL AB\\MySQL Server 5.0\\");
            if (objActualizando != null)
                sRuta = objActualizando.GetValue("Location").ToString();
            else
            {
                objActualizando = Registry.LocalMachine.OpenSubKey("SOFTWARE\\WOW6432node\\MySQL AB\\MySQL Server 5.0\\");
                if (objActualizando != null)
                    sRuta = objActualizando.GetValue("Location").ToString();
            }
            // Appends bin\\ directly, so Location is treated as a folder that already ends in a
            // separator; when nothing was found the result stays empty rather than becoming a
            // relative bin\\ path.
            if (!string.IsNullOrEmpty(sRuta))
                sRuta += "bin\\";
            return sRuta;
        }

        /// <summary>
        /// Opens a new connection on each call, and the caller owns it and must close it.
        /// </summary>
        internal static IDbConnection DevuelveConexion()
        {
            IDbConnection conn = null;
            conn = new MySqlConnection(sCadenaConexion);
            if (conn.State != ConnectionState.Open)
                conn.Open();
            return conn;
        }

        /// <summary>
        /// Builds a text command on a freshly opened connection to sys_datos_dfs; the connection is
        /// reachable only through the command's Connection property, so closing it falls to the
        /// caller.
        /// </summary>
        internal static IDbCommand DevuelveCommand(string sSql)
        {
            IDbConnection conn = null;
            conn = new MySqlConnection(sCadenaConexion);
            if (conn.State != ConnectionState.Open)
                conn.Open();
            IDbCommand objectCmd = new MySqlCommand();
            objectCmd.Connection = conn;
            objectCmd.CommandType = CommandType.Text;
            objectCmd.CommandText = sSql;
            return objectCmd;
        }

        /// <summary>
        /// Works like the overload above but takes a connection string from the caller, and that
        /// parameter hides the static field of the same name.
        /// </summary>
        internal static IDbCommand DevuelveCommand(string sSql, string sCadenaConexion)
        {
            IDbConnection conn = null;
            conn = new MySqlConnection(sCadenaConexion);
            if (conn.State != ConnectionState.Open)
                conn.Open();
            IDbCommand objectCmd = new MySqlCommand();
            objectCmd.Connection = conn;
            objectCmd.CommandType = CommandType.Text;
            objectCmd.CommandText = sSql;
            return objectCmd;
        }

        /// <summary>
        /// Fills a DataSet through a MySqlDataAdapter over a command from DevuelveCommand; because
        /// the connection is already open, Fill runs the query, and the connection is closed afterwards.
        /// </summary>
        internal static DataSet DevuelveDataSet(string sSql, string sCadenaConexion)
        {
            IDbCommand objectCmd = DevuelveCommand(sSql, sCadenaConexion);
            DbDataAdapter objectDaP = new MySqlDataAdapter((MySqlCommand)objectCmd);
            DataSet ds = new DataSet();
            try
            {
                objectDaP.Fill(ds);
                objectCmd.Parameters.Clear();
            }
            finally
            {
                objectCmd.Connection.Close();
                objectCmd.Dispose();
            }
            return ds;
        }

        internal static void AddParam(IDbCommand objectCmd, string nombre, Object valor)
        {
            MySqlParameter param = new MySqlParameter(nombre, valor);
            param.Value = valor;
            objectCmd.Parameters.Add(param);
        }

        /// <summary>
        /// Swaps the port only when it differs from the default. Replace changes every occurrence
        /// of 3306, so a port of 3307 leaves both strings ending in port=3307. After that the
        /// strings no longer contain 3306, so a later call with another port changes only
        /// sPuertoDalbebex.
        /// </summary>
        internal static void ActualizarPuertoEnCadenasConexion(string sPuerto)
        {
            if (sPuerto != "3306")
            {
                sPuertoDalbebex = sPuerto;
                sCadenaConexionAdmin = sCadenaConexionAdmin.Replace("3306", sPuerto);
                sCadenaConexion = sCadenaConexion.Replace("3306", sPuerto);
            }//if (sPuerto != "3306")
        }

        /// <summary>
        /// Dumps one database to a new numbered file under sRutaCopia and creates that folder
        /// first. sRutaBinMysql must end in a separator, as ObtenerRutaBinMySQL returns it, because
        /// the executable name is appended directly.
        /// </summary>
        internal static void CopiaSeguridadBD(string sRutaBinMysql, string sDataBase, string sRutaCopia) 
        {
            ComprobamosRutas(sRutaCopia);
            string sNombre = ObtenerNombre(sRutaCopia, sDataBase);
            // The -c option writes complete inserts and -r names the result file. The database
            // name is quoted with any double quotes removed, giving a target such as
            // sRutaCopia\\backup_YYYYMMDD_2.sql.
            string sComando = "-c -h localhost -u root " + "\"" + (sDataBase ?? string.Empty).Replace("\"", string.Empty) + "\"" + " -r " + "\"" + sRutaCopia + "\\" + sNombre + "\"";
            List<string> lstErrores = new List<string>();
            try
            {
                Process process = new Process();
                process.StartInfo.FileName = sRutaBinMysql + @"mysqldump.exe";
                process.StartInfo.WorkingDirectory = sRutaBinMysql;
                process.StartInfo.ErrorDialog = true;
                // Only standard error is redirected, so the dump itself goes to the file named by
                // -r; the loop reads standard error to its end, which means the tool has stopped
                // writing before Close runs.
                process.StartInfo.RedirectStandardError = true;
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.Arguments = sComando;
                process.StartInfo.EnvironmentVariables["MYSQL_PWD"] = sPasswordRoot;
                process.StartInfo.CreateNoWindow = true;
                process.Start();
                StreamReader stdError = process.StandardError;
                while (!stdError.EndOfStream)
                {
                    string sDatoError = stdError.ReadLine();
                    // Drops blank lines and lines containing Controlador or Unknown database, so a
                    // database that does not exist does not fail the backup; every other line
                    // counts as an error.
                    if (sDatoError != string.Empty && !sDatoError.Contains("Controlador") && !sDatoError.Contains("Unknown database"))
                        lstErrores.Add(sDatoError);
                }
                process.Close();
            }
            catch (Win32Exception ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Raises one exception that lists every kept error line; an empty list returns
            // normally.
            ComprobarErrores(lstErrores);
        }//CopiaSeguridadBD

        /// <summary>
        /// Creates the folder, including any missing parent folders, when it does not exist.
        /// </summary>
        internal static void ComprobamosRutas(string sRuta)
        {
            DirectoryInfo dir = new DirectoryInfo(sRuta);
            if (!dir.Exists)
                dir.Create();
        }

        /// <summary>
        /// Picks the first unused file name for today. With backup_YYYYMMDD_1.sql and
        /// backup_YYYYMMDD_2.sql present, i reaches 3 and the result is backup_YYYYMMDD_3.sql. Only
        /// the file name is returned, and the caller joins it to the folder.
        /// </summary>
        internal static string ObtenerNombre(string sRutaCopia, string sBaseDatos)
        {
            string sNombre = string.Empty;
            string sAnio = System.DateTime.Now.Year.ToString("0000");
            string sMes = System.DateTime.Now.Month.ToString("00");
            string sDia = System.DateTime.Now.Day.ToString("00");
            sNombre = "backup_" + sAnio + sMes + sDia + "_";
            FileInfo file;
            for (int i = 1; i < Int32.MaxValue; i++)
            {
                file = new FileInfo(sRutaCopia + "\\" + sNombre + Convert.ToString(i) + ".sql");
                if (!file.Exists)
                {
                    sNombre = sNombre + Convert.ToString(i);
                    break;
                }//if (!file.Exists)
            }//for (int i = 1; i < Int32.MaxValue; i ++)
            return sNombre + ".sql";
        }

        /// <summary>
        /// Joins the messages into one text that starts with Errores: and adds a new " - " line for
        /// each message, then throws it as a plain Exception.
        /// </summary>
        internal static void ComprobarErrores(List<string> lstErrores)
        {
            string sErrores = string.Empty;
            if (lstErrores.Count > 0)
            {
                sErrores = "Errores:";

                IEnumerator enumErrores = lstErrores.GetEnumerator();
                while (enumErrores.MoveNext())
                {
                    sErrores += "\n - " + enumErrores.Current.ToString();
                }//while (enumErrores.MoveNext())
            }//if (lstErrores.Count > 0)
            if (!string.IsNullOrEmpty(sErrores))
                throw new Exception(sErrores);
        }//ComprobarErrores

        static void RestaurarDB(string sRutaMySQL)
        {
        }//RestaurarDB

        /// <summary>
        /// Reads the suite's install folder from the DFS key, or from DFS_IND when
        /// Program.fromDFSIndustrialInstallation is set, each with the WOW6432node fallback; the
        /// result is empty when no key is found.
        /// </summary>
        internal static string ObtenerRutaDFS()
        {
            string sRuta = string.Empty;

            if (!Program.fromDFSIndustrialInstallation)
            {
                RegistryKey objActualizando = Registry.LocalMachine.OpenSubKey("SOFTWARE\\DFS\\");
                if (objActualizando != null)
                    sRuta = objActualizando.GetValue("Location").ToString();
                else
                {
                    objActualizando = Registry.LocalMachine.OpenSubKey("SOFTWARE\\WOW6432node\\DFS\\");
                    if (objActualizando != null)
                        sRuta = objActualizando.GetValue("Location").ToString();
                }
            }//if (!Program.fromDFSIndustrialInstallation)
            else
            {
                RegistryKey objActualizando = Registry.LocalMachine.OpenSubKey("SOFTWARE\\DFS_IND\\");
                if (objActualizando != null)
                    sRuta = objActualizando.GetValue("Location").ToString();
                else
                {
                    objActualizando = Registry.LocalMachine.OpenSubKey("SOFTWARE\\WOW6432node\\DFS_IND\\");
                    if (objActualizando != null)
                        sRuta = objActualizando.GetValue("Location").ToString();
                }
            }
            
            return sRuta;
        }//ObtenerRutaDFS

        /// <summary>
        /// Writes per-user compatibility layer values for each suite executable under pathDFS,
        /// which must end in a separator because subfolder paths are appended directly. Any failure
        /// is shown as a warning and not rethrown, so setup continues.
        /// </summary>
        internal static void EstablecerCompatibilidad(string pathDFS)
        {
            try
            {
                OperatingSystem os = Environment.OSVersion;
                // Systems with a major version below 6 get no values at all.
                if (os.Version.Major >= 6) //windows vista o mayor
                {
                    string value = "WINXPSP3 RUNASADMIN";
                    // Minor version 2 gets the value with a leading ~ token and the flags
                    // reordered; every other version 6 or later system gets WINXPSP3 RUNASADMIN.
                    if (os.Version.Minor == 2) value = "~ RUNASADMIN WINXPSP3"; // windows 8
                    // CreateSubKey opens the Layers key or creates it, so values can be written
                    // even when no layers existed yet; each value name is the full path of an
                    // executable.
                    RegistryKey compatibilidad = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\AppCompatFlags\\Layers\\");
                    if (compatibilidad != null)
                    {
                        compatibilidad.SetValue(pathDFS + @"CDA\CDA.exe", value);
                        compatibilidad.SetValue(pathDFS + @"DFS\DFS.exe", value);
                        compatibilidad.SetValue(pathDFS + @"DFS\SchedulerComs.exe", value);
                        compatibilidad.SetValue(pathDFS + @"DORROREL\DORROREL.exe", value);
                        compatibilidad.SetValue(pathDFS + @"DLD\DLD.exe", value);
                        compatibilidad.SetValue(pathDFS + @"PRISAVIA\PRISAVIA.exe", value);
                        compatibilidad.SetValue(pathDFS + @"LBS\LBS.exe", value);
                        compatibilidad.SetValue(pathDFS + @"RGI\RGI.exe", value);
                        compatibilidad.SetValue(pathDFS + @"S61MATE\S61MATE.exe", value);
                        compatibilidad.SetValue(pathDFS + @"S61ED\S61ED.exe", value);
                        compatibilidad.SetValue(pathDFS + @"S61BS\S61BS.exe", value);
                        compatibilidad.SetValue(pathDFS + @"S61RED\S61RED.exe", value);
                        compatibilidad.SetValue(pathDFS + @"DLD_IND\DLD.exe", value);
                        Console.WriteLine("\nESTABLISHED COMPATIBILITY WITH XP");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("The compatibility with XP OS can´t be stablished. Error: " + ex.Message, "Setup database", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }//EstablecerCompatibilidad

        /// <summary>
        /// Returns true when a value with this exact name appears under the GAC change-notification
        /// key; a missing key gives false.
        /// </summary>
        internal static bool ObtenerGACEULA2003()
        {
            bool registrado = false;
            RegistryKey clave = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Fusion\\GACChangeNotification\\Default\\");
            if (clave != null)
            {
                string[] lstsubclaves = clave.GetValueNames();
                foreach (string sClave in lstsubclaves)
                {
                    if (sClave == "EULA2003,1.0.0.0,,25ceec93db454084")
                    {
                        registrado = true;
                        break;
                    }//if(sClave == "EULA2003,1.0.0.0,,25ceec93db454084")
                }//foreach (string sClave in lstsubclaves)
            }//if (clave != null)
            return registrado;
        }//ObtenerGACEULA2003

        /// <summary>
        /// Builds the path of EULA2003.dll in the system folder without checking whether the file
        /// exists.
        /// </summary>
        internal static string ObtenerRutaEULA2003()
        {
            string rutaSistema = Environment.GetFolderPath(Environment.SpecialFolder.System);
            return rutaSistema + @"\EULA2003.dll";
        }//ObtenerRutaEULA2003
    }
}
