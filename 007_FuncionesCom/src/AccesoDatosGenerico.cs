/*
 * Gives the application one way to reach its databases, mostly through the MySQL connector:
 * opening or reusing connections, building commands, parameters and adapters, running queries,
 * hashing passwords and rewriting parameter markers. Every Ejecuta* method first passes its
 * connection to the one-argument CreateConnection, which returns an open connection. Its finally
 * block then closes that connection only when it is not the caller's own object. Opening goes
 * through AbreConexion, which logs failures to a file under the program folder, serialized by a
 * static mutex, and replaces them with AbrirConexionException. The command, adapter and parameter
 * helpers create or cast to MySql connector types, so callers must pass MySql instances.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using System.Security.Cryptography;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Threading;
namespace FuncionesCom
{
    public class AccesoDatosGenerico
	{
		/// <summary>
		/// Static, so one value is shared by every caller and every thread in the process.
		/// </summary>
		private static string _sqlQuery = string.Empty;

        public static string SetSqlQuery
		{
			get
			{
				return _sqlQuery;
			}
			set
			{
				_sqlQuery = value;
			}
		}

        /// <summary>
        /// These texts are matched exactly against the 'provider' key of a connection string by the
        /// two- and three-argument CreateConnection overloads, which remove that key before
        /// building the connection.
        /// </summary>
        private const string provider_sqlclient = "Provider SqlClient";
        private const string provider_oledb = "Provider OleDb";
        private const string provider_odbc = "Provider Odbc";
        private const string provider_mysql = "Provider MySQL";

        /// <summary>
        /// Exposed read-only through the *_DEFECTO properties below; the port is kept as text, not
        /// as a number.
        /// </summary>
        private const string bd_defecto = "prueba";
        private const string puerto_defecto = "3306";
        private const string usuario_defecto = "user";
        private const string password_defecto = "<password>";

        public static string PROVIDER_MYSQL
        {
            get { return provider_mysql; }
        }

        public static string PROVIDER_SQLCLIENT
        {
            get { return provider_sqlclient; }
        }

        public static string PROVIDER_OLEDB
        {
            get
            {
                return provider_oledb;
            }
        }

        public static string PROVIDER_ODBC
        {
            get
            {
                return provider_odbc;
            }
        }

        public static string BD_DEFECTO
        {
            get
            {
                return bd_defecto;
            }
        }

        public static string PUERTO_DEFECTO
        {
            get
            {
                return puerto_defecto;
            }
        }

        public static string USUARIO_DEFECTO
        {
            get
            {
                return usuario_defecto;
            }
        }

        public static string PASSWORD_DEFECTO
        {
            get
            {
                return password_defecto;
            }
        }

        private static bool bMostrarReloj = true;

        /// <summary>
        /// Propiedad para establecer si se muestra el reloj con el icono
        /// de espera en estas funciones.
        /// </summary>
        public static bool MostrarReloj
        {
            set
            {
                bMostrarReloj = value;
            }
        }

        /// <summary>
        /// Obtiene la fecha y hora de la bd de mysql
        /// </summary>
        /// <returns>datetime de la bd</returns>
        public static DateTime ObtenerFechaBD(IDbConnection con)
        {
            // CURRENT_TIMESTAMP() is evaluated by the server, so the result follows the server
            // clock and time zone, not the local machine.
            string sSql = "select CURRENT_TIMESTAMP()";
            try
            {
                // EjecutaScalar shows a message box before rethrowing, so a failure here still
                // shows a dialog and then falls back to the local clock.
                return Convert.ToDateTime(AccesoDatosGenerico.EjecutaScalar(con, sSql));
            }
            catch
            {
                // Formatting with whole seconds and parsing back with the same pattern and culture
                // drops the milliseconds of DateTime.Now, giving the same second resolution as the
                // server value.
                return DateTime.ParseExact(DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture), "dd/MM/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            }
        }
        /// <summary>
        /// crea una conexion completamente inicializada.
        /// </summary>
        /// <param name="con">si es null, se crea una instancia IdbConnection -en el idioma del proveedor-</param>
        /// <returns>IDbConnection</returns>
        public static IDbConnection CreateConnection(IDbConnection con)
		{
            // Kept so a connection that fails its ping can be rebuilt below with the same
            // settings; when con is null it stays null.
            string sCadenaConexion = null;
            if (con != null)
            {
                sCadenaConexion = con.ConnectionString;
                if (con.State == ConnectionState.Open)
                {
                    // The cast means an open connection of any other provider throws
                    // InvalidCastException here.
                    if (((MySqlConnection)con).Ping())
                    {
                        return con;
                    }
                    else
                    {
                        con.Close();
                        // Clearing con sends control past this block to the rebuild with the saved
                        // connection string.
                        con = null;
                    }
                }
                else
                {
                    // A connection in any state other than Open is reopened in place and the same
                    // object returned, so the caller's reference stays the one in use.
                    AccesoDatosGenerico.AbreConexion(con, false);
                    return con;
                }
            }
            // Reached only when the given connection was open but failed the ping, or when con was
            // null.
            con = new MySqlConnection(sCadenaConexion);
            AbreConexion(con, false);
            return con;
		}

        /// <summary>
        /// Crea una conexion a partir de la cadena del provider
        /// </summary>
        /// <param name="con">IDbConnection, si es null, se creará una conexion del provider de la cadena de conexión</param>
        /// <param name="sCadenaConexion">cadena de conexión</param>
        /// <returns>IDbConnection</returns>
        public static IDbConnection CreateConnection(IDbConnection con, string sCadenaConexion)
        {
            // DbConnectionStringBuilder splits the string into key/value pairs; the 'provider'
            // entry is read and then removed, so only the remaining keys reach the connection
            // class chosen below.
            DbConnectionStringBuilder cadenaconbuilder = new DbConnectionStringBuilder { ConnectionString = sCadenaConexion };
            // A missing key leaves provider null, which matches no case and ends in the
            // 'ProveedorIncorrecto' exception, but only when a new connection must be built.
            string provider = cadenaconbuilder.TryGetValue("provider", out object proveedor) ? Convert.ToString(proveedor) : null;
            cadenaconbuilder.Remove("provider");
            string type = provider;
            if (con != null)
            {
                if (con.State == ConnectionState.Open)
                {
                    // Open connections of other providers are returned without any check; only
                    // MySqlConnection objects are pinged.
                    if (!(con is MySqlConnection) || ((MySqlConnection)con).Ping())
                    {
                        return con;
                    }
                    else
                    {
                        con.Close();
                        con = null;
                    }
                }
                else
                {
                    // When con is given and not replaced, sCadenaConexion is parsed but not used,
                    // so the existing connection keeps its own settings.
                    AbreConexion(con, false);
                    return con;
                }
            }

            // The switch compares whole strings ordinally, so a provider value with different case
            // or spacing, such as 'provider mysql', reaches default and throws.
            switch (type)
            {
                case provider_sqlclient:
                    con = new System.Data.SqlClient.SqlConnection(cadenaconbuilder.ToString());
                    break;
                case provider_oledb:
                    con = new System.Data.OleDb.OleDbConnection(cadenaconbuilder.ToString());
                    break;
                case provider_odbc:
                    con = new System.Data.Odbc.OdbcConnection(cadenaconbuilder.ToString());
                    break;
                case provider_mysql:
                    con = new MySql.Data.MySqlClient.MySqlConnection(cadenaconbuilder.ToString());
                    break;
                default:
                    throw new Exception("ProveedorIncorrecto");
            }

            AbreConexion(con, false);
            return con;
        }

        /// <summary>
        /// Crea una conexion a partir de la cadena del provider
        /// </summary>
        /// <param name="con">IDbConnection, si es null, se creará una conexion del provider de la cadena de conexión</param>
        /// <param name="sCadenaConexion">cadena de conexión</param>
        /// <returns>IDbConnection</returns>
        public static IDbConnection CreateConnection(IDbConnection con, string sCadenaConexion, bool reintentos)
        {
            DbConnectionStringBuilder cadenaconbuilder = new DbConnectionStringBuilder { ConnectionString = sCadenaConexion };
            string provider = cadenaconbuilder.TryGetValue("provider", out object proveedor) ? Convert.ToString(proveedor) : null;
            cadenaconbuilder.Remove("provider");
            string type = provider;
            if (con != null)
            {
                if (con.State == ConnectionState.Open)
                {
                    // Unlike the two-argument overload, the decision to ping follows the provider
                    // named in sCadenaConexion, and con is then cast to MySqlConnection.
                    if (type == provider_mysql)
                    {
                        if (((MySqlConnection)con).Ping())
                        {
                            return con;
                        }
                        else
                        {
                            con.Close();
                            con = null;
                        }
                    }
                    else
                    {
                        return con;
                    }
                }
                else
                {
                    // reintentos is passed on so socket failures while reopening can be retried.
                    AbreConexion(con, reintentos);
                    return con;
                }
            }

            switch (type)
            {
                case provider_sqlclient:
                    con = new System.Data.SqlClient.SqlConnection(cadenaconbuilder.ToString());
                    break;
                case provider_oledb:
                    con = new System.Data.OleDb.OleDbConnection(cadenaconbuilder.ToString());
                    break;
                case provider_odbc:
                    con = new System.Data.Odbc.OdbcConnection(cadenaconbuilder.ToString());
                    break;
                case provider_mysql:
                    // the L series' class records number their rows with a user variable (@i), which the connector passes only so
                    cadenaconbuilder["allow user variables"] = true;
                    con = new MySql.Data.MySqlClient.MySqlConnection(cadenaconbuilder.ToString());
                    break;
                default:
                    throw new Exception("ProveedorIncorrecto");
            }

            // A newly built connection goes through the same retry rule as a reused one.
            AbreConexion(con, reintentos);
            return con;
        }
        /// <summary>
        /// Process-wide lock shared by both catch blocks in AbreConexion, so concurrent threads do
        /// not append to Errores.txt at the same time.
        /// </summary>
        public static Mutex mutexErrorAbrirConexion = new Mutex();

        public static void AbreConexion(IDbConnection con, bool reintentos)
        {
            // iIntento counts attempts from 1 to 5; the break at the end of the loop leaves after
            // the first attempt that does not throw, including when the connection was already
            // open.
            int iIntento = 1;
            while(iIntento <= 5)
            {
                try
                {
                    if (con.State != ConnectionState.Open)
                    {
                        con.Open();
                    }
                }
                catch(SocketException ex)
                {
                    // Waits at most three seconds for the lock; on timeout the log line is
                    // skipped, but the retry or the throw below still happens.
                    if (mutexErrorAbrirConexion.WaitOne(3000, false))
                    {
                        try
                        {
                            if (!System.IO.Directory.Exists(Application.StartupPath + "\\Logs\\ErroresAbrirConexion"))
                            {
                                System.IO.Directory.CreateDirectory(Application.StartupPath + "\\Logs\\ErroresAbrirConexion");
                            }
                            System.IO.StreamWriter swerrores;
                            // Appends with the system default encoding; each line carries a
                            // millisecond timestamp, the socket error code and its message.
                            swerrores = new System.IO.StreamWriter(Application.StartupPath + "\\Logs\\ErroresAbrirConexion\\Errores.txt", true, Encoding.Default);
                            swerrores.WriteLine(DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:fff") + " -> Error sock:" + ex.ErrorCode.ToString() + " - " + ex.Message);

                            swerrores.Close();
                            swerrores.Dispose();
                        }
                        catch { }

                        // Released only inside the branch where WaitOne succeeded, because a Mutex
                        // may only be released by the thread that owns it.
                        mutexErrorAbrirConexion.ReleaseMutex();
                    }
                    // Only socket errors with reintentos true are retried: attempts 1 to 4 sleep
                    // two seconds and loop, so at worst there are five tries with about eight
                    // seconds of waiting before the fifth failure throws.
                    if (iIntento != 5)
                    {
                        if (reintentos)
                        {
                            iIntento++;
                            System.Threading.Thread.Sleep(2000);
                            continue;
                        }
                    }
                    // The socket details survive only in the log file; callers see
                    // AbrirConexionException.
                    throw new AbrirConexionException();
                }
                catch (Exception ex)
                {
                    if (mutexErrorAbrirConexion.WaitOne(3000, false))
                    {
                        try
                        {
                            if (!System.IO.Directory.Exists(Application.StartupPath + "\\Logs\\ErroresAbrirConexion"))
                            {
                                System.IO.Directory.CreateDirectory(Application.StartupPath + "\\Logs\\ErroresAbrirConexion");
                            }
                            System.IO.StreamWriter swerrores;
                            swerrores = new System.IO.StreamWriter(Application.StartupPath + "\\Logs\\ErroresAbrirConexion\\Errores.txt", true, Encoding.Default);
                            swerrores.WriteLine(DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:fff") + " -> Error abrir:" + ex.Message);

                            swerrores.Close();
                            swerrores.Dispose();
                        }
                        catch { }

                        mutexErrorAbrirConexion.ReleaseMutex();
                    }
                    throw new AbrirConexionException();
                }
                break;
            }
        }
        #region cerrar conexion
        /// <summary>
        /// Instance method, unlike the rest of the class, so it needs an AccesoDatosGenerico
        /// object; close errors are shown in a message box instead of reaching the caller.
        /// </summary>
        public void CierraConexion(IDbConnection con)
        {
            try
            {
                if (con.State != ConnectionState.Closed)
                {
                    con.Close();
                }
            }
            catch (Exception e)
            {
                 MessageBox.Show(e.Message, DatosComunes.NOMBRE_APP, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        /// <summary>
        /// Always a MySqlCommand, whatever connection it will use; EjecutaQuery casts it back for
        /// its MySqlDataAdapter.
        /// </summary>
        public static IDbCommand CreateCommand()
		{
            return new MySql.Data.MySqlClient.MySqlCommand();
		}

        public static IDbCommand CreateCommand(IDbConnection con, string sql)
        {
            IDbCommand cmd = CreateCommand();
            cmd.Connection = con;
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = sql;
            return cmd;
        }

        /// <summary>
        /// cn must be a MySqlConnection. With comandBuilder true, MySqlCommandBuilder derives the
        /// update, delete and insert commands from the select in sql, which needs the select to
        /// return a key column of a single table for update and delete to be generated.
        /// </summary>
        public static DbDataAdapter CreateDataAdapter(string sql, IDbConnection cn, bool comandBuilder)
		{
            DbDataAdapter da = new MySqlDataAdapter(sql, (MySqlConnection)cn);
            if (comandBuilder)
            {
                MySqlCommandBuilder cb = new MySqlCommandBuilder((MySqlDataAdapter)da);
                da.UpdateCommand = cb.GetUpdateCommand();
                da.DeleteCommand = cb.GetDeleteCommand();
                da.InsertCommand = cb.GetInsertCommand();
            }
            return da;
		}

        public static DataSet EjecutaQuery(IDbConnection con, string sql)
		{
			DataSet ds = new DataSet();
            IDbConnection conOriginal = con;
            try
            {
                con = AccesoDatosGenerico.CreateConnection(con);
                IDbCommand cmd = AccesoDatosGenerico.CreateCommand();
                // The adapter only holds the command here; its connection and text are set
                // afterwards and used when Fill runs.
                DbDataAdapter da = new MySqlDataAdapter((MySqlCommand)cmd);
                cmd.Connection = con;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                // Fill adds one DataTable per result set, which is why ExisteTabla can read
                // Tables[0] for a select.
                da.Fill(ds);
                cmd.Parameters.Clear();
            }
            catch (Exception exc)
            {
                ds.Tables.Add();
                throw exc;
            }
            finally
            {
                // Closes only a connection that CreateConnection replaced; a caller's connection
                // that was closed and got reopened in place is the same object, so it stays open
                // afterwards.
                if (con != null && con != conOriginal)
                {
                    con.Close();
                }
            }
			return ds;
		}

        public static object EjecutaScalar(IDbConnection con, string sql)
		{
			// The result is whatever ExecuteScalar returns, the first column of the first row, or
			// null when the query returns no rows.
			object obj = 0;
            IDbConnection conOriginal = con;
            try
            {
                con = AccesoDatosGenerico.CreateConnection(con);
                IDbCommand cmd = AccesoDatosGenerico.CreateCommand();
                cmd.Connection = con;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                obj = cmd.ExecuteScalar();
            }
            catch (Exception e)
            {
                // Shows the message before rethrowing, so callers that catch the error, as
                // ObtenerFechaBD does, still leave a dialog on screen.
                MessageBox.Show(e.Message, DatosComunes.NOMBRE_APP);
                throw;
            }
            finally
            {
                if (con != null && con != conOriginal)
                {
                    con.Close();
                }
            }

			return obj;
		}

        public static int EjecutaNonQuery(IDbConnection con, string sql)
        {
            int iRespuesta;
            IDbConnection conOriginal = con;
            try
            {
                con = AccesoDatosGenerico.CreateConnection(con);
                IDbCommand cmd = AccesoDatosGenerico.CreateCommand();
                cmd.Connection = con;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                // The value is the affected-row count reported by ExecuteNonQuery for the whole
                // command text.
                iRespuesta = Convert.ToInt32(cmd.ExecuteNonQuery());
            }
            catch (Exception ex)
            {
                iRespuesta = -1;
                throw ex;
            }
            finally
            {
                if (con != null && con != conOriginal)
                {
                    con.Close();
                }
            }
            return iRespuesta;
        }

        /// <summary>
        /// Only the command's connection is replaced by the checked one; its text, type, parameters
        /// and transaction stay as the caller set them.
        /// </summary>
        public static int EjecutaNonQuery(IDbConnection con, IDbCommand cmd)
        {
            int iRespuesta;
            IDbConnection conOriginal = con;
            try
            {
                con = AccesoDatosGenerico.CreateConnection(con);
                cmd.Connection = con;
                iRespuesta = Convert.ToInt32(cmd.ExecuteNonQuery());
            }
            catch (Exception ex)
            {
                iRespuesta = -1;
                throw ex;
            }
            finally
            {
                if (con != null && con != conOriginal)
                {
                    con.Close();
                }
            }
            return iRespuesta;
        }

        #region cifrarContraseña
        /// <summary>
        /// Computes an MD5 digest of the UTF-8 bytes and returns it in Base64, always 24 characters
        /// for the 16-byte digest; the result can be compared with a stored value but not turned
        /// back into the input. A null argument throws from GetBytes.
        /// </summary>
        public static string EncriptarContraseña(string contraseña)
        {
            MD5CryptoServiceProvider provider = new MD5CryptoServiceProvider();
            byte[] data = Encoding.UTF8.GetBytes(contraseña);
            byte[] firma = provider.ComputeHash(data);
            provider.Clear();
            return Convert.ToBase64String(firma);
        }
        #endregion
        #region desCifrarContraseña
        /// <summary>
        /// Runs exactly the same MD5 and Base64 steps as EncriptarContraseña, so both return the
        /// same string for the same input.
        /// </summary>
        public static string DesEncriptarContraseña(string contraseña)
        {
            MD5CryptoServiceProvider provider = new MD5CryptoServiceProvider();
            byte[] data = Encoding.UTF8.GetBytes(contraseña);
            byte[] firma = provider.ComputeHash(data);
            provider.Clear();
            return Convert.ToBase64String(firma);
        }
        #endregion

        public static void LimpiarParametros(IDbCommand objectCmd)
		{
			objectCmd.Parameters.Clear();
		}

        /// <summary>
        /// No value is set; SourceColumn takes the parameter name so a data adapter fills it from
        /// the row column of that name during Update, for commands given through the Asignar*
        /// methods.
        /// </summary>
        public static void AddParametro(IDbCommand objectCmd, string nombre, DbType tipo)
		{
            MySqlParameter param = new MySqlParameter(nombre, tipo);
			param.SourceColumn = nombre;
			objectCmd.Parameters.Add(param);
		}

        /// <summary>
        /// Añade un parametro, sus valores y el tipo (si es cadena vacia no le asigna ningún valor, para los valores númericos).
        /// </summary>
        public static void AddParametro(IDbCommand objectCmd, string nombre, string valor, DbType tipo)
        {
            MySqlParameter param;
            
            // The enum name picks the branch, so only Double, Decimal and Int32 turn an empty
            // string into null; for example AddParametro(cmd, "@n", "", DbType.Int32) stores a
            // null Value, while the same call with DbType.String keeps "".
            if (tipo.ToString() == "Double")
            {
                if (valor == string.Empty)
                {
                    valor = null;
                }
                param = new MySqlParameter(nombre, MySqlDbType.Double);
            }
            else if (tipo.ToString() == "Decimal")
            {
                if (valor == string.Empty)
                {
                    valor = null;
                }
                param = new MySqlParameter(nombre, MySqlDbType.Decimal);
            }
            else if (tipo.ToString() == "Int32")
            {
                if (valor == string.Empty)
                {
                    valor = null;
                }
                // The Int32 branch builds a Decimal parameter, but setting DbType below resets the
                // provider type from tipo.
                param = new MySqlParameter(nombre, MySqlDbType.Decimal);
            }
            else
            {
                param = new MySqlParameter(nombre, tipo);
            }

            // The value stays a string, or null; no conversion to the numeric type is made here.
            param.Value = valor;
            param.DbType = tipo;
            objectCmd.Parameters.Add(param);
        }
        /// <summary>
        /// añade un parametro con el valor y el tipo
        /// </summary>
        public static void AddParametro(IDbCommand objectCmd, string nombre, object valor)
		{
            // The constructor infers the provider type from the runtime type of valor; Value is
            // then assigned the same object again.
            MySqlParameter param = new MySqlParameter(nombre, valor);
            param.Value = valor;
			objectCmd.Parameters.Add(param);
		}

        /// <summary>
        /// da must be a MySqlDataAdapter and the command a MySqlCommand, or the cast throws
        /// InvalidCastException; the same holds for the insert and delete setters below.
        /// </summary>
        public static void AsignarUpdateCommand(DbDataAdapter da, IDbCommand cmdupdate)
        {
            ((MySqlDataAdapter)da).UpdateCommand = (MySqlCommand)cmdupdate;
        }

        public static void AsignarInsertCommand(DbDataAdapter da, IDbCommand cmdinsert)
        {
            ((MySqlDataAdapter)da).InsertCommand = (MySqlCommand)cmdinsert;
        }

        public static void AsignarDeleteCommand(DbDataAdapter da, IDbCommand cmddelete)
        {
            ((MySqlDataAdapter)da).DeleteCommand = (MySqlCommand)cmddelete;
        }
        /// <summary>
        /// cambia los parametros de una sentencia sql de forma que funcione en todos los providers
        /// </summary>
        /// <param name="sentenciasql">cadena sql usada sin adaptar</param>
        public static string AdaptarSentenciaProveedor(string sentenciasql)
        {
            // The only change applied is the '@' rewrite outside quoted literals.
            sentenciasql = ReemplazarFueraDeLiterales(sentenciasql);

            return sentenciasql;
        }

        /// <summary>
        /// One pass with two flags: comilla holds the quote character that opened the current
        /// literal, or '\0' outside any, and escapado marks that the previous character inside a
        /// literal was a backslash, so the next one is copied without closing it.
        /// </summary>
        private static string ReemplazarFueraDeLiterales(string sentenciasql)
        {
            StringBuilder sb = new StringBuilder(sentenciasql.Length);
            char comilla = '\0';
            bool escapado = false;
            foreach (char c in sentenciasql)
            {
                if (comilla == '\0')
                {
                    if (c == '\'' || c == '"')
                    {
                        comilla = c;
                    }
                    // Outside literals every '@' becomes '?'; for example where a=@a and b='x@y'
                    // becomes where a=?a and b='x@y', and '@@' outside quotes becomes '??'.
                    sb.Append(c == '@' ? '?' : c);
                }
                else
                {
                    if (escapado)
                    {
                        escapado = false;
                    }
                    else if (c == '\\')
                    {
                        escapado = true;
                    }
                    else if (c == comilla)
                    {
                        // A doubled quote inside a literal closes it and reopens it at the next
                        // character, so 'it''s @x' is still left untouched.
                        comilla = '\0';
                    }
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        public static bool ExisteTabla(IDbConnection con, string tabla)
        {
            
                // The name is matched against information_schema.TABLES in the connection's
                // current database; tabla is escaped for the literal and null counts as an empty
                // name.
                string sql = "select Table_Name from information_schema.TABLES where Table_Name='" + MySqlHelper.EscapeString(tabla ?? string.Empty) + "' and Table_schema='"+con.Database+"';";
                // The select returns one table, so any row means the table exists.
                if (EjecutaQuery(con, sql).Tables[0].Rows.Count>0)
                {
                    return true;
                }
            return false;
        }
    }

    /// <summary>
    /// Message is whatever Traduccion.ObtenerTraduccion returns for "errorAbrirConexion", read each
    /// time Message is accessed; no inner exception is kept.
    /// </summary>
    public class AbrirConexionException : Exception
    {
        public override string Message
        {
            get
            {
                return Traduccion.ObtenerTraduccion("errorAbrirConexion");
            }
        }
    }

    /// <summary>
    /// Message is the fixed key text itself, not passed through Traduccion.
    /// </summary>
    public class StartSnifferException : Exception
    {
        public override string Message
        {
            get
            {
                return "errorIniciarSniffer";
            }
        }

    }

}
