// Stand-in for the Access (.mdb, Jet OLEDB 4.0) database of the LP scale software, which has no
// provider on this machine: the same tables are kept in an SQLite file, the one named by the
// connection string's Data Source (for example
// "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=/var/lib/dfs/Dalbebex.mdb"), and the queries the
// program sends are run on it.
using System;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace AccessStore
{
	public static class BaseDatosAccess
	{
		/// <summary>
		/// Runs a SELECT on the database named by the Access connection string and returns its rows
		/// in the first table of a DataSet.
		/// </summary>
		public static DataSet EjecutaQuery(string cadenaConexion, string sql)
		{
			DataSet ds = new DataSet();
			using (SqliteConnection con = new SqliteConnection("Data Source=" + RutaFichero(cadenaConexion) + ";FailIfMissing=True"))
			{
				con.Open();
				using (SqliteDataAdapter adaptador = new SqliteDataAdapter(sql, con))
				{
					adaptador.Fill(ds);
				}
			}
			return ds;
		}

		/// <summary>
		/// The file of an Access connection string: its Data Source (or DBQ) entry.
		/// </summary>
		private static string RutaFichero(string cadenaConexion)
		{
			DbConnectionStringBuilder constructor = new DbConnectionStringBuilder();
			constructor.ConnectionString = cadenaConexion;
			object ruta;
			if (constructor.TryGetValue("Data Source", out ruta) || constructor.TryGetValue("DBQ", out ruta))
				return ruta.ToString();
			throw new ArgumentException("Data Source", "cadenaConexion");
		}
	}
}
