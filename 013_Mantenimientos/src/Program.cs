/*
 * Sets up the point-of-sale MySQL databases from the command line. Main turns the arguments into a
 * script folder, a language and an unattended flag, then hands off to InstalarBaseDatosVersion.
 * That method finds MySQL and reads its port from the ini file. For the master-data database and
 * then the billing database, it either creates a missing schema or, after a Yes from the user,
 * backs up an existing one and reloads it by piping its script to the mysql client. Grants,
 * dropping the transactions database and the compatibility step follow in that fixed order. Each
 * step catches its own errors and reports them on the console, and IdiomaPrograma is the static
 * state that Main sets and ObtenerTraduccion reads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;
using MySql.Data.MySqlClient;
using System.Windows.Forms;
using UpgradeDB;

namespace Mantenimientos
{
    class Program
    {
        /// <summary>
        /// Ini file name appended directly to the folder returned by UpgradeComun.ObtenerRutaMySQL;
        /// the concatenation adds no separator, so that folder must already end in one.
        /// </summary>
        internal static string sIniConfig = "my.ini";
        
        // este parámetro identifica si se ha instalado el setup desde una instalación de DFS de Industrial.
        public static bool fromDFSIndustrialInstallation = false;

        /// <summary>
        /// The values match the language code given as second argument; only the text "1034"
        /// selects Spanish, and anything else keeps English.
        /// </summary>
        private enum enuIdioma
        {
            eIngles = 1033,
            eEspanol = 1034
        };
        /// <summary>
        /// Defaults to English; Main may switch it before any message is shown, and
        /// ObtenerTraduccion reads it for every lookup.
        /// </summary>
        private static Program.enuIdioma IdiomaPrograma = Program.enuIdioma.eIngles;

        static void Main(string[] args)
        {
            try
            {
                // GetCommandLineArgs puts the executable path at index 0, so Length 1 means no
                // arguments, 3 means script folder plus language, and more than 3 adds the fourth
                // flag. Example: arguments "1 1034" give Length 3, the startup folder and Spanish.
                // With exactly one argument no branch matches, so the script path stays empty and
                // the defaults hold.
                string[] CommandLineArgs = Environment.GetCommandLineArgs();
                string sRutaSql = string.Empty;
                bool fromDFSSECOEMInstallation = false;
                // No arguments: interactive run, with the scripts read from the executable's
                // folder.
                if (CommandLineArgs.Length == 1)
                {
                    sRutaSql = Application.StartupPath + "\\";
                    IdiomaPrograma = Program.enuIdioma.eIngles;
                    fromDFSSECOEMInstallation = false;
                    fromDFSIndustrialInstallation = false;
                }
                // With two or more arguments the run is unattended, so existing databases are only
                // reported and are never offered for replacement.
                if (CommandLineArgs.Length == 3)
                {
                    // "1" stands for the startup folder; any other text is taken as the script
                    // folder and gets a trailing backslash.
                    if (CommandLineArgs[1] == "1")
                        sRutaSql = Application.StartupPath + "\\";
                    else
                        sRutaSql = CommandLineArgs[1] + "\\";
                    if (CommandLineArgs[2] == "1034")
                        IdiomaPrograma = Program.enuIdioma.eEspanol;
                    fromDFSSECOEMInstallation = true;
                    fromDFSIndustrialInstallation = false;
                }
                else if (CommandLineArgs.Length > 3)
                {                                        
                    if (CommandLineArgs[1] == "1")
                        sRutaSql = Application.StartupPath + "\\";
                    else
                        sRutaSql = CommandLineArgs[1] + "\\";
                    if (CommandLineArgs[2] == "1034")
                        IdiomaPrograma = Program.enuIdioma.eEspanol;
                    fromDFSSECOEMInstallation = true;
                    string fromDD = CommandLineArgs[3];
                    // Only exactly "1" sets the static flag; any other value clears it.
                    if (fromDD == "1")
                    {
                        fromDFSIndustrialInstallation = true;
                    }
                    else
                        fromDFSIndustrialInstallation = false;
                }

                InstalarBaseDatosVersion(fromDFSSECOEMInstallation, sRutaSql);
            }
            catch (Exception ex)
            {
                // Prints the error and pauses four seconds before the process ends, so the message
                // stays on screen.
                Console.WriteLine("\nERROR:" + ex.Message);
                System.Threading.Thread.Sleep(4000);
            }
        }

        private static void InstalarBaseDatosVersion(bool fromDFSInstallation, string sRutaSql)
        {
            // An empty result means MySQL was not found; a message box is shown and no database
            // step runs.
            string sRutaIniMySQL = UpgradeComun.ObtenerRutaMySQL();
            if (string.IsNullOrEmpty(sRutaIniMySQL))
            {
                MessageBox.Show(ObtenerTraduccion("MysqlInstalado"), ObtenerTraduccion("CrearDbTitulo"));
            }
            else
            {
                // A port of 0 comes back when the key is missing or not numeric, and that leads to
                // the error box at the end of this method.
                int iPuertoMySQL= ObtenerPuertoMySQL(sRutaIniMySQL + Program.sIniConfig);
                if (iPuertoMySQL > 0)
                {
                    // The port is passed to UpgradeComun as text before any of the database steps
                    // below run.
                    UpgradeComun.ActualizarPuertoEnCadenasConexion(Convert.ToString(iPuertoMySQL));

                    // bContinuar decides whether the script is loaded, bReemplazarTablas whether a
                    // backup is taken first, and DatosCreado whether CrearBaseDatos has already
                    // given the grants.
                    bool bContinuar = false;
                    bool bReemplazarTablas = false;
                    bool DatosCreado = false;
                    string sFicheroSqlDatos = sRutaSql + UpgradeComun.sqlDatos;
                    // Missing database: it is created only when its script file exists, with no
                    // prompt and no backup, since there is no data to keep.
                    if (!UpgradeComun.ExisteBaseDatos(UpgradeComun.dbDatos))
                    {
                        if (File.Exists(sFicheroSqlDatos))
                        {
                            DatosCreado = CrearBaseDatos(UpgradeComun.dbDatos);
                            bContinuar = true;
                        }
                    }
                    else
                    {
                        // An existing database is left untouched in an unattended run. An
                        // interactive run reloads it only if the script exists and the user
                        // answers Yes, and then backs it up first.
                        if (fromDFSInstallation)
                            Console.WriteLine("\nSCHEMA DATABASE ALREADY EXISTS");
                        else
                        {
                            // File.Exists is evaluated first, so the question is never asked when
                            // there is no script to load.
                            if ((File.Exists(sFicheroSqlDatos)) && (MessageBox.Show("Your current database " + UpgradeComun.dbDatos + " will be replaced, do you want to continue?", "DataBase Setup", MessageBoxButtons.YesNo) == DialogResult.Yes))
                            {
                                bContinuar = true;
                                bReemplazarTablas = true;
                            }
                        }
                    }
                    if (bContinuar)
                    {
                        string sRutaBin = sRutaIniMySQL + @"bin\";
                        EjecutarSqlBaseDatos(sRutaSql, sRutaBin, UpgradeComun.sqlDatos, UpgradeComun.dbDatos, bReemplazarTablas);
                    }

                    // Reset so the decision for the billing database does not inherit the
                    // master-data answers.
                    bContinuar = false;
                    bReemplazarTablas = false;

                    // Same decision sequence as above, applied to the billing database and its own
                    // script.
                    bool FacturacionCreado = false;
                    string sFicheroSqlFacturacion = sRutaSql + UpgradeComun.sqlFacturacion;
                    if (!UpgradeComun.ExisteBaseDatos(UpgradeComun.dbFacturacion))
                    {
                        if (File.Exists(sFicheroSqlFacturacion))
                        {
                            FacturacionCreado = CrearBaseDatos(UpgradeComun.dbFacturacion);
                            bContinuar = true;
                        }
                    }
                    else
                    {
                        if (fromDFSInstallation)
                            Console.WriteLine("\nSCHEMA DATABASE ALREADY EXISTS");
                        else
                        {
                            if ((File.Exists(sFicheroSqlFacturacion)) && (MessageBox.Show("Your current database " + UpgradeComun.dbFacturacion + " will be replaced, do you want to continue?", "DataBase Setup", MessageBoxButtons.YesNo) == DialogResult.Yes))
                            {
                                bContinuar = true;
                                bReemplazarTablas = true;
                            }
                        }
                    }
                    if (bContinuar)
                    {
                        string sRutaBin = sRutaIniMySQL + @"bin\";
                        EjecutarSqlBaseDatos(sRutaSql, sRutaBin, UpgradeComun.sqlFacturacion, UpgradeComun.dbFacturacion, bReemplazarTablas);
                    }

                    //Eliminar la Base de datos de Transacciones al final                    
                    if (UpgradeComun.ExisteBaseDatos(UpgradeComun.dbTransacciones))
                        EliminarBaseDatos(UpgradeComun.dbTransacciones);

                    // Databases created in this run already got their grants inside
                    // CrearBaseDatos. Those reloaded, left as they were or whose creation failed
                    // get them here, so each database is granted once per run.
                    if (!DatosCreado)
                        AsignarPrivilegios(UpgradeComun.dbDatos);
                    if (!FacturacionCreado)
                        AsignarPrivilegios(UpgradeComun.dbFacturacion);                    
                    EstablecerPropiedadesCompatibilidadEquipos64bits();
                }
                else
                {
                    // Reached when the port read from the ini file is not above zero.
                    MessageBox.Show("The port can´t be found in " + sRutaIniMySQL + Program.sIniConfig, "DataBase Setup", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Applies UpgradeComun.EstablecerCompatibilidad to the folder from ObtenerRutaDFS and does
        /// nothing when no folder is returned.
        /// </summary>
        private static void EstablecerPropiedadesCompatibilidadEquipos64bits()
        {
            string sRutaDFS = UpgradeComun.ObtenerRutaDFS();
            if (!string.IsNullOrEmpty(sRutaDFS))
            {
                UpgradeComun.EstablecerCompatibilidad(sRutaDFS);
            }
        }

        /// <summary>
        /// Obtener puerto del archivo my.ini
        /// </summary>     
        private static int ObtenerPuertoMySQL(string pathMyIni)
        {
            int iPuertoMySQL;
            cIniArray m_ini = new cIniArray();
            // Reads the port key of the [mysqld] section, with an empty string as the default when
            // the key is absent.
            string sPuerto = m_ini.IniGet(pathMyIni, "mysqld", "port", string.Empty);
            // TryParse leaves 0 on failure, so an empty or non-numeric value returns 0, while
            // "3306" returns 3306. A negative value also parses, but the caller treats anything
            // not above 0 as not found.
            Int32.TryParse(sPuerto, out iPuertoMySQL);
            return iPuertoMySQL;
        }

        /// <summary>
        /// Delimitar un nombre de base de datos para usarlo en una sentencia SQL
        /// </summary>
        private static string CitarIdentificador(string nombre)
        {
            // Doubles embedded backticks so the name cannot end the quoting early; null becomes an
            // empty quoted name. Example: db`x gives `db``x`.
            return "`" + (nombre ?? string.Empty).Replace("`", "``") + "`";
        }

        /// <summary>
        /// Crear una Base de datos
        /// </summary>
        private static bool CrearBaseDatos(string dbBaseDatos)
        {
            // True when the CREATE statement ran without throwing. AsignarPrivilegios catches its
            // own errors, so a failed grant does not change the result.
            bool schemaCreado = false;
            int result = 0;
            IDbConnection connection = null;
            // IF NOT EXISTS keeps the statement from failing when the schema is already there.
            string sql = "CREATE SCHEMA IF NOT EXISTS " + CitarIdentificador(dbBaseDatos) + "; ";
            try
            {
                connection = new MySqlConnection(UpgradeComun.sCadenaConexionAdmin);
                if (connection.State != ConnectionState.Open)
                    connection.Open();
                IDbCommand command = new MySqlCommand();
                command.Connection = connection;
                command.CommandType = CommandType.Text;
                command.CommandText = sql;
                result = command.ExecuteNonQuery();
                // MySQL reports one affected row when the schema is made and zero when it already
                // existed, and that count picks the message.
                if (result > 0)
                {                    
                    Console.WriteLine("\nSCHEMA DATABASE CREATED CORRECTLY");
                }
                else
                {
                    Console.WriteLine("\nCHECKING DATABASE...");
                }
                // Grants are given right after creation, and InstalarBaseDatosVersion relies on
                // the true result to skip granting this database again.
                AsignarPrivilegios(dbBaseDatos);
                schemaCreado = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("\nERROR:" + ex.Message);
                System.Threading.Thread.Sleep(4000);
            }
            finally
            {
                connection.Close();
                connection.Dispose();
            }

            return schemaCreado;
        }

        /// <summary>
        /// Asignar Privilegios a las bases de datos para los usuarios de MySQL
        /// </summary>
        private static void AsignarPrivilegios(string dbBaseDatos)
        {
            IDbConnection connection = null;
            int result = 0;
            // All statements are built up front; only the database name varies and goes through
            // CitarIdentificador, while user names and credentials are fixed literals.
            string crearUsuarioSql = "CREATE USER 'user' IDENTIFIED BY @PasswordRoot; ";
            string permisosSql = "GRANT ALL PRIVILEGES ON " + CitarIdentificador(dbBaseDatos) + ".* TO 'user' IDENTIFIED BY @PasswordRoot;";
            string permisosSuperSql = "GRANT SUPER ON *.* TO 'user'";
            string crearUsuario2Sql = "CREATE USER 'valrorex' IDENTIFIED BY @PasswordUsuario2; ";
            string permisos2Sql = "GRANT ALL PRIVILEGES ON " + CitarIdentificador(dbBaseDatos) + ".* TO 'valrorex' IDENTIFIED BY @PasswordUsuario2;";
            string permisosSuper2Sql = "GRANT SUPER ON *.* TO 'valrorex'";
            string permisosRootSql = "GRANT ALL PRIVILEGES ON *.* TO 'root'@'%' IDENTIFIED BY @PasswordRoot;";
            string crearUsuarioReadOnlySql = "CREATE USER 'readonly' IDENTIFIED BY @PasswordLectura; ";
            string permisosReadOnlySql = "GRANT SELECT ON " + CitarIdentificador(dbBaseDatos) + ".* TO 'readonly' IDENTIFIED BY @PasswordLectura;";                
            try
            {
                // Uses the admin connection string from UpgradeComun, so that account must be
                // allowed to create users and grant rights.
                connection = new MySqlConnection(UpgradeComun.sCadenaConexionAdmin);
                if (connection.State != ConnectionState.Open)
                    connection.Open();
                IDbCommand command = new MySqlCommand();
                command.Connection = connection;
                command.CommandType = CommandType.Text;
                UpgradeComun.AddParam(command, "@PasswordRoot", UpgradeComun.sPasswordRoot);
                UpgradeComun.AddParam(command, "@PasswordUsuario2", UpgradeComun.sPasswordUsuario2);
                UpgradeComun.AddParam(command, "@PasswordLectura", UpgradeComun.sPasswordLectura);
                // Users, the SUPER grants, the server-wide root grant and the readonly user's
                // SELECT are handled only for the master-data database, so readonly never gets
                // rights on other databases.
                if (dbBaseDatos == UpgradeComun.dbDatos) // solo en la base de datos de DatosDFS se crearán los usuarios
                {
                    // Each CREATE USER has its own try, so an error raised for a user that already
                    // exists does not stop the next user or the grants; the same message is
                    // printed either way.
                    try
                    {
                        command.CommandText = crearUsuarioSql;
                        command.ExecuteNonQuery();
                        Console.WriteLine("\nUSER CREATED CORRECTLY");
                    }
                    catch (Exception)
                    {
                        Console.WriteLine("\nUSER CREATED CORRECTLY");
                    }

                    try
                    {
                        command.CommandText = crearUsuarioReadOnlySql;
                        command.ExecuteNonQuery();
                        Console.WriteLine("\nREADONLY CREATED CORRECTLY");
                    }
                    catch (Exception)
                    {
                        Console.WriteLine("\nREADONLY CREATED CORRECTLY");
                    }

                    try
                    {
                        command.CommandText = crearUsuario2Sql;
                        command.ExecuteNonQuery();
                        Console.WriteLine("\nUSER2 CREATED CORRECTLY");
                    }
                    catch (Exception)
                    {
                        Console.WriteLine("\nUSER2 CREATED CORRECTLY");
                    }

                    // The grants share one try, so the first statement that fails skips every
                    // grant after it. Three-second pauses separate the statements.
                    try
                    {
                        command.CommandText = permisosSql;
                        result = command.ExecuteNonQuery();
                        Console.WriteLine("\nPRIVILEGES USER ON DATABASE ASSIGNED CORRECTLY");
                        System.Threading.Thread.Sleep(3000);
                        command.CommandText = permisosSuperSql;
                        result = command.ExecuteNonQuery();
                        Console.WriteLine("\nPRIVILEGES USER ASSIGNED CORRECTLY");
                        System.Threading.Thread.Sleep(3000);
                        command.CommandText = permisosReadOnlySql;
                        result = command.ExecuteNonQuery();
                        Console.WriteLine("\nPRIVILEGES READONLY ON DATABASE ASSIGNED CORRECTLY");
                        System.Threading.Thread.Sleep(3000);
                        command.CommandText = permisos2Sql;
                        result = command.ExecuteNonQuery();
                        Console.WriteLine("\nPRIVILEGES USER2 ON DATABASE ASSIGNED CORRECTLY");
                        System.Threading.Thread.Sleep(3000);
                        command.CommandText = permisosSuper2Sql;
                        result = command.ExecuteNonQuery();
                        Console.WriteLine("\nPRIVILEGES USER2 ASSIGNED CORRECTLY");
                        System.Threading.Thread.Sleep(3000);
                        command.CommandText = permisosRootSql;
                        result = command.ExecuteNonQuery();
                        Console.WriteLine("\nPRIVILEGES ROOT ASSIGNED CORRECTLY");
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("\nERROR:" + ex.Message);
                    }
                }
                else
                {
                    // Other databases: only the two application users get full rights on this
                    // database; no user is created and no server-wide grant is issued.
                    try
                    {
                        command.CommandText = permisosSql;
                        result = command.ExecuteNonQuery();
                        Console.WriteLine("\nPRIVILEGES USER ON DATABASE ASSIGNED CORRECTLY");
                        System.Threading.Thread.Sleep(3000);                        
                        command.CommandText = permisos2Sql;
                        result = command.ExecuteNonQuery();
                        Console.WriteLine("\nPRIVILEGES USER2 ON DATABASE ASSIGNED CORRECTLY");
                        System.Threading.Thread.Sleep(3000);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("\nERROR:" + ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached mainly when the admin connection cannot be opened; the pause keeps the
                // message visible.
                Console.WriteLine("\nERROR:" + ex.Message);
                System.Threading.Thread.Sleep(4000);
            }
            finally
            {
                connection.Close();
                connection.Dispose();
            }
        }

        private static void EjecutarSqlBaseDatos(string sRutaSql, string sRutaBinMysql, string sqlBaseDatos, string dbBaseDatos, bool copiaSeguridad)
        {
            bool UsarExeMySQL = true;
            
            string rutaSql = sRutaSql + sqlBaseDatos;
            if (File.Exists(rutaSql))
            {
                StreamReader sr = new StreamReader(rutaSql, Encoding.Default);
                string contenidoSql = sr.ReadToEnd();
                sr.Close();
                sr.Dispose();
                // This connection names dbBaseDatos as its default database, so it only opens once
                // that database exists; otherwise the exception is caught and printed below.
                string cadenaConexion = "server=localhost;database=" + dbBaseDatos + ";user id=root;Password=" + UpgradeComun.sPasswordRoot + ";connection timeout=10000;port=" + UpgradeComun.sPuertoDalbebex;
                int result = 0;
                IDbConnection connection = null;
                try
                {
                    if (copiaSeguridad)
                    {
                        Console.WriteLine("\nMAKING DATABASE BACKUP...");
                        // Backup folder at the root of C: when no install folder is found.
                        // Otherwise a subfolder of the install folder is chosen by marker text in
                        // its path; the checks run in order, so the first marker that matches
                        // wins.
                        string sCarpetaBckup = "C:\\" + UpgradeComun.BackupFolder;
                        string sCarpetaBase = UpgradeComun.ObtenerRutaDFS();
                        if (!string.IsNullOrEmpty(sCarpetaBase))
                        {
                            if (sCarpetaBase.Contains("S61MATE"))
                                sCarpetaBckup = sCarpetaBase + "\\S61MATE\\" + UpgradeComun.BackupFolder;
                            else if (sCarpetaBase.Contains("IND"))
                                sCarpetaBckup = sCarpetaBase + "\\DLD\\" + UpgradeComun.BackupFolder;
                            else
                                sCarpetaBckup = sCarpetaBase + "\\DFS\\" + UpgradeComun.BackupFolder;
                        }
                        // The backup has to finish before the DROP below, which destroys the
                        // current data.
                        UpgradeComun.CopiaSeguridadBD(sRutaBinMysql, dbBaseDatos, sCarpetaBckup);
                    }
                    Console.WriteLine("\nLOADING DATABASE...");
                    if (!UsarExeMySQL)
                    {
                        string sMaxAllowedPacket = "set global max_allowed_packet=8589934592;";                        
                        connection = new MySqlConnection(cadenaConexion);
                        IDbCommand command = new MySqlCommand();
                        command.Connection = connection;
                        command.CommandType = CommandType.Text;
                        command.CommandText = sMaxAllowedPacket;
                        if (connection.State != ConnectionState.Open)
                            connection.Open();
                        result = Convert.ToInt32(command.ExecuteNonQuery());
                        command.CommandText = contenidoSql;
                        try
                        {
                            result = Convert.ToInt32(command.ExecuteNonQuery());
                        }
                        catch (Exception ex)
                        {
                            if (!ex.Message.Contains("Unable to write to stream"))
                                throw ex;
                            if (connection.State != ConnectionState.Open)
                                connection.Open();
                            command.CommandText = sMaxAllowedPacket;
                            result = Convert.ToInt32(command.ExecuteNonQuery());
                            command.CommandText = contenidoSql;
                            result = Convert.ToInt32(command.ExecuteNonQuery());
                        }
                        Console.WriteLine("\nDATABASE LOADED CORRECTLY");
                    }
                    else
                    {
                        connection = new MySqlConnection(cadenaConexion);
                        IDbCommand command = new MySqlCommand();
                        command.Connection = connection;
                        command.CommandType = CommandType.Text;
                        // Both statements go in one command text: the database is dropped and
                        // recreated empty as utf8 with utf8_general_ci, so the script always loads
                        // into a clean schema.
                        command.CommandText = "DROP DATABASE IF EXISTS " + CitarIdentificador(dbBaseDatos) + ";CREATE DATABASE " + CitarIdentificador(dbBaseDatos) + " CHARACTER SET 'utf8' COLLATE 'utf8_general_ci';";
                        if (connection.State != ConnectionState.Open)
                            connection.Open();
                        command.ExecuteNonQuery();
                        List<string> listaErrores = new List<string>();
                        try
                        {
                            Process process = new Process();
                            // The mysql client is started directly and the whole script file is fed
                            // to its standard input.
                            process.StartInfo.FileName = sRutaBinMysql + "mysql";
                            process.StartInfo.Arguments = "-h localhost --port=" + UpgradeComun.sPuertoDalbebex + " -u root \"" + dbBaseDatos + "\"";
                            process.StartInfo.EnvironmentVariables["MYSQL_PWD"] = UpgradeComun.sPasswordRoot;
                            process.StartInfo.RedirectStandardInput = true;
                            process.StartInfo.ErrorDialog = true;
                            // Only stderr is redirected, which needs UseShellExecute set to false;
                            // CreateNoWindow then keeps the console window hidden.
                            process.StartInfo.RedirectStandardError = true;
                            process.StartInfo.UseShellExecute = false;
                            //Esta propiedad es para que no salga la ventana de la consola
                            process.StartInfo.CreateNoWindow = true;
                            process.Start();
                            using (Stream script = File.OpenRead(rutaSql))
                                script.CopyTo(process.StandardInput.BaseStream);
                            process.StandardInput.Close();

                            StreamReader reader = process.StandardError;
                            // Reading stderr to its end blocks until the client
                            // close the stream, which serves as the wait for completion before
                            // Close.
                            while (!reader.EndOfStream)
                            {
                                string line = reader.ReadLine();
                                // Empty lines and lines containing "Controlador" are ignored.
                                // Every other stderr line counts as an error, so warnings the
                                // client prints also end up in the list.
                                if ((line != string.Empty) && (!line.Contains("Controlador")))
                                    listaErrores.Add(line);
                            }
                            process.Close();
                        }
                        catch (Win32Exception ex) 
                        {
                            throw ex;
                        }
                        


                        // An empty error list is the only signal used for a successful load.
                        if (listaErrores.Count == 0)
                        {
                            Console.WriteLine("\nDATABASE LOADED CORRECTLY");
                        }
                        else
                        {
                            for (int i = 0; i < listaErrores.Count; i++)
                                Console.WriteLine("\nERROR: " + listaErrores[i]);
                        }
                    }
                    // Pauses two seconds so the load result stays readable on the console.
                    System.Threading.Thread.Sleep(2000);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("\nERROR: "  + ex.Message);
                    System.Threading.Thread.Sleep(3000);
                }
                finally
                {
                    // The null check covers failures that happen before the connection is created,
                    // such as during the backup.
                    if (connection != null)
                    {
                        connection.Close();
                        connection.Dispose();
                    }
                }
            }
            else
            {
                // Nothing is dropped or loaded when the script file is missing.
                Console.WriteLine("\nERROR: DATABASE SCRIPT NOT FOUND");
                System.Threading.Thread.Sleep(3000);
            }
        }

        private static void EliminarBaseDatos(string dbBaseDatos)
        {
            int result = 0;
            IDbConnection connection = null;
            // IF EXISTS turns dropping an absent schema into a no-op instead of an error.
            string sql = "DROP SCHEMA IF EXISTS " + CitarIdentificador(dbBaseDatos) + "; ";
            try
            {
                connection = new MySqlConnection(UpgradeComun.sCadenaConexionAdmin);
                if (connection.State != ConnectionState.Open)
                    connection.Open();
                IDbCommand command = new MySqlCommand();
                command.Connection = connection;
                command.CommandType = CommandType.Text;
                command.CommandText = sql;
                result = command.ExecuteNonQuery();
                // For DROP SCHEMA, MySQL reports the number of tables removed, so dropping an
                // empty schema also prints the checking message.
                if (result > 0)
                {                    
                    Console.WriteLine("\nSCHEMA DATABASE DELETED CORRECTLY");
                }
                else
                {
                    Console.WriteLine("\nCHECKING DATABASE...");
                } 
            }
            catch (Exception ex)
            {
                Console.WriteLine("\nERROR:" + ex.Message);
                System.Threading.Thread.Sleep(4000);
            }
            finally
            {
                connection.Close();
                connection.Dispose();
            }
        }

        /// <summary>
        /// Looks up a message by key in the language set by Main; an unknown key returns an empty
        /// string in either language.
        /// </summary>
        private static string ObtenerTraduccion(string clave)
        {
            string sResultado = string.Empty;
            // Only Spanish is tested for; every other value falls through to the English texts.
            if (IdiomaPrograma == Program.enuIdioma.eEspanol)
            {
                switch (clave)
                {
                    case "MysqlInstalado":
                        sResultado = "Debe tener instalado MySQL Server para crear la base de datos.";
                        break;
                    case "CrearDbTitulo":
                        sResultado = "Crear base de datos";
                        break;
                    case "PreguntaReemplazarDB":
                        sResultado = "Ya exite la base de datos, ¿quiere reemplazarla?";
                        break;
                }
            }
            else
            {
                switch (clave)
                {
                    case "MysqlInstalado":
                        sResultado = "You must install MySQL Server to create the database.";
                        break;
                    case "CrearDbTitulo":
                        sResultado = "Create database";
                        break;
                    case "PreguntaReemplazarDB":
                        sResultado = "Your current database will be replaced, do you want to continue?";
                        break;
                }
            }
            return sResultado;
        }


    }
}
