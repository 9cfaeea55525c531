/*
 * Upgrades the application's database in versioned steps after backing it up. ActualizarBaseDatos
 * stores the application path in the static sRutaApp and dumps the database described by
 * ConfiguracionApp.UPDATES_SENDER_DB with mysqldump into a BackupBD folder beneath it. It then
 * runs one step per version from the stored version up to the software version, and finally writes
 * the software version into sys_version. Each step runs its statements and its own sys_version
 * update on ConfiguracionApp.CONEXION_UTRANSAC inside one transaction. An error from the dump or
 * any step propagates, so later steps and the final version write do not run.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using Microsoft.Win32;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Data;

namespace FuncionesCom
{
    public static class ActualizarBD
    {
        // Declaración de la función DLL.
        [DllImport("kernel32.dll")]
        private static extern int GetShortPathName(string longPath, StringBuilder buffer, int bufferSize);

        /// <summary>
        /// Set only by ActualizarBaseDatos, so calling CopiaSeguridadBD directly uses the value
        /// from the last upgrade, or null before any.
        /// </summary>
        private static string sRutaApp;

        public static void ActualizarBaseDatos(int iVersionBD, int iVersionSW, string sRutaApp_)
        {
            sRutaApp = sRutaApp_;
            // The backup runs first, so a failed dump throws before any schema change.
            CopiaSeguridadBD(ConfiguracionApp.UPDATES_SENDER_DB.Server, ConfiguracionApp.UPDATES_SENDER_DB.Port, ConfiguracionApp.UPDATES_SENDER_DB.Password, ConfiguracionApp.UPDATES_SENDER_DB.UserID, ConfiguracionApp.UPDATES_SENDER_DB.Database);
            Actualizar(iVersionBD, iVersionSW);
            ActualizarCampoVersionBD(iVersionSW);
        }

        /// <summary>
        /// Obtiene la ruta del folder bin de la instalación de mysql
        /// </summary>
        private static string ObtenerRutaMySQL()
        {
            string sRutaMySQL = string.Empty;
            // Tries the registry key in the normal view first, then under WOW6432node, where
            // 32-bit installs are recorded on 64-bit Windows.
            RegistryKey rk = Registry.LocalMachine.OpenSubKey("SOFTWARE\\MySQL AB\\MySQL Server 5.0\\");
            if (rk != null)
            {
                using (rk) sRutaMySQL = rk.GetValue("Location").ToString();
            }
            else
            {
                rk = Registry.LocalMachine.OpenSubKey("SOFTWARE\\WOW6432node\\MySQL AB\\MySQL Server 5.0\\");
                if (rk != null)
                {
                    using (rk) sRutaMySQL = rk.GetValue("Location").ToString();
                }
            }
            // Sin la clave del registro, la carpeta de MySQL de la configuración del programa (relativa a la suya)
            if (string.IsNullOrEmpty(sRutaMySQL) && !string.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings["RutaMySQL"]))
                sRutaMySQL = Path.Combine(Application.StartupPath, System.Configuration.ConfigurationManager.AppSettings["RutaMySQL"]);
            // \bin\ is always appended, so with neither source found the result is just "\bin\", a
            // folder at the root of the current drive.
            return sRutaMySQL + "\\bin\\";
        }

        //Hago un backup de la BD desde el updater. Entonces saco esta cadena de conexion desde el propio updater.
        public static void CopiaSeguridadBD(string sServer, int iPort, string sPassword, string sUser, string sBaseDatos)
        {
            string sRutaMySQL = ObtenerRutaMySQL();
            string sRutaCopia = sRutaApp + "\\BackupBD";
            ComprobamosRutas(sRutaCopia);
            string sNombreFichero = ObtenerNombre(sRutaCopia);

            // Every value is quoted by Entrecomillar; -c writes complete INSERT statements with
            // column names, -r writes the dump to the file instead of standard output, and the
            // password follows -p with no space, the form mysqldump accepts for an inline
            // password.
            string sArgumentos = "-c -h " + Entrecomillar(sServer) + " --port=" + iPort + " -p" + Entrecomillar(sPassword) + " -u " + Entrecomillar(sUser) + " " + Entrecomillar(sBaseDatos) + " -r \"" + Path.GetFullPath(sRutaCopia + "\\" + sNombreFichero) + "\"";
            System.Collections.Generic.List<string> lstErrores = new System.Collections.Generic.List<string>();

            System.Diagnostics.Process p = new Process();
            p.StartInfo.FileName = sRutaMySQL + "mysqldump.exe";
            
            p.StartInfo.WorkingDirectory = Path.GetFullPath(sRutaMySQL);
            p.StartInfo.ErrorDialog = true;
            // Only standard error is redirected, since the dump itself goes to the file named with
            // -r.
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.UseShellExecute = false;

            p.StartInfo.Arguments = sArgumentos;
            p.StartInfo.CreateNoWindow = true;

            p.Start();

            StreamReader sErrores = p.StandardError;
            // Reading to the end of standard error also waits until mysqldump closes it, normally
            // when it exits.
            while (!sErrores.EndOfStream)
            {
                string sLinea = sErrores.ReadLine();
                // Blank lines and lines containing "Controlador" are ignored; any other line
                // counts as an error.
                if (!sLinea.Equals(string.Empty) && !sLinea.Contains("Controlador"))
                {
                    lstErrores.Add(sLinea);
                }
            }
            // Close frees the process object without checking the exit code, so success is judged
            // only by the standard error text.
            p.Close();

            ComprobarErrores(lstErrores);
        }

        /// <summary>
        /// Quotes one argument for the Windows command line: backslashes before a double quote are
        /// doubled and the quote escaped, and trailing backslashes are doubled so they do not
        /// escape the closing quote. For example a"b becomes "a\"b", C:\dir\ becomes "C:\dir\\",
        /// and null becomes "".
        /// </summary>
        private static string Entrecomillar(string sValor)
        {
            string sEscapado = Regex.Replace(sValor ?? string.Empty, @"(\\*)""", @"$1$1\""");
            sEscapado = Regex.Replace(sEscapado, @"(\\+)$", @"$1$1");
            return "\"" + sEscapado + "\"";
        }

        private static void ComprobamosRutas(string sRuta)
        {
            DirectoryInfo dirinfo = new DirectoryInfo(sRuta);
            if (!dirinfo.Exists)
            {
                dirinfo.Create();
            }
        }

        /// <summary>
        /// Builds backup_ followed by the year, two-digit month and day, then the first free
        /// counter from 1; for example, if today's _1 and _2 files exist, it returns the _3 name
        /// ending in .sql.
        /// </summary>
        private static string ObtenerNombre(string sRutaCopia)
        {
            string sNombreFichero = string.Empty;

            string sAño = System.DateTime.Now.Year.ToString();
            string sMes = System.DateTime.Now.Month.ToString("00");
            string sDia = System.DateTime.Now.Day.ToString("00");

            sNombreFichero = "backup_" + sAño + sMes + sDia + "_";

            for (int i = 1; i < int.MaxValue; i++)
            {
                FileInfo file = new FileInfo(sRutaCopia + "\\" + sNombreFichero + Convert.ToString(i) + ".sql");
                if (!file.Exists)
                {
                    sNombreFichero = sNombreFichero + Convert.ToString(i);
                    break;
                }
            }

            sNombreFichero = sNombreFichero + ".sql";

            return sNombreFichero;
        }

        /// <summary>
        /// Comprueba si hay errores en la acción, y si los hay, se lanza la excepción
        /// </summary>
        /// <param name="lstErrores">Lista de errores ocurridos</param>
        private static void ComprobarErrores(System.Collections.Generic.List<string> lstErrores)
        {
            // Joins the lines into one message, "Errores:" then "\n - " and each line; an empty
            // list returns without throwing.
            string sError = string.Empty;
            if (lstErrores.Count > 0)
            {
                sError = "Errores:";
                foreach (string sLinea in lstErrores)
                {
                    sError += "\n - " + sLinea;
                }
            }

            if (!string.IsNullOrEmpty(sError))
            {
                throw new Exception(sError);
            }

        }

        /// <summary>
        /// Actualiza el campo Version con el valor del parametro iNuevaVersion.
        /// </summary>
        /// <param name="iNuevaVersion">Versión actual del software/Versión de la BD</param>
        private static void ActualizarCampoVersionBD(int iNuevaVersion)
        {
            // Runs after every step, so the stored version ends at iNuevaVersion even when no step
            // matched; for example from 104 to 105 nothing runs and Version is still set to 105.
            AccesoDatosGenerico.EjecutaNonQuery(ConfiguracionApp.CONEXION_UTRANSAC, "UPDATE sys_version SET Version = " + iNuevaVersion.ToString() + " WHERE Id=1");
        }

        private static void Actualizar(int iVersionOrigen, int iVersionDestino)
        {
            // Each pass upgrades from iVersion to iVersion + 1; for example origin 101 and target
            // 104 run the 101, 102 and 103 cases in that order. Versions without a case are
            // skipped.
            for (int iVersion = iVersionOrigen; iVersion < iVersionDestino; iVersion++)
            {
                switch (iVersion)
                {
                    case 100:
                        ActualizarDe_100_a_101();
                        break;

                    case 101:
                        ActualizarDe_101_a_102();
                        break;

                    case 102:
                        ActualizarDe_102_a_103();
                        break;

                    case 103:
                        ActualizarDe_103_a_104();
                        break;
                }
            }
        }

        private static void ActualizarDe_100_a_101()
        {
            IDbTransaction transaccion = null;
            try
            {
                StringBuilder sqlCampos = new StringBuilder();
                // BeginTransaction is called on the connection directly, not through
                // CreateConnection, so CONEXION_UTRANSAC must already be open.
                transaccion = ConfiguracionApp.CONEXION_UTRANSAC.BeginTransaction();

                // The three statements go to the server as one command text separated by
                // semicolons.
                sqlCampos.Append("ALTER TABLE dat_transacciones MODIFY NIntentos INT(11) DEFAULT '0' COMMENT 'Numero de intentos realizados para enviar la transaccion'; ");
                sqlCampos.Append("ALTER TABLE dat_tick_transacciones MODIFY NIntentos INT(11) DEFAULT '0' COMMENT 'Numero de intentos realizados para enviar la transaccion'; ");
                sqlCampos.Append("ALTER TABLE dat_transacciones ADD INDEX Transacciones (Modificado, Enviado, NIntentos); ");

                IDbCommand cmd = AccesoDatosGenerico.CreateCommand(ConfiguracionApp.CONEXION_UTRANSAC, sqlCampos.ToString());
                cmd.Transaction = transaccion;
                cmd.ExecuteNonQuery();

                // The version row is bumped inside the same transaction as the schema statements.
                IDbCommand cmdVer = AccesoDatosGenerico.CreateCommand(ConfiguracionApp.CONEXION_UTRANSAC, "UPDATE sys_version SET Version = 101 where Id=1");
                cmdVer.Transaction = transaccion;
                cmdVer.ExecuteNonQuery();

                transaccion.Commit();
            }
            catch (Exception ex)
            {
                // Rolls back if the transaction was started and rethrows, which stops Actualizar
                // before later steps and the final version write.
                if (transaccion != null) transaccion.Rollback();
                throw ex;
            }
        }

        private static void ActualizarDe_101_a_102()
        {
            IDbTransaction transaccion = null;
            try
            {
                StringBuilder sqlCampos = new StringBuilder();
                transaccion = ConfiguracionApp.CONEXION_UTRANSAC.BeginTransaction();

                // Same pattern as the previous step: two statements in one text, then version 102.
                sqlCampos.Append("ALTER TABLE dat_transacciones MODIFY BalanzaTradicional INTEGER(11); ");
                sqlCampos.Append("ALTER TABLE dat_tick_transacciones MODIFY BalanzaTradicional INTEGER(11); ");
                
                IDbCommand cmd = AccesoDatosGenerico.CreateCommand(ConfiguracionApp.CONEXION_UTRANSAC, sqlCampos.ToString());
                cmd.Transaction = transaccion;
                cmd.ExecuteNonQuery();

                IDbCommand cmdVer = AccesoDatosGenerico.CreateCommand(ConfiguracionApp.CONEXION_UTRANSAC, "UPDATE sys_version SET Version = 102 where Id=1");
                cmdVer.Transaction = transaccion;
                cmdVer.ExecuteNonQuery();

                transaccion.Commit();
            }
            catch (Exception ex)
            {
                if (transaccion != null) transaccion.Rollback();
                throw ex;
            }
        }

        //Sin cambios en la BD, solo son cambios en los paquetes
        private static void ActualizarDe_102_a_103()
        {
            IDbTransaction transaccion = null;
            try
            {
                StringBuilder sqlCampos = new StringBuilder();
                transaccion = ConfiguracionApp.CONEXION_UTRANSAC.BeginTransaction();

                // Only the version row changes, inside its own transaction.
                IDbCommand cmdVer = AccesoDatosGenerico.CreateCommand(ConfiguracionApp.CONEXION_UTRANSAC, "UPDATE sys_version SET Version = 103 where Id=1");
                cmdVer.Transaction = transaccion;
                cmdVer.ExecuteNonQuery();

                transaccion.Commit();
            }
            catch (Exception ex)
            {
                if (transaccion != null) transaccion.Rollback();
                throw ex;
            }
        }

        //Sin cambios en la BD, solo son cambios en los paquetes
        private static void ActualizarDe_103_a_104()
        {
            IDbTransaction transaccion = null;
            try
            {
                StringBuilder sqlCampos = new StringBuilder();
                transaccion = ConfiguracionApp.CONEXION_UTRANSAC.BeginTransaction();

                // Same as the previous step, writing 104.
                IDbCommand cmdVer = AccesoDatosGenerico.CreateCommand(ConfiguracionApp.CONEXION_UTRANSAC, "UPDATE sys_version SET Version = 104 where Id=1");
                cmdVer.Transaction = transaccion;
                cmdVer.ExecuteNonQuery();

                transaccion.Commit();
            }
            catch (Exception ex)
            {
                if (transaccion != null) transaccion.Rollback();
                throw ex;
            }
        }
    }
}
