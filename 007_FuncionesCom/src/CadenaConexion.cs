/*
 * Describes a database connection by its parts and turns them into a connection string, or parses
 * one back into parts. One constructor takes the parts directly; the other parses a string and
 * fills defaults for missing keys. The properties substitute AccesoDatosGenerico defaults for an
 * empty port or provider, and ConnectionString rebuilds a string from the stored parts.
 * CadenasIguales compares two instances by the parts that pick the database and account.
 */
using System;
using System.Data.Common;

namespace FuncionesCom
{
    public class CadenaConexion
    {
        #region Campos
        private string sServidor, sPuerto, sBaseDatos, sUsuario, sPassword, sTimeOut;
        private string sProveedor;
        #endregion

        public string Servidor { get { return sServidor; } }
        /// <summary>
        /// An empty stored port reads as PUERTO_DEFECTO; ConnectionString and CadenasIguales both
        /// use this effective value.
        /// </summary>
        public string Puerto { get { return string.IsNullOrEmpty(sPuerto)?AccesoDatosGenerico.PUERTO_DEFECTO:sPuerto ; } }
        public string BaseDatos { get { return sBaseDatos; } }
        public string Usuario { get { return sUsuario;} set { sUsuario = value; } }
        public string Password { get { return sPassword; } }
        public string Proveedor { get { return string.IsNullOrEmpty(sProveedor) ? 
            AccesoDatosGenerico.PROVIDER_MYSQL : sProveedor; } }
        public string TimeOut { get { return sTimeOut; } }
        public string ConnectionString
        {
            get
            {
                // Returns empty unless server, database, user and password are all non-empty. Port
                // is always written. Provider and timeout are written only when set, tested on the
                // raw fields, so a defaulted provider is left out. Example: srv, an empty port,
                // db, u, p and a timeout of 0 give server, the default port, database, user id,
                // password and connection timeout 1000.
                if (string.IsNullOrEmpty(Servidor) || string.IsNullOrEmpty(BaseDatos) ||
                    string.IsNullOrEmpty(Usuario) || string.IsNullOrEmpty(Password))
                {
                    return string.Empty;
                }

                DbConnectionStringBuilder dbsb = new DbConnectionStringBuilder();
                dbsb.Add("server", Servidor);
                dbsb.Add("port", Puerto);
                dbsb.Add("database", BaseDatos);
                dbsb.Add("user id", Usuario);
                dbsb.Add("password", Password);

                if (!string.IsNullOrEmpty(sProveedor))
                    dbsb.Add("provider", Proveedor);

                if (!string.IsNullOrEmpty(sTimeOut))
                    dbsb.Add("connection timeout", TimeOut);

                return dbsb.ConnectionString;
            }
        }

        public CadenaConexion(string Servidor_, string Puerto_, string BaseDatos_, 
            string Usuario_, string Password_, string TimeOut_, string Proveedor_)
        {
            sServidor = Servidor_;
            sPuerto = Puerto_;
            sBaseDatos = BaseDatos_;
            sUsuario = Usuario_;
            sPassword = Password_;
            // A timeout of 0 is stored as 1000; the parsing constructor does not do this.
            if( TimeOut_ == "0")
                TimeOut_ = "1000";
            sTimeOut = TimeOut_;
            sProveedor = Proveedor_;
        }

        public CadenaConexion(string sConnectionString_)
        {
            DbConnectionStringBuilder dbsb = new DbConnectionStringBuilder();
            dbsb.ConnectionString = sConnectionString_;

            // DbConnectionStringBuilder matches keys without regard to case but knows no synonyms,
            // so a string using uid or data source gets the defaults below. Missing keys take
            // fixed defaults; a missing server stays empty, which makes ConnectionString return
            // empty.
            if (!dbsb.ContainsKey("port"))
                sPuerto = "3306";
            else
                sPuerto = Convert.ToString(dbsb["port"]);

            if (!dbsb.ContainsKey("connection timeout"))
                sTimeOut = "18";
            else
                sTimeOut = Convert.ToString(dbsb["connection timeout"]);

            if (!dbsb.ContainsKey("database"))
                sBaseDatos = "prueba";
            else
                sBaseDatos = Convert.ToString(dbsb["database"]);

            if (!dbsb.ContainsKey("user id"))
                sUsuario = "user";
            else
                sUsuario = Convert.ToString(dbsb["user id"]);

            if (!dbsb.ContainsKey("password"))
                sPassword = "<password>";
            else
                sPassword = Convert.ToString(dbsb["password"]);

            if (!dbsb.ContainsKey("server"))
                sServidor = string.Empty ;
            else
                sServidor = Convert.ToString(dbsb["server"]);

            // The provider field is always filled here, so ConnectionString writes a provider key
            // whenever PROVIDER_MYSQL is non-empty, even if the source string had none.
            if (!dbsb.ContainsKey("provider"))
                sProveedor = AccesoDatosGenerico.PROVIDER_MYSQL;
            else
                sProveedor = Convert.ToString(dbsb["provider"]);
        }

        /// <summary>
        /// Compares server, effective port, database, user and password with ordinal,
        /// case-sensitive equality; timeout and provider are ignored. An empty port equals one set
        /// to PUERTO_DEFECTO. Null arguments are not checked and throw.
        /// </summary>
        public static bool CadenasIguales(CadenaConexion cadena1, CadenaConexion cadena2)
        {
            bool bRet = false;
            if (cadena1.Servidor == cadena2.Servidor &&
                cadena1.Puerto == cadena2.Puerto &&
                cadena1.BaseDatos == cadena2.BaseDatos &&
                cadena1.Usuario == cadena2.Usuario &&
                cadena1.Password == cadena2.Password)
            {
                bRet = true;
            }
            return bRet;
        }
    }
}
