/*
 * Data access of the designers (LN, JALNENOR, SyvaDex, ColorAdvertisingDesigner): static, on the
 * connection string the program sets at start. The MySQL calls run on MySql.Data; the Access calls
 * (the LP scale's variable fonts and articles) go to the Access database of ConnectionStringAccess.
 * Parameters are written ?Nombre in the SQL and added by name without the prefix.
 */
using System;
using System.Data;
using System.Data.OleDb;
using MySql.Data.MySqlClient;

namespace BD
{
	public static class AccesoDatosGenerico
	{
		private static string connectionString;
		private static string connectionStringAccess;
		// The connection of the commands made by CreateCommand, which the callers run and never
		// close: one is kept open and reused.
		private static MySqlConnection conexionComandos;

		public static string ConnectionString
		{
			get { return connectionString; }
			set { connectionString = value; }
		}

		public static string ConnectionStringAccess
		{
			get { return connectionStringAccess; }
			set { connectionStringAccess = value; }
		}

		#region MySQL
		public static DataSet EjecutaQuery(string sql)
		{
			DataSet ds = new DataSet();
			using (MySqlConnection con = new MySqlConnection(connectionString))
			using (MySqlDataAdapter adapter = new MySqlDataAdapter(sql, con))
			{
				adapter.Fill(ds);
			}
			return ds;
		}

		public static object EjecutaScalar(string sql)
		{
			using (MySqlConnection con = new MySqlConnection(connectionString))
			using (MySqlCommand cmd = new MySqlCommand(sql, con))
			{
				con.Open();
				return cmd.ExecuteScalar();
			}
		}

		public static int EjecutaNonQuery(string sql)
		{
			using (MySqlConnection con = new MySqlConnection(connectionString))
			using (MySqlCommand cmd = new MySqlCommand(sql, con))
			{
				con.Open();
				return cmd.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// A command on an open connection, ready to take parameters and be run.
		/// </summary>
		public static IDbCommand CreateCommand(string sql)
		{
			if (conexionComandos == null || conexionComandos.ConnectionString != connectionString
				|| conexionComandos.State != ConnectionState.Open)
			{
				if (conexionComandos != null)
					conexionComandos.Dispose();
				conexionComandos = new MySqlConnection(connectionString);
				conexionComandos.Open();
			}
			return new MySqlCommand(sql, conexionComandos);
		}

		public static void AddParametro(IDbCommand objectCmd, string nombre, object valor)
		{
			objectCmd.Parameters.Add(new MySqlParameter(nombre, valor));
		}

		public static void LimpiarParametros(IDbCommand objectCmd)
		{
			objectCmd.Parameters.Clear();
		}

		/// <summary>
		/// MySQL takes parameters as ?Nombre: the @Nombre form is turned into it.
		/// </summary>
		public static string AdaptarSentenciaProveedor(string sentenciasql)
		{
			return sentenciasql.Replace("@", "?");
		}
		#endregion

		#region Access
		/// <summary>
		/// The connection to the Access database. Jet OLEDB has no provider here (Mono's
		/// OleDbConnection throws NotImplementedException from its constructor and again from its
		/// finalizer, which ends the process), so no connection object is handed out: the queries
		/// go through EjecutaQueryAccess to the AccessStore stand-in.
		/// </summary>
		public static OleDbConnection CreateAccessConnection()
		{
			return null;
		}

		public static DataSet EjecutaQueryAccess(string sql)
		{
			return AccessStore.BaseDatosAccess.EjecutaQuery(connectionStringAccess, sql);
		}
		#endregion
	}
}
