/*
 * Static data-access layer that keeps the connection settings in one shared connection string
 * builder and hands out opened connections, commands, parameters and data adapters. Every factory
 * switches on Provider, which returns the MySQL constant, so callers receive MySQL connector
 * types. Connections are opened through AbreConexion, which retries on socket errors and reports
 * failures as AbrirConexionException. The Connection property also pings the shared connection and
 * replaces it when the ping fails. The query helpers lock on the connection object they use, so
 * statements sent through them on one shared connection run one at a time.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using MySql.Data.MySqlClient;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using CommonClasses;
namespace GeneralIntegration
{
    /// <summary>
    /// All members are static, so the settings and the shared connection are process-wide.
    /// </summary>
    public class AccesoDatosGenerico
    {
        //Proveedores  de conexión (Objetos para conexiones con sqlclient ...)
        private const string provider_sqlclient = "Provider SqlClient";
        /// <summary>
        /// Provider names. The switches below compare Provider against these texts, and the
        /// PROVIDER_* properties expose them to callers.
        /// </summary>
        private const string provider_oledb = "Provider OleDb";
        private const string provider_odbc = "Provider Odbc";
        private const string provider_mysql = "Provider MySQL";
        /// <summary>
        /// Default database, port, user and password, exposed read-only through the properties
        /// below for callers that fill in connection settings.
        /// </summary>
        private const string bd_defecto = "sys_datos_dfs";
        private const string puerto_defecto = "3306";
        private const string usuario_defecto = "user";
        private const string password_defecto = "<password>";

        //Propiedades
        public static string PROVIDER_MYSQL { get { return provider_mysql; } }
        public static string PROVIDER_SQLCLIENT { get { return provider_sqlclient; } }
        public static string PROVIDER_OLEDB { get { return provider_oledb; } }
        public static string PROVIDER_ODBC { get { return provider_odbc; } }
        public static string BD_DEFECTO { get { return bd_defecto; } }
        public static string PUERTO_DEFECTO { get { return puerto_defecto; } }
        public static string USUARIO_DEFECTO { get { return usuario_defecto; } }
        public static string PASSWORD_DEFECTO { get { return password_defecto; } }
        //Cadena de conexion con BD
        static IDbConnection connection = null;
        /// <summary>
        /// Holds every connection setting: Port, Server and ConnectionString all read and write
        /// this one builder, and CreateConnection() builds each new connection from its text.
        /// Assigning ConnectionString clears and reparses all keys, so assign it first and set Port
        /// or Server afterwards, or their values are lost.
        /// </summary>
        static DbConnectionStringBuilder stringBuilder =
            new DbConnectionStringBuilder();

        /// <summary>
        /// Puerto de conexión a BD
        /// </summary>
        public static int Port
        {
            // Reads the "port" key of the shared builder. The builder's indexer throws when the
            // key has not been set, and int.Parse throws when the text is not a whole number; for
            // example, "3306" gives 3306.
            get { return int.Parse(stringBuilder["port"].ToString()); }
            set { stringBuilder["port"] = value.ToString(); }
        }

        /// <summary>
        /// Servidor de BD
        /// </summary>
        public static string Server
        {
            // Throws in the same way as Port when no server key has been set. Builder keys are
            // matched without regard to case, so a connection string written with "Server=" is
            // found here.
            get { return stringBuilder["server"].ToString(); }
            set { stringBuilder["server"] = value; }
        }

        /// <summary>
        /// Cadena de conexión a BD
        /// </summary>
        public static string ConnectionString
        {
            // Returns the builder's full text, which includes any values set through Port and
            // Server.
            get { return stringBuilder.ConnectionString; }
            set { stringBuilder.ConnectionString = value; }
        }
        /// <summary>
        /// Proveedor de conexion a BD
        /// </summary>
        static private string Provider
        {
            get
            {
                // Fixed to the MySQL provider, so every switch and if-chain below takes its MySQL
                // case.
                return provider_mysql;
            }
        }

        /// <summary>
        /// Conexión a BD
        /// </summary>
        public static IDbConnection Connection
        {
            get 
            {
                // Keeps the static connection while it answers a ping and otherwise replaces it
                // with a new opened one. The result is stored back, so later reads share the same
                // object.
                connection = CreateConnection(connection);
                // Reopens the returned connection, with the usual retries, when it is not in the
                // Open state.
                if (connection != null && connection.State != ConnectionState.Open)
                    AbreConexion(connection); 
                return connection;
            }
        }

        /// <summary>
        /// Realiza la conexión con BD
        /// </summary>
        /// <param name="con">Conexión a BD</param>
        public static void AbreConexion(IDbConnection con)
        {
            // Tries at most five times. A SocketException on attempts one to four waits two
            // seconds and tries again, so a server that never answers fails after four waits of
            // two seconds each, eight seconds plus the time spent in each Open.
            int numReintento = 1;
            int numMaxReintentos = 5;
            bool conexionEstablecida = false;

            while (numReintento <= numMaxReintentos && !conexionEstablecida)
            {
                try
                {
                    // An already open connection is left as it is, so calling this on an open
                    // connection returns at once without contacting the server.
                    if (con.State != ConnectionState.Open)
                        con.Open();

                    conexionEstablecida = true;
                }
                catch (SocketException)
                {
                    // On the fifth socket failure the attempts are used up and the error is
                    // reported as AbrirConexionException, without the socket exception attached.
                    if (numReintento == numMaxReintentos)
                        throw new AbrirConexionException();
                    else
                    {
                        numReintento++;
                        Thread.Sleep(2000); //esperamos 2 segundos
                    }
                }
                catch (Exception)
                {
                    // Any error that is not a SocketException is reported at once as
                    // AbrirConexionException, with no further attempts and no inner exception.
                    throw new AbrirConexionException();
                }
            }
        }

        /// <summary>
        /// Crea una conexión a BD
        /// </summary>
        /// <param name="con">Conexión recibida</param>
        /// <returns>Conexión a BD</returns>
        public static IDbConnection CreateConnection(IDbConnection con)
        {
            IDbConnection res;
            try
            {
                // A null connection yields a new opened connection built from the shared settings.
                if (con != null)
                {
                    // Only MySQL connections are checked with a ping; any other connection object
                    // is returned as received, open or not.
                    if (con is MySqlConnection)
                    {
                        bool ping = true;
                        // Locks the same object the query helpers lock, so the ping does not run
                        // while a statement is executing on this connection through them.
                        lock (con)
                        {
                            ping = ((MySqlConnection)con).Ping();
                        }
                        // A failed ping replaces the given connection with a new opened one built
                        // from ConnectionString, and that new object is what is returned.
                        if (!ping)
                        {
                            con = CreateConnection();
                        }
                    }
                    res = con;
                }
                else
                    res = CreateConnection();
            }
            catch (Exception e)
            {
                throw e;
            }

            return res;
        }

        /// <summary>
        /// Crea una conexión a BD
        /// </summary>
        /// <returns>Conexión a BD</returns>
        public static IDbConnection CreateConnection()
        {

            IDbConnection dbcx;

            // Builds the connection for the current provider from the shared ConnectionString; a
            // provider text that matches no case throws a plain Exception.
            switch (Provider)
            {
                case provider_sqlclient:
                    dbcx = new System.Data.SqlClient.SqlConnection(ConnectionString);
                    break;
                case provider_oledb:
                    dbcx = new System.Data.OleDb.OleDbConnection(ConnectionString);
                    break;
                case provider_odbc:
                    dbcx = new System.Data.Odbc.OdbcConnection(ConnectionString);
                    break;
                case provider_mysql:
                    dbcx = new MySqlConnection(ConnectionString);
                    break;
                default:
                    throw new Exception();
            }
            // New connections are opened before being returned, so callers receive either a ready
            // connection or an AbrirConexionException.
            if (dbcx != null && dbcx.State != ConnectionState.Open)
                AbreConexion(dbcx);
            return dbcx;
        }


        /// <summary>
        /// Crea una conexión a BD
        /// </summary>
        /// <returns>Conexión a BD</returns>
        public static IDbConnection CreateConnection(string servidor, string nombrebd, string puerto, string usuario, string contrasenia)
        {
            try
            {
                // Builds a MySQL connection string from the given values joined as written,
                // without the shared builder, so this connection changes neither ConnectionString
                // nor the static connection.
                string cadenaConexion ="Server=" + servidor + "; Database=" + nombrebd + "; User Id=" + usuario + "; Password=" + contrasenia + "; Connection TimeOut = 10000; Port=" + puerto;
                MySqlConnection conexionBD = new MySqlConnection(cadenaConexion);
                // Opened with the same retry rules as every other connection before it is handed
                // back.
                AbreConexion(conexionBD);
                return conexionBD;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        //**************** METODOS GENERICOS *******************
        /// <summary>
        /// Crea un objeto de tipo comando de BD
        /// </summary>
        /// <returns>Comando BD</returns>
        public static IDbCommand CreateCommand()
        {
            IDbCommand dbcd;
            // Returns an unbound command of the provider's type, so the caller must still set its
            // connection, text and parameters.
            switch (Provider)
            {
                case provider_sqlclient:
                    dbcd = new System.Data.SqlClient.SqlCommand();
                    break;
                case provider_oledb:
                    dbcd = new System.Data.OleDb.OleDbCommand();
                    break;
                case provider_odbc:
                    dbcd = new System.Data.Odbc.OdbcCommand();
                    break;
                case provider_mysql:
                    dbcd = new MySqlCommand();
                    break;
                default:
                    throw new Exception();
            }
            return dbcd;
        }

        /// <summary>
        /// Crea un objeto de tipo comando de BD
        /// </summary>
        /// <param name="con">Conexion a la BD</param>
        /// <param name="sql">Sentencia SQL</param>
        /// <returns>Comando BD</returns>
        public static IDbCommand CreateCommand(IDbConnection con, string sql)
        {
            // Binds a text command to con without opening it, so con must be open before the
            // command is executed, for example through AbreConexion.
            IDbCommand com = CreateCommand();
            com.Connection = con;
            com.CommandType = CommandType.Text;
            com.CommandText = sql;

            return com;
        }

        /// <summary>
        /// Ejecuta una query sobre la BD
        /// </summary>
        /// <param name="connection">Conexión a BD</param>
        /// <param name="sql">Sentencia SQL</param>
        /// <returns>Resultado de la query</returns>
        public static DataSet EjecutaQuery(IDbConnection connection, String sql)
        {
            DataSet datos = new DataSet();
            bool conexionPropia = connection == null;

            // A null connection is replaced by a new opened one for this call only and is not
            // stored as the shared connection.
            if (connection == null)
                connection = CreateConnection();

            // Locking the connection object stops two threads that share it from running
            // statements on it at the same time through these helpers.
            lock (connection)
            {
                IDbCommand command = CreateCommand();
                DbDataAdapter adapter;
                // The adapter takes the command as its SelectCommand, so the text set below is
                // what Fill runs.
                switch (Provider)
                {
                    case provider_sqlclient:
                        adapter = new System.Data.SqlClient.SqlDataAdapter((System.Data.SqlClient.SqlCommand)command);
                        break;

                    case provider_oledb:
                        adapter = new System.Data.OleDb.OleDbDataAdapter((System.Data.OleDb.OleDbCommand)command);
                        break;

                    case provider_odbc:
                        adapter = new System.Data.Odbc.OdbcDataAdapter((System.Data.Odbc.OdbcCommand)command);
                        break;

                    case provider_mysql:
                        adapter = new MySqlDataAdapter((MySqlCommand)command);
                        break;

                    default:
                        throw new Exception();
                }
                command.Connection = connection;
                command.CommandType = CommandType.Text;
                command.CommandText = sql;
                try
                {
                    // Fill opens a closed connection and closes it again afterwards, leaves an
                    // open one open, and adds one table per result set.
                    adapter.Fill(datos);
                }
                catch (Exception)
                {
                    // Any failure is swallowed and an empty table is added, so the returned
                    // DataSet has at least one table even when the query fails.
                    datos.Tables.Add();
                }
                command.Parameters.Clear();
            }
            if (conexionPropia)
                connection.Close();
            return datos;
        }

        /// <summary>
        /// Ejecuta una query sobre la BD
        /// </summary>
        /// <param name="connection">Conexión a BD</param>
        /// <param name="sql">Sentencia SQL</param>
        /// <returns>Resultado de la query</returns>
        public static int EjecutaNonQuery(IDbConnection connection, String sql)
        {
            int datos;
            bool conexionPropia = connection == null;
            try
            {
                // A null connection is replaced by a new opened one for this call only and is not
                // kept.
                if (connection == null)
                    connection = CreateConnection();

                lock (connection)
                {
                    IDbCommand command = CreateCommand();
                    command.Connection = connection;
                    command.CommandType = CommandType.Text;
                    command.CommandText = sql;

                    // Unlike EjecutaQuery, which relies on Fill, this opens the connection itself
                    // with the usual retries, because ExecuteNonQuery needs an open connection.
                    if (connection.State != ConnectionState.Open)
                        AbreConexion(connection);

                    // Returns the number of affected rows as the provider reports it. Any failure,
                    // including AbrirConexionException, is rethrown to the caller instead of a
                    // result being returned.
                    datos = Convert.ToInt32(command.ExecuteNonQuery());
                }
            }
            catch (Exception e)
            {
                datos = -1;
                throw e;
            }
            finally
            {
                if (conexionPropia && connection != null)
                    connection.Close();
            }
            return datos;
        }

        //******************* PARAMETROS ***********************

        /// <summary>
        /// Agrega un parámetro a la query
        /// </summary>
        /// <param name="objectCmd">Comando SQL</param>
        /// <param name="nombre">Nombre del parámetro</param>
        /// <param name="valor">Valor del parámetro</param>
        public static void AddParametro(IDbCommand objectCmd, String nombre, Object valor)
        {
            #region ProveedorSQLClient
            // Builds a parameter of the provider's own type, with its type inferred from valor.
            // The name is passed as given, so it must match the placeholder in the command text,
            // for example "?id" with MySQL.
            if (Provider == provider_sqlclient)
            {
                System.Data.SqlClient.SqlParameter parametro = new System.Data.SqlClient.SqlParameter(nombre, valor);
                parametro.Value = valor;
                objectCmd.Parameters.Add(parametro);
            }//Fin if(Proveedor ... sqlclient)
            #endregion

            #region ProveedorOleDB
            else if (Provider == provider_oledb)
            {
                System.Data.OleDb.OleDbParameter parametro = new System.Data.OleDb.OleDbParameter(nombre, valor);
                parametro.Value = valor;
                objectCmd.Parameters.Add(parametro);
            }//Fin else if(Provider ... oledb)
            #endregion

            #region ProveedorOdbc
            else if (Provider == provider_odbc)
            {
                System.Data.Odbc.OdbcParameter parametro = new System.Data.Odbc.OdbcParameter(nombre, valor);
                parametro.Value = valor;
                objectCmd.Parameters.Add(parametro);
            }//Fin else if(Provider ... odbc)
            #endregion

            #region ProveedorMyAdo
            else if (Provider == provider_mysql)
            {
                MySqlParameter parametro = new MySqlParameter(nombre, valor);
                parametro.Value = valor;
                objectCmd.Parameters.Add(parametro);
            }//Fin else
            #endregion

            #region ProveedorNoDefinido
            else
                throw new Exception("ProveedorIncorrecto");
            #endregion
        }

        /// <summary>
        /// Agrega un parámetro a la query
        /// </summary>
        /// <param name="objectCmd">Comando SQL</param>
        /// <param name="nombre">Nombre del parámetro</param>
        /// <param name="valor">Valor del parámetro</param>
        public static void AddParametro(IDbCommand objectCmd, String nombre, String valor, DbType tipo)
        {
            MySqlParameter parametro;
            // Compares the enum's name, so DbType.Double gives "Double". It always builds a
            // MySqlParameter, whatever Provider returns.
            if (tipo.ToString() == "Double")
            {
                // For Double, Decimal and Int32 an empty string becomes null: AddParametro(cmd,
                // "?importe", "", DbType.Decimal) sets Value to null. For other types an empty
                // string is kept as the value.
                if (valor == string.Empty) valor = null;
                parametro = new MySqlParameter(nombre, MySqlDbType.Double);
            }
            else if (tipo.ToString() == "Decimal")
            {
                if (valor == string.Empty) valor = null;
                parametro = new MySqlParameter(nombre, MySqlDbType.Decimal);
            }
            else if (tipo.ToString() == "Int32")
            {
                if (valor == string.Empty) valor = null;
                parametro = new MySqlParameter(nombre, MySqlDbType.Decimal);
            }
            else
               parametro = new MySqlParameter(nombre, tipo);

            parametro.Value = valor;
            parametro.DbType = tipo;
            objectCmd.Parameters.Add(parametro);
        }

        /// <summary>
        /// Elimina todos los parámetros de un comando SQL
        /// </summary>
        /// <param name="objectCmd">Comando SQL</param>
        public static void LimpiarParametros(IDbCommand objectCmd)
        {
            // Lets a command run again with a different set of parameters, since AddParametro only
            // appends.
            objectCmd.Parameters.Clear();
        }

        //******************** SENTENCIAS **********************

        /// <summary>
        /// Adapta el carácter para parámetros de la sentencia al driver para el representante elegido
        /// </summary>
        /// <param name="sentenciasql">Sentencia SQL</param>
        /// <returns>Sentencia SQL</returns>
        public static String AdaptarSentenciaProveedor(String sentenciasql)
        {
            #region ProveedorSqlClient
            // Replaces every marker character anywhere in the text. With the MySQL provider,
            // "where id=@id" becomes "where id=?id".
            if (Provider == provider_sqlclient)
                sentenciasql = sentenciasql.Replace("?", "@");
            #endregion

            #region ProveedorOleDB
            else if (Provider == provider_oledb)
                sentenciasql = sentenciasql.Replace("@", "?");
            #endregion

            #region ProveedorOdbc
            else if (Provider == provider_odbc)
                sentenciasql = sentenciasql.Replace("@", "?");
            #endregion

            #region ProveedorMyADO
            else if (Provider == provider_mysql)
                sentenciasql = sentenciasql.Replace("@", "?");
            #endregion

            #region ProveedorIncorrecto
            else
            {
                // Reached only when Provider matches none of the provider constants.
                throw new Exception("Incorrect provider"); //ProveedorIncorrecto
            }
            #endregion
            return sentenciasql;
        }

        //******************** SCALAR **************************

        /// <summary>
        /// Ejecuta la sentencia y retorna el valor de una columna
        /// </summary>
        /// <param name="con">Conexión a la BD</param>
        /// <param name="sql">Sentencia SQL</param>
        /// <returns>Resultado de la query</returns>
        public static object EjecutaScalar(IDbConnection con, string sql)
        {
            // Starts at 0 and becomes -1 on any exception. Callers therefore get the scalar value,
            // null when the query returns no rows, or -1 on failure.
            object result = 0;
            bool conexionPropia = con == null;
            try
            {
                if (con == null)
                    con = CreateConnection();

                lock (con)
                {
                    IDbCommand com = CreateCommand();
                    com.Connection = con;
                    com.CommandType = CommandType.Text;
                    com.CommandText = sql;
                    // The connection is not opened here: a closed con makes ExecuteScalar throw,
                    // so the method returns -1, while a null con was already replaced by an opened
                    // one.
                    result = com.ExecuteScalar();
                }
            }
            catch
            {
                result = -1;
            }
            finally
            {
                if (conexionPropia && con != null)
                    con.Close();
            }
            return result;
        }

        /// <summary>
        /// Ejecuta un select en la BD que retorna un solo campo
        /// </summary>
        /// <param name="sql">Sentencia SQL</param>
        /// <returns>Resultado de la query</returns>
        public static object EjecutaScalar(String sql)
        {
            object datos = 0;
            // Opens its own connection before the try, so a connection failure reaches the caller
            // as AbrirConexionException instead of -1.
            IDbConnection con = CreateConnection();
            try
            {
                IDbCommand com = CreateCommand();
                com.Connection = con;
                com.CommandType = CommandType.Text;
                com.CommandText = sql;
                datos = com.ExecuteScalar();
            }
            catch
            {
                // Any failure while executing returns -1, as in the overload above.
                datos = -1;
            }
            finally
            {
                // The connection belongs to this call, so it is always closed when it is open,
                // whether the query succeeded or failed.
                if (con != null && con.State == ConnectionState.Open)
                    con.Close();
            }
            return datos;
        }



        //****************** DATA ADAPTER ***********************

        /// <summary>
        /// Crea un DataAdapter
        /// </summary>
        /// <param name="sql">Sentencia SQL</param>
        /// <param name="cn">Conexión a la BD</param>
        /// <param name="comandBuilder">Si usar CommandBuilder</param>
        /// <returns>DataAdapter creado</returns>
        public static DbDataAdapter CreateDataAdapter(string sql, IDbConnection cn, bool comandBuilder)
        {
            // Always builds a MySQL adapter and casts cn to MySqlConnection, so any other
            // connection type throws InvalidCastException, whatever Provider returns.
            DbDataAdapter da = new MySqlDataAdapter(sql, (MySqlConnection)cn);
            if (comandBuilder)
            {
                #region ProveedorMySql
                // The builder derives the update, delete and insert commands from the select in
                // sql by reading its schema. This needs a select over one table that includes a
                // primary or unique key.
                MySqlCommandBuilder cb = new MySqlCommandBuilder((MySqlDataAdapter)da);
                ((MySqlDataAdapter)da).UpdateCommand = cb.GetUpdateCommand();
                ((MySqlDataAdapter)da).DeleteCommand = cb.GetDeleteCommand();
                ((MySqlDataAdapter)da).InsertCommand = cb.GetInsertCommand();
                #endregion
            }
            return (da);
        }

        /// <summary>
        /// Obtiene fecha de la BD
        /// </summary>
        /// <param name="con">Conexión a BD</param>
        /// <returns>Fecha actual de BD</returns>
        public static DateTime ObtenerFechaBD(IDbConnection con)
        {
            // Reads the time from the database server rather than from the local machine.
            string sql = "select CURRENT_TIMESTAMP()";
            try
            {
                // On failure EjecutaScalar returns the int -1. Convert.ToDateTime cannot convert
                // an int, so it throws and control moves to the fallback.
                return Convert.ToDateTime(EjecutaScalar(con, sql));
            }
            catch
            {
                // Falls back to the local clock, formatted and parsed back with the same pattern,
                // which drops fractions of a second: 10:15:30.742 becomes 10:15:30.
                return (DateTime.ParseExact(DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture), "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// Asigna el comando de actualización de datos a un DataAdapter
        /// </summary>
        /// <param name="da">DataAdapter</param>
        /// <param name="cmdupdate">Update</param>
        public static void AsignarUpdateCommand(DbDataAdapter da, IDbCommand cmdupdate)
        {
            // Casts both objects to the provider's types, so with the MySQL provider a non-MySQL
            // adapter or command throws InvalidCastException.
            if (Provider == provider_sqlclient)
                ((System.Data.SqlClient.SqlDataAdapter)da).UpdateCommand = (System.Data.SqlClient.SqlCommand)cmdupdate;

            else if (Provider == provider_oledb)
                ((System.Data.OleDb.OleDbDataAdapter)da).UpdateCommand = (System.Data.OleDb.OleDbCommand)cmdupdate;

            else if (Provider == provider_odbc)
                ((System.Data.Odbc.OdbcDataAdapter)da).UpdateCommand = (System.Data.Odbc.OdbcCommand)cmdupdate;

            else if (Provider == provider_mysql)
                ((MySqlDataAdapter)da).UpdateCommand = (MySqlCommand)cmdupdate;

            else
                throw new Exception(AccesoMensajes.ObtenerTraduccion("ProveedorIncorrecto"));
        }

        /// <summary>
        /// Asigna el comando de insercción de datos a un DataAdapter
        /// </summary>
        /// <param name="da">DataAdapter</param>
        /// <param name="cmdinsert">Insert</param>
        public static void AsignarInsertCommand(DbDataAdapter da, IDbCommand cmdinsert)
        {
            // Same casting rule as AsignarUpdateCommand, applied to the adapter's InsertCommand.
            if (Provider == provider_sqlclient)
                ((System.Data.SqlClient.SqlDataAdapter)da).InsertCommand = (System.Data.SqlClient.SqlCommand)cmdinsert;

            else if (Provider == provider_oledb)
                ((System.Data.OleDb.OleDbDataAdapter)da).InsertCommand = (System.Data.OleDb.OleDbCommand)cmdinsert;

            else if (Provider == provider_odbc)
                ((System.Data.Odbc.OdbcDataAdapter)da).InsertCommand = (System.Data.Odbc.OdbcCommand)cmdinsert;

            else if (Provider == provider_mysql)
                ((MySqlDataAdapter)da).InsertCommand = (MySqlCommand)cmdinsert;

            else
                throw new Exception(AccesoMensajes.ObtenerTraduccion("ProveedorIncorrecto"));
        }

        /// <summary>
        /// Asigna el comando de borrado de datos a un DataAdapter
        /// </summary>
        /// <param name="da">DataAdapter</param>
        /// <param name="cmddelete">Delete</param>
        public static void AsignarDeleteCommand(DbDataAdapter da, IDbCommand cmddelete)
        {
            // Same casting rule as AsignarUpdateCommand, applied to the adapter's DeleteCommand.
            if (Provider == provider_sqlclient)
                ((System.Data.SqlClient.SqlDataAdapter)da).DeleteCommand = (System.Data.SqlClient.SqlCommand)cmddelete;

            else if (Provider == provider_oledb)
                ((System.Data.OleDb.OleDbDataAdapter)da).DeleteCommand = (System.Data.OleDb.OleDbCommand)cmddelete;

            else if (Provider == provider_odbc)
                ((System.Data.Odbc.OdbcDataAdapter)da).DeleteCommand = (System.Data.Odbc.OdbcCommand)cmddelete;

            else if (Provider == provider_mysql)
                ((MySqlDataAdapter)da).DeleteCommand = (MySqlCommand)cmddelete;

            else
                throw new Exception(AccesoMensajes.ObtenerTraduccion("ProveedorIncorrecto"));
        }
    }//Fin clase AccesoDatosGenerico
}
