/*
 * Copia, restauración y borrado de bases de datos con las herramientas cliente de MySQL (mysqldump y
 * mysql), con el servidor, el puerto y las credenciales de la cadena de conexión de la
 * actualización. Las herramientas se buscan en la carpeta bin de MySQL que indica el registro o,
 * sin ella, en el PATH.
 */
namespace UpgradeDB
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;

    using Microsoft.Win32;

    using MySql.Data.MySqlClient;

    internal static class OperationsDB
    {
        /// <summary>
        /// Vuelca la base de datos conectada en StartupPath\BackupBD y devuelve la ruta del fichero.
        /// </summary>
        internal static string GenerateBackupDB()
        {
            string baseDatos = AccesoDatosGenerico.Cadenaconexion.Database;
            string carpeta = Path.Combine(Application.StartupPath, "BackupBD");
            Directory.CreateDirectory(carpeta);
            string fichero = Path.Combine(carpeta, baseDatos + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".sql");
            Ejecutar("mysqldump", "--routines --triggers --single-transaction -r \"" + fichero + "\" \"" + baseDatos + "\"", null);
            return fichero;
        }

        /// <summary>
        /// Crea de nuevo la base de datos baseDatos y carga en ella el guion ficheroSql.
        /// </summary>
        internal static void RestoreDB(string baseDatos, string ficheroSql)
        {
            if (!File.Exists(ficheroSql))
                throw new FileNotFoundException("SQL file not found: " + ficheroSql, ficheroSql);
            string nombre = "`" + baseDatos.Replace("`", "``") + "`";
            AccesoDatosGenerico.EjecutaNonQuery("DROP DATABASE IF EXISTS " + nombre + "; CREATE DATABASE " + nombre + " CHARACTER SET 'utf8' COLLATE 'utf8_general_ci';");
            Ejecutar("mysql", "\"" + baseDatos + "\"", ficheroSql);
        }

        /// <summary>
        /// Elimina la base de datos baseDatos.
        /// </summary>
        internal static void DeleteDB(string baseDatos)
        {
            AccesoDatosGenerico.EjecutaNonQuery("DROP DATABASE IF EXISTS `" + baseDatos.Replace("`", "``") + "`;");
        }

        /// <summary>
        /// Ejecuta la herramienta con la conexión de la actualización; entrada opcional desde un
        /// fichero. Lanza una excepción con la salida de error si la herramienta falla.
        /// </summary>
        private static void Ejecutar(string herramienta, string argumentos, string entrada)
        {
            MySqlConnectionStringBuilder cadena = AccesoDatosGenerico.Cadenaconexion;
            Process proceso = new Process();
            proceso.StartInfo.FileName = RutaBinMySQL() + herramienta;
            proceso.StartInfo.Arguments = "--protocol=tcp -h \"" + cadena.Server + "\" -P " + cadena.Port + " -u \"" + cadena.UserID + "\" " + argumentos;
            proceso.StartInfo.EnvironmentVariables["MYSQL_PWD"] = cadena.Password;
            proceso.StartInfo.UseShellExecute = false;
            proceso.StartInfo.CreateNoWindow = true;
            proceso.StartInfo.RedirectStandardError = true;
            proceso.StartInfo.RedirectStandardInput = entrada != null;
            proceso.Start();
            if (entrada != null)
            {
                using (Stream fichero = File.OpenRead(entrada))
                    fichero.CopyTo(proceso.StandardInput.BaseStream);
                proceso.StandardInput.Close();
            }
            string errores = proceso.StandardError.ReadToEnd();
            proceso.WaitForExit();
            if (proceso.ExitCode != 0)
                throw new Exception(herramienta + ": " + errores);
        }

        /// <summary>
        /// Carpeta bin de MySQL según el registro (clave Location), o vacía para usar el PATH.
        /// </summary>
        private static string RutaBinMySQL()
        {
            RegistryKey k = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\MySQL AB\MySQL Server 5.0\") ?? Registry.LocalMachine.OpenSubKey(@"SOFTWARE\WOW6432node\MySQL AB\MySQL Server 5.0\");
            string ruta = k == null ? string.Empty : Convert.ToString(k.GetValue("Location"));
            return string.IsNullOrEmpty(ruta) ? string.Empty : ruta + @"bin\";
        }
    }
}
