/*
 * Provides one data-access layer over ADO.NET for SQL Server, OLE DB, ODBC and MySQL. It picks the
 * concrete connection, command, adapter and parameter classes from the Provider label of the
 * global connection-string configuration. Callers pass an IDbConnection, possibly null, to the
 * Ejecuta* methods, and each goes through CreateConnection, which reuses, reopens or builds a
 * connection. CreateConnection then calls AbreConexion, which retries unreachable-host failures
 * and may show a wait form. Connection failures surface as AbrirConexionException, while other
 * errors are logged and, in most methods, shown to the user before being rethrown or turned into a
 * default result. Static fields hold a shared connection, a shared query string and the wait-form
 * switch, so this state is process-wide.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Windows.Forms;
using System.Security.Cryptography;
using GarbeLor;
using MySql.Data.MySqlClient;
using System.Net.Sockets;
using System.Threading;

namespace GarbeLor
{
    /// <summary>
    /// Every member except CierraConexion is static, so callers use the class without an instance.
    /// Each factory method checks the provider label again, so the label must stay the same between
    /// creating a connection and creating its commands, adapters or parameters, or the
    /// provider-specific casts fail.
    /// </summary>
    public class AccesoDatosGenerico
    {

        #region Variables
        /// <summary>
        /// These are labels compared against the configured Provider value, not driver names. Each
        /// provider check in this class matches these exact strings, and any other value throws
        /// with the ProveedorIncorrecto message.
        /// </summary>
        private const string provider_sqlclient = "Provider SqlClient";
        private const string provider_oledb = "Provider OleDb";
        private const string provider_odbc = "Provider Odbc";
        private const string provider_mysql = "Provider MySQL";

        /// <summary>
        /// These defaults are exposed through the read-only properties below, and 3306 is the
        /// standard MySQL port. Nothing in this class reads these values itself.
        /// </summary>
        private const string bd_defecto = "sys_datos_dfs";
        private const string puerto_defecto = "3306";
        private const string usuario_defecto = "user";
        private const string password_defecto = "PASSWORD_PLACEHOLDER";

        /// <summary>
        /// Process-wide query text behind SetSqlQuery; this class only stores it.
        /// </summary>
        private static string _sqlQuery = string.Empty;
        /// <summary>
        /// Shared connection behind the Connection property. It starts null and is replaced by the
        /// CreateConnection result on the first read of the getter.
        /// </summary>
        private static IDbConnection connection = null;
        /// <summary>
        /// AbreConexion reads this to decide whether a wait form may be shown after the first
        /// unreachable-host failure. It is set through the write-only MostrarReloj property.
        /// </summary>
        private static bool bMostrarReloj = true;
        #endregion

        #region Properties
        public static string SetSqlQuery
        {
            get { return AccesoDatosGenerico._sqlQuery; }
            set { AccesoDatosGenerico._sqlQuery = value; }
        }

        /// <summary>
        /// Each read builds or revives the shared connection and makes sure it is open. A read can
        /// therefore block for the retry pauses in AbreConexion and can throw
        /// AbrirConexionException.
        /// </summary>
        public static IDbConnection Connection
        {
            get
            {
                // CreateConnection already opens a new or closed connection, so the AbreConexion
                // call below finds it open and returns at once unless it was closed in between.
                connection = CreateConnection(connection);
                AbreConexion(connection);
                return connection;
            }
            // Assigning replaces the shared connection. The next read reuses it if it is open and
            // reopens it otherwise.
            set { connection = value; }
        }
        #endregion

        #region Propiedades
        /// <summary>
        /// Public read-only access to the provider labels, so callers can compare against them or
        /// store them in the configuration.
        /// </summary>
        public static string PROVIDER_MYSQL { get { return provider_mysql; } }
        public static string PROVIDER_SQLCLIENT { get { return provider_sqlclient; } }
        public static string PROVIDER_OLEDB { get { return provider_oledb; } }
        public static string PROVIDER_ODBC { get { return provider_odbc; } }

        public static string BD_DEFECTO { get { return bd_defecto; } }
        public static string PUERTO_DEFECTO { get { return puerto_defecto; } }
        public static string USUARIO_DEFECTO { get { return usuario_defecto; } }
        public static string PASSWORD_DEFECTO { get { return password_defecto; } }

        /// <summary>
        /// Write-only switch. Setting it to false keeps AbreConexion from showing the wait form
        /// while it retries.
        /// </summary>
        public static bool MostrarReloj
        {
            set { bMostrarReloj = value; }
        }
        #endregion

        /// <summary>
        /// Reads the server's current timestamp with one scalar query. On any failure, including
        /// AbrirConexionException, it falls back to the local clock. If the server rejects the
        /// query, EjecutaScalar logs the error and shows its message before this method returns the
        /// local time.
        /// </summary>
        public static System.DateTime ObtenerFechaBD(IDbConnection con)
        {
            string sql = "select CURRENT_TIMESTAMP()";
            try
            {
                // Convert.ToDateTime turns a null result into DateTime.MinValue, and throws on
                // DBNull or a non-date value, which the catch below turns into DateTime.Now.
                return Convert.ToDateTime(EjecutaScalar(con, sql));
            }
            catch {
                return DateTime.Now;
            }
        }

        #region Métodos comunes a los 4 Proveedores
        /// <summary>
        /// Returns an open connection. An open one is kept (MySQL connections are pinged first), a
        /// closed one is reopened in place, and only a null argument leads to a new connection
        /// built from the global configuration. The parameter is passed by value, so callers must
        /// use the returned reference, because their own variable is not updated.
        /// </summary>
        public static IDbConnection CreateConnection(IDbConnection con)
        {
            try
            {
                string provider = Globales.Config.CadenaConexion.Provider;

                if (con != null)
                {
                    if (con.State == System.Data.ConnectionState.Open)
                    {
                        if (provider == provider_mysql)
                            ((MySqlConnection)con).Ping();
                        return con;
                    }
                    else
                    {
                        // The same object is reopened rather than replaced, so commands already
                        // bound to it stay valid.
                        AbreConexion(con);
                        return con;
                    }
                }

                // The provider label is this class's own selector, so it is removed from the
                // builder before ToString produces the string handed to the driver. The local
                // provider variable was read before the removal, so the switch below still sees
                // the label.
                Globales.Config.CadenaConexion.Remove("provider");

                switch (provider)
                {
                    case provider_sqlclient:
                        con = new SqlConnection(Globales.Config.CadenaConexion.ToString());
                        break;
                    case provider_oledb:
                        con = new OleDbConnection(Globales.Config.CadenaConexion.ToString());
                        break;
                    case provider_odbc:
                        con = new OdbcConnection(Globales.Config.CadenaConexion.ToString());
                        break;
                    case provider_mysql:
                        con = new MySqlConnection(Globales.Config.CadenaConexion.ToString());
                        break;
                    default:
                        throw new Exception(GarbeLor.Traducciones.MensajesDFS.ProveedorIncorrecto);
                }

                // Restoring the label is required: CreateCommand, CreateDataAdapter, AddParametro
                // and the other helpers read it later, and without it they throw the
                // ProveedorIncorrecto exception.
                Globales.Config.CadenaConexion.Provider = provider;

                // A new connection is opened before it is returned, so callers get it open or get
                // AbrirConexionException.
                AbreConexion(con);

                return con;
            }
            catch (AbrirConexionException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Takes an explicit connection string instead of the global configuration. Its provider
        /// label picks the driver, and the global configuration is not modified. CreateCommand and
        /// the other factories still read the global label, so both labels should agree for the
        /// casts in those methods to hold.
        /// </summary>
        public static IDbConnection CreateConnection(IDbConnection con, string sCadenaConexion)
        {
            try
            {
                // The MySQL builder serves only as a key/value parser here, whatever provider the
                // string names.
                MySqlConnectionStringBuilder csb_cadenaConexion = new MySqlConnectionStringBuilder(sCadenaConexion);
                string provider = csb_cadenaConexion.Provider;

                // OLE DB keeps the key, because its branch below rewrites the provider entry
                // instead of dropping it.
                if (provider != provider_oledb)
                    csb_cadenaConexion.Remove("provider");

                if (con != null)
                {
                    if (con.State == System.Data.ConnectionState.Open)
                    {
                        if (provider == provider_mysql)
                            ((MySqlConnection)con).Ping();
                        return con;
                    }
                    else
                    {
                        AbreConexion(con);
                        return con;
                    }
                }

                switch (provider)
                {
                    case provider_sqlclient:
                        con = new SqlConnection(csb_cadenaConexion.ToString());
                        break;
                    case provider_oledb:
                        // The server-style keys are removed and the builder's provider is set to
                        // the Jet OLE DB engine. The connection itself is created from the
                        // original string with the label text replaced. Example: for
                        // "Provider=Provider OleDb;Data Source=x.mdb", provider is "Provider
                        // OleDb", and the connection receives
                        // "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=x.mdb".
                        csb_cadenaConexion.Remove("port");
                        csb_cadenaConexion.Remove("user id");
                        csb_cadenaConexion.Remove("password");
                        csb_cadenaConexion.Remove("server");
                        csb_cadenaConexion.Remove("Database");
                        csb_cadenaConexion.Remove("connection timeout");

                        csb_cadenaConexion.Provider = "Microsoft.Jet.OLEDB.4.0";
                        con = new OleDbConnection(sCadenaConexion.Replace(provider, csb_cadenaConexion.Provider));
                        break;
                    case provider_odbc:
                        con = new OdbcConnection(csb_cadenaConexion.ToString());
                        break;
                    case provider_mysql:
                        con = new MySqlConnection(csb_cadenaConexion.ToString());
                        break;
                    default:
                        throw new Exception(GarbeLor.Traducciones.MensajesDFS.ProveedorIncorrecto);
                }

                // The connection is opened before returning, so callers get it open or get
                // AbrirConexionException.
                AbreConexion(con);

                csb_cadenaConexion.Provider = provider;

                return con;
            }
            catch (AbrirConexionException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Opens the connection if it is not already open. It makes up to five attempts with a
        /// two-second pause when the host cannot be reached, meaning a SocketException or MySQL's
        /// UnableToConnectToHost. Any other failure, or the fifth unreachable attempt, throws
        /// AbrirConexionException, and the original exception is not passed on. Trace: attempts 1
        /// to 4 each fail and sleep 2000 ms, so the fifth failure comes after about 8 seconds of
        /// pauses plus the attempts' own time. A null connection fails on the State check and ends
        /// in the same exception.
        /// </summary>
        public static void AbreConexion(IDbConnection con)
        {
            int intentos = 1;
            // Records whether this call showed the wait form, so only the call that showed it also
            // hides it.
            bool bReloj = false;

            while (intentos <= 5)
            {
                try
                {
                    // An already open connection skips Open and leaves the loop through the break
                    // below.
                    if (con.State != ConnectionState.Open)
                    {
                        con.Open();

                        // Hides the wait form once a retry has succeeded.
                        if (bReloj)
                            frmEspera.OcultarReloj();
                    }
                }
                catch (Exception ex) when (ex is SocketException || (ex is MySqlException && ((MySqlException)ex).Number == (int)MySqlErrorCode.UnableToConnectToHost))
                {
                    // On the fifth unreachable attempt the wait form is hidden before throwing, so
                    // it does not stay on screen.
                    if (intentos == 5)
                    {
                        if (bReloj)
                            frmEspera.OcultarReloj();

                        throw new AbrirConexionException();
                    }
                    else if (intentos == 1 && frmEspera.FormularioEspera == null && bMostrarReloj)
                    {
                        frmEspera.MostrarReloj(AccesoMensajes.ObtenerTraduccion("buscandoServidor"));
                        bReloj = true;
                    }

                    intentos++;
                    // Sleep blocks the calling thread for the whole pause, so if that thread runs
                    // the user interface, the window does not respond during it.
                    Thread.Sleep(2000);
                    continue;
                }
                catch (Exception)
                {
                    if (bReloj)
                        frmEspera.OcultarReloj();

                    throw new AbrirConexionException();
                }

                // Reached only after a successful or unneeded open; failed attempts take the
                // continue path instead.
                break;
            }
        }

        /// <summary>
        /// Unlike the rest of the class, this is an instance method. A connection already Closed is
        /// left alone. A failure while closing is logged and shown to the user instead of being
        /// thrown.
        /// </summary>
        public void CierraConexion(IDbConnection con)
        {
            try
            {
                if (con.State != System.Data.ConnectionState.Closed)
                {
                    con.Close();
                }
            }
            catch (Exception e)
            {
                Log.EscribirError(e.StackTrace, e.Message);
                CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("_errCerrarConexion"));
            }
        }

        /// <summary>
        /// Returns an unbound command of the configured provider's type, with no connection and no
        /// text.
        /// </summary>
        public static IDbCommand CreateCommand()
        {
            IDbCommand comando;
            string proveedor = Globales.Config.CadenaConexion.Provider;
            switch (proveedor)
            {
                case provider_sqlclient:
                    comando = new SqlCommand();
                    break;
                case provider_oledb:
                    comando = new OleDbCommand();
                    break;
                case provider_odbc:
                    comando = new OdbcCommand();
                    break;
                case provider_mysql:
                    comando = new MySqlCommand();
                    break;
                default:
                    throw new Exception(GarbeLor.Traducciones.MensajesDFS.ProveedorIncorrecto);
            }
            return comando;
        }

        /// <summary>
        /// Binds a new command to the given connection as plain SQL text. It neither opens nor
        /// checks the connection.
        /// </summary>
        public static IDbCommand CreateCommand(IDbConnection con, string sql)
        {
            IDbCommand comando = CreateCommand();
            comando.Connection = con;
            comando.CommandType = System.Data.CommandType.Text;
            comando.CommandText = (sql);
            return comando;
        }

        /// <summary>
        /// Returns an adapter with no select command and with a command builder attached. Once a
        /// SelectCommand is assigned, the attached builder can generate insert, update and delete
        /// commands when the adapter runs Update.
        /// </summary>
        public static System.Data.Common.DbDataAdapter CreateDataAdapter()
        {
            if (Globales.Config.CadenaConexion.Provider == provider_sqlclient)
            {
                SqlDataAdapter da = new SqlDataAdapter();
                SqlCommandBuilder cb = new SqlCommandBuilder(da);
                if (da.SelectCommand != null)
                {
                    da.UpdateCommand = cb.GetUpdateCommand();
                    da.DeleteCommand = cb.GetDeleteCommand();
                    da.InsertCommand = cb.GetInsertCommand();
                }
                return (da);
            }
            if (Globales.Config.CadenaConexion.Provider == provider_oledb)
            {
                OleDbDataAdapter da = new OleDbDataAdapter();
                OleDbCommandBuilder cb = new OleDbCommandBuilder(da);
                if (da.SelectCommand != null)
                {
                    da.UpdateCommand = cb.GetUpdateCommand();
                    da.DeleteCommand = cb.GetDeleteCommand();
                    da.InsertCommand = cb.GetInsertCommand();
                }
                return (da);
            }
            if (Globales.Config.CadenaConexion.Provider == provider_odbc)
            {
                OdbcDataAdapter da = new OdbcDataAdapter();
                OdbcCommandBuilder cb = new OdbcCommandBuilder(da);
                if (da.SelectCommand != null)
                {
                    da.UpdateCommand = cb.GetUpdateCommand();
                    da.DeleteCommand = cb.GetDeleteCommand();
                    da.InsertCommand = cb.GetInsertCommand();
                }
                return (da);
            }
            if (Globales.Config.CadenaConexion.Provider == provider_mysql)
            {
                MySqlDataAdapter da = new MySqlDataAdapter();
                MySqlCommandBuilder cb = new MySqlCommandBuilder(da);
                return (da);
            }

            throw new Exception(GarbeLor.Traducciones.MensajesDFS.ProveedorIncorrecto);
        }

        /// <summary>
        /// Builds an adapter for the select text and asks the builder for the update, delete and
        /// insert commands at once. For that, the select must cover one table and return a key or
        /// unique column, or the builder throws. The connection is cast to the provider's class, so
        /// a connection of another provider throws InvalidCastException.
        /// </summary>
        public static System.Data.Common.DbDataAdapter CreateDataAdapter(string sql, IDbConnection cn)
        {
            if (Globales.Config.CadenaConexion.Provider == provider_sqlclient)
            {
                SqlDataAdapter da = new SqlDataAdapter(sql, (SqlConnection)cn);
                SqlCommandBuilder cb = new SqlCommandBuilder(da);
                da.UpdateCommand = cb.GetUpdateCommand();
                da.DeleteCommand = cb.GetDeleteCommand();
                da.InsertCommand = cb.GetInsertCommand();
                return (da);
            }
            if (Globales.Config.CadenaConexion.Provider == provider_oledb)
            {
                OleDbDataAdapter da = new OleDbDataAdapter(sql, (OleDbConnection)cn);
                OleDbCommandBuilder cb = new OleDbCommandBuilder(da);
                da.UpdateCommand = cb.GetUpdateCommand();
                da.DeleteCommand = cb.GetDeleteCommand();
                da.InsertCommand = cb.GetInsertCommand();
                return (da);
            }
            if (Globales.Config.CadenaConexion.Provider == provider_odbc)
            {
                OdbcDataAdapter da = new OdbcDataAdapter(sql, (OdbcConnection)cn);
                OdbcCommandBuilder cb = new OdbcCommandBuilder(da);
                da.UpdateCommand = cb.GetUpdateCommand();
                da.DeleteCommand = cb.GetDeleteCommand();
                da.InsertCommand = cb.GetInsertCommand();
                return (da);
            }
            if (Globales.Config.CadenaConexion.Provider == provider_mysql)
            {
                // For MySQL the commands are not requested here; the attached builder supplies
                // them when the adapter runs Update.
                MySqlDataAdapter da = new MySqlDataAdapter(sql, (MySqlConnection)cn);
                MySqlCommandBuilder cb = new MySqlCommandBuilder(da);
                return (da);
            }

            throw new Exception(GarbeLor.Traducciones.MensajesDFS.ProveedorIncorrecto);
        }

        /// <summary>
        /// Same as the two-argument form, but passing false skips the command builder, which suits
        /// read-only queries or selects with no key column. Passing true also makes MySQL request
        /// its commands up front.
        /// </summary>
        public static System.Data.Common.DbDataAdapter CreateDataAdapter(string sql, IDbConnection cn, bool comandBuilder)
        {
            if (Globales.Config.CadenaConexion.Provider == provider_sqlclient)
            {
                SqlDataAdapter da = new SqlDataAdapter(sql, (SqlConnection)cn);

                if (comandBuilder)
                {
                    SqlCommandBuilder cb = new SqlCommandBuilder(da);
                    da.UpdateCommand = cb.GetUpdateCommand();
                    da.DeleteCommand = cb.GetDeleteCommand();
                    da.InsertCommand = cb.GetInsertCommand();
                }
                return (da);
            }
            if (Globales.Config.CadenaConexion.Provider == provider_oledb)
            {
                OleDbDataAdapter da = new OleDbDataAdapter(sql, (OleDbConnection)cn);

                if (comandBuilder)
                {
                    OleDbCommandBuilder cb = new OleDbCommandBuilder(da);
                    da.UpdateCommand = cb.GetUpdateCommand();
                    da.DeleteCommand = cb.GetDeleteCommand();
                    da.InsertCommand = cb.GetInsertCommand();
                }
                return (da);
            }
            if (Globales.Config.CadenaConexion.Provider == provider_odbc)
            {
                OdbcDataAdapter da = new OdbcDataAdapter(sql, (OdbcConnection)cn);

                if (comandBuilder)
                {
                    OdbcCommandBuilder cb = new OdbcCommandBuilder(da);
                    da.UpdateCommand = cb.GetUpdateCommand();
                    da.DeleteCommand = cb.GetDeleteCommand();
                    da.InsertCommand = cb.GetInsertCommand();
                }
                return (da);
            }
            if (Globales.Config.CadenaConexion.Provider == provider_mysql)
            {
                MySqlDataAdapter da = new MySqlDataAdapter(sql, (MySqlConnection)cn);

                if (comandBuilder)
                {
                    MySqlCommandBuilder cb = new MySqlCommandBuilder(da);
                    da.UpdateCommand = cb.GetUpdateCommand();
                    da.DeleteCommand = cb.GetDeleteCommand();
                    da.InsertCommand = cb.GetInsertCommand();
                }
                return (da);
            }

            throw new Exception(GarbeLor.Traducciones.MensajesDFS.ProveedorIncorrecto);
        }

        #endregion

        #region Métodos de Acceso a Datos
        /// <summary>
        /// Fills the named table of the given DataSet from the SQL text, creating or reopening the
        /// connection first. When con is null, the connection created here serves only this call,
        /// and the caller's variable stays null. Errors other than AbrirConexionException add an
        /// empty, auto-named table to the DataSet, log the error, show the message and rethrow with
        /// the original stack.
        /// </summary>
        public static DataSet EjecutaQuery(IDbConnection con, DataSet ds, string nomtabla, string sql)
        {
            try
            {
                con = CreateConnection(con);
                IDbCommand cmd = CreateCommand();
                DbDataAdapter adapter;

                switch (Globales.Config.CadenaConexion.Provider)
                {
                    case provider_sqlclient:
                        adapter = new SqlDataAdapter((SqlCommand)cmd);
                        break;

                    case provider_oledb:
                        adapter = new OleDbDataAdapter((OleDbCommand)cmd);
                        break;
                    case provider_odbc:
                        adapter = new OdbcDataAdapter((OdbcCommand)cmd);
                        break;
                    case provider_mysql:
                        adapter = new MySqlDataAdapter((MySqlCommand)cmd);
                        break;

                    default:
                        throw new Exception(GarbeLor.Traducciones.MensajesDFS.ProveedorIncorrecto);
                }

                // The connection and text are set after the adapter wraps the command; this works
                // because the adapter holds that same command object.
                cmd.Connection = con;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = (sql);
                // Opens the connection again only if it was closed after CreateConnection
                // returned; otherwise this returns at once.
                AbreConexion(con);
                adapter.Fill(ds, nomtabla);
                cmd.Parameters.Clear();
            }
            catch (AbrirConexionException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                ds.Tables.Add();
                Log.EscribirError(ex.StackTrace, ex.Message);
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"));
                throw;
            }
            return ds;
        }

        /// <summary>
        /// Fills a new DataSet using the adapter's default table names, Table and then Table1 and
        /// so on for further result sets. Unlike the overload above, failures are logged and
        /// rethrown but not shown to the user.
        /// </summary>
        public static DataSet EjecutaQuery(IDbConnection con, string sql)
        {
            DataSet ds = new DataSet();
            try
            {
                con = CreateConnection(con);
                IDbCommand cmd = CreateCommand();
                DbDataAdapter adapter;

                switch (Globales.Config.CadenaConexion.Provider)
                {
                    case provider_sqlclient:
                        adapter = new SqlDataAdapter((SqlCommand)cmd);
                        break;

                    case provider_oledb:
                        adapter = new OleDbDataAdapter((OleDbCommand)cmd);
                        break;
                    case provider_odbc:
                        adapter = new OdbcDataAdapter((OdbcCommand)cmd);
                        break;
                    case provider_mysql:
                        adapter = new MySqlDataAdapter((MySqlCommand)cmd);
                        break;

                    default:
                        throw new Exception(GarbeLor.Traducciones.MensajesDFS.ProveedorIncorrecto);
                }

                cmd.Connection = con;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = (sql);
                AbreConexion(con);
                adapter.Fill(ds);
                cmd.Parameters.Clear();
            }
            catch (AbrirConexionException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                ds.Tables.Add();
                Log.EscribirError(ex.StackTrace, ex.Message);
                throw ex;
            }
            return ds;
        }

        /// <summary>
        /// Fills the given DataSet using the connection exactly as supplied, without
        /// CreateConnection. A closed connection is opened, and a null one ends in
        /// AbrirConexionException from AbreConexion. The parameter hides the static field of the
        /// same name, so the shared connection is not used here.
        /// </summary>
        public static DataSet EjecutaQuery(IDbConnection connection, DataSet ds, string sql)
        {
            IDbCommand cmd = CreateCommand();
            DbDataAdapter adapter;

            // The provider is checked outside the try, so an unknown label throws without being
            // logged or shown.
            switch (Globales.Config.CadenaConexion.Provider)
            {
                case provider_sqlclient:
                    adapter = new SqlDataAdapter((SqlCommand)cmd);
                    break;

                case provider_oledb:
                    adapter = new OleDbDataAdapter((OleDbCommand)cmd);
                    break;
                case provider_odbc:
                    adapter = new OdbcDataAdapter((OdbcCommand)cmd);
                    break;
                case provider_mysql:
                    adapter = new MySqlDataAdapter((MySqlCommand)cmd);
                    break;

                default:
                    throw new Exception(GarbeLor.Traducciones.MensajesDFS.ProveedorIncorrecto);
            }

            cmd.Connection = connection;
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = (sql);
            try
            {
                AbreConexion(connection);
                adapter.Fill(ds);
                cmd.Parameters.Clear();
            }
            catch (AbrirConexionException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                ds.Tables.Add();
                Log.EscribirError(ex.StackTrace, ex.Message);
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"));
                throw;
            }
            return ds;
        }

        /// <summary>
        /// Returns the first column of the first row of the result, or null when the query returns
        /// no rows. Failures are logged and shown, then rethrown.
        /// </summary>
        public static Object EjecutaScalar(IDbConnection con, string sql)
        {
            Object valor = 0;
            try
            {
                con = CreateConnection(con);
                IDbCommand cmd = CreateCommand();
                cmd.Connection = con;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = (sql);
                AbreConexion(con);
                valor = cmd.ExecuteScalar();
            }
            catch (AbrirConexionException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                Log.EscribirError(ex.StackTrace, ex.Message);
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"));
                throw;
            }
            return valor;
        }

        /// <summary>
        /// Runs a command the caller has already prepared with text, type and parameters, after
        /// binding it to the created or reopened connection. Unlike the string overload, errors
        /// other than AbrirConexionException are logged, shown and then swallowed, so the caller
        /// gets 0, which cannot be told apart from a real 0 result.
        /// </summary>
        public static Object EjecutaScalar(IDbConnection con, IDbCommand cmd)
        {
            Object valor = 0;
            try
            {
                con = CreateConnection(con);
                cmd.Connection = con;
                AbreConexion(con);
                valor = cmd.ExecuteScalar();
            }
            catch (AbrirConexionException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                Log.EscribirError(ex.StackTrace, ex.Message);
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"));
            }
            return valor;
        }

        /// <summary>
        /// Executes the SQL and returns the affected-row count the provider reports. Errors are
        /// logged and rethrown without a message to the user.
        /// </summary>
        public static int EjecutaNonQuery(IDbConnection con, string sql)
        {
            int filas;
            try
            {
                con = CreateConnection(con);
                IDbCommand cmd = CreateCommand();
                cmd.Connection = con;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = (sql);
                AbreConexion(con);
                filas = Convert.ToInt32(cmd.ExecuteNonQuery());
            }
            catch (AbrirConexionException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                filas = -1;
                Log.EscribirError(ex.StackTrace, ex.Message);
                throw ex;
            }
            return filas;
        }

        /// <summary>
        /// Runs a caller-prepared command and relies on CreateConnection to open the connection; it
        /// does not call AbreConexion itself. Errors other than AbrirConexionException are logged
        /// and shown, and the method returns -1 instead of throwing, so callers must check for -1.
        /// </summary>
        public static int EjecutaNonQuery(IDbConnection con, IDbCommand cmd)
        {
            int filas;
            try
            {
                con = CreateConnection(con);
                cmd.Connection = con;
                filas = Convert.ToInt32(cmd.ExecuteNonQuery());
            }
            catch (AbrirConexionException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                filas = -1;
                Log.EscribirError(ex.StackTrace, ex.Message);
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"));
            }
            return filas;
        }
        #endregion

        #region Métodos MD5
        /// <summary>
        /// Computes an MD5 digest of the text's UTF-8 bytes and returns it in Base64. MD5 yields 16
        /// bytes, which encode to 24 characters ending in "==". The same text always gives the same
        /// string, and the digest cannot be turned back into the text. A null argument throws from
        /// GetBytes.
        /// </summary>
        public static string EncriptarPassword(string password)
        {
            MD5CryptoServiceProvider PassEncriptado = new MD5CryptoServiceProvider();
            byte[] Cadena = UTF8Encoding.UTF8.GetBytes(password);
            byte[] MD5Cadena = PassEncriptado.ComputeHash(Cadena);
            // Clear releases the hashing object; the hash bytes already computed are unaffected.
            PassEncriptado.Clear();
            return Convert.ToBase64String(MD5Cadena);
        }

        public static string DesEncriptarPassword(string password)
        {
            MD5CryptoServiceProvider PassEncriptado = new MD5CryptoServiceProvider();
            byte[] Cadena = UTF8Encoding.UTF8.GetBytes(password);
            byte[] MD5Cadena = PassEncriptado.ComputeHash(Cadena);
            PassEncriptado.Clear();
            return Convert.ToBase64String(MD5Cadena);
        }
        #endregion

        #region Métodos Generales
        /// <summary>
        /// Removes every parameter so the command can be reused with a new set.
        /// </summary>
        public static void LimpiarParametros(IDbCommand objectCmd)
        {
            objectCmd.Parameters.Clear();
        }

        /// <summary>
        /// Adds a parameter with no value whose SourceColumn equals its name, for commands an
        /// adapter runs during Update. Each row's value is then read from the DataTable column with
        /// exactly that name, including any prefix character in nombre.
        /// </summary>
        public static void AddParametro(IDbCommand objectCmd, string nombre, DbType tipo)
        {
            if (Globales.Config.CadenaConexion.Provider == provider_sqlclient)
            {
                SqlParameter parametro = new SqlParameter(nombre, tipo);
                parametro.SourceColumn = nombre;
                objectCmd.Parameters.Add(parametro);
            }
            else if (Globales.Config.CadenaConexion.Provider == provider_oledb)
            {
                OleDbParameter parametro = new OleDbParameter(nombre, tipo);
                parametro.SourceColumn = nombre;
                objectCmd.Parameters.Add(parametro);
            }
            else if (Globales.Config.CadenaConexion.Provider == provider_odbc)
            {
                OdbcParameter parametro = new OdbcParameter(nombre, tipo);
                parametro.SourceColumn = nombre;
                objectCmd.Parameters.Add(parametro);
            }
            else if (Globales.Config.CadenaConexion.Provider == provider_mysql)
            {
                MySqlParameter parametro = new MySqlParameter(nombre, tipo);
                parametro.SourceColumn = nombre;
                objectCmd.Parameters.Add(parametro);
            }
            else
            {
                throw new Exception(GarbeLor.Traducciones.MensajesDFS.ProveedorIncorrecto);
            }
        }

        /// <summary>
        /// Adds a parameter with a string value and a declared type. For MySQL, an empty string for
        /// Double, Decimal or Int32 becomes null, so no empty text is sent for those numeric types,
        /// and the DbType assignment afterwards sets the type the caller passed. The other
        /// providers receive the string unchanged, empty or not.
        /// </summary>
        public static void AddParametro(IDbCommand objectCmd, string nombre, string valor, DbType tipo)
        {
            if (Globales.Config.CadenaConexion.Provider == provider_sqlclient)
            {
                SqlParameter parametro = new SqlParameter(nombre, tipo);
                parametro.Value = valor;
                objectCmd.Parameters.Add(parametro);
            }
            else if (Globales.Config.CadenaConexion.Provider == provider_oledb)
            {
                OleDbParameter parametro = new OleDbParameter(nombre, tipo);
                parametro.Value = valor;
                objectCmd.Parameters.Add(parametro);
            }
            else if (Globales.Config.CadenaConexion.Provider == provider_odbc)
            {
                OdbcParameter parametro = new OdbcParameter(nombre, tipo);
                parametro.Value = valor;
                objectCmd.Parameters.Add(parametro);
            }
            else if (Globales.Config.CadenaConexion.Provider == provider_mysql)
            {
                MySqlParameter parametro;

                // ToString on the enum gives the member name, so these checks match DbType.Double,
                // DbType.Decimal and DbType.Int32 exactly.
                if (tipo.ToString() == "Double")
                {
                    if (valor == string.Empty)
                        valor = null;
                    parametro = new MySqlParameter(nombre, MySqlDbType.Double);
                }
                else if (tipo.ToString() == "Decimal")
                {
                    if (valor == string.Empty)
                        valor = null;
                    parametro = new MySqlParameter(nombre, MySqlDbType.Decimal);
                }
                else if (tipo.ToString() == "Int32")
                {
                    if (valor == string.Empty)
                        valor = null;
                    parametro = new MySqlParameter(nombre, MySqlDbType.Decimal);
                }
                else
                    parametro = new MySqlParameter(nombre, tipo);

                parametro.Value = valor;
                parametro.DbType = tipo;
                objectCmd.Parameters.Add(parametro);
            }
            else
            {
                throw new Exception(GarbeLor.Traducciones.MensajesDFS.ProveedorIncorrecto);
            }
        }

        /// <summary>
        /// Adds a parameter whose type the provider infers from the runtime type of valor.
        /// </summary>
        public static void AddParametro(IDbCommand objectCmd, string nombre, object valor)
        {
            if (Globales.Config.CadenaConexion.Provider == provider_sqlclient)
            {
                SqlParameter parametro = new SqlParameter(nombre, valor);
                parametro.Value = valor;
                objectCmd.Parameters.Add(parametro);
            }
            else if (Globales.Config.CadenaConexion.Provider == provider_oledb)
            {
                OleDbParameter parametro = new OleDbParameter(nombre, valor);
                parametro.Value = valor;
                objectCmd.Parameters.Add(parametro);
            }
            else if (Globales.Config.CadenaConexion.Provider == provider_odbc)
            {
                OdbcParameter parametro = new OdbcParameter(nombre, valor);
                parametro.Value = valor;
                objectCmd.Parameters.Add(parametro);
            }
            else if (Globales.Config.CadenaConexion.Provider == provider_mysql)
            {
                MySqlParameter parametro = new MySqlParameter(nombre, valor);
                parametro.Value = valor;
                objectCmd.Parameters.Add(parametro);
            }
            else
            {
                throw new Exception(GarbeLor.Traducciones.MensajesDFS.ProveedorIncorrecto);
            }
        }

        /// <summary>
        /// Sets the adapter's update command. Both arguments are cast to the configured provider's
        /// classes, so mixing providers throws InvalidCastException.
        /// </summary>
        public static void AsignarUpdateCommand(System.Data.Common.DbDataAdapter da, IDbCommand cmdupdate)
        {
            if (Globales.Config.CadenaConexion.Provider == provider_sqlclient)
            {
                ((SqlDataAdapter)da).UpdateCommand = (SqlCommand)cmdupdate;
            }
            else if (Globales.Config.CadenaConexion.Provider == provider_oledb)
            {
                ((OleDbDataAdapter)da).UpdateCommand = (OleDbCommand)cmdupdate;
            }
            else if (Globales.Config.CadenaConexion.Provider == provider_odbc)
            {
                ((OdbcDataAdapter)da).UpdateCommand = (OdbcCommand)cmdupdate;
            }
            else if (Globales.Config.CadenaConexion.Provider == provider_mysql)
            {
                ((MySqlDataAdapter)da).UpdateCommand = (MySqlCommand)cmdupdate;
            }
            else
            {
                throw new Exception(GarbeLor.Traducciones.MensajesDFS.ProveedorIncorrecto);
            }
        }

        /// <summary>
        /// Sets the adapter's insert command, with the same provider casts as AsignarUpdateCommand.
        /// </summary>
        public static void AsignarInsertCommand(DbDataAdapter da, IDbCommand cmdinsert)
        {
            if (Globales.Config.CadenaConexion.Provider == provider_sqlclient)
            {
                ((SqlDataAdapter)da).InsertCommand = (SqlCommand)cmdinsert;
            }
            else if (Globales.Config.CadenaConexion.Provider == provider_oledb)
            {
                ((OleDbDataAdapter)da).InsertCommand = (OleDbCommand)cmdinsert;
            }
            else if (Globales.Config.CadenaConexion.Provider == provider_odbc)
            {
                ((OdbcDataAdapter)da).InsertCommand = (OdbcCommand)cmdinsert;
            }
            else if (Globales.Config.CadenaConexion.Provider == provider_mysql)
            {
                ((MySqlDataAdapter)da).InsertCommand = (MySqlCommand)cmdinsert;
            }
            else
            {
                throw new Exception(GarbeLor.Traducciones.MensajesDFS.ProveedorIncorrecto);
            }
        }

        /// <summary>
        /// Sets the adapter's delete command, with the same provider casts as AsignarUpdateCommand.
        /// </summary>
        public static void AsignarDeleteCommand(DbDataAdapter da, IDbCommand cmddelete)
        {
            if (Globales.Config.CadenaConexion.Provider == provider_sqlclient)
            {
                ((SqlDataAdapter)da).DeleteCommand = (SqlCommand)cmddelete;
            }
            else if (Globales.Config.CadenaConexion.Provider == provider_oledb)
            {
                ((OleDbDataAdapter)da).DeleteCommand = (OleDbCommand)cmddelete;
            }
            else if (Globales.Config.CadenaConexion.Provider == provider_odbc)
            {
                ((OdbcDataAdapter)da).DeleteCommand = (OdbcCommand)cmddelete;
            }
            else if (Globales.Config.CadenaConexion.Provider == provider_mysql)
            {
                ((MySqlDataAdapter)da).DeleteCommand = (MySqlCommand)cmddelete;
            }
            else
            {
                throw new Exception(GarbeLor.Traducciones.MensajesDFS.ProveedorIncorrecto);
            }
        }

        public static string AdaptarSentenciaProveedor(string sentenciasql)
        {
            if (Globales.Config.CadenaConexion.Provider == provider_sqlclient)
            {
                sentenciasql = sentenciasql.Replace(@"?", "@");
            }
            else if (Globales.Config.CadenaConexion.Provider == provider_oledb)
            {
                sentenciasql = sentenciasql.Replace(@"@", "?");
            }
            else if (Globales.Config.CadenaConexion.Provider == provider_odbc)
            {
                sentenciasql = sentenciasql.Replace(@"@", "?");
            }
            else if (Globales.Config.CadenaConexion.Provider == provider_mysql)
            {
                sentenciasql = sentenciasql.Replace(@"@", "?");
            }
            else
            {
                throw new Exception(GarbeLor.Traducciones.MensajesDFS.ProveedorIncorrecto);
            }
            return sentenciasql;
        }
        #endregion
    }
}
