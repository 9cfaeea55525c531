/*
 * Acceso a MySQL de la actualización: una conexión compartida, abierta al primer uso con la cadena
 * que UpgradeDatabase deja en Cadenaconexion, y las llamadas que ejecutan una orden o un guion de
 * varias sentencias sobre ella, sobre una transacción o sobre otra conexión. Interna, para que no
 * choque con las clases de igual nombre de otras partes.
 */
namespace UpgradeDB
{
    using System.Data;

    using MySql.Data.MySqlClient;

    internal static class AccesoDatosGenerico
    {
        private static MySqlConnectionStringBuilder cadenaconexion;
        private static MySqlConnection conexion;

        /// <summary>
        /// Cadena de conexión de la base de datos a actualizar. Los guiones usan variables de
        /// usuario (@i), que el conector solo deja pasar con AllowUserVariables.
        /// </summary>
        internal static MySqlConnectionStringBuilder Cadenaconexion
        {
            get { return cadenaconexion; }
            set
            {
                CerrarConexion();
                cadenaconexion = value;
                if (cadenaconexion != null)
                    cadenaconexion.AllowUserVariables = true;
            }
        }

        /// <summary>
        /// Conexión compartida, abierta si hace falta.
        /// </summary>
        internal static MySqlConnection Connection
        {
            get
            {
                if (conexion == null)
                    conexion = new MySqlConnection(cadenaconexion.ToString());
                if (conexion.State != ConnectionState.Open)
                    conexion.Open();
                return conexion;
            }
        }

        private static MySqlCommand Comando(string sql, IDbConnection conn, IDbTransaction transaccion)
        {
            if (conn.State != ConnectionState.Open)
                conn.Open();
            MySqlCommand cmd = new MySqlCommand(sql, (MySqlConnection)conn, (MySqlTransaction)transaccion);
            cmd.CommandTimeout = 0;
            return cmd;
        }

        internal static object EjecutaScalar(string sql)
        {
            using (MySqlCommand cmd = Comando(sql, Connection, null))
                return cmd.ExecuteScalar();
        }

        internal static int EjecutaNonQuery(string sql)
        {
            using (MySqlCommand cmd = Comando(sql, Connection, null))
                return cmd.ExecuteNonQuery();
        }

        internal static int EjecutaNonQuery(IDbTransaction transaccion, string sql)
        {
            using (MySqlCommand cmd = Comando(sql, transaccion.Connection, transaccion))
                return cmd.ExecuteNonQuery();
        }

        internal static int EjecutaNonQuery(string sql, IDbConnection conn)
        {
            using (MySqlCommand cmd = Comando(sql, conn, null))
                return cmd.ExecuteNonQuery();
        }

        internal static DataSet EjecutaQuery(string sql)
        {
            return EjecutaQuery(sql, Connection);
        }

        internal static DataSet EjecutaQuery(string sql, IDbConnection conn)
        {
            DataSet ds = new DataSet();
            using (MySqlCommand cmd = Comando(sql, conn, null))
            using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
                da.Fill(ds);
            return ds;
        }

        internal static void CerrarConexion()
        {
            if (conexion != null)
            {
                conexion.Close();
                conexion.Dispose();
                conexion = null;
            }
        }
    }
}
